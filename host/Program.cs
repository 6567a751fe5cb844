// The start: does the host's part that Unity plays for the game's scripts. It builds the seven scenes that
// the scripts' LoadLevel numbers name, runs the stand-in's frame loop at 0.02 s a frame and takes a
// player's commands as typed lines.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	private const string Help = "commands: type N TEXT, click CAPTION, axis V, wait S, hit TAG, quit";

	public static void Main()
	{
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		// The index is the LoadLevel number; Engine.Load clears the live objects first, so each
		// entry builds its whole scene.
		Engine.scenes = new Action[]
		{
			() => Camera().AddComponent<ProfileScript>(),
			() => Camera().AddComponent<mainMenuScript>(),
			HighScores,
			Level,
			() => Camera().AddComponent<NextLevelScript>(),
			() => Camera().AddComponent<MyProfilescript>(),
			() => Camera().AddComponent<GameOverScript>().skin = new GUISkin(),
		};
		// Static state outlives a call, so a later Run would otherwise inherit quit or a held
		// axis.
		Engine.quit = false;
		Input.axes.Clear();
		// A first frame runs Start and OnGUI, so the opening screen shows what scene 0 draws.
		Engine.Load(0);
		Engine.Frame();
		Show();
		string line;
		while ((line = input.ReadLine()) != null && line != "quit")
		{
			// "type 2 Ann Lee" splits into "type" and "2 Ann Lee", then into field 2 and text "Ann
			// Lee".
			string[] word = line.Split(' ', 2);
			string text = word.Length > 1 ? word[1] : string.Empty;
			// Each other command runs one frame, the one whose OnGUI pass sees the click or typed
			// text.
			float frames = 1f;
			try
			{
				switch (word[0])
				{
					case "type":
						string[] field = text.Split(' ', 2);
						GUI.typed[int.Parse(field[0])] = field.Length > 1 ? field[1] : string.Empty;
						break;
					case "click":
						GUI.click = text;
						break;
					case "axis":
						Input.axes["Horizontal"] = float.Parse(text, CultureInfo.InvariantCulture);
						break;
					case "wait":
						// wait 3 gives 3 / 0.02, a float near 150 that the loop rounds; wait 0
						// runs no frame.
						frames = float.Parse(text, CultureInfo.InvariantCulture) / Time.deltaTime;
						break;
					case "hit":
						// If either tag has no live object, no message is sent, yet the frame
						// still runs.
						GameObject ball = GameObject.FindWithTag("Player");
						GameObject other = GameObject.FindWithTag(text);
						if (ball != null && other != null)
						{
							Engine.Contact(ball, other);
						}
						break;
					default:
						// Unknown words end here like bad numbers: the help line prints, and no
						// frame or screen follows.
						throw new FormatException();
				}
			}
			catch (FormatException)
			{
				Console.WriteLine(Help);
				continue;
			}
			// Stops mid-wait once a script calls Application.Quit; Run then returns without a last
			// screen.
			for (int i = 0; i < Math.Round(frames) && !Engine.quit; i++)
			{
				Engine.Frame();
			}
			if (Engine.quit)
			{
				return;
			}
			Show();
		}
	}

	// The scene number, what the last frame's OnGUI pass drew, and the live objects.
	private static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		foreach (string drawn in GUI.drawn)
		{
			Console.WriteLine("  " + drawn);
		}
		foreach (GameObject o in Engine.objects)
		{
			Material material = o.GetComponent<Renderer>()?.material;
			// Columns are name, tag, x, y and material, e.g. "object Ball Player 5.2 0 below";
			// 0.## drops trailing zeros.
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  object {0} {1} {2:0.##} {3:0.##}{4}", o.name, o.tag, o.transform.position.x, o.transform.position.y, material == null ? string.Empty : " " + material.name));
		}
	}

	private static GameObject Add(string name, string tag, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, z);
		Engine.objects.Add(o);
		return o;
	}

	// Every scene has one; the scene's scripts sit on it.
	private static GameObject Camera()
	{
		// At z -10 with orthographicSize 5 on 640 pixels, a pixel is 10 / 640 world units, so the
		// 480-pixel width spans x from -3.75 to 3.75 and y spans -5 to 5.
		GameObject camera = Add("Camera", "MainCamera", 0f, 0f, -10f);
		camera.AddComponent<Camera>();
		return camera;
	}

	private static void HighScores()
	{
		HighScoreScript highScores = Camera().AddComponent<HighScoreScript>();
		highScores.Highscore = new int[] { 0, 1, 2, 3, 4 };
		highScores.GuiSkin = new GUISkin();
	}

	private static void Level()
	{
		GameObject camera = Camera();
		BariersGenrate generate = camera.AddComponent<BariersGenrate>();
		foreach (string name in "Barier1 Barier2 Barier3 BarierEasy1 BarierEasy2 BarierEasy3 BarierHard1 BarierHard2 BarierHard3".Split(' '))
		{
			// Each name must be a public field of BariersGenrate: GetField returns null otherwise
			// and SetValue throws.
			typeof(BariersGenrate).GetField(name).SetValue(generate, Prefab(name, "Untagged").gameObject);
		}
		PowerUpAndHighScoreScript pickups = camera.AddComponent<PowerUpAndHighScoreScript>();
		pickups.Points = Prefab("Points", "Points");
		pickups.Powerup = Prefab("Powerup", "DestroyPowerUp");
		GameObject ball = Add("Ball", "Player", 0f, 0f, 0f);
		ball.AddComponent<Renderer>();
		ball.AddComponent<BallController>().material = Materials("above", "below", "powered");
		Add("TopBorder", "TopBorder", 0f, 5f, 0f);
		GameObject background = Add("Background", "Background", 0f, 0f, 10f);
		background.AddComponent<Renderer>();
		background.AddComponent<BackgroundScript>().background = Materials("easy", "medium", "hard");
	}

	// Barriers and pickups rise: each has a Rigidbody and BariersControl.
	private static Rigidbody Prefab(string name, string tag)
	{
		// Left out of Engine.objects, a prefab never runs or shows; Instantiate copies its
		// components into live clones.
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		prefab.AddComponent<BariersControl>();
		return prefab.AddComponent<Rigidbody>();
	}

	// Blank placeholders with names.
	private static Material[] Materials(params string[] names)
	{
		return names.Select(n => new Material { name = n }).ToArray();
	}
}
