/*
 * Plays footstep sounds for a rigidbody that is touching ground. Each physics contact is checked
 * against the collider's tag and the current speed, and the matching coroutine picks a random clip
 * from that surface's array, sets the volume and plays it. A shared step flag gates everything:
 * each coroutine clears it before playing and sets it again after the walk or run interval, so at
 * most one footstep sound starts per interval.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guarantees that the AudioSource every coroutine fetches with GetComponent exists.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class FootStepsRigidbody : MonoBehaviour {
	
	/// <summary>
	/// Clip arrays per surface. Whichever surface is stepped on must hold at least one clip,
	/// because the random index is taken from 0 to Length minus one.
	/// </summary>
	public  AudioClip[] concrete;
	
	public  AudioClip[] wood;
	
	public  AudioClip[] dirt;
	public  AudioClip[] metal;
	/// <summary>
	/// True when a new footstep may start, and false while a coroutine waits out its interval.
	/// </summary>
	private bool  step = true;
	public float audioStepLengthWalk = 0.45f;
	public float audioStepLengthRun = 0.25f;
	public float walkSpeed = 8.0f;
	public float runSpeed = 12.0f;
	/// <summary>
	/// Runs on each physics step for each touching collider. Walking needs speed strictly between
	/// walkSpeed - 2 and walkSpeed + 2, and running needs more than runSpeed - 2. With the defaults
	/// that is 6 to 10 for walking and above 10 for running, so speeds of 6 or less, or exactly 10,
	/// play nothing.
	/// </summary>
	public void OnCollisionStay (Collision col) {
		var controller = (RigidController)GetComponent(typeof(RigidController));

		// Untagged colliders are treated as concrete. The coroutine clears step before its first
		// yield, so a second contact in the same physics step already sees step as false.
		if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > walkSpeed - 2 && GetComponent<Rigidbody> ().velocity.magnitude < walkSpeed + 2 && col.gameObject.tag == "Concrete" && step == true || controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude < walkSpeed + 2 && GetComponent<Rigidbody> ().velocity.magnitude > walkSpeed - 2 && col.gameObject.tag == "Untagged" && step == true) {
            StartCoroutine(WalkOnConcrete());
        }  else         if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > runSpeed - 2 && col.gameObject.tag == "Concrete" && step == true ||         controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > runSpeed - 2 && col.gameObject.tag == "Untagged" && step == true) {
	
			StartCoroutine (RunOnConcrete ());
		} else         if (controller.grounded  && GetComponent<Rigidbody> ().velocity.magnitude > walkSpeed - 2 && GetComponent<Rigidbody> ().velocity.magnitude < walkSpeed + 2 && col.gameObject.tag == "Wood" && step == true) {
			StartCoroutine (WalkOnWood ());
		}     else if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > runSpeed - 2 && col.gameObject.tag == "Wood" && step == true) {
			StartCoroutine (RunOnWood ());
		} else         if (controller.grounded  && GetComponent<Rigidbody> ().velocity.magnitude > walkSpeed - 2 && GetComponent<Rigidbody> ().velocity.magnitude < walkSpeed + 2 && col.gameObject.tag == "Dirt" && step == true) {
			StartCoroutine (WalkOnDirt ());
		}     else if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > runSpeed - 2 && col.gameObject.tag == "Dirt" && step == true) {
			StartCoroutine (RunOnDirt ());
		} else         if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > walkSpeed - 2 && GetComponent<Rigidbody> ().velocity.magnitude < walkSpeed + 2 && col.gameObject.tag == "Metal" && step == true) {
			StartCoroutine (WalkOnMetal ());
		}     else         if (controller.grounded && GetComponent<Rigidbody> ().velocity.magnitude > runSpeed - 2 && col.gameObject.tag == "Metal" && step == true)           StartCoroutine (RunOnMetal ());
	}
	
    
	/// <summary>
	/// All eight coroutines follow the same pattern: block further steps, play a random clip at 0.1
	/// volume for walking or 0.3 for running, then reopen after audioStepLengthWalk or
	/// audioStepLengthRun seconds.
	/// </summary>
	public IEnumerator WalkOnConcrete () {
		this.step = false;
		GetComponent<AudioSource> ().clip = concrete [UnityEngine.Random.Range (0, concrete.Length)];
		GetComponent<AudioSource> ().volume = 0.1f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthWalk);
		this.step = true;
	}
	
    
	public IEnumerator RunOnConcrete () {
		this.step = false;
		GetComponent<AudioSource> ().clip = concrete [UnityEngine.Random.Range (0, concrete.Length)];
		GetComponent<AudioSource> ().volume = 0.3f ;
		GetComponent<AudioSource>().Play();
		// Running reopens after 0.25 s by default, so its sounds come almost twice as often as
		// walking's 0.45 s.
		yield return new WaitForSeconds (audioStepLengthRun);
		this.step = true;
	}
	
    
	public IEnumerator WalkOnWood () {
		this.step = false;
		GetComponent<AudioSource> ().clip = wood [UnityEngine.Random.Range (0, wood.Length)];
		GetComponent<AudioSource> ().volume = 0.1f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthWalk);
		this.step = true;
	}
	
    
	public IEnumerator RunOnWood () {
		this.step = false;
		GetComponent<AudioSource> ().clip = wood [UnityEngine.Random.Range (0, wood.Length)];
		GetComponent<AudioSource> ().volume = 0.3f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthRun);
		this.step = true;
	}
	
    
	public IEnumerator WalkOnDirt () {
		this.step = false;
		GetComponent<AudioSource> ().clip = dirt [UnityEngine.Random.Range (0, dirt.Length)];
		GetComponent<AudioSource> ().volume = 0.1f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthWalk);
		this.step = true;
	}
	
    
	public IEnumerator RunOnDirt () {
		this.step = false;
		GetComponent<AudioSource> ().clip = dirt [UnityEngine.Random.Range (0, dirt.Length)];
		GetComponent<AudioSource> ().volume = 0.3f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthRun);
		this.step = true;
	}

    public IEnumerator WalkOnMetal () {
		this.step = false;
		GetComponent<AudioSource> ().clip = metal [UnityEngine.Random.Range (0, metal.Length)];
		GetComponent<AudioSource> ().volume = 0.1f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthWalk);
		this.step = true;
	}
	
    
	public IEnumerator RunOnMetal () {
		this.step = false;
		GetComponent<AudioSource> ().clip = metal [UnityEngine.Random.Range (0, metal.Length)];
		GetComponent<AudioSource> ().volume = 0.3f ;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (audioStepLengthRun);
		this.step = true;
	}
}
