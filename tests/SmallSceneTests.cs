/*
 * Checks the end screen, the X-ray, medicine and eleventh scenes, and the looping effect
 * components. Each test builds a scene's objects by name with the Host helpers, registers the
 * builder under a level index in Player.scenes, loads it, and steps the player forward by given
 * seconds before reading positions, alphas, sprite names and component state. Buttons are wired to
 * the scene object with a message name. Press is then followed by a check of the loaded level and
 * of DMAD.Instance.shown, which these tests treat as a count that each interstitial raises by one.
 */
using UnityEngine;
using Xunit;

public class SmallSceneTests : Host
{
	GameObject EndScene()
	{
		// The scene object carries the Scene8 component and is passed to every Button as the
		// receiver of its message.
		var scene = Make("Scene_8", 0, 0, typeof(Scene8));
		Sounds("Button_Sound");
		Sprite("Text", 0, 10);
		// The buttons start at y -10, out of view, and the test expects each one to rise to y
		// -3.83 with its x unchanged.
		Button("Home_Button", -2.37f, -10, scene, "home_btn");
		Button("Rate_Button", 0.04f, -10, scene, "rate_btn");
		Button("Replay_Button", 2.39f, -10, scene, "replay_btn");
		return scene;
	}

	[Fact]
	public void EndScreenTextAndButtonsComeInThenEachButtonActs()
	{
		// The lambda discards EndScene's returned object, so it fills the same slot that the void
		// builders below are assigned to directly.
		Player.scenes[8] = () => EndScene();
		Player.Load(8);
		Player.Run(1.8f);
		// Three checkpoints follow: at 1.8 s the text is on screen, at 2.3 s its sprite has become
		// text-2, and at 5.3 s it has gone back up to y 10 while the buttons have come in.
		Near(-0.01f, 2.89f, At("Text"));
		Player.Run(0.5f);
		Assert.Equal("text-2", Find("Text").GetComponent<tk2dSprite>().spriteName);
		Player.Run(3f);
		Near(10, At("Text").y);
		Near(-2.37f, -3.83f, At("Home_Button"));
		Near(0.04f, -3.83f, At("Rate_Button"));
		Near(2.39f, -3.83f, At("Replay_Button"));

		Press("Rate_Button");
		Player.Run(0.5f);
		Assert.Contains("play.google.com/store/apps/details", Application.openedURL);

		// The count is read once before both presses, so the replay press must raise it to shown +
		// 1 and the later home press to shown + 2.
		int shown = DMAD.Instance.shown;
		Press("Replay_Button");
		Player.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(shown + 1, DMAD.Instance.shown);

		// Replay has left level 1 loaded, so the end scene is loaded again and given 5 s for its
		// buttons to come back before Home is pressed.
		Player.Load(8);
		Player.Run(5f);
		Press("Home_Button");
		Player.Run(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(shown + 2, DMAD.Instance.shown);
	}

	void XRayScene()
	{
		var scene = Make("Scene_9", 0, 0, typeof(Scene9));
		Sounds("Button_Sound", "Pick_Sound", "Position_Sound");
		Sprite("X_Ray_Indication", 2, -5, 0);
		Sprite("X_Ray", 0, 1, 0);
		// Report starts at zero x and y scale, and a drop inside the box must grow it to 1.
		Make("Report", 0, -1).transform.localScale = new Vector3(0, 0, 1);
		Sprite("X_Ray_Machine", 0, -6);
		Button("Next_Button", 10, 10, scene, "next_btn");
	}

	[Fact]
	public void XRayMachineInItsBoxShowsXRayReportAndNext()
	{
		Player.scenes[9] = XRayScene;
		Player.Load(9);
		Player.Run(1f);
		Assert.Equal(1, Alpha("X_Ray_Indication"));
		Assert.NotNull(Find("X_Ray_Machine").GetComponent<ScaleBtnEffect>());

		// A drop at (0.5, -3) is accepted: Drag5 is removed and the hint hidden right away, then
		// the machine settles at (-0.11, -3.09).
		DragTo("X_Ray_Machine", 0.5f, -3f);
		Assert.Null(Find("X_Ray_Machine").GetComponent<Drag5>());
		Assert.Equal(0, Alpha("X_Ray_Indication"));
		Player.Run(4f);
		Near(-0.11f, -3.09f, At("X_Ray_Machine"));
		Assert.Equal(1, Alpha("X_Ray"));
		Near(1, Find("Report").transform.localScale.x);
		Near(1, Find("Report").transform.localScale.y);
		Near(2.64f, 3.03f, At("Next_Button"));

		int shown = DMAD.Instance.shown;
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(10, Application.loadedLevel);
		Assert.Equal(shown + 1, DMAD.Instance.shown);
	}

	[Fact]
	public void XRayMachineDroppedOutsideGoesBackWithItsHint()
	{
		Player.scenes[9] = XRayScene;
		Player.Load(9);
		Player.Run(1f);
		var start = At("X_Ray_Machine");
		// A drop at (3.5, -6) misses the box: the machine returns to its start, the hint shows and
		// moves again, both components stay, and the X-ray never appears.
		DragTo("X_Ray_Machine", 3.5f, -6f);
		Near(start.x, start.y, At("X_Ray_Machine"));
		Assert.Equal(1, Alpha("X_Ray_Indication"));
		Assert.True(Find("X_Ray_Indication").GetComponent<iTween>().enabled);
		Assert.NotNull(Find("X_Ray_Machine").GetComponent<Drag5>());
		Assert.NotNull(Find("X_Ray_Machine").GetComponent<ScaleBtnEffect>());
		Player.Run(5f);
		Assert.Equal(0, Alpha("X_Ray"));
	}

	void MedicineScene()
	{
		var scene = Make("Scene_10", 0, 0, typeof(Scene10));
		Sounds("Button_Sound", "Pick_Sound", "Position_Sound");
		Sprite("Medicine_Indication", 1, -2, 0);
		Sprite("Medicine3", 1.5f, -3);
		Button("Next_Button", 10, 10, scene, "next_btn");
	}

	[Fact]
	public void MedicineGivenThenNextLoads()
	{
		Player.scenes[10] = MedicineScene;
		Player.Load(10);
		Player.Run(1f);
		// Dropped near (0, -0.2), the medicine must end at scale 0.2 and alpha 0 after 2 s.
		DragTo("Medicine3", 0, -0.2f);
		Player.Run(2f);
		Near(-0.01f, -0.15f, At("Medicine3"));
		Near(0.2f, Find("Medicine3").transform.localScale.x);
		Assert.Equal(0, Alpha("Medicine3"));
		Near(2.64f, 3f, At("Next_Button"));
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(11, Application.loadedLevel);
	}

	[Fact]
	public void MedicineDroppedOutsideGoesBackPulsingWithItsHint()
	{
		Player.scenes[10] = MedicineScene;
		Player.Load(10);
		Player.Run(1f);
		DragTo("Medicine3", 2f, 2f);
		Near(1.5f, -3f, At("Medicine3"));
		Assert.Equal(1, Alpha("Medicine_Indication"));
		Assert.True(Find("Medicine_Indication").GetComponent<iTween>().enabled);
		Assert.NotNull(Find("Medicine3").GetComponent<ScaleBtnEffect>());
	}

	[Fact]
	public void SceneElevenNextLoadsWithAnInterstitial()
	{
		Player.scenes[11] = () =>
		{
			var scene = Make("Scene_11", 0, 0, typeof(Scene11));
			Sounds("Button_Sound");
			Button("Next_Button", 2, 3, scene, "next_btn");
		};
		// No time is run before the press, so the Next button has to work from the first frame.
		Player.Load(11);
		int shown = DMAD.Instance.shown;
		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(12, Application.loadedLevel);
		Assert.Equal(shown + 1, DMAD.Instance.shown);
	}

	[Fact]
	public void EffectsRockBobPulseAndSpin()
	{
		var rocker = Make("Rocker", 0, 0, typeof(ButtonEffect));
		var arrow = Make("Arrow", 1, 2, typeof(DownArrowEffect));
		var pulse = Make("Pulse", 0, 0, typeof(ScaleBtnEffect));
		var spinner = Make("Spinner", 0, 0, typeof(Rotation));
		// Each bound starts where its first sample can only widen it: minY at 2, the arrow's
		// start, and minScale at 2, above the pulse's rest scale of 1.
		float minZ = 0, maxZ = 0, minY = 2, maxScale = 1, minScale = 2;
		for (int i = 0; i < 120; i++)
		{
			Player.Frame();
			minZ = System.Math.Min(minZ, rocker.transform.eulerAngles.z);
			maxZ = System.Math.Max(maxZ, rocker.transform.eulerAngles.z);
			minY = System.Math.Min(minY, arrow.transform.position.y);
			maxScale = System.Math.Max(maxScale, pulse.transform.localScale.x);
			minScale = System.Math.Min(minScale, pulse.transform.localScale.x);
		}
		Near(-5, minZ);
		Near(5, maxZ);
		Near(1.8f, minY);
		Assert.InRange(maxScale, 1.05f, 1.2f);
		Near(1, minScale);
		// Turning Rotation off must freeze the spinner's angle exactly, so the z read before the
		// 0.5 s run must still match after it.
		Assert.NotEqual(0, spinner.transform.eulerAngles.z);
		float z = spinner.transform.eulerAngles.z;
		spinner.GetComponent<Rotation>().enabled = false;
		Player.Run(0.5f);
		Assert.Equal(z, spinner.transform.eulerAngles.z);
	}
}
