/*
 * Drives the ambulance trip scene for each organ picked through GameManager.Instance.selection.
 * Each run checks that the siren plays, that the ambulance bounces to the picked organ, which
 * starts spinning, and that the siren then stops and Next comes in. Other tests cover a selection
 * outside 1–4 and the Escape key.
 */
using UnityEngine;
using Xunit;

public class TripTests : Host
{
	/// <summary>
	/// Selection n maps to organs[n - 1], so this order must match the scene's numbering.
	/// </summary>
	static readonly string[] organs = { "Brain", "Heart", "Lungs", "Stomach" };

	void TripScene()
	{
		var scene = Make("Scene_Two", 0, 0, typeof(SceneTwo));
		Sounds("Button_Sound", "Ambulance_Sound");
		foreach (var organ in organs)
		{
			// Rotation starts off, so the test can see the scene turn it on only for the picked
			// organ.
			Make(organ, 0, 0, typeof(Rotation)).GetComponent<Rotation>().enabled = false;
		}
		Sprite("Ambulance", -2.5f, -5);
		Button("Next_Button", 10, 10, scene, "next_btn");
	}

	[Theory]
	[InlineData(1, -2.12f, 1.34f, 0.069f, 0.389f, 8.5f)]
	[InlineData(2, -2.16f, -1.23f, -0.801f, -2.487f, 4.5f)]
	[InlineData(3, 1.89f, 1.11f, 0.973f, 0.915f, 9.5f)]
	[InlineData(4, 1.4f, 3.54f, 0.616f, 2.327f, 11.5f)]
	public void AmbulanceDrivesToPickedOrganThenNextLoads(int selection, float organX, float organY, float endX, float endY, float seconds)
	{
		GameManager.Instance.selection = selection;
		Player.scenes[2] = TripScene;
		Player.Load(2);
		Player.Frame();
		Assert.True(Playing("Ambulance_Sound"));
		Player.Run(seconds);
		var organ = Find(organs[selection - 1]);
		Assert.True(organ.GetComponent<Rotation>().enabled);
		Assert.NotEqual(0, organ.transform.eulerAngles.z);
		// The bounce loops toward the organ's spot: one jump a second, landing on each whole second.
		Player.Run(1 - (seconds % 1));
		// For seconds = 8.5, 8.5 % 1 is 0.5, so the extra run is 0.5 s and the checks are read at
		// 9 s, on a landing.
		Near(organX, organY, organ.transform.position);
		Near(endX, endY, At("Ambulance"));
		// Only selection 4 ends on ambulance-3; the other three end on ambulance-4.
		Assert.Equal(selection == 4 ? "ambulance-3" : "ambulance-4", Find("Ambulance").GetComponent<tk2dSprite>().spriteName);
		Near(2.68f, 3.07f, At("Next_Button"));
		Assert.False(Playing("Ambulance_Sound"));

		Press("Next_Button");
		Player.Run(0.5f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SelectionOutsideOneToFourPlaysSirenAndMovesNothing()
	{
		GameManager.Instance.selection = 5;
		Player.scenes[2] = TripScene;
		Player.Load(2);
		// 12 s is longer than the slowest trip of 11.5 s, so nothing can still be waiting to move.
		Player.Run(12f);
		Assert.True(Playing("Ambulance_Sound"));
		Near(-2.5f, -5f, At("Ambulance"));
		Near(10, 10, At("Next_Button"));
		foreach (var organ in organs)
		{
			Assert.False(Find(organ).GetComponent<Rotation>().enabled);
			Near(0, 0, At(organ));
		}
	}

	[Fact]
	public void EscapeGoesBackToThePickScreen()
	{
		GameManager.Instance.selection = 2;
		Player.scenes[2] = TripScene;
		Player.Load(2);
		Player.Run(1f);
		Player.KeyDown(KeyCode.Escape);
		Player.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}
}
