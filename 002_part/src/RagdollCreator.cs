using UnityEngine;

public class RagdollCreator : MonoBehaviour {

	/// <summary>
	/// Set by BallHit when the ball hits the rider; cleared by NextRound and by every new rider.
	/// </summary>
	public static bool isRagdoll = false;
	bool thrown = false;
	Vector3 throwPoint;
	Vector3 lastForward;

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
			// The rider leaves the bike with the bike's speed: its own root, named "Player".
			Vector3 bikeVelocity = transform.root.GetComponent<Rigidbody>().velocity;
			transform.parent = null;
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Rigidbody>().velocity = bikeVelocity;
			BikeCamera.isStopCamera = true;
			throwPoint = transform.position;
			lastForward = transform.forward;
		}
		Vector3 flight = transform.position - throwPoint;
		GameManager.distanceMeter = new Vector3 (flight.x, 0, flight.z).magnitude;
		GameManager.highMeter = Mathf.Max (GameManager.highMeter, flight.y);
		// One point per degree turned about the rider's side axis, forward flips counting up.
		float turned = Vector3.Angle (lastForward, transform.forward);
		GameManager.myBonus += turned * Mathf.Sign (Vector3.Dot (Vector3.Cross (lastForward, transform.forward), transform.right));
		lastForward = transform.forward;
	}
}
