/*
 * Spawns barriers on a repeating schedule chosen by difficulty. Start measures the world y of the
 * screen's bottom edge, then schedules one generator: easy every 1.5 s, normal every 1.2 s, hard
 * every 1 s, each first called 1 s after start. Each call picks one of three prefabs at random and
 * places the copy at x -0.5, one unit below the screen bottom, so it starts out of view. Easy
 * barriers sit at z 5 and the others at z 0.
 */
using System;
using UnityEngine;

[Serializable]
public class BariersGenrate : MonoBehaviour
{
	public GameObject Barier1;

	public GameObject Barier2;

	public GameObject Barier3;

	public GameObject BarierEasy1;

	public GameObject BarierEasy2;

	public GameObject BarierEasy3;

	public GameObject BarierHard1;

	public GameObject BarierHard2;

	public GameObject BarierHard3;

	public Material[] materials;

	public float bottomborder;

	private float time;

	private GameObject tempbarier;

	public virtual void Start()
	{
		// ScreenToWorldPoint of pixel (0,0) gives the bottom-left corner, and only its y is kept
		// for spawning.
		bottomborder = Camera.main.camera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f)).y;
		// Difficulty is read here from PlayerPrefs, so it is this level's even before BallController.Update
		// has run.
		BallController.dificulty = PlayerPrefs.GetInt("difficulty");
		if (BallController.dificulty == 0)
		{
			// InvokeRepeating finds the method by this name string, so renaming a generator
			// without changing the string stops spawning.
			InvokeRepeating("GenerateBarierEasy", 1f, 1.5f);
			MonoBehaviour.print("easy");
		}
		else
		{
			if (BallController.dificulty == 1)
			{
				InvokeRepeating("GenerateBarier", 1f, 1.2f);
			}
			else
			{
				// A difficulty outside 0 to 2 schedules no generator, so no barriers appear.
				if (BallController.dificulty == 2)
				{
					InvokeRepeating("GenerateBarierHard", 1f, 1f);
				}
			}
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Runs only through InvokeRepeating; tempbarier holds just the latest copy.
	/// </summary>
	public virtual void GenerateBarierEasy()
	{
		// The upper bound is exclusive, so choice is 1, 2 or 3, one per prefab.
		int choice = UnityEngine.Random.Range(1, 4);
		if (choice == 1)
		{
			// The copy is made at this spawner's pose and then moved. Vector3 is a value type, so
			// the position is edited in a local and written back.
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierEasy1, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			// With the screen bottom at y -5, the barrier appears at y -6.
			position.y = bottomborder - 1f;
			position.z = 5f;
			tempbarier.gameObject.transform.position = position;
		}
		else if (choice == 2)
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierEasy2, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 5f;
			tempbarier.gameObject.transform.position = position;
		}
		else
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierEasy3, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 5f;
			tempbarier.gameObject.transform.position = position;
		}
	}

	public virtual void GenerateBarier()
	{
		// Same pattern as the easy generator but with the normal prefabs and z 0; the choice is
		// also printed to the log.
		int choice = UnityEngine.Random.Range(1, 4);
		MonoBehaviour.print(choice);
		if (choice == 1)
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(Barier1, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
		else if (choice == 2)
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(Barier2, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
		else
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(Barier3, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
	}

	/// <summary>
	/// Uses the hard prefabs, placed the same way as the normal ones.
	/// </summary>
	public virtual void GenerateBarierHard()
	{
		int choice = UnityEngine.Random.Range(1, 4);
		MonoBehaviour.print(choice);
		if (choice == 1)
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierHard1, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
		else if (choice == 2)
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierHard2, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
		else
		{
			tempbarier = (GameObject)UnityEngine.Object.Instantiate(BarierHard3, transform.position, transform.rotation);
			Vector3 position = tempbarier.gameObject.transform.position;
			position.x = -0.5f;
			position.y = bottomborder - 1f;
			position.z = 0f;
			tempbarier.gameObject.transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
