/*
 * Builds the main menu and some small scenes by hand and checks them through the stub player. The
 * tests cover the intro layout and red light, the link and play buttons, the exit dialog that
 * Escape brings up, the music across a scene load, and each organ button's choice. Scenes are
 * registered in Player.scenes by index, so Application.loadedLevel, openedURL and quitCalled show
 * what a button did.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
	GameObject menu;

	void MainMenuScene()
	{
		menu = Make("Main_Menu", 0, 0, typeof(MainMenu), typeof(ExitDialog), typeof(Links_Fun));
		Sounds("Button_Sound");
		Sprite("Red", 0, 0, 0);
		Make("Tray", 0, -10);
		Make("Medical2", -10, 1.16f);
		Make("Title1", 0, 10);
		Make("Title2", 0, 10);
		Button("Play_Button", 0, -10, menu, "play_btn");
		Button("More_Button", 2.31f, -10, menu, "more_btn");
		Button("Privacy_policy", -2.3f, -10, menu, "privacy_btn");
		var dialog = Make("ExitDialog", -10, 0);
		// The parent setter keeps the world position: X_Button at (-11, 1) becomes local (-1, 1)
		// under the dialog at (-10, 0), and it moves to (-1, 1) when the dialog slides to x 0.
		Button("X_Button", -11, 1, menu, "XBtn").transform.parent = dialog.transform;
		Button("Yes_Button", -10.5f, -1, menu, "YesBtn").transform.parent = dialog.transform;
		Button("No_Button", -9.5f, -1, menu, "NoBtn").transform.parent = dialog.transform;
	}

	void LoadMenu()
	{
		Player.scenes[0] = MainMenuScene;
		Player.Load(0);
		Player.Run(3f);
	}

	[Fact]
	public void MainMenuIntroButtonsAndRedLight()
	{
		Player.scenes[0] = MainMenuScene;
		Player.Load(0);
		float brightest = 0;
		// 180 frames are three seconds. The red light's peak alpha over them is checked, not its
		// last value.
		for (int i = 0; i < 180; i++)
		{
			Player.Frame();
			brightest = System.Math.Max(brightest, Alpha("Red"));
		}
		Near(0.35f, brightest);
		Near(0, -3.3f, At("Tray"));
		Near(-2.83f, 1.16f, At("Medical2"));
		Near(0, 2.89f, At("Title1"));
		Near(-0.07f, 1.94f, At("Title2"));
		Near(0, -2.28f, At("Play_Button"));
		Near(2.31f, -4.16f, At("More_Button"));
		Near(-2.3f, -4.16f, At("Privacy_policy"));

		Press("More_Button");
		Player.Run(0.5f);
		Assert.Equal(menu.GetComponent<Links_Fun>().more, Application.openedURL);
		Press("Privacy_policy");
		Player.Run(0.5f);
		Assert.Equal(menu.GetComponent<Links_Fun>().privacy, Application.openedURL);
		Assert.True(Playing("Button_Sound"));

		Press("Play_Button");
		Player.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitDialogSlidesInDisablesMenuAndEachButtonActs()
	{
		LoadMenu();
		// Holding Escape for 60 frames still counts as one press. KeyDown adds the key to
		// Input.pressed only when it was up, and Frame clears pressed after the first Update.
		Player.KeyDown(KeyCode.Escape);
		Player.Run(1f);
		Player.KeyUp(KeyCode.Escape);
		Near(0, At("ExitDialog").x);
		Assert.False(Find("Play_Button").GetComponent<tk2dButton>().enabled);

		// While the dialog is shown, the menu's buttons take no press.
		Press("Play_Button");
		Press("More_Button");
		Player.Run(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(Application.openedURL);

		Press("X_Button");
		Player.Run(1f);
		Near(-10, At("ExitDialog").x);
		Assert.True(Find("Play_Button").GetComponent<tk2dButton>().enabled);
		Assert.True(Find("Privacy_policy").GetComponent<tk2dButton>().enabled);

		Player.KeyDown(KeyCode.Escape);
		Player.Run(1f);
		Player.KeyUp(KeyCode.Escape);
		Press("Yes_Button");
		Player.Run(1f);
		Assert.Contains("play.google.com/store/apps/details", Application.openedURL);
		Near(-10, At("ExitDialog").x);
		Assert.True(Find("More_Button").GetComponent<tk2dButton>().enabled);
		Assert.False(Application.quitCalled);

		Player.KeyDown(KeyCode.Escape);
		Player.Run(1f);
		Press("No_Button");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void BackgroundMusicStartsThenNextSceneSwapsTrack()
	{
		System.Action musicScene = () =>
		{
			var sound = Make("Bg_Sound", 0, 0, typeof(BgSoundScript));
			Make("s_bg", 0, 0, typeof(AudioSource)).transform.parent = sound.transform;
			Make("s_bg2", 0, 0, typeof(AudioSource)).transform.parent = sound.transform;
		};
		Player.scenes[0] = musicScene;
		Player.scenes[1] = musicScene;
		Player.Load(0);
		// The first Frame runs the new objects' Start. LoadLevel only sets requestedLevel, so the
		// next Frame loads scene 1 at its end, and the one after is the first frame the rebuilt
		// objects run in.
		Player.Frame();
		Assert.True(Playing("s_bg"));
		Assert.False(Playing("s_bg2"));

		Application.LoadLevel(1);
		Player.Frame();
		Player.Frame();
		Assert.False(Playing("s_bg"));
		Assert.True(Playing("s_bg2"));
	}

	[Theory]
	[InlineData("brain_btn", 1)]
	[InlineData("heart_btn", 2)]
	[InlineData("lungs_btn", 3)]
	[InlineData("stomach_btn", 4)]
	public void OrganPickSetsSelectionAndLoadsTrip(string handler, int organ)
	{
		GameManager.Instance.selection = 0;
		Player.scenes[1] = () =>
		{
			var scene = Make("Scene_One", 0, 0, typeof(SceneOne));
			Sounds("Button_Sound");
			Button("Organ_Button", 1, 1, scene, handler);
		};
		Player.Load(1);
		Press("Organ_Button");
		Assert.Equal(organ, GameManager.Instance.selection);
		Assert.True(Playing("Button_Sound"));
		// Right after the press the level is still 1; the load shows only after Run(0.5f), which
		// is 30 frames.
		Assert.Equal(1, Application.loadedLevel);
		Player.Run(0.5f);
		Assert.Equal(2, Application.loadedLevel);
	}
}
