// Does Unity's part for the game: builds each scene's objects, wires the scripts' public fields by
// name as the inspector would, and runs frames on typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	// The levels in the order of LevelSelectioinButtons' switch, then the three it doesn't load.
	static readonly string[] levels = { "Colosseum", "Calrenor", "Taj", "Pyramid", "China", "Tower", "Liberty", "Bird", "Opera", "Bridge", "Dradetix", "Goku", "Pokemon" };

	// Unity's build list.
	static Program()
	{
		Host.levels.Add(new KeyValuePair<string, Action>("MainMenu", () => MainCamera()));
		Host.levels.Add(new KeyValuePair<string, Action>("LevelSelection", LevelSelection));
		foreach (string level in levels) Host.levels.Add(new KeyValuePair<string, Action>(level, () => Level(level)));
	}

	public static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "LevelSelection";
		if (!Host.levels.Any(l => l.Key == scene))
		{
			Console.Error.WriteLine("scenes: " + string.Join(" ", Host.levels.Select(l => l.Key)));
			return 1;
		}
		Open(scene);
		Console.WriteLine(State());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
			Console.WriteLine(State());
		}
		return 0;
	}

	// Loads the scene and runs its first frame.
	public static void Open(string scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1] : "";
		GameObject target = GameObject.Find(argument);
		int cell = 0;
		if (words[0] == "click" && (target != null || int.TryParse(argument, out cell)))
		{
			// The mouse goes up over the object or cell; the object under it is sent OnClick, as
			// NGUI's camera does.
			Vector3 point = target != null ? target.transform.position : Cell(cell);
			Host.MouseUp(point);
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(point), out hit)) hit.collider.gameObject.SendMessage("OnClick");
			Host.Frame();
			Host.Frame();
		}
		else if (words[0] == "wait")
		{
			for (int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) * 60); frames > 0; frames--) Host.Frame();
		}
		else if (line.Trim() == "key escape")
		{
			Host.KeyDown(KeyCode.Escape);
			Host.Frame();
		}
		else Console.WriteLine("commands: click NAME, click N (cell 1-9), wait SECONDS, key escape");
	}

	// The scene's name; in a level the board and every TextMesh; the buttons with an enabled collider
	// on screen.
	public static string State()
	{
		List<string> lines = new List<string> { Application.loadedLevelName };
		if (GameObject.Find("tile1") != null)
			for (int row = 0; row < 3; row++) lines.Add(string.Join(" ", Enumerable.Range(row * 3 + 1, 3).Select(Piece)));
		lines.AddRange(Host.objects.Where(o => o.GetComponent<TextMesh>() != null).Select(o => o.GetComponent<TextMesh>().text));
		IEnumerable<GameObject> buttons = Host.objects.Where(o => o.activeSelf && o.tag != "Puzzle" && o.GetComponent<BoxCollider>() != null && o.GetComponent<BoxCollider>().enabled);
		lines.Add("buttons: " + string.Join(" ", buttons.Where(o => Math.Abs(o.transform.position.x) < 3 && Math.Abs(o.transform.position.y) < 5).Select(o => o.name)));
		return string.Join("\n", lines);
	}

	// The number at the end of the sprite name of the tile in that cell; "." for the blank.
	static string Piece(int cell)
	{
		GameObject tile = Enumerable.Range(1, 9).Select(i => GameObject.Find("tile" + i)).First(t => (Vector2)t.transform.position == (Vector2)Cell(cell));
		Sprite sprite = tile.GetComponent<SpriteRenderer>().sprite;
		return sprite == null ? "." : sprite.name.Substring(sprite.name.LastIndexOf(' ') + 1);
	}

	// Cell 1 is top left, left to right, top to bottom, 1.68 apart.
	static Vector3 Cell(int cell)
	{
		return new Vector3(-1.68f + 1.68f * ((cell - 1) % 3), 1.68f - 1.68f * ((cell - 1) / 3), 0);
	}

	static GameObject MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		return camera;
	}

	static GameObject Button(string name, float x, float y)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.AddComponent<BoxCollider>();
		return button;
	}

	static void LevelSelection()
	{
		MainCamera();
		for (int i = 0; i < 10; i++)
		{
			GameObject button = Button(levels[i], i < 5 ? -1.5f : 1.5f, 3.2f - 1.6f * (i % 5));
			button.AddComponent<AudioSource>();
			LevelSelectioinButtons script = button.AddComponent<LevelSelectioinButtons>();
			script.buttonCheck = i;
			Wire(script);
		}
	}

	// tile1 is the blank; the pause panel waits off screen where TweenMove sends it.
	static void Level(string level)
	{
		string theme = level == "Colosseum" ? "" : level;
		for (int i = 1; i <= 9; i++)
		{
			GameObject tile = new GameObject("tile" + i);
			tile.transform.position = Cell(i);
			tile.AddComponent<SpriteRenderer>();
			if (i == 1) continue;
			tile.tag = "Puzzle";
			tile.AddComponent<BoxCollider>();
		}
		Button("Pause", 2, 3.8f);
		Button("Resume", 0, -6);
		Button("Reset", -5, -3.8f);
		Button("Home", 5, -3.8f);
		new GameObject("gamepaused").transform.position = new Vector3(-5, 2.9f, 0);
		new GameObject("fullpic").transform.position = new Vector3(0, 8, 0);
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>();
		// Liberty has no clock of its own and uses Colosseum's.
		List<string> scripts = Enumerable.Range(1, 9).Select(i => theme + "MoveObject" + i).ToList();
		scripts.Add(theme + "MovesCount");
		scripts.Add((level == "Liberty" ? "" : theme) + "TimeString");
		foreach (string script in scripts) Wire(camera.AddComponent(typeof(MoveObject1).Assembly.GetType(script)));
	}

	// Sets the script's public fields by name, as the inspector would.
	static void Wire(Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			string name = field.Name == "resume" ? "Resume" : field.Name == "restart" ? "Reset" : field.Name == "home" ? "Home" : field.Name;
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, GameObject.Find(name));
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = name });
			if (field.FieldType != typeof(TextMesh)) continue;
			GameObject text = GameObject.Find(name) ?? new GameObject(name);
			field.SetValue(script, text.GetComponent<TextMesh>() ?? text.AddComponent<TextMesh>());
		}
	}
}
