// Plays the engine's part for one scene: Start, then a frame for each line of input.
using System;
using UnityEngine;
using UnityEngine.UI;

var ui = new GameObject { tag = "GameUI" }.AddComponent<InGameUI>();
ui.damagedDialog = new GameObject();
ui.damagedDialog.SetActive(false);
var car = new GameObject();
// The chained assignment adds a Slider to the car and gives that same slider to the car's Damage,
// so the health printed below reads the bar that Damage changes.
var sli = car.AddComponent<Damage>().sli = car.AddComponent<Slider>();
sli.maxValue = 100;
sli.value = 100;
var spot = new GameObject { tag = "Parking" };
var arrow = new GameObject();
arrow.transform.parent = car.transform;
arrow.AddComponent<LookAtTarget>();
var cam = new GameObject();
cam.AddComponent<Swiper>().cam = cam;
cam.AddComponent<TakeScreenshot>();
var car2 = new GameObject();
car2.SetActive(false);
var seat = new GameObject();
var setpos = seat.AddComponent<Setpos>();
setpos.target = car;
setpos.target1 = car2;
// Only these objects get Start and Update, in this order; the spot, the dialog and car2 get no
// messages.
GameObject[] scene = { ui.gameObject, car, arrow, cam, seat };
foreach (var o in scene)
	o.SendMessage("Start");
string line;
while ((line = Console.ReadLine()) != null) {
	var w = line.Split(' ');
	// N parses word i as a float, so a line too short for its command throws and ends the run.
	float N (int i) { return float.Parse(w[i]); }
	// This is set on every line, so Return counts as pressed for one frame only.
	Input.keyDown = w[0] == "Return" ? KeyCode.Return : KeyCode.None;
	if (w[0] == "hit")
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = w[1] } });
	if (w[0] == "trigger")
		car.SendMessage("OnTriggerEnter", new GameObject { tag = w[1] }.AddComponent<Collider>());
	// A first word naming a touch phase, such as "Moved 10 20", gives one touch at that point for
	// this frame; any other line clears the touches.
	Input.touches = Enum.TryParse(w[0], out TouchPhase phase) ? new[] { new Touch { phase = phase, position = new Vector2(N(1), N(2)) } } : new Touch[0];
	if (w[0] == "spot")
		spot.transform.position = new Vector3(N(1), N(2), N(3));
	if (w[0] == "drive") {
		car.SetActive(w[1] == "1");
		car2.SetActive(w[1] == "2");
	}
	foreach (var o in scene)
		o.SendMessage("Update");
	Console.WriteLine($"health {sli.value} score {ui.score} damaged {ui.damagedDialog.activeSelf} arrow {arrow.transform.eulerAngles} camera {cam.transform.eulerAngles} seat car{(seat.transform.parent == car.transform ? 1 : 2)}");
}
