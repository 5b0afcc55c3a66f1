/*
 * Plays the heart level, built as scene 7 on the shared chest from BuildChest, and checks the
 * scene script's steps. The full operation ends by loading level 8, an injection let go outside
 * its box goes back with its hint, and the scissor touching the second vein before the first snip
 * has no effect. OpenChest brings a test to the opened chest, and the long test then advances time
 * between drags with Player.Run.
 */
using UnityEngine;
using Xunit;

public class HeartTests : Surgery
{
	/// The heart scene: the shared chest, with the scissor and veins, both hearts, the vessels and
	/// the current.
	void HeartScene()
	{
		BuildChest("Scene_4", typeof(SceneFour), 11, 11, "Scissor_Indication1", "Scissor_Indication2", "Heart_Indication1", "New_Heart_Indication", "Current_Indication");
		ChainedStitches();
		Sprite("Scissor", 10, -3.86f);
		Collider("Vein1", 0, 0, 0.3f, false);
		Collider("Vein2", 0.9f, 0.3f, 0.3f, false);
		Sprite("Old_Heart", 0.2f, 1.2f);
		Make("Heart_Box", 10, -3.64f);
		Sprite("New_Heart", 10, -2.97f);
		var veins = Sprite("Wain_Bg", 0, 2.5f, 0);
		foreach (var (vessel, x) in new[] { ("Main_Red_Vein", -0.8f), ("Main_Green_Vein", 0f), ("Main_Blue_Vein", 0.8f) })
			Under(veins, Collider(vessel, x, 2.6f, 0.3f, false)).AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		for (int n = 1; n <= 3; n++) Sprite("New_Vein" + n, -2.5f, 1.2f - 1.2f * n);
		Sprite("Current_Tool", 10, -4.03f);
		Collider("Current_Collider", 0.5f, 0.5f, 0.3f, false);
		// The lightning effect starts disabled. The full run expects it enabled one frame after
		// the current tool arrives, and gone from Tool1 after 2.7 seconds more.
		Make("Tool1", 1, -1, typeof(_2dxFX_Lightning)).GetComponent<_2dxFX_Lightning>().enabled = false;
	}

	/// From the scene's start through the injection, the first liquid and wipe, the marks, the cuts,
	/// the openers and the four opening presses.
	void OpenChest()
	{
		Load(7, HeartScene);
		Inject(V(1.3f, 2.2f));
		PourAndWipe(1, V(0.8f, 2.7f), V(-0.2f, 2.4f));
		MarkAndCut();
		Open(V(1.4f, 0.9f), V(-0.9f, 0.9f));
		Assert.Equal("chest-4", Find("Upper_Body").GetComponent<tk2dSprite>().spriteName);
	}

	[Fact]
	public void HeartSurgeryPlayedThroughLoadsLevelEight()
	{
		OpenChest();
		Player.Run(1.2f);

		DragTo("Scissor", 0, 0);
		Player.Run(2.5f);
		Assert.Equal(1, Find("Scissor").GetComponent<Drag1>().s);
		DragTo("Scissor", 0.9f, 0.3f);
		Player.Run(1.5f);
		DragTo("Old_Heart", -0.05f, -3.7f);
		Player.Run(2.5f);
		DragTo("New_Heart", 0.17f, 1.14f);
		Player.Run(2.2f);
		Assert.Equal(1, Find("Main_Red_Vein").GetComponent<tk2dSprite>().color.a);
		DragTo("New_Vein1", -0.8f, 2.6f);
		DragTo("New_Vein2", 0, 2.6f);
		DragTo("New_Vein3", 0.8f, 2.6f);
		Assert.Equal(3, Object.FindObjectOfType<SceneFour>().vein);
		Player.Run(2.2f);
		Assert.Equal(1, Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor);
		DragTo("Current_Tool", 0.5f, 0.5f);
		Player.Frame();
		Assert.True(Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled);
		Player.Run(2.7f);
		Assert.Null(Find("Tool1").GetComponent<_2dxFX_Lightning>());
		CloseAndStitch();
		PourAndWipe(2, V(0.8f, 2.7f), V(-0.2f, 2.4f));
		Bandage(V(0.2f, 2f));

		Assert.Equal("chest-0", Find("Upper_Body").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal("body-stich-8", Find("Cut").GetComponent<tk2dSprite>().spriteName);
		Near(2.62f, 2.96f, At("Next_Button"));
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void ToolReleasedOutsideItsBoxGoesBackWithItsHint()
	{
		Load(7, HeartScene);
		var start = At("Injection");
		DragAlong(0, start, V(-2, 0), V(-2.5f, 1));
		Near(start.x, start.y, At("Injection"));
		Assert.Equal(1, Alpha("Injection_Indication"));
		Assert.True(Find("Injection_Indication").GetComponent<iTween>().enabled);
		Assert.NotNull(Find("Injection").GetComponent<ScaleBtnEffect>());
		Assert.NotNull(Find("Injection").GetComponent<Drag1>());
		Assert.False(Find("Injection").GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void ScissorTouchingVein2BeforeFirstSnipDoesNothing()
	{
		OpenChest();
		Player.Run(1.2f);
		// Vein2's collider is switched on by hand so that the scissor really touches it before the
		// first snip. The collider must stay on, the scissor must keep its Drag1 and go back, and
		// the hints must not move on.
		Find("Vein2").GetComponent<BoxCollider>().enabled = true;
		DragTo("Scissor", 0.9f, 0.3f);
		Assert.True(Find("Vein2").GetComponent<BoxCollider>().enabled);
		Assert.NotNull(Find("Scissor").GetComponent<Drag1>());
		Near(0.13f, -3.86f, At("Scissor"));
		Assert.Equal(0, Alpha("Scissor_Indication1"));
		Assert.Equal(1, Alpha("Scissor_Indication2"));
	}
}
