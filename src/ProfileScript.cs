/*
 * Lets a player pick an existing username or save a new profile. The chosen name is stored under
 * "Game", the key other scenes use for the current user. Each profile lives in PlayerPrefs as
 * three keys, each a prefix followed by the username.
 */
using System;
using UnityEngine;

[Serializable]
public class ProfileScript : MonoBehaviour
{
	private string username;

	private string Uname;

	private string surname;

	private string user;

	private bool wrongUserName;

	public virtual void Start()
	{
		username = string.Empty;
		Uname = string.Empty;
		surname = string.Empty;
		user = string.Empty;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(110f, 50f, 330f, 22f), "Enter Your UserName:");
		// TextField limits input to 30 characters, and the buttons below appear only while
		// something is typed.
		user = GUI.TextField(new Rect(70f, 80f, 100f, 20f), user, 30);
		if (user != string.Empty)
		{
			if (GUI.Button(new Rect(180f, 80f, 65f, 20f), "Select!"))
			{
				// A user counts as existing only if its username key was saved, and Select then
				// loads level 1. Show Profile instead checks the name key and loads level 5.
				if (PlayerPrefs.HasKey("PlayerUserName" + user))
				{
					PlayerPrefs.SetString("Game", user);
					Application.LoadLevel(1);
				}
				else
				{
					// Stays shown from the press on, while a username is typed.
					wrongUserName = true;
				}
			}
			if (GUI.Button(new Rect(250f, 80f, 85f, 20f), "Show Profile"))
			{
				if (PlayerPrefs.HasKey("Playername" + user))
				{
					PlayerPrefs.SetString("Game", user);
					Application.LoadLevel(5);
				}
				else
				{
					wrongUserName = true;
				}
			}
			if (wrongUserName)
			{
				GUI.Label(new Rect(0f, 0f, 230f, 22f), "Wrong UserName");
			}
		}
		GUI.Label(new Rect(70f, 110f, 230f, 22f), "Input Your Details: ");
		GUI.Label(new Rect(40f, 140f, 210f, 20f), "username: ");
		username = GUI.TextField(new Rect(210f, 140f, 100f, 20f), username, 30);
		GUI.Label(new Rect(40f, 160f, 210f, 20f), "name: ");
		Uname = GUI.TextField(new Rect(210f, 160f, 100f, 20f), Uname, 30);
		GUI.Label(new Rect(40f, 180f, 210f, 20f), "surname: ");
		surname = GUI.TextField(new Rect(210f, 180f, 100f, 20f), surname, 30);
		// The Save button is drawn only once all three fields are non-empty. Saving an existing
		// username overwrites its name and surname.
		if (username != string.Empty && Uname != string.Empty && surname != string.Empty && GUI.Button(new Rect(80f, 220f, 200f, 50f), "Save Profile"))
		{
			PlayerPrefs.SetString("PlayerUserName" + username, username);
			PlayerPrefs.SetString("Playername" + username, Uname);
			PlayerPrefs.SetString("PlayerSurname" + username, surname);
			PlayerPrefs.SetString("Game", username);
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
