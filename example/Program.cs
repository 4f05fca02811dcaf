// Plays the engine's part: builds each level's objects as its scene would, with blank placeholder
// materials and clips, loads the splash, clicks what the arguments name and prints what the scripts did.
using System;
using System.Linq;
using RacingGameKit;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One clip is shared by every box's AudioSource and the menu scripts. AudioSource.Play prints
	/// "&lt;object&gt; plays click", which the tests count.
	/// </summary>
	static AudioClip click = new AudioClip { name = "click" };

	public static void Main(string[] args)
	{
		// This must be set before the first LoadLevel, which calls levelBuilder to build that
		// level's objects.
		Engine.levelBuilder = Build;
		Application.LoadLevel(0);
		while (Application.loadedLevel == 0) Engine.Frame();
		// One more second lets the new level's scripts run Start before the first click.
		Engine.Run(1);
		foreach (string arg in args) {
			GameObject clicked = GameObject.Find(arg);
			// A name with no object clicks at (1599, 1) on the default 1600 by 900 screen, a point
			// where Build puts no box.
			Engine.Click(clicked == null ? new Vector3(Screen.width - 1, 1, 0) : clicked.transform.position);
			Engine.Run(4);
			string line = $"{arg}: level {Application.loadedLevel}, raceTypeNumber {PlayerPrefs.GetInt("raceTypeNumber")}, steering {PlayerPrefs.GetInt("steering")}, "
				+ $"sstive {PlayerPrefs.GetInt("sstive")}, soundint {PlayerPrefs.GetInt("soundint")}, playerName \"{PlayerPrefs.GetString("playerName")}\"";
			// Distinct keeps an argument such as "car" from being reported twice.
			foreach (string name in new[] { arg, "label", "car", "trophy" }.Distinct()) {
				GameObject shown = GameObject.Find(name);
				if (shown != null) line += $"; {name} shows {Shows(shown)}";
			}
			Console.WriteLine(line);
			// Application.Quit sets Engine.quit, so the remaining arguments are not clicked.
			if (Engine.quit) break;
		}
	}

	/// <summary>
	/// The first matching component decides what is shown: text, racer name or button text. Any
	/// other object is described by its renderer's material, or "nothing" when the renderer is
	/// disabled.
	/// </summary>
	static string Shows(GameObject g)
	{
		if (g.GetComponent<TextMesh>() != null) return $"\"{g.GetComponent<TextMesh>().text}\" at x {g.transform.position.x:0.###}";
		if (g.GetComponent<Racer_Register>() != null) return $"racer \"{g.GetComponent<Racer_Register>().RacerName}\"";
		if (g.GetComponent<nameCall>() != null) return $"button \"{g.GetComponent<nameCall>().inputText}\"";
		Material m = g.renderer.material;
		return g.renderer.enabled ? $"{m.name} at offset ({m.mainTextureOffset.x}, {m.mainTextureOffset.y})" : "nothing";
	}

	/// <summary>
	/// Level 0 gets only the splash and level 2 the car, trophy and back button; every other level
	/// gets the main menu. The camera sits at z -10, so its rays start in front of the boxes at z
	/// 0.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0) {
			GameObject splash = new GameObject("splash");
			splash.AddComponent<fadelevel>();
			splash.AddComponent<DeleteAllPrefs>();
			return;
		}
		GameObject camera = new GameObject("camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		if (level == 2) {
			new GameObject("car").AddComponent<Racer_Register>().gameObject.AddComponent<playerCarGiveName>();
			trophyShow trophy = Box("trophy", 700, 300).AddComponent<trophyShow>();
			trophy.columnSize = 4;
			trophy.rowSize = 1;
			trophy.totalFrames = 1;
			Look(Box("back", 100, 100)).AddComponent<RickMenu>();
			return;
		}
		camera.AddComponent<RickMenu>().isMainMenu = true;
		camera.AddComponent<muteSound>();
		string[] buttons = { "2", "3", "4", "5", "6", "8", "9", "quit" };
		// Eight buttons sit in a row at y 600, with x from 250 to 1300 in steps of 150. Each is
		// 100 wide, so neighbours leave 50 units between them.
		for (int i = 0; i < buttons.Length; i++) Look(Box(buttons[i], 250 + 150 * i, 600));
		GameObject one = Box("1", 100, 600);
		aniSpritedStart sheet = one.AddComponent<aniSpritedStart>();
		sheet.isMainMenu = true;
		sheet.columnSize = 4;
		sheet.rowSize = 2;
		sheet.totalFrames = 8;
		sheet.framesPerSecond = 1;
		sheet.startPress = Blank("1 pressed");
		// This is the box's own blank material, so the tests can check the button returns to
		// exactly this object after a press.
		sheet.notpressed = one.renderer.material;
		sheet.buttonClick = click;
		flipSteering steer = Box("steer", 100, 400).AddComponent<flipSteering>();
		steer.steer = Blank("steer");
		steer.flipSteer = Blank("flipSteer");
		SteeringSensitivity sensitivity = Box("sensitivity", 250, 400).AddComponent<SteeringSensitivity>();
		sensitivity.normal = Blank("normal");
		sensitivity.sensitive = Blank("sensitive");
		sensitivity.VerySensitive = Blank("VerySensitive");
		// Sits on the middle of nameCall's button, so that clicking it clicks the button.
		new GameObject("name").AddComponent<nameCall>().transform.position = new Vector3(Screen.width / 2 + 100, Screen.height - 26, 0);
		GameObject label = new GameObject("label");
		label.transform.position = new Vector3(400, 400, 0);
		label.AddComponent<TextMesh>();
		label.AddComponent<playerName>();
		TransformResolutions layout = label.AddComponent<TransformResolutions>();
		layout.offset = 2;
		layout.marginFactor = 5;
	}

	/// <summary>
	/// A click lands on the box when it falls within 50 units of its x and 30 of its y, since
	/// Raycast halves localScale. It is public so the tests can add boxes.
	/// </summary>
	public static GameObject Box(string name, float x, float y)
	{
		GameObject box = new GameObject(name);
		box.transform.position = new Vector3(x, y, 0);
		box.transform.localScale = new Vector3(100, 60, 1);
		box.AddComponent<Renderer>().material = Blank(name);
		box.AddComponent<AudioSource>().clip = click;
		return box;
	}

	/// <summary>
	/// Returns the same object, so Box and Look chain as in Build.
	/// </summary>
	static GameObject Look(GameObject button)
	{
		MenuTextures look = button.AddComponent<MenuTextures>();
		look.startPress = Blank(button.name + " pressed");
		look.buttonClick = click;
		return button;
	}

	static Material Blank(string name) { return new Material { name = name }; }
}
