/*
 * Plays the stomach and lung surgeries through the Surgery helpers. Each scene is built from
 * BuildChest, the chained stitches and the shared Inside layer. OpenBody, the cleaning steps and
 * Finish then drive it in a fixed order, since each stage's assertions need the previous stage
 * done. The other tests stop part way through, to check that a released liquid, an early let-go of
 * the cleaner, or a tube release behaves as expected.
 */
using UnityEngine;
using Xunit;

public class StomachLungTests : Surgery
{
	/// What the stomach and lung scenes add to the chest: the open-chest layer Bg2 and Thing1, and
	/// the bacteria and their cleaner.
	void Inside()
	{
		var bg2 = Sprite("Bg2", 0, 0, 0);
		// Both parts are made children of Bg2 through Under.
		for (int n = 1; n <= 2; n++) Under(bg2, Sprite("Bg2_Part" + n, 0, 0, 0));
		Make("Thing1", 0.5f, 0.5f);
		for (int n = 1; n <= 5; n++) Sprite("Bacteria" + n, 0.5f, 1);
		Sprite("Bacteria_Cleaner", -10, -3.5f);
		Make("Bacteria_Particle", 1, 1, typeof(ParticleSystem));
		Sounds("Bacteria_Cleaner_Sound");
	}

	void StomachScene()
	{
		BuildChest("Scene_5", typeof(Scene5), 11, 11, "Bacteria_Indication", "Food_Sucker_Indication", "Coin_Indication");
		ChainedStitches();
		Inside();
		for (int n = 1; n <= 10; n++) Sprite("Food" + n, 0.5f, 1.5f);
		Sprite("Food_Sucker", -10, -3.9f);
		Sounds("Food_Cleaner_Sound");
		Sprite("Coin_Picker", 10, -4f);
		// The coin sits at (1, 1.2), the spot the coin picker is later dragged to.
		Collider("Coin", 1, 1.2f, 0.3f, false).AddComponent<tk2dSprite>();
	}

	void LungScene()
	{
		BuildChest("Scene_6", typeof(Scene6), 11, 11, "Bacteria_Indication", "Tube_Indication");
		ChainedStitches();
		Inside();
		var laser = Sprite("Laser", -10, -7.9f);
		// The collider's centre x of -0.29 matches the x offset that Laser adds to the laser's
		// position to get its press point.
		laser.AddComponent<BoxCollider>().size = V(2.06f, 10.01f);
		laser.GetComponent<BoxCollider>().center = V(-0.29f, -0.265f);
		Sounds("Laser_Sound");
		for (int n = 1; n <= 4; n++)
		{
			// The pores sit at x = -1 + 0.6n, so n = 1..4 gives -0.4, 0.2, 0.8 and 1.4, all at y
			// 0.5, each with a hint 0.4 above whose DownArrowEffect starts off.
			Collider("Pore" + n, -1 + 0.6f * n, 0.5f, 0.2f, false).AddComponent<tk2dSprite>();
			Sprite("Pore" + n + "_Indication", -1 + 0.6f * n, 0.9f, 0).AddComponent<DownArrowEffect>().enabled = false;
			Sprite("Pore" + n + "_Cream", -1 + 0.6f * n, 0.5f, 0);
		}
		Sprite("Tube", 10, -3.9f);
	}

	/// The shared start of both scenes, through the four opening presses, for drop points that lie
	/// in both Drag2's and Drag3's boxes.
	void OpenBody(int level, System.Action build)
	{
		Load(level, build);
		Inject(V(1, 0));
		// The drop points are chosen to lie inside the boxes of both scenes, so one OpenBody
		// serves levels 5 and 6.
		PourAndWipe(1, V(0.5f, 0.3f), V(0.3f, 0.3f));
		MarkAndCut();
		Open(V(1.4f, -0.5f), V(-0.9f, -0.5f));
		Assert.Equal("body-4", Find("Upper_Body").GetComponent<tk2dSprite>().spriteName);
		Player.Run(2f);
		// After the 2 s run, Bg2_Part2 must be fully shown before any inner tool is used.
		Assert.Equal(1, Alpha("Bg2_Part2"));
	}

	void CleanBacteria()
	{
		// A 210-step drag finishes the cleaning, unlike the 60 steps of the early let-go test:
		// Bacteria1's alpha falls below zero, Bacteria4 is destroyed and the particles stop.
		DragAlong(210, At("Bacteria_Cleaner"), V(1, 1));
		Assert.True(Alpha("Bacteria1") < 0);
		Assert.Null(Find("Bacteria4"));
		Assert.False(Find("Bacteria_Particle").GetComponent<ParticleSystem>().isPlaying);
	}

