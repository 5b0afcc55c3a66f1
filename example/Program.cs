// The engine's host part for the first scene: builds the main menu as its scene would hold it,
// runs the intro, prints where the titles and buttons came to rest, presses Play and prints the
// level that loads.
using System;
using UnityEngine;

static class Example
{
	/// <summary>
	/// Later code finds these objects by name with GameObject.Find, so each name must be unique in
	/// the scene. z is always 0.
	/// </summary>
	static GameObject Make(string name, float x, float y)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static void Button(string name, float x, float y, GameObject target, string action)
	{
		// All the buttons made here point at the Main_Menu object, with the action name in
		// ActionDown.
		var button = Make(name, x, y).AddComponent<tk2dButton>();
		button.targetObject = target;
		button.ActionDown = action;
	}

	static void MainMenuScene()
	{
		var menu = Make("Main_Menu", 0, 0);
		menu.AddComponent<MainMenu>();
		menu.AddComponent<ExitDialog>();
		menu.AddComponent<Links_Fun>();
		var sound = Make("Bg_Sound", 0, 0);
		sound.AddComponent<BgSoundScript>();
		foreach (var track in new[] { "s_bg", "s_bg2" })
			Make(track, 0, 0).AddComponent<AudioSource>().transform.parent = sound.transform;
		Make("Button_Sound", 0, 0).AddComponent<AudioSource>();
		// Red starts fully transparent, with alpha 0.
		Make("Red", 0, 0).AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		Make("Tray", 0, -10);
		Make("Medical2", -10, 1.16f);
		Make("Title1", 0, 10);
		Make("Title2", 0, 10);
		Button("Play_Button", 0, -10, menu, "play_btn");
		Button("More_Button", 2.31f, -10, menu, "more_btn");
		Button("Privacy_policy", -2.3f, -10, menu, "privacy_btn");
		var dialog = Make("ExitDialog", -10, 0);
		Button("X_Button", -11, 1, menu, "XBtn");
		Button("Yes_Button", -10.5f, -1, menu, "YesBtn");
		Button("No_Button", -9.5f, -1, menu, "NoBtn");
		// The dialog buttons are made at top level first, then found by name and moved under
		// ExitDialog.
		foreach (var name in new[] { "X_Button", "Yes_Button", "No_Button" })
			GameObject.Find(name).transform.parent = dialog.transform;
	}

	static void Main()
	{
		// Slot 0 holds the scene builder, and Load(0) runs it.
		Player.scenes[0] = MainMenuScene;
		Player.Load(0);
		// Three seconds of play let the intro finish before any positions are read.
		Player.Run(3f);
		Console.WriteLine("Main menu intro done; background music playing: " + GameObject.Find("s_bg").GetComponent<AudioSource>().isPlaying);
		foreach (var name in new[] { "Tray", "Medical2", "Title1", "Title2", "Play_Button", "More_Button", "Privacy_policy" })
			Console.WriteLine($"{name} rests at {GameObject.Find(name).transform.position}");
		Console.WriteLine("Pressing Play at (0, -2.28)");
		// The press point (0, -2.28) is not Play_Button's build position (0, -10), so it relies on
		// where the intro left the button. One frame runs between press and release.
		Player.MouseDown(0, -2.28f);
		Player.Frame();
		Player.MouseUp();
		Player.Run(0.5f);
		Console.WriteLine("Level loaded: " + Application.loadedLevel);
	}
}
