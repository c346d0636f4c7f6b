using UnityEngine;
using Xunit;

// The engine's Time and Input are shared by every test.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MouseSwayTests {

	[Fact]
	public void ViewSwaysAgainstTheMouseClampedAndSmoothed () {
		var view = new GameObject ();
		view.transform.localPosition = new Vector3 (1f, 2f, 3f);
		var sway = view.AddComponent<MouseSway> ();
		sway.Start ();

		// X moves -0.02 against the mouse; Y would move 0.04 and is clamped to 0.03; Lerp step 0.1 * 3.
		Input.SetAxis ("Mouse X", 1f);
		Input.SetAxis ("Mouse Y", -2f);
		Time.deltaTime = 0.1f;
		sway.Update ();
		Assert.Equal (1f - 0.02f * 0.3f, view.transform.localPosition.x, 5);
		Assert.Equal (2f + 0.03f * 0.3f, view.transform.localPosition.y, 5);
		Assert.Equal (3f, view.transform.localPosition.z, 5);

		// X clamped to -0.03, Y 0.02 unclamped; a step past 1 reaches the offset from rest.
		Input.SetAxis ("Mouse X", 5f);
		Input.SetAxis ("Mouse Y", -1f);
		Time.deltaTime = 1f;
		sway.Update ();
		Assert.Equal (0.97f, view.transform.localPosition.x, 5);
		Assert.Equal (2.02f, view.transform.localPosition.y, 5);
	}
}
