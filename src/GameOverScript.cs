/*
 * Merges the finished run's score into the current user's five saved high scores when the scene
 * starts. It then shows that score with a button back to level 1.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOverScript : MonoBehaviour
{
	private UnityScript.Lang.Array HighScores;

	public GUISkin skin;

	public virtual void Start()
	{
		HighScores = new UnityScript.Lang.Array();
		for (int i = 0; i < 5; i++)
		{
			HighScores[i] = PlayerPrefs.GetInt("save" + PlayerPrefs.GetString("Game") + i);
		}
		HighScores.Add(PlayerPrefs.GetInt("score"));
		// Sorting ascending and then reversing gives descending order, and only the top five of
		// the six values are written back. For example, saved 500, 300, 200, 100, 0 with a score
		// of 250 gives 500, 300, 250, 200, 100.
		HighScores.sort();
		HighScores.Reverse();
		for (int j = 0; j < 5; j++)
		{
			PlayerPrefs.SetInt("save" + PlayerPrefs.GetString("Game") + j, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HighScores[j]));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		float x = 100f;
		float y = 50f;
		GUI.Box(new Rect(50f, 20f, 270f, 240f), string.Empty);
		GUI.Label(new Rect(x, y, 80f, 50f), "Game Over!");
		GUI.Label(new Rect(x, y + 30f, 150f, 40f), "Your Score was: " + PlayerPrefs.GetInt("score"));
		if (GUI.Button(new Rect(x, y + 70f, 130f, 50f), "Go To Main Manu"))
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
