/*
 * Plays the check-up level, built by hand as scene 3, through the stub player and checks what its
 * scripts do with dragged tools. The full run ends by loading level 4, a thermometer let go
 * outside its box goes back with its hint, and a second touch of the injection on the hand is
 * ignored. Each test registers CheckUpScene in Player.scenes, loads it and advances time with
 * Player.Run at 60 frames per second.
 */
using UnityEngine;
using Xunit;

public class CheckUpTests : Host
{
	void CheckUpScene()
	{
		var root = Make("Scene_3", 0, 0, typeof(SceneThree));
		Sounds("Button_Sound", "Pick_Sound", "Position_Sound");
		foreach (var hint in new[] { "Thermameter_Indication", "Mask_Indication", "Injection_Indication1", "Filler_Indication", "Injection_Indication3" })
			Sprite(hint, -3, 3, 0);
		foreach (var tool in new[] { "Thermameter", "Mask", "Heart_Checker", "Injection", "Injection_Filler" })
			Sprite(tool, -10, -3.6f);
		// The heart hint starts at alpha 0; FillInjection expects it at 1 once the thermometer and
		// mask are placed.
		Collider("Heart_Indication", -0.3f, 0.2f, 0.3f, true).AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		Collider("Injection_Bg", 1.5f, -1.5f, 0.5f, true);
		Collider("Hand_Collider", -1.8f, 0, 0.5f, false);
		Button("Next_Button", 10, 10, root, "next_btn");
	}

	void LoadCheckUp()
	{
		Player.scenes[3] = CheckUpScene;
		Player.Load(3);
		// Math.Round(1.6 * 60) gives 96 frames before the first drag.
		Player.Run(1.6f);
	}

	/// Thermometer, mask and heart checker placed, the injection set on its stand and filled, so
	/// it is ready for the hand.
	void FillInjection()
	{
		LoadCheckUp();
		DragTo("Thermameter", 0.5f, 1.6f);
		Player.Run(2.6f);
		DragTo("Mask", 0, 0.5f);
		Player.Run(2.6f);
		Assert.Equal(1, Alpha("Heart_Indication"));
		DragTo("Heart_Checker", -0.3f, 0.2f);
		Assert.Null(Find("Heart_Indication"));
		Player.Run(2.6f);
		Assert.Equal(0, Find("Injection").GetComponent<Drag>().i);
		DragTo("Injection", 1.5f, -1.5f);
		Player.Run(2.1f);
		DragTo("Injection_Filler", 1.5f, -1.5f);
		Player.Run(2.6f);
	}

	[Fact]
	public void CheckUpPlayedThroughLoadsNextLevel()
	{
		FillInjection();
		Assert.Equal(1, Find("Injection").GetComponent<Drag>().i);
		Assert.Equal(1, Alpha("Injection_Indication3"));
		Assert.Equal(0, Alpha("Injection_Indication1"));
		DragTo("Injection", -1.8f, 0);
		Assert.False(Find("Hand_Collider").GetComponent<BoxCollider>().enabled);
		Assert.Equal(0, Alpha("Injection_Indication3"));
		Player.Run(3f);
		Near(10, At("Injection").x);
		Near(2.64f, 3.03f, At("Next_Button"));
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void ToolReleasedOutsideItsBoxGoesBackWithItsHint()
	{
		LoadCheckUp();
		DragTo("Thermameter", 2.5f, 1.6f);
		Near(0, -3.6f, At("Thermameter"));
		Assert.Equal(1, Alpha("Thermameter_Indication"));
		Assert.True(Find("Thermameter_Indication").GetComponent<iTween>().enabled);
		Assert.NotNull(Find("Thermameter").GetComponent<ScaleBtnEffect>());
		Player.Run(2.6f);
		Assert.Null(Find("Mask").GetComponent<Drag>());
	}

	[Fact]
	public void InjectionTouchingHandASecondTimeDoesNothing()
	{
		FillInjection();
		DragTo("Injection", -1.8f, 0);
		Player.Run(3f);
		var scene = Object.FindObjectOfType<SceneThree>();
		scene.drag(Find("Injection"));
		// After the first full pass, the test calls the scene's drag handler again, puts the
		// Drag's i back to 1 and moves the injection home, then lets one frame pass. The second
		// drag to the hand must then leave the Drag in place and the injection back at its start.
		Find("Injection").GetComponent<Drag>().i = 1;
		Find("Injection").transform.position = V(0, -3.6f);
		Player.Frame();
		DragAlong(10, V(0, -3.6f), V(-1.8f, 0));
		Assert.NotNull(Find("Injection").GetComponent<Drag>());
		Near(0, -3.6f, At("Injection"));
	}
}
