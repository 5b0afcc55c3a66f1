// The parts that the surgery scenes share, built as their scenes hold them, and the steps that
// they share, played as a person would.
using System;
using UnityEngine;
using Xunit;

public abstract class Surgery : Host
{
	protected GameObject root;
	protected MonoBehaviour scene;

	protected int Counter(string name) => (int)scene.GetType().GetField(name).GetValue(scene);

	/// Tools off screen, hints hidden, the marking dots, cut points and stitch points over the
	/// chest, and the colliders that the scene turns on starting off.
	protected void BuildChest(string rootName, Type sceneType, int marks, int cuts, params string[] hints)
	{
		root = Make(rootName, 0, 0, sceneType);
		scene = root.GetComponent<MonoBehaviour>();
		Sounds("Button_Sound", "Pick_Sound", "Position_Sound", "Liquid_Sound", "Scissor_Sound", "Bandage_Sound", "Winning_Sound");
		Make("tk2dCamera", 0, 0, typeof(tk2dCamera));
		Sprite("Upper_Body");
		Sprite("Marks", 0, 1, 0);
		Sprite("Cut", 0, 1.5f, 0);
		foreach (var hint in new[] { "Injection_Indication", "Liquid1_Indication", "Cotton_Indication", "Opener_Indication", "Animation_Indication", "Needle_Indication", "Liquid2_Indication", "Cotton2_Indication", "Bandage_Indication" })
			Sprite(hint, -3, 3, 0);
		foreach (var hint in hints) Sprite(hint, -3, 3, 0);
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
		foreach (var tool in new[] { "Cotton", "Cotton2", "Marker", "Blade", "Opener2" })
			Sprite(tool, -10, -3.8f);
		foreach (var tool in new[] { "Opener1", "Needle", "Bandage1" })
			Sprite(tool, 10, -3.8f);
		var anim = Button("Animation_button", 2.5f, -2, root, "anim_btn");
		anim.GetComponent<tk2dButton>().enabled = false;
		anim.GetComponent<BoxCollider>().enabled = false;
		Sprite("Bandage", 0, 1).transform.localScale = new Vector3(1, 0, 1);
		Button("Next_Button", 10, 10, root, "next_btn");
		Set("w_particles", Make("Win_Particles", 0, 0, typeof(ParticleSystem)));

		GameObject[] holders = { Make("Depth"), Make("Col"), Make("Arrows"), Make("Cut_Depth"), Make("Cut_Col"), Sprite("Blade_Indication", -3, 3) };
		string[] fields = { "depth", "col", "arrows", "cut_depth", "cut_col", "blade_ind" };
		for (int i = 0; i < fields.Length; i++) Set(fields[i], holders[i]);
		for (int n = 1; n <= marks; n++)
		{
			Set("d" + n, Under(holders[0], Sprite("Dot" + n, X(n, marks), 1)));
			Under(holders[1], Collider("Collider" + n, X(n, marks), 1, 0.05f, true));
			Under(holders[2], Sprite("Arrow" + n, X(n, marks), 1.3f));
		}
		for (int n = 1; n <= cuts; n++)
		{
			Set("cut_d" + n, Under(holders[3], Sprite("Cut_Dot" + n, X(n, cuts), 1.5f)));
			Under(holders[4], Collider("C_Collider" + n, X(n, cuts), 1.5f, 0.05f, true));
		}
		Set("m_ind", Sprite("Marker_Indication", -3, 3));
		foreach (var held in holders) held.SetActive(false);
	}

	/// The n-th of count points in a row 0.1 apart, centred on x = 0.
	protected static float X(int n, int count) => 0.1f * (n - 1) - 0.05f * (count - 1);

	/// The stitch points that turn each other on in a chain, the first one off until the scene
	/// turns it on.
	protected static void ChainedStitches()
	{
		for (int n = 1; n <= 8; n++) Collider("Cut_Again_Collider" + n, X(n, 8), 2, 0.05f, false);
	}

	protected void Set(string field, GameObject value) => scene.GetType().GetField(field).SetValue(scene, value);

	protected void Load(int level, Action build)
	{
		Player.scenes[level] = build;
		Player.Load(level);
		Player.Run(1.2f);
	}

