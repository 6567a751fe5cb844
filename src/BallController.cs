/*
 * Drives the player's ball. It moves the ball sideways from the horizontal axis, tints it by
 * height, and collects points and a power-up through collisions. When the on-screen timer reaches
 * ten, it adds the points to the stored score and loads another level.
 */
using System;
using UnityEngine;

[Serializable]
public class BallController : MonoBehaviour
{
	[NonSerialized]
	public static int dificulty;

	public Material[] material;

	private float time;

	private int points;

	private bool poweredUp;

	private float timer;

	public virtual void Start()
	{
		points = 0;
		timer = 0f;
		poweredUp = false;
	}

	public virtual void Update()
	{
		// Difficulty is re-read from PlayerPrefs every frame; BariersGenrate and BackgroundScript read
		// it in their Start, which may run before this Update.
		dificulty = PlayerPrefs.GetInt("difficulty");
		// While powered up, the height tint is skipped, so the power-up material set on collision
		// stays on.
		if (!poweredUp)
		{
			if (transform.position.y <= 0f)
			{
				renderer.material = material[1];
			}
			else
			{
				renderer.material = material[0];
			}
		}
		transform.Translate(Vector3.right * Input.GetAxis("Horizontal") * 10f * Time.deltaTime);
		time += Time.deltaTime;
		if (poweredUp)
		{
			timer += Time.deltaTime;
		}
		// The timer grows only while powered up, and after 60 s of it the power-up is cleared.
		if (timer > 60f)
		{
			timer = 0f;
			poweredUp = false;
		}
		// This is time modulo 60, rounded. At 9.4 s it rounds to 9 and the frame returns; from
		// about 9.6 s it is 10 and the level is left. OnGUI shows the same value.
		if (Mathf.RoundToInt(time - Mathf.Floor(time / 60f) * 60f) < 10)
		{
			return;
		}
		if (dificulty == 0 || dificulty == 1)
		{
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + points);
			Application.LoadLevel(4);
		}
		else
		{
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + points);
			Application.LoadLevel(6);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "TopBorder")
		{
			UnityEngine.Object.Destroy(gameObject);
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + points);
			Application.LoadLevel(6);
		}
		if (collision.gameObject.tag == "Points")
		{
			UnityEngine.Object.Destroy(collision.gameObject);
			points += 100;
		}
		else
		{
			if (collision.gameObject.tag == "DestroyPowerUp")
			{
				UnityEngine.Object.Destroy(collision.gameObject);
				poweredUp = true;
				renderer.material = material[2];
				return;
			}
			// Untagged objects the ball hits are destroyed only while it is powered up.
			if (poweredUp && collision.gameObject.tag == "Untagged")
			{
				UnityEngine.Object.Destroy(collision.gameObject);
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.color = Color.red;
		GUI.Label(new Rect(20f, 20f, 300f, 50f), "Timer:" + Mathf.RoundToInt(time - Mathf.Floor(time / 60f) * 60f));
		GUI.Label(new Rect(20f, 80f, 300f, 50f), "points:" + points);
	}

	public virtual void Main()
	{
	}
}
