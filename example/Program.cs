/*
 * Turns lines from standard input into frames and scene actions. wait runs frames for a span of
 * time. key and touch queue one input and run exactly one frame, since Engine.Frame clears input
 * at its end. drive sets a CharacterController's velocity, show prints Show's line, and OBJECT
 * METHOD sends a message. Object commands go through Found, and a line that fits no form prints
 * the usage.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game as the engine would: loads scene 0 (or the scene named on the command line) and
/// runs the frame loop while it reads the player's actions, one a line, from standard input.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		PlayerPrefs.path = "PlayerPrefs.txt";
		Scenes.Register ();
		// An unknown scene name is only reported, which leaves an empty scene that later frames
		// still run.
		Engine.LoadScene (args.Length > 0 ? args[0] : "Main");
		// The first frame runs before the player can act, as it is shown before any tap.
		Engine.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// For example, wait 1.5 runs round(1.5 / 0.02) = 75 frames at the default step; a
			// number that does not parse prints the usage instead.
			if (words[0] == "wait" && words.Length == 2 && Number (words[1], out var seconds))
				Engine.Run (seconds);
			else if (words[0] == "key" && words.Length == 2 && Enum.TryParse<KeyCode> (words[1], out var key)) {
				Input.PressKey (key);
				Engine.Frame ();
			} else if (words[0] == "touch" && words.Length == 2 && Number (words[1], out var y)) {
				Input.Touch (y);
				Engine.Frame ();
			} else if (words[0] == "drive" && words.Length == 3 && Number (words[2], out var speed))
				Found (words[1], o => {
					// The speed is along the object's facing: 10 on an object turned 90 degrees
					// about y gives about (10, 0, 0), which the engine applies each physics step
					// times deltaTime.
					var controller = o.GetComponent<CharacterController> ();
					if (controller == null)
						Console.WriteLine (o.name + " has no CharacterController");
					else
						controller.velocity = o.transform.rotation * new Vector3 (0, 0, speed);
				});
			else if (words[0] == "show" && words.Length == 2)
				Found (words[1], o => Console.WriteLine (Show (o)));
			else if (words.Length == 2 && Array.IndexOf (actions, words[0]) < 0)
				Found (words[0], o => o.SendMessage (words[1]));
			else
				Console.WriteLine ("Actions: wait SECONDS | OBJECT METHOD | key Escape | touch Y | drive OBJECT SPEED | show OBJECT");
		}
	}

	/// <summary>
	/// A verb with wrong arguments, such as "key Foo", must print the usage rather than be read as
	/// object key, method Foo.
	/// </summary>
	static readonly string[] actions = { "wait", "key", "touch", "drive", "show" };

	/// <summary>
	/// Invariant culture makes 0.5 parse the same under any system locale.
	/// </summary>
	static bool Number (string word, out float number) => float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

	static void Found (string name, Action<GameObject> act)
	{
		var o = GameObject.Find (name);
		if (o == null)
			Console.WriteLine ("No active object named " + name);
		else
			act (o);
	}

	/// <summary>One line of what the player would see of the object.</summary>
	public static string Show (GameObject o)
	{
		var line = o.name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", facing " + o.transform.rotation * Vector3.forward + ", scale " + o.transform.localScale;
		var text = o.GetComponent<Text> ();
		if (text != null)
			line += ", text \"" + text.text + "\"";
		var image = o.GetComponent<Image> ();
		if (image != null)
			line += ", sprite " + (image.sprite == null ? "none" : image.sprite.name);
		var raw = o.GetComponent<RawImage> ();
		if (raw != null)
			line += ", raw image " + (raw.enabled ? "shown" : "hidden");
		var renderer = o.GetComponent<Renderer> ();
		if (renderer != null)
			line += ", renderer " + (renderer.enabled ? "on" : "off") + string.Concat (renderer.materials.Select (m =>
				", material " + m.name + " " + (Color32)m.color + (m.mainTexture == null ? "" : " " + m.mainTexture.name)));
		var audio = o.GetComponent<AudioSource> ();
		if (audio != null)
			line += ", clip " + (audio.clip == null ? "none" : audio.clip.name) + (audio.isPlaying ? ", playing" : ", stopped") + ", volume " + audio.volume.ToString ("0.##", CultureInfo.InvariantCulture);
		// Children are listed one level deep, each by name and local scale.
		if (o.transform.childCount > 0)
			line += ", children" + string.Concat (Enumerable.Range (0, o.transform.childCount).Select (o.transform.GetChild)
				.Select (c => " " + c.name + " " + c.localScale));
		return line;
	}
}
