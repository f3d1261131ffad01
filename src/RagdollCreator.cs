using UnityEngine;

public class RagdollCreator : MonoBehaviour {

	/// <summary>
	/// Set by BallHit when the ball hits the rider; cleared by NextRound and by every new rider.
	/// </summary>
	public static bool isRagdoll = false;
	bool thrown = false;
	Vector3 throwPoint;
	Vector3 lastUp;

	void Start () {
		isRagdoll = false;
	}

	void FixedUpdate () {
		if (!isRagdoll) {
			// A thrown rider is done once the round is over.
			if (thrown) {
				enabled = false;
			}
			return;
		}
		if (!thrown) {
			thrown = true;
			// The rider leaves the bike with the speed of the bike's root, read before it is unparented.
			Vector3 bikeVelocity = transform.root.GetComponent<Rigidbody>().velocity;
			transform.parent = null;
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Rigidbody>().velocity = bikeVelocity;
			BikeCamera.isStopCamera = true;
			throwPoint = transform.position;
			lastUp = transform.up;
		}
		Vector3 flight = transform.position - throwPoint;
		GameManager.distanceMeter = new Vector3 (flight.x, 0, flight.z).magnitude;
		GameManager.highMeter = Mathf.Max (GameManager.highMeter, flight.y);
		// One point per degree that the rider turns about its side axis (a flip), forward flips counting
		// up; a spin about the up axis or a roll adds nothing.
		Vector3 flipFrom = lastUp - transform.right * Vector3.Dot (lastUp, transform.right);
		float turned = Vector3.Angle (flipFrom, transform.up);
		GameManager.myBonus += turned * Mathf.Sign (Vector3.Dot (Vector3.Cross (flipFrom, transform.up), transform.right));
		lastUp = transform.up;
	}
}
