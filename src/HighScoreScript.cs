/*
 * Lists the current user's saved high scores. Highscore holds slot indices; each is used as the
 * key suffix and shown plus one as the rank.
 */
using System;
using UnityEngine;

[Serializable]
public class HighScoreScript : MonoBehaviour
{
	public int[] Highscore;

	public GUISkin GuiSkin;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		// Label positions come from world points turned into screen pixels, so they follow the
		// camera, and each row sits 30 pixels below the previous one.
		float x = Camera.main.camera.WorldToScreenPoint(new Vector3(-3f, 0f, 0f)).x;
		float y = Camera.main.camera.WorldToScreenPoint(new Vector3(0f, -4f, 0f)).y;
		GUI.Label(new Rect(x, y, 80f, 50f), "High Scores for " + PlayerPrefs.GetString("Game"));
		for (int i = 0; i < Highscore.Length; i++)
		{
			y += 30f;
			GUI.Label(new Rect(x, y, 200f, 50f), "High Score " + (Highscore[i] + 1) + ": " + PlayerPrefs.GetInt("save" + PlayerPrefs.GetString("Game") + Highscore[i]).ToString());
		}
		if (GUI.Button(new Rect(x, y + 50f, 110f, 50f), "Go To Main Manu"))
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
