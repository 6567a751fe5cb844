/*
 * Main menu for the current user. Starting a game sets difficulty 0 and speed 100 before loading
 * level 3; the other buttons open high scores at level 2 or quit.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenuScript : MonoBehaviour
{
	public virtual void Start()
	{
		for (int i = 0; i < 5; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("save" + PlayerPrefs.GetString("Game") + i), null))
			{
				PlayerPrefs.SetInt("save" + PlayerPrefs.GetString("Game") + i, 0);
			}
		}
		// Reset here so BallController adds each run's points to a fresh total.
		PlayerPrefs.SetInt("score", 0);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		float x = 130f;
		float y = 40f;
		GUI.Box(new Rect(50f, 20f, 270f, 240f), "Falling Ball");
		GUI.Label(new Rect(x, y, 200f, 50f), "Welcome " + PlayerPrefs.GetString("Game"));
		if (GUI.Button(new Rect(x, y + 40f, 90f, 40f), "Start game!"))
		{
			PlayerPrefs.SetInt("difficulty", 0);
			PlayerPrefs.SetInt("speed", 100);
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(x, y + 80f, 90f, 40f), "High Scores"))
		{
			Application.LoadLevel(2);
		}
		if (GUI.Button(new Rect(x, y + 120f, 90f, 40f), "Quit"))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
