using UnityEngine;
using Xunit;

public class BrainTests : Surgery
{
	/// The brain scene: the shared chest with 41 marks and 34 cuts, the skull and its cutter, the
	/// clot and both pickers, the blood stains and their remover, the bolts and screwdriver, and 24
	/// stitch points held by the scene until the needle comes in.
	void BrainScene()
	{
		BuildChest("Scene_7", typeof(Scene7), 41, 34, "Skull_Indication", "Skull1_Indication", "Picker_Indication", "Picker2_Indication");
		Sprite("Skull", -0.5f, 1.2f);
		Sprite("Skull_Cutter", 10, -3.9f);
		Sprite("Clot", 0, 0);
		Sprite("Picker", 10, -4f);
		Sprite("Picker2", 10, -4f);
		for (int n = 1; n <= 3; n++)
		{
			Collider("Blood" + n, n - 2, 0.5f, 0.3f, false).AddComponent<tk2dSprite>();
			Sprite("Blood_Indication" + n, n - 2, 0.9f, 0);
		}
		Sprite("Blood_Remover", 10, -3.9f).AddComponent<BoxCollider>().size = V(4.298f, 2.142f);
		for (int n = 1; n <= 4; n++)
		{
			Sprite("Bolt" + n, -10, -3.9f).AddComponent<BoxCollider>().size = V(0.2f, 0.2f);
			Sprite("Bolt" + n + "_Indication", -3, 3, 0);
		}
		Sprite("Screw_Driver", 10, -4.5f).AddComponent<BoxCollider>().size = V(2.14f, 8.66f);
		var stitches = Make("Stitches");
		for (int n = 1; n <= 24; n++)
		{
			Under(stitches, Collider("Cut_Again_Collider" + n, X(n, 24), 2, 0.05f, true));
			Under(stitches, Sprite("S_Arrow" + n, X(n, 24), 2.3f));
			Sprite("Stitch" + n, X(n, 24), 2, 0);
		}
		Set("stitches", stitches);
		stitches.SetActive(false);
	}

	/// The remover's tip sits 2.05 left of and 1.16 below its pivot while it is held.
	void Wipe(int stain, int frames) => DragAlong(frames, At("Blood_Remover"), V(stain - 2 + 2.05f, 1.66f));

	/// The screwdriver's tip sits 0.95 left of and 4.22 above its pivot while it is held.
	void Screw(string bolt)
	{
		DragTo("Screw_Driver", At(bolt).x + 0.95f, At(bolt).y - 4.22f);
		Player.Run(2f);
	}

	/// From the start through the injection, the liquid and wipe, the marks and cuts, the skull
	/// off, the clot out, up to the blood remover coming in.
	void OpenSkull()
	{
		Load(7, BrainScene);
		Inject(V(0.35f, 1.3f));
		PourAndWipe(1, V(-0.4f, 1), V(-0.4f, 1));
		Assert.Equal(1, Alpha("Marker_Indication"));
		MarkAndCut(41, 34);
		DragTo("Skull_Cutter", -0.5f, 1.2f);
		Player.Run(2f);
		DragTo("Skull", 0, -3.3f);
		Player.Run(1.6f);
		DragTo("Picker", 0, 0);
		Player.Run(1f);
		Assert.Equal(0, Alpha("Clot"));
		DragTo("Picker2", 0, -3.7f);
		Player.Run(2f);
	}

	[Fact]
	public void BrainSurgeryPlayedThroughLoadsNextLevel()
	{
		OpenSkull();
		for (int n = 1; n <= 3; n++) Wipe(n, 110);
		for (int n = 1; n <= 3; n++)
		{
			Assert.Null(Find("Blood_Indication" + n));
			Assert.False(Find("Blood" + n).GetComponent<BoxCollider>().enabled);
		}
		Player.Run(2.2f);
		Near(-0.5f, 1.2f, At("Skull"));
		for (int n = 1; n <= 4; n++) DragTo("Bolt" + n, 0, 0);
		Assert.Equal(4, Object.FindObjectOfType<Scene7>().bolt);
		Player.Run(2.2f);
		Near(-1.591f, -0.624f, At("Bolt1"));
		for (int n = 1; n <= 4; n++) Screw("Bolt" + n);
		Assert.Null(Find("Bolt4_Indication"));
		Player.Run(1f);
		Stitch(24);
		Assert.Equal(24, Object.FindObjectOfType<Scene7>().stitch);
		Player.Run(1.2f);
		PourAndWipe(2, V(-0.5f, 1), V(-0.5f, 1));
		Player.Run(1f);

		for (int n = 1; n <= 24; n++) Assert.Equal(1, Alpha("Stitch" + n));
		Assert.True(Playing("Winning_Sound"));
		Near(2.5f, 2.92f, At("Next_Button"));
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void ToolReleasedOutsideItsBoxGoesBackWithItsHint()
	{
		Load(7, BrainScene);
		Inject(V(0.35f, 1.3f));
		ReleaseLiquidOutside();
	}

	[Fact]
	public void BloodStainGoneIsNotFadedFurtherAndItsHintGoesOnce()
	{
		OpenSkull();
		Wipe(1, 110);
		float gone = Alpha("Blood1");
		Assert.True(gone < 0);
		Assert.Null(Find("Blood_Indication1"));
		Assert.False(Find("Blood1").GetComponent<BoxCollider>().enabled);
		Wipe(1, 30);
		Assert.Equal(gone, Alpha("Blood1"));
		Assert.NotNull(Find("Blood_Indication2"));
		Assert.Equal(1, Alpha("Blood2"));
	}
}
