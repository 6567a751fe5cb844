// Stand-in for the UnityScript and Boo runtimes that Unity ships: only the members that the scripts in src/ call.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private List<object> items = new List<object>();

		// Setting past the end grows the array.
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public void sort()
		{
			items.Sort();
		}

		public void Reverse()
		{
			items.Reverse();
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}
