/*
 * Drives FootStepsRigidbody as the engine would: Build puts a player and a tagged floor together
 * and grounds the controller, and Frame sets the time, resumes coroutines and sends the collision.
 * Plays are counted through the played event.
 */
using UnityEngine;
using Xunit;

public class FootStepsTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own player and count.
	/// </summary>
	GameObject player = new GameObject ();
	RigidController controller;
	AudioSource audio;
	FootStepsRigidbody footsteps;
	Collision floor;
	int plays;

	void Build (string tag, float speed) {
		player.AddComponent<Rigidbody> ().velocity = new Vector3 (speed, 0f, 0f);
		controller = player.AddComponent<RigidController> ();
		audio = player.AddComponent<AudioSource> ();
		audio.played += source => plays++;
		footsteps = player.AddComponent<FootStepsRigidbody> ();
		footsteps.concrete = Clips ("concrete");
		footsteps.wood = Clips ("wood");
		footsteps.dirt = Clips ("dirt");
		footsteps.metal = Clips ("metal");
		floor = new Collision { gameObject = new GameObject { tag = tag } };
		Time.time = 0f;
		controller.OnCollisionStay (floor);
	}

	static AudioClip[] Clips (string surface) {
		return new[] { new AudioClip { name = surface + "1" }, new AudioClip { name = surface + "2" } };
	}

	void Frame (float time) {
		Time.time = time;
		// Same order as the example program's frame loop: resume waits first, then the collision.
		footsteps.ResumeCoroutines ();
		footsteps.OnCollisionStay (floor);
	}

	[Fact]
	public void WalkingOnWoodPlaysQuietWoodStepsAtTheWalkRate () {
		Build ("Wood", 8f);
		Frame (0f);
		Assert.Equal (1, plays);
		Assert.StartsWith ("wood", audio.clip.name);
		Assert.Equal (0.1f, audio.volume);

		Frame (0.02f);
		// Still waiting at 0.44 s, playing again at 0.45 s: the test expects a 0.45 s gap for wood
		// at speed 8.
		Frame (0.44f);
		Assert.Equal (1, plays);
		Frame (0.45f);
		Assert.Equal (2, plays);
	}

	[Theory]
	[InlineData ("Untagged", 12f, false, "concrete", 0.3f)]
	[InlineData ("Wood", 8f, true, null, 0f)]
	[InlineData ("Wood", 10f, false, null, 0f)]
	[InlineData ("Grass", 8f, false, null, 0f)]
	public void StepFollowsGroundSpeedAndFloor (string tag, float speed, bool left, string surface, float volume) {
		Build (tag, speed);
		// Sent after Build's OnCollisionStay, this leaves grounded false.
		if (left)
			controller.OnCollisionExit (floor);
		Frame (0f);
		Assert.Equal (surface == null ? 0 : 1, plays);
		if (surface != null) {
			Assert.StartsWith (surface, audio.clip.name);
			Assert.Equal (volume, audio.volume);
		}
	}
}
