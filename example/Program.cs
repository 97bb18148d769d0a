// The host's part: loads the main menu, then turns each typed line into a tap, press, drag, key
// or trigger, runs the frames and prints one line of state.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Every step advances game time by this much; Run and Do count time in these steps.
	/// </summary>
	const float Frame = 0.02f;

	public static void Main()
	{
		Start();
		Console.WriteLine(State());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string problem = Do(line);
			if (problem != null)
				Console.WriteLine(problem);
			Console.WriteLine(State());
		}
	}

	public static void Start()
	{
		Engine.sceneBuilder = Scenes.Build;
		Application.LoadLevel(Constants.LEVEL_MAIN_MENU);
		Run(2 * Frame);
	}

	public static void Run(float seconds)
	{
		// Stopping half a frame short rounds to whole frames despite float drift: 1 second runs 50
		// steps, 0.01 none.
		for (float t = 0; t < seconds - Frame / 2; t += Frame)
			Engine.Step(Frame);
	}

	/// <summary>Carries out one typed line in a frame, runs one more; returns what went wrong, or null.</summary>
	public static string Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		NumberStyles style = NumberStyles.Float;
		CultureInfo culture = CultureInfo.InvariantCulture;
		// Numbers are read in the invariant culture, so "0.5" means the same in every locale.
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], style, culture, out float seconds))
		{
			Run(seconds);
			return null;
		}
		if (words.Length == 2 && words[0] == "key" && words[1] == "escape")
		{
			Engine.PressKey(KeyCode.Escape);
			Run(2 * Frame);
			return null;
		}
		var delta = new Vector2();
		// Drag takes four words, a name and an x and y offset; every other action takes two.
		if (words.Length != (words.Length > 0 && words[0] == "drag" ? 4 : 2)
			|| words.Length == 4 && !(float.TryParse(words[2], style, culture, out delta.x) && float.TryParse(words[3], style, culture, out delta.y)))
			return "cannot read: " + line;
		GameObject target = GameObject.Find(words[1]);
		if (target == null)
			return "not in the scene: " + words[1];
		GameObject vehicle = GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE);
		Action input;
		switch (words[0])
		{
			case "click": input = () => target.SendMessage("OnClick", null); break;
			case "press": input = () => target.SendMessage("OnPress", true); break;
			case "release": input = () => target.SendMessage("OnPress", false); break;
			case "drag":
				// The drag is set to start at the target's position, through UICamera.lastHit.
				UICamera.lastHit.point = target.transform.position;
				input = () => target.SendMessage("OnDrag", delta);
				break;
			case "hit":
				if (vehicle == null)
					return "no vehicle in the scene";
				input = () => vehicle.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
				break;
			default: return "cannot read: " + line;
		}
		// The input runs inside one step; the extra frame lets the scene react before State
		// prints.
		Engine.Step(Frame, input);
		Run(Frame);
		return null;
	}

	static string Label(string name)
	{
		GameObject go = GameObject.Find(name);
		// A missing object prints "-"; the quotes make an empty label read "".
		return go == null ? "-" : "\"" + go.GetComponent<UILabel>().text + "\"";
	}

	public static string State()
	{
		GameManager manager = Singleton<GameManager>.Instance;
		var windows = new List<string>();
		foreach (Window window in Object.FindObjectsOfType(typeof(Window)))
			windows.Add(window.gameObject.name);
		foreach (WindowControl window in Object.FindObjectsOfType(typeof(WindowControl)))
			windows.Add(window.gameObject.name);
		GameObject car = GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE);
		string position = "-";
		if (car != null)
		{
			Vector3 p = car.transform.position;
			position = string.Format(CultureInfo.InvariantCulture, "{0}({1:0.00},{2:0.00},{3:0.00})", car.name, p.x, p.y, p.z);
		}
		// The invariant culture keeps "." as the decimal mark in the printed line.
		return string.Format(CultureInfo.InvariantCulture,
			"scene={0} windows=[{1}] timeScale={2} level={3} unlocked={4} vehicle={5} gear={6} camera={7} accelerating={8} wheel={9:0.0} car={10} timer={11} timeOut={12} tip={13} sound={14}",
			Application.loadedLevelName, string.Join(",", windows), Time.timeScale, manager.currentLevelIndex, PlayerInfo.currentUnlockedLevel,
			manager.currentVehicleIndex, manager.currentGear, manager.GetCurrentCameraIndex(), manager.accelerating, manager.acumWheelRotation,
			position, Label("Timer"), Label("timeOut"), Label("Tip"), PlayerInfo.soundOn);
	}
}
