/*
 * Runs the game from standard input. Main calls Start once, then hands each line to Command, which
 * ends by running frames through Engine.Frame. Numbers are read and printed in the invariant
 * culture, so a decimal point is always a dot.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part of the game: it builds mainScene, runs its first frame, then turns one typed
/// command a line into frames and touches until the input ends or the game quits.
/// </summary>
public static class Host
{
	public static void Main () {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	public static void Start () {
		// Levels must be registered before Boot, which looks its level up by name and throws on an
		// unknown one.
		Scenes.Register();
		Engine.Boot("mainScene");
		Engine.Frame();
	}

	public static void Command (string line) {
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest keeps inner spaces, so "tap My Box" names the object "My Box"; with a single word
		// it is null.
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
		switch (words.Length == 0 ? "" : words[0]) {
			case "": break;
			case "tap": Tap(rest); break;
			case "wait": {
				// Seconds become frames at 60 a second, so "wait 0.5" runs 30 frames, stopping
				// early once Engine.quit is set.
				for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Engine.quit; i--) {
					Engine.Frame();
				}
				break;
			}
			case "key": Engine.Frame(null, Enum.Parse<KeyCode>(words[1])); break;
			case "move": {
				int n = words.Length;
				// The last three words are x, y and z, and the name is everything between: "move
				// My Box 1 2 3" gives n = 6 and the name "My Box".
				string name = string.Join(" ", words, 1, n - 4);
				GameObject g = GameObject.Find(name);
				if (g == null) {
					Console.WriteLine(name + " is not in the scene");
					break;
				}
				g.transform.position = new Vector3(Number(words[n - 3]), Number(words[n - 2]), Number(words[n - 1]));
				Engine.Frame();
				break;
			}
			case "show": Show(rest); break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static float Number (string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static string Text (float f) {
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// One frame with a touch at the object's place on the screen, then one frame with none.
	/// </summary>
	static void Tap (string name) {
		GameObject g = GameObject.Find(name);
		GUIElement gui = g == null ? null : g.GetComponent<GUIElement>();
		Camera cam = Camera.main;
		// (-1, -1) stands for off screen; it stays when the object is missing or its GUI element
		// is disabled.
		Vector3 p = new Vector3(-1, -1, 0);
		if (gui != null) {
			if (gui.enabled) {
				p = gui.GetScreenRect().center;
			}
		} else if (g != null && cam != null) {
			p = cam.WorldToScreenPoint(g.transform.position);
			if (p.z <= cam.nearClipPlane) {
				p = new Vector3(-1, -1, 0);
			}
		}
		if (p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) {
			Console.WriteLine(name + " is not on screen");
			return;
		}
		Touch touch = new Touch();
		touch.position = new Vector2(p.x, p.y);
		touch.phase = TouchPhase.Began;
		Engine.Frame(new Touch[] { touch });
		// The touchless frame ends the hover and sends OnMouseExit, so the next tap starts with a
		// fresh OnMouseEnter and OnMouseDown.
		Engine.Frame();
	}

	static void Show (string name) {
		if (name != null) {
			GameObject g = GameObject.Find(name);
			if (g == null) {
				Console.WriteLine(name + " is not in the scene");
			} else {
				Vector3 p = g.transform.position;
				Console.WriteLine(name + ": (" + Text(p.x) + ", " + Text(p.y) + ", " + Text(p.z) + ")");
			}
			return;
		}
		Console.WriteLine("level: " + Application.loadedLevelName);
		foreach (GameObject g in Engine.Live()) {
			GUIText text = g.GetComponent<GUIText>();
			TextMesh mesh = g.GetComponent<TextMesh>();
			GUITexture texture = g.GetComponent<GUITexture>();
			if (text != null && text.enabled) {
				Console.WriteLine(g.name + ": " + text.text);
			}
			if (mesh != null) {
				Console.WriteLine(g.name + ": " + mesh.text);
			}
			if (texture != null && texture.enabled) {
				Console.WriteLine(g.name + ": " + Text(texture.pixelInset.height));
			}
		}
	}
}
