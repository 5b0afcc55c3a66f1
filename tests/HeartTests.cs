using UnityEngine;
using Xunit;

public class HeartTests : Host
{
	/// The heart scene as the engine would load it: tools off screen, hints hidden, targets and
	/// stitch points over the chest, the colliders that SceneFour turns on starting off.
	void HeartScene()
	{
		var root = Make("Scene_4", 0, 0, typeof(SceneFour));
		var scene = root.GetComponent<SceneFour>();
		Sounds("Button_Sound", "Pick_Sound", "Position_Sound", "Liquid_Sound", "Scissor_Sound", "Bandage_Sound", "Winning_Sound");
		Make("tk2dCamera", 0, 0, typeof(tk2dCamera));
		Sprite("Upper_Body");
		Sprite("Marks", 0, 1, 0);
		Sprite("Cut", 0, 1.5f, 0);
		foreach (var hint in new[] { "Injection_Indication", "Liquid1_Indication", "Cotton_Indication", "Opener_Indication", "Animation_Indication", "Scissor_Indication1", "Scissor_Indication2", "Heart_Indication1", "New_Heart_Indication", "Current_Indication", "Needle_Indication", "Liquid2_Indication", "Cotton2_Indication", "Bandage_Indication" })
			Sprite(hint, -3, 3, 0);
		Sprite("Injection_Indication1", 1.3f, 3, 0).AddComponent<DownArrowEffect>().enabled = false;
		var injection = Sprite("Injection", -10, -3.82f);
		injection.AddComponent<tk2dSpriteAnimator>();
		var button = injection.AddComponent<tk2dButton>();
		(button.targetObject, button.ActionDown, button.enabled) = (root, "injection_btn", false);
		foreach (var n in new[] { 1, 2 })
		{
			var liquid = Sprite("Liquid" + n, -10, -3.66f);
			Under(liquid, Sprite("Liquid" + n + "_cap", -10.017f, -3.567f));
			Make("Liquid" + n + "_Particle", 0, 2, typeof(ParticleSystem));
			Sprite("Liquid" + n + "_Chest", 0, 2.5f).transform.localScale = V(0, 0);
		}
		Sprite("Cotton", -10, -3.59f);
		Sprite("Cotton2", -10, -3.59f);
		Sprite("Marker", -10, -3.87f);
		Sprite("Blade", -10, -3.74f);
		Sprite("Opener1", 10, -3.92f);
		Sprite("Opener2", -10, -3.92f);
		var anim = Button("Animation_button", 2.5f, -2, root, "anim_btn");
		anim.GetComponent<tk2dButton>().enabled = false;
		anim.GetComponent<BoxCollider>().enabled = false;
		Sprite("Scissor", 10, -3.86f);
		Collider("Vein1", 0, 0, 0.3f, false);
		Collider("Vein2", 0.9f, 0.3f, 0.3f, false);
		Sprite("Old_Heart", 0.2f, 1.2f);
		Make("Heart_Box", 10, -3.64f);
		Sprite("New_Heart", 10, -2.97f);
		var veins = Sprite("Wain_Bg", 0, 2.5f, 0);
		foreach (var (vessel, x) in new[] { ("Main_Red_Vein", -0.8f), ("Main_Green_Vein", 0f), ("Main_Blue_Vein", 0.8f) })
		{
			var go = Under(veins, Collider(vessel, x, 2.6f, 0.3f, false));
			go.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		for (int n = 1; n <= 3; n++) Sprite("New_Vein" + n, -2.5f, 1.2f - 1.2f * n);
		Sprite("Current_Tool", 10, -4.03f);
		Collider("Current_Collider", 0.5f, 0.5f, 0.3f, false);
		Make("Tool1", 1, -1, typeof(_2dxFX_Lightning)).GetComponent<_2dxFX_Lightning>().enabled = false;
		Sprite("Needle", 10, -3.7f);
		for (int n = 1; n <= 8; n++) Collider("Cut_Again_Collider" + n, -0.7f + 0.2f * (n - 1), 2, 0.1f, false);
		Sprite("Bandage1", 10, -3.79f);
		Sprite("Bandage", 0, 1).transform.localScale = new Vector3(1, 0, 1);
		Button("Next_Button", 10, 10, root, "next_btn");
		scene.w_particles = Make("Win_Particles", 0, 0, typeof(ParticleSystem));

		// The marking dots, their arrows and the cut line, held by the scene and off until their
		// step.
		(scene.depth, scene.col, scene.arrows, scene.cut_depth, scene.cut_col) = (Make("Depth"), Make("Col"), Make("Arrows"), Make("Cut_Depth"), Make("Cut_Col"));
		for (int n = 1; n <= 11; n++)
		{
			float x = -1 + 0.2f * (n - 1);
			typeof(SceneFour).GetField("d" + n).SetValue(scene, Under(scene.depth, Sprite("Dot" + n, x, 1)));
			Under(scene.col, Collider("Collider" + n, x, 1, 0.1f, true));
			Under(scene.arrows, Sprite("Arrow" + n, x, 1.3f));
			typeof(SceneFour).GetField("cut_d" + n).SetValue(scene, Under(scene.cut_depth, Sprite("Cut_Dot" + n, x, 1.5f)));
			Under(scene.cut_col, Collider("C_Collider" + n, x, 1.5f, 0.1f, true));
		}
		scene.blade_ind = Sprite("Blade_Indication", -3, 3);
		scene.m_ind = Sprite("Marker_Indication", -3, 3);
		foreach (var held in new[] { scene.depth, scene.col, scene.arrows, scene.cut_depth, scene.cut_col, scene.blade_ind })
			held.SetActive(false);
	}

	void LoadHeart()
	{
		Player.scenes[7] = HeartScene;
		Player.Load(7);
		Player.Run(1.2f);
	}

	void PressAnimationButton(int times)
	{
		for (int i = 0; i < times; i++)
		{
			Press("Animation_button");
			Player.Run(0.3f);
		}
	}

	/// From the scene's start through the injection, the first liquid and wipe, the marks, the cuts,
	/// the openers and the four opening presses.
	void OpenChest()
	{
		LoadHeart();
		DragTo("Injection", 1.3f, 2.2f);
		Player.Run(1.2f);
		Press(1.31f, 2.24f);
		Assert.Equal("Injection_Losing1", Find("Injection").GetComponent<tk2dSpriteAnimator>().clipName);
		Player.Run(4.2f);

		DragTo("Liquid1", 0.8f, 2.7f);
		Assert.True(Find("Liquid1_Particle").GetComponent<ParticleSystem>().isPlaying);
		Player.Run(5f);
		DragAlong(220, At("Cotton"), V(-0.2f, 2.4f));
		Assert.True(Alpha("Liquid1_Chest") <= 0);
		Player.Run(1.2f);

		// The marker's tip sits 0.94 left of and 0.34 below its pivot while it is held.
		DragAlong(0, At("Marker"), V(-0.06f, 1.34f), V(1.94f, 1.34f));
		Assert.Equal(11, Object.FindObjectOfType<SceneFour>().mark);
		Assert.Null(Find("Arrow5"));
		Player.Run(1.2f);
		DragAlong(0, At("Blade"), V(-0.5f, 0.69f), V(1.5f, 0.69f));
		Assert.Equal(11, Object.FindObjectOfType<SceneFour>().cuts);
		Player.Frame();
		Assert.Equal(0, Alpha("Marks"));
		Player.Run(1.6f);

		DragTo("Opener1", 1.4f, 0.9f);
		Player.Run(1.6f);
		DragTo("Opener2", -0.9f, 0.9f);
		Player.Run(0.5f);
		PressAnimationButton(4);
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
		PressAnimationButton(4);
		Player.Run(2.5f);

		// The needle's tip sits 1 left of and 0.27 below its pivot while it is held.
		DragAlong(0, At("Needle"), V(0.3f, 2.27f), V(1.7f, 2.27f));
		Player.Run(1.2f);
		DragTo("Liquid2", 0.8f, 2.7f);
		Player.Run(5f);
		DragAlong(220, At("Cotton2"), V(-0.2f, 2.4f));
		Player.Run(1.7f);
		DragTo("Bandage1", 0.2f, 2f);
		Player.Run(5.5f);

		Assert.Equal("chest-0", Find("Upper_Body").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal("body-stich-8", Find("Cut").GetComponent<tk2dSprite>().spriteName);
		Near(1, Find("Bandage").transform.localScale.y);
		Assert.True(Playing("Winning_Sound"));
		Assert.True(Find("Win_Particles").GetComponent<ParticleSystem>().isPlaying);
		Near(2.62f, 2.96f, At("Next_Button"));
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void ToolReleasedOutsideItsBoxGoesBackWithItsHint()
	{
		LoadHeart();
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
		Find("Vein2").GetComponent<BoxCollider>().enabled = true;
		DragTo("Scissor", 0.9f, 0.3f);
		Assert.True(Find("Vein2").GetComponent<BoxCollider>().enabled);
		Assert.NotNull(Find("Scissor").GetComponent<Drag1>());
		Near(0.13f, -3.86f, At("Scissor"));
		Assert.Equal(0, Alpha("Scissor_Indication1"));
		Assert.Equal(1, Alpha("Scissor_Indication2"));
	}
}
