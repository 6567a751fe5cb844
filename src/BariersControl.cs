/*
 * Pushes each barrier upward once, with a force read from the stored speed, and destroys the
 * barrier once it rises above y 12.
 */
using System;
using UnityEngine;

[Serializable]
public class BariersControl : MonoBehaviour
{
	[NonSerialized]
	public static int speed;

	public virtual void Start()
	{
		speed = PlayerPrefs.GetInt("speed");
		transform.rigidbody.AddRelativeForce(Vector3.up * speed);
	}

	public virtual void Update()
	{
		if (transform.position.y <= 12f)
		{
			return;
		}
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