	/// Closes, stitches, pours and wipes the second liquid, bandages, and presses Next.
	void Finish()
	{
		Player.Run(1.5f);
		// Bg2 must have faded to zero before the body can be closed.
		Assert.Equal(0, Alpha("Bg2"));
		CloseAndStitch();
		Assert.Equal("body-0", Find("Upper_Body").GetComponent<tk2dSprite>().spriteName);
		PourAndWipe(2, V(0.5f, -0.5f), V(0.3f, -0.5f));
		Bandage(V(0.1f, 1.5f));
		Press("Next_Button");
		Player.Run(0.5f);
	}

	[Fact]
	public void StomachSurgeryPlayedThroughLoadsNextLevel()
	{
		OpenBody(5, StomachScene);
		CleanBacteria();
		Player.Run(0.5f);
		DragAlong(250, At("Food_Sucker"), V(1, 1));
		Assert.Null(Find("Food7"));
		Player.Run(0.5f);
		DragTo("Coin_Picker", 1, 1.2f);
		Assert.Equal(0, Alpha("Coin"));
		Assert.Equal("coin-picker-1", Find("Coin_Picker").GetComponent<tk2dSprite>().spriteName);
		Finish();
		Assert.Equal(6, Application.loadedLevel);
	}

	void Laser()
	{
		var press = At("Laser") + V(-0.29f, 3.9f);
		// The sweep crosses all four pores, so the pore counter reaches 4 and Pore3 has switched
		// to pore-2.
		DragAlong(0, press, V(-1.92f, -0.77f), V(0.92f, -0.77f));
		Assert.Equal(4, Counter("pore"));
		Assert.Equal("pore-2", Find("Pore3").GetComponent<tk2dSprite>().spriteName);
		Player.Run(1f);
	}

	[Fact]
	public void LungSurgeryPlayedThroughLoadsNextLevelWithAnInterstitial()
	{
		OpenBody(6, LungScene);
		CleanBacteria();
		Player.Run(0.5f);
		// The laser is held 0.29 right of and 3.9 below its press point, and its tip sits (1.23,
		// 5.17) from its pivot while held.
		Laser();
		// Each pass treats one pore, so the tube is dragged four times, with 2.5 s each for that
		// pore to fade below zero.
		for (int n = 1; n <= 4; n++)
		{
			DragTo("Tube", 1, 1);
			Player.Run(2.5f);
			Assert.True(Alpha("Pore" + n) < 0);
		}
		int shown = DMAD.Instance.shown;
		Finish();
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(shown + 1, DMAD.Instance.shown);
	}

	[Fact]
	public void LiquidReleasedOutsideGoesBackWithItsHintAndCap()
	{
		Load(5, StomachScene);
		Inject(V(1, 0));
		// Only the injection step runs before the liquid is let go outside its target.
		ReleaseLiquidOutside();
	}

	[Fact]
	public void BacteriaCleanerLetGoEarlyStopsParticlesAndSound()
	{
		OpenBody(5, StomachScene);
		DragAlong(60, At("Bacteria_Cleaner"), V(1, 1));
		Assert.False(Find("Bacteria_Particle").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(Playing("Bacteria_Cleaner_Sound"));
		Assert.InRange(Alpha("Bacteria1"), 0.01f, 0.9f);
		Assert.Equal(1, Alpha("Bacteria_Indication"));
		Assert.NotNull(Find("Bacteria_Cleaner").GetComponent<Drag2>());
		// The food sucker has no Drag2 yet, so it stays locked while the bacteria are unfinished.
		Assert.Null(Find("Food_Sucker").GetComponent<Drag2>());
	}

	[Fact]
	public void TubeHintComesBackOnReleaseOnlyBeforeTheFirstPore()
	{
		OpenBody(6, LungScene);
		CleanBacteria();
		Player.Run(0.5f);
		Laser();
		// Before any pore is treated, a release brings the tube hint back. After the first pore it
		// stays hidden and the tube counter stays at 1.
		DragTo("Tube", -2, -1);
		Assert.Equal(1, Alpha("Tube_Indication"));
		DragTo("Tube", 1, 1);
		Player.Run(2.5f);
		DragTo("Tube", -2, -1);
		Assert.Equal(0, Alpha("Tube_Indication"));
		Assert.Equal(1, Counter("tube"));
	}
}
