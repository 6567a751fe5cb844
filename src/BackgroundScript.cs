/*
 * Sets this object's material from the stored difficulty when the level starts: 0 uses
 * background[0], 1 uses background[1], and any other value uses background[2].
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundScript : MonoBehaviour
{
	public Material[] background;

	public virtual void Start()
	{
		BallController.dificulty = PlayerPrefs.GetInt("difficulty");
		if (BallController.dificulty == 0)
		{
			renderer.material = background[0];
		}
		else
		{
			if (BallController.dificulty == 1)
			{
				renderer.material = background[1];
			}
			else
			{
				renderer.material = background[2];
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