	protected void PressAnimationButton(int times)
	{
		for (int i = 0; i < times; i++)
		{
			Press("Animation_button");
			Player.Run(0.3f);
		}
	}

	/// The injection dropped in its box and its button pressed, until the first liquid is in.
	protected void Inject(Vector3 drop)
	{
		DragTo("Injection", drop.x, drop.y);
		Player.Run(1.2f);
		Press("Injection");
		Assert.Equal("Injection_Losing1", Find("Injection").GetComponent<tk2dSpriteAnimator>().clipName);
		Player.Run(4.2f);
	}

	/// Liquid n poured in its box, then its cotton held in its box until the liquid has faded.
	protected void PourAndWipe(int n, Vector3 pour, Vector3 wipe)
	{
		DragTo("Liquid" + n, pour.x, pour.y);
		Assert.True(Find("Liquid" + n + "_Particle").GetComponent<ParticleSystem>().isPlaying);
		Player.Run(5f);
		DragAlong(220, At(n == 1 ? "Cotton" : "Cotton2"), wipe);
		Assert.True(Alpha("Liquid" + n + "_Chest") <= 0);
		Player.Run(1.6f);
	}

	/// The first liquid released outside its box: back where it was picked up, its hint showing and
	/// its cap back on the bottle, with nothing poured.
	protected void ReleaseLiquidOutside()
	{
		var start = At("Liquid1");
		DragTo("Liquid1", 2.5f, -3f);
		Player.Frame();
		Near(start.x, start.y, At("Liquid1"));
		Assert.Equal(1, Alpha("Liquid1_Indication"));
		Assert.True(Find("Liquid1_Indication").GetComponent<iTween>().enabled);
		Assert.Same(Find("Liquid1").transform, Find("Liquid1_cap").transform.parent);
		Near(-0.017f, 0.093f, Find("Liquid1_cap").transform.localPosition);
		Assert.False(Find("Liquid1_Particle").GetComponent<ParticleSystem>().isPlaying);
	}

	/// The marks, then the cuts. The marker's tip sits 0.94 left of and 0.34 below its pivot while
	/// it is held, the blade's 0.5 left and 0.81 above.
	protected void MarkAndCut(int marks = 11, int cuts = 11)
	{
		DragAlong(0, At("Marker"), V(X(1, marks) + 0.94f, 1.34f), V(X(marks, marks) + 0.94f, 1.34f));
		Assert.Equal(marks, Counter("mark"));
		Assert.Null(Find("Arrow5"));
		Player.Run(1.6f);
		DragAlong(0, At("Blade"), V(X(1, cuts) + 0.5f, 0.69f), V(X(cuts, cuts) + 0.5f, 0.69f));
		Assert.Equal(cuts, Counter("cuts"));
		Player.Frame();
		Assert.Equal(0, Alpha("Marks"));
		Player.Run(1.6f);
	}

	/// A needle sweep along the stitch points. The needle's tip sits 1 left of and 0.27 below its
	/// pivot while it is held.
	protected static void Stitch(int count)
	{
		DragAlong(0, At("Needle"), V(X(1, count) + 1, 2.27f), V(X(count, count) + 1, 2.27f));
	}

	protected void Open(Vector3 opener1, Vector3 opener2)
	{
		DragTo("Opener1", opener1.x, opener1.y);
		Player.Run(1.6f);
		DragTo("Opener2", opener2.x, opener2.y);
		Player.Run(0.5f);
		PressAnimationButton(4);
	}

	/// The four closing presses, then the 8 stitches.
	protected void CloseAndStitch()
	{
		PressAnimationButton(4);
		Player.Run(2.5f);
		Stitch(8);
		Assert.Equal("body-stich-8", Find("Cut").GetComponent<tk2dSprite>().spriteName);
		Player.Run(1.2f);
	}

	/// The bandage dropped in its box, until the win effects and Next_Button are in.
	protected void Bandage(Vector3 drop)
	{
		DragTo("Bandage1", drop.x, drop.y);
		Player.Run(5.5f);
		Near(1, Find("Bandage").transform.localScale.y);
		Assert.True(Playing("Winning_Sound"));
		Assert.True(Find("Win_Particles").GetComponent<ParticleSystem>().isPlaying);
	}
}
