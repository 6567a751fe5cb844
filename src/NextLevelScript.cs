/*
 * Offers the next level once one is finished: it raises the stored difficulty and barrier speed,
 * then reloads level 3, where the barrier spawner and barriers read them.
 */
using System;
using UnityEngine;

[Serializable]
public class NextLevelScript : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		float x = Camera.main.camera.WorldToScreenPoint(new Vector3(0f, 0f, 0f)).x;
		float y = Camera.main.camera.WorldToScreenPoint(new Vector3(0f, -3f, 0f)).y;
		GUI.Label(new Rect(x, y, 200f, 50f), "Level finished");
		if (GUI.Button(new Rect(x, y + 50f, 90f, 50f), "Next Level"))
		{
			if (PlayerPrefs.GetInt("difficulty") == 0)
			{
				PlayerPrefs.SetInt("difficulty", 1);
				PlayerPrefs.SetInt("speed", 120);
			}
			else
			{
				PlayerPrefs.SetInt("difficulty", 2);
				PlayerPrefs.SetInt("speed", 130);
			}
			Application.LoadLevel(3);
		}
	}

	public virtual void Main()
	{
	}
}
