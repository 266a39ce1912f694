/*
 * Runs each script without the engine by sending its messages by hand, setting the static Input
 * fields first and comparing fields or files afterwards. Objects built in one test stay in the
 * stub's static list, so an active tagged object can still be found by tag in a later test.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: Input and the objects are static.
public class ScriptTests {
	[Fact]
	public void DamageTakesHitsAndOpensTheDialog () {
		var ui = new GameObject { tag = "GameUI" }.AddComponent<InGameUI>();
		ui.damagedDialog = new GameObject();
		ui.damagedDialog.SetActive(false);
		var car = new GameObject();
		var sli = car.AddComponent<Damage>().sli = car.AddComponent<Slider>();
		sli.maxValue = 100;
		sli.value = 100;
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "safe" } });
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject() });
		car.SendMessage("Update");
		// Starting from 100, the two collisions (one tagged "safe", one untagged) must together
		// leave 70 and take one point off the score, with the dialog still hidden.
		Assert.Equal((70f, -1, false), (sli.value, ui.score, ui.damagedDialog.activeSelf));
		car.SendMessage("OnTriggerEnter", new GameObject { tag = "Damaged" }.AddComponent<Collider>());
		car.SendMessage("Update");
		Assert.Equal((0f, true), (sli.value, ui.damagedDialog.activeSelf));
	}

	[Fact]
	public void LookAtTargetFacesTheParkingSpot () {
		var arrow = new GameObject();
		arrow.AddComponent<LookAtTarget>();
		var spot = new GameObject { tag = "Parking" };
		// From the arrow at the origin, the stub's LookAt gives pitch atan2(5, 5) = 45 and yaw
		// atan2(5, 0) = 90 degrees, which are the angles asserted below.
		spot.transform.position = new Vector3(5, -5, 0);
		arrow.SendMessage("Update");
		// With the spot inactive, the second frame finds no target, and the assertion expects the
		// first frame's angles to stay.
		spot.SetActive(false);
		arrow.SendMessage("Update");
		Assert.Equal(new Vector3(45, 90, 0), arrow.transform.eulerAngles);
	}

	[Fact]
	public void SetposFollowsTheActiveCar () {
		GameObject car = new GameObject(), car1 = new GameObject(), seat = new GameObject();
		var setpos = seat.AddComponent<Setpos>();
		setpos.target = car;
		setpos.target1 = car1;
		car.transform.position = new Vector3(1, 2, 3);
		car.transform.rotation = new Vector3(0, 90, 0);
		car1.SetActive(false);
		seat.SendMessage("Update");
		var t = seat.transform;
		Assert.Equal((car.transform, car.transform.position, car.transform.rotation), (t.parent, t.position, t.rotation));
		car1.SetActive(true);
		seat.SendMessage("Update");
		// Turning car1 on must move the seat to it, even though car is still active.
		Assert.Same(car1.transform, t.parent);
	}

	[Fact]
	public void SwipersTurnTheCamera () {
		GameObject[] cams = { new GameObject(), new GameObject() };
		cams[0].AddComponent<Swiper>().cam = cams[0];
		cams[1].AddComponent<Swiper1>().cam = cams[1];
		foreach (var cam in cams) {
			cam.SendMessage("Start");
			// The touch begins on a frame with no fixed step.
			foreach (var (phase, at) in new[] { (TouchPhase.Began, 100f), (TouchPhase.Moved, -2000f) }) {
				Input.touches = new[] { new Touch { phase = phase, position = new Vector2(at, at) } };
				if (phase == TouchPhase.Moved)
					cam.SendMessage("FixedUpdate");
				cam.SendMessage("Update");
			}
			Assert.Equal(new Vector3(0, -21, 20), cam.transform.eulerAngles);
		}
	}

	[Fact]
	public void ReturnSavesAScreenshot () {
		// A fresh temporary folder keeps earlier files out. Because screenshot1.png is already
		// there, the next shot must go to screenshot2.png and leave the first file alone.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		File.WriteAllText("screenshot1.png", "kept");
		Input.keyDown = KeyCode.Return;
		new GameObject().AddComponent<TakeScreenshot>().gameObject.SendMessage("Update");
		Assert.Equal((true, "kept"), (File.Exists("screenshot2.png"), File.ReadAllText("screenshot1.png")));
	}
}
