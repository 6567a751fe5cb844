/*
 * Randomly spawns point pickups and power-ups along the bottom edge of the screen. Start converts
 * the screen's left, right and bottom edges to world coordinates. Update uses them to place each
 * copy at a random x on the bottom edge, at z 5.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUpAndHighScoreScript : MonoBehaviour
{
	public Rigidbody Points;

	public Rigidbody Powerup;

	private float leftmost;

	private float rightmost;

	private float bottomborder;

	public virtual void Start()
	{
		leftmost = Camera.main.camera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f)).x;
		rightmost = Camera.main.camera.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 0f)).x;
		bottomborder = Camera.main.camera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f)).y;
	}

	public virtual void Update()
	{
		// The integer Range excludes its upper bound, so each frame has a 1 in 300 chance of a
		// point pickup and a 1 in 500 chance of a power-up. At 60 frames per second that is about
		// one every 5 s and one every 8.3 s on average.
		int roll = UnityEngine.Random.Range(0, 300);
		if (roll == 1)
		{
			Rigidbody point = (Rigidbody)UnityEngine.Object.Instantiate(Points, transform.position, transform.rotation);
			Vector3 position = point.gameObject.transform.position;
			position.x = UnityEngine.Random.Range(leftmost, rightmost);
			position.y = bottomborder;
			position.z = 5f;
			point.gameObject.transform.position = position;
			Quaternion rotation = point.gameObject.transform.rotation;
			rotation.y = 180f;
			point.gameObject.transform.rotation = rotation;
		}
		roll = UnityEngine.Random.Range(0, 500);
		if (roll == 20)
		{
			Rigidbody powerup = (Rigidbody)UnityEngine.Object.Instantiate(Powerup, transform.position, transform.rotation);
			Vector3 position2 = powerup.gameObject.transform.position;
			position2.x = UnityEngine.Random.Range(leftmost, rightmost);
			position2.y = bottomborder;
			position2.z = 5f;
			powerup.gameObject.transform.position = position2;
			Quaternion rotation2 = powerup.gameObject.transform.rotation;
			rotation2.y = 180f;
			powerup.gameObject.transform.rotation = rotation2;
		}
	}

	public virtual void Main()
	{
	}
}
