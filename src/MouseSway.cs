/*
 * Sways the object's local position opposite to mouse movement, easing each frame towards its
 * start position plus a clamped offset.
 */
using UnityEngine;

public class MouseSway : MonoBehaviour {

	public float amount = 0.02f;
	public float maxAmount = 0.03f;
	public float smooth = 3f;
	public void Start () {
		def = transform.localPosition;
	}
	Vector3 def ;
	public void Update () {
		var factorX  = -Input.GetAxis ("Mouse X") * amount;
		var factorY  = -Input.GetAxis ("Mouse Y") * amount;
		// For example, Mouse X 2 times 0.02 gives -0.04, which is clamped to -0.03.
		if (!(factorX <= maxAmount))
			factorX = maxAmount;
	
		if (!(factorX >= -maxAmount))
			factorX = -maxAmount;
	
		if (!(factorY <= maxAmount))
			factorY = maxAmount;
	
		if (!(factorY >= -maxAmount))
			factorY = -maxAmount;
		var final  = new Vector3 (def.x + factorX, def.y + factorY, def.z);
		transform.localPosition = Vector3.Lerp (transform.localPosition, final, Time.deltaTime * smooth);
	}
}
