using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// The heart scene's drag handler. SceneFour adds it to each tool it brings in and removes it when
/// the tool's step is done. The box collider is resized per tool on pickup and release, so every
/// tool using this script needs one.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the grab point and the tool's pivot, so the tool keeps its grip
	/// offset instead of jumping its pivot under the pointer.
	/// </summary>
	Vector3 offset;

	/// <summary>
	/// Position at pickup. OnMouseUp puts the tool back here.
	/// </summary>
	Vector3 pos;

	/// <summary>
	/// SceneFour sets it to 1 on the scissor after the first snip, so the scissor then cuts Vein2.
	/// </summary>
	public int s;

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	/// <summary>
	/// The tools that SceneFour gives the pulse effect to.
	/// </summary>
	static readonly string[] pulsed = { "Injection", "Liquid1", "Liquid2", "Cotton", "Cotton2", "Marker", "Blade", "Opener1", "Opener2", "Scissor", "Needle", "Bandage1" };

	/// <summary>
	/// The looping hint that points the tool at its target, or null for a tool with none.
	/// </summary>
	GameObject Hint()
	{
		switch (gameObject.transform.name)
		{
			case "Injection": return GameObject.Find("Injection_Indication");
			case "Liquid1": return GameObject.Find("Liquid1_Indication");
			case "Liquid2": return GameObject.Find("Liquid2_Indication");
			case "Cotton": return GameObject.Find("Cotton_Indication");
			case "Cotton2": return GameObject.Find("Cotton2_Indication");
			case "Opener1": return GameObject.Find("Opener_Indication");
			// SceneFour points at Vein1 with Scissor_Indication2 first, then at Vein2 with
			// Scissor_Indication1.
			case "Scissor": return GameObject.Find(s == 0 ? "Scissor_Indication2" : "Scissor_Indication1");
			case "Old_Heart": return GameObject.Find("Heart_Indication1");
			case "New_Heart": return GameObject.Find("New_Heart_Indication");
			case "Current_Tool": return GameObject.Find("Current_Indication");
			case "Needle": return GameObject.Find("Needle_Indication");
			case "Bandage1": return GameObject.Find("Bandage_Indication");
		}
		return null;
	}

	/// <summary>
	/// Pickup stores the grip offset and home position, plays the shared pick sound, then hides the
	/// tool's hint, stops its pulse and shrinks its hit area. OnMouseUp undoes each of these.
	/// </summary>
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		pos = gameObject.transform.position;

		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();

		string tool = gameObject.transform.name;
		if (Array.IndexOf(pulsed, tool) >= 0)
		{
			FindObjectOfType<SceneFour>().Scalebuttoneffectdestroy(gameObject);
		}
		GameObject hint = Hint();
		if (hint != null)
		{
			hint.GetComponent<iTween>().enabled = false;
			hint.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		// Marker, blade and needle only count with their tips, so the hit box shrinks to the tip
		// while they are held.
		if (tool == "Marker")
		{
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.14f, 0.12f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.94f, -0.34f);
		}
		if (tool == "Blade")
		{
			FindObjectOfType<SceneFour>().blade_ind.GetComponent<iTween>().enabled = false;
			FindObjectOfType<SceneFour>().blade_ind.SetActive(false);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.04f, 0.18f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.5f, 0.81f);
		}
		if (tool == "Needle")
		{
			gameObject.GetComponent<BoxCollider>().size = new Vector3(0.14f, 0.09f, 1);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-1, -0.27f);
		}
		// The cap is laid down beside the patient, turned half over, while the bottle is carried.
		if (tool == "Liquid1" || tool == "Liquid2")
		{
			GameObject.Find(tool + "_cap").transform.parent = GameObject.Find("Scene_4").transform;
			GameObject.Find(tool + "_cap").transform.DOLocalMove(new Vector2(-0.9783528f, -3.685915f), 0);
			iTween.RotateTo(GameObject.Find(tool + "_cap"), iTween.Hash("z", 179.831f));
		}

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	/// <summary>
	/// True while the tool's pivot is strictly inside the box.
	/// </summary>
	bool Inside(float minX, float maxX, float minY, float maxY)
	{
		return transform.position.x > minX && transform.position.x < maxX && transform.position.y > minY && transform.position.y < maxY;
	}

	/// <summary>
	/// One frame of wiping: the liquid on the chest spreads by 0.1 and fades by 0.005. SceneFour
	/// ends the step when its alpha reaches 0.
	/// </summary>
	void Wipe(string liquid)
	{
		iTween.ScaleTo(GameObject.Find(liquid), iTween.Hash("x", GameObject.Find(liquid).transform.localScale.x + 0.1f, "y", GameObject.Find(liquid).transform.localScale.y + 0.1f));
		GameObject.Find(liquid).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(liquid).GetComponent<tk2dSprite>().color.a - 0.005f);
	}

	/// <summary>
	/// Moves the tool with the pointer, then checks the tool's target box in world units. Each box
	/// surrounds the spot that SceneFour's step moves the tool to.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		SceneFour scene = FindObjectOfType<SceneFour>();
		switch (gameObject.transform.name)
		{
			case "Injection":
				if (Inside(0.3f, 2.3f, 1.2f, 3.3f))
				{
					scene.dragdestroy(gameObject);
					scene.injection_drag();
				}
				break;
			// Both bottles and both cottons share the box over the chest.
			case "Liquid1":
				if (Inside(-1.2f, 1.8f, 1.3f, 3.7f))
				{
					scene.dragdestroy(gameObject);
					scene.liquid1_drag();
				}
				break;
			case "Liquid2":
				if (Inside(-1.2f, 1.8f, 1.3f, 3.7f))
				{
					scene.dragdestroy(gameObject);
					scene.liquid2_drag();
				}
				break;
			case "Cotton":
				if (Inside(-1.2f, 1.8f, 1.3f, 3.7f))
				{
					Wipe("Liquid1_Chest");
				}
				break;
			case "Cotton2":
				if (Inside(-1.2f, 1.8f, 1.3f, 3.7f))
				{
					Wipe("Liquid2_Chest");
				}
				break;
			// Both openers share the box across the cut.
			case "Opener1":
				if (Inside(-1.9f, 2.4f, -0.2f, 2f))
				{
					scene.dragdestroy(gameObject);
					scene.opener1_drag();
				}
				break;
			case "Opener2":
				if (Inside(-1.9f, 2.4f, -0.2f, 2f))
				{
					scene.dragdestroy(gameObject);
					scene.opener2_drag();
				}
				break;
			// The old heart goes to the tray at the bottom.
			case "Old_Heart":
				if (Inside(-1.2f, 1.1f, -4.6f, -2.9f))
				{
					scene.dragdestroy(gameObject);
					scene.old_heart_drag();
				}
				break;
			case "New_Heart":
				if (Inside(-0.9f, 1.2f, 0.1f, 2.1f))
				{
					scene.dragdestroy(gameObject);
					scene.new_heart_drag();
				}
				break;
			case "Bandage1":
				if (Inside(-1.4f, 1.6f, 1f, 3.6f))
				{
					scene.dragdestroy(gameObject);
					scene.bandage_drag();
				}
				break;
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Marking, cutting, snipping, joining the vessels, the current and the stitches happen by
	/// touch. Each collider turns itself off when hit, so it counts once.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		SceneFour scene = FindObjectOfType<SceneFour>();
		string tool = gameObject.transform.name;
		string hit = other.transform.name;
		if (tool == "Marker")
		{
			GameObject[] dots = { scene.d1, scene.d2, scene.d3, scene.d4, scene.d5, scene.d6, scene.d7, scene.d8, scene.d9, scene.d10, scene.d11 };
			for (int n = 1; n <= 11; n++)
			{
				if (hit == "Collider" + n)
				{
					other.GetComponent<BoxCollider>().enabled = false;
					dots[n - 1].SetActive(false);
					Destroy(GameObject.Find("Arrow" + n));
					scene.mark += 1;
				}
			}
		}
		if (tool == "Blade")
		{
			GameObject[] cuts = { scene.cut_d1, scene.cut_d2, scene.cut_d3, scene.cut_d4, scene.cut_d5, scene.cut_d6, scene.cut_d7, scene.cut_d8, scene.cut_d9, scene.cut_d10, scene.cut_d11 };
			for (int n = 1; n <= 11; n++)
			{
				if (hit == "C_Collider" + n)
				{
					other.GetComponent<BoxCollider>().enabled = false;
					cuts[n - 1].SetActive(false);
					scene.cuts += 1;
				}
			}
		}
		if (tool == "Scissor")
		{
			if (s == 0 && hit == "Vein1")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				scene.dragdestroy(gameObject);
				scene.scissor1_drag();
			}
			if (s == 1 && hit == "Vein2")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				scene.dragdestroy(gameObject);
				scene.scissor2_drag();
			}
		}
		// New_Vein1 to 3 join Wain_Bg's vessels in order: red, green, blue.
		string[] vessels = { "Main_Red_Vein", "Main_Green_Vein", "Main_Blue_Vein" };
		for (int n = 1; n <= 3; n++)
		{
			if (tool == "New_Vein" + n && hit == vessels[n - 1])
			{
				other.GetComponent<BoxCollider>().enabled = false;
				scene.dragdestroy(gameObject);
				iTween.MoveTo(gameObject, iTween.Hash("x", other.transform.position.x, "y", other.transform.position.y));
				scene.vein += 1;
			}
		}
		if (tool == "Current_Tool" && hit == "Current_Collider")
		{
			other.GetComponent<BoxCollider>().enabled = false;
			scene.dragdestroy(gameObject);
			scene.current_drag();
		}
		// The stitches run in a chain: each collider turns on the next, and the eighth ends the
		// step with the needle sent off.
		if (tool == "Needle")
		{
			for (int n = 1; n <= 8; n++)
			{
				if (hit == "Cut_Again_Collider" + n)
				{
					other.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-" + n);
					if (n < 8)
					{
						GameObject.Find("Cut_Again_Collider" + (n + 1)).GetComponent<BoxCollider>().enabled = true;
					}
					else
					{
						scene.dragdestroy(gameObject);
						iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", 10f));
						scene.needle_drag();
					}
				}
			}
		}
	}

	/// <summary>
	/// Release: the tool snaps back to its pickup spot, and its hint, pulse and full hit box come
	/// back. A finished tool has lost this component already, so it stays where its step put it.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.transform.position = pos;

		string tool = gameObject.transform.name;
		if (Array.IndexOf(pulsed, tool) >= 0)
		{
			FindObjectOfType<SceneFour>().Scalebuttoneffect(gameObject);
		}
		GameObject hint = Hint();
		if (hint != null)
		{
			hint.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			hint.GetComponent<iTween>().enabled = true;
		}
		if (tool == "Marker")
		{
			gameObject.GetComponent<BoxCollider>().size = new Vector2(2.04f, 1.008f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
		}
		if (tool == "Blade")
		{
			FindObjectOfType<SceneFour>().blade_ind.SetActive(true);
			FindObjectOfType<SceneFour>().blade_ind.GetComponent<iTween>().enabled = true;
			gameObject.GetComponent<BoxCollider>().size = new Vector2(1.056f, 1.896f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0, 0);
		}
		if (tool == "Needle")
		{
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0, 0);
			gameObject.GetComponent<BoxCollider>().size = new Vector3(2.18f, 0.65f, 1);
		}
		// The cap goes back on the bottle: position, rotation and scale, then parent.
		if (tool == "Liquid1" || tool == "Liquid2")
		{
			GameObject.Find(tool + "_cap").transform.DOLocalMove(new Vector2(-0.017f, 0.093f), 0);
			iTween.RotateTo(GameObject.Find(tool + "_cap"), iTween.Hash("z", 0f));
			GameObject.Find(tool + "_cap").transform.localScale = Vector2.one;
			GameObject.Find(tool + "_cap").transform.parent = GameObject.Find(tool).transform;
		}

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
