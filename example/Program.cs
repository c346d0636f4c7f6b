// Does the engine's part, and no more, so that the game's scripts run from a command line: builds
// the objects, runs the frames and sends the collisions.
// Arguments: floor tag, speed, mouse X, mouse Y, and optionally seconds to run (1).
using System;
using UnityEngine;

var floor = new GameObject { tag = args[0] };

var player = new GameObject ();
player.AddComponent<Rigidbody> ().velocity = new Vector3 (float.Parse (args[1]), 0f, 0f);
var controller = player.AddComponent<RigidController> ();
player.AddComponent<AudioSource> ().played += source =>
	Console.WriteLine ($"{Time.time:0.00} s: step {source.clip.name}, volume {source.volume}");
var footsteps = player.AddComponent<FootStepsRigidbody> ();
footsteps.concrete = Clips ("concrete");
footsteps.wood = Clips ("wood");
footsteps.dirt = Clips ("dirt");
footsteps.metal = Clips ("metal");

var view = new GameObject ();
var rest = new Vector3 (0f, 1.6f, 0.2f);
view.transform.localPosition = rest;
var sway = view.AddComponent<MouseSway> ();
sway.Start ();

Input.SetAxis ("Mouse X", float.Parse (args[2]));
Input.SetAxis ("Mouse Y", float.Parse (args[3]));
var seconds = args.Length > 4 ? float.Parse (args[4]) : 1f;
var collision = new Collision { gameObject = floor };
Time.deltaTime = 0.02f;
for (var frame = 0; frame * Time.deltaTime < seconds; frame++) {
	Time.time = frame * Time.deltaTime;
	footsteps.ResumeCoroutines ();
	controller.OnCollisionStay (collision);
	footsteps.OnCollisionStay (collision);
	sway.Update ();
}
Console.WriteLine ($"view at {Show (view.transform.localPosition)}, rest {Show (rest)}");

static string Show (Vector3 v) {
	return $"({v.x:0.000}, {v.y:0.000}, {v.z:0.000})";
}

static AudioClip[] Clips (string surface) {
	return new[] { new AudioClip { name = surface + "1" }, new AudioClip { name = surface + "2" } };
}
