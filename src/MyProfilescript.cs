/*
 * Shows the name and surname saved for the user stored under "Game", reading keys built from a
 * prefix plus that username, with a Back button to level 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MyProfilescript : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(170f, 10f, 120f, 50f), "My Profile:");
		GUI.Label(new Rect(170f, 50f, 300f, 150f), "Name: " + PlayerPrefs.GetString("Playername" + PlayerPrefs.GetString("Game")));
		GUI.Label(new Rect(170f, 80f, 300f, 150f), "Surname: " + PlayerPrefs.GetString("PlayerSurname" + PlayerPrefs.GetString("Game")));
		if (GUI.Button(new Rect(170f, 110f, 65f, 50f), "Back"))
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
