// The player: the host's part. It builds a scene's objects as the scene file would, with blank
// placeholder art, runs its first frame, then reads commands from standard input and runs frames
// through the engine stand-in's loop until the input ends or the game quits.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		// Numbers print alike on every machine; the UI culture still gives the system language.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Load(args.Length > 0 ? args[0] : "menu");
		Engine.Frame();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			// As the engine does, an error in a command or a script is logged and the game goes on.
			try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) { Console.WriteLine(e.GetBaseException().Message); }
		}
	}

	static void Run(string[] words)
	{
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0).ToArray();
		switch (words.FirstOrDefault())
		{
		case null:
			break;
		case "wait":
			Wait(n[0]);
			break;
		case "move":
			Move(n[0], n[1]);
			break;
		case "click":
			Click(n[0], n[1]);
			break;
		case "touch":
			// touch PHASE X Y [DX DY] [FINGERS]
			bool moved = n.Length >= 5;
			Touch(Enum.Parse<TouchPhase>(words[1], true), n[1], n[2], moved ? n[3] : 0, moved ? n[4] : 0, n.Length % 2 == 0 ? (int)n[n.Length - 1] : 1);
			break;
		case "send":
			GameObject target = GameObject.Find(words[1]);
			if (target == null)
				Console.WriteLine("no object " + words[1]);
			else
				target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			break;
		}
	}

	/// <summary>Runs frames at 60 a second.</summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60) && !Application.quitRequested; i++)
			Engine.Frame();
	}

	/// <summary>Screen pixels, Y counted from the top; runs one frame.</summary>
	public static void Move(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Engine.Frame();
	}

	public static void Click(float x, float y)
	{
		Input.mouseDown = true;
		Move(x, y);
		Input.mouseDown = false;
	}

	/// <summary>One frame with FINGERS fingers down at X Y, moved by DX DY (Y down) since the last frame.</summary>
	public static void Touch(TouchPhase phase, float x, float y, float dx, float dy, int fingers)
	{
		Touch touch = new Touch { phase = phase, position = new Vector2(x, Screen.height - y), deltaPosition = new Vector2(dx, -dy), deltaTime = Time.deltaTime };
		Input.touches = Enumerable.Repeat(touch, fingers).ToArray();
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	static void Show()
	{
		foreach (string drawing in GUI.drawn)
			Console.WriteLine(drawing);
		foreach (GameObject o in Engine.objects)
		{
			Renderer renderer = o.GetComponent<Renderer>();
			Console.WriteLine(o.name + " at " + o.transform.position + " rotation " + o.transform.rotation + (renderer != null ? " colour " + renderer.material.color : ""));
			foreach (Component c in o.components.Where(c => !(c is Transform || c is Renderer)))
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(UnityEngine.Object) && f.DeclaringType != typeof(Component)))
					Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Format(f.GetValue(c)));
		}
		// The scripts' statics outlive a scene, as MainMenuController.multiplayer does.
		foreach (FieldInfo f in typeof(TextManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)))
			Console.WriteLine("static " + f.DeclaringType.Name + "." + f.Name + " = " + Format(f.GetValue(null)));
	}

	static string Format(object value)
	{
		if (value is string)
			return "\"" + value + "\"";
		if (value is IEnumerable)
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		if (value != null && value.GetType().Assembly == typeof(TextManager).Assembly)
			return "{" + string.Join(", ", value.GetType().GetFields().Select(f => f.Name + " = " + Format(f.GetValue(value)))) + "}";
		return value == null ? "null" : value.ToString();
	}
}
