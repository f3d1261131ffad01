using UnityEngine;

public class BikeAnimation : MonoBehaviour {

	// The rider that starts is the one the force button pushes.
	void Start () {
		GameManager.playerAnimation = this;
	}

	/// <summary>
	/// Pushes the thrown rider forward and up, on top of the speed it left the bike with.
	/// </summary>
	public void ForcePlayer(float force){
		GetComponent<Rigidbody>().velocity += (transform.forward + transform.up) * force;
	}
}
