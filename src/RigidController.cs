using UnityEngine;

public class RigidController : MonoBehaviour {

	/// <summary>
	/// True while the body touches a collider; FootStepsRigidbody plays steps only then.
	/// </summary>
	public bool grounded;
	public void OnCollisionStay (Collision col) {
		grounded = true;
	}
	public void OnCollisionExit (Collision col) {
		grounded = false;
	}
}
