// Stand-in for the bike's follow camera asset (BikeCamera): it stands at the bike's current view point
// and looks along it, unless isStopCamera holds it still.
using UnityEngine;

public class BikeCamera : MonoBehaviour {
	public static bool isStopCamera;
	public Transform target;
	public BikeControl bikeScript;
	public Rigidbody myRigidbody;
	public Transform[] cameraSwitchView;
	int view;

	void LateUpdate() {
		if (isStopCamera || target == null || cameraSwitchView == null || cameraSwitchView.Length == 0) return;
		transform.position = cameraSwitchView[view].position;
		transform.rotation = cameraSwitchView[view].rotation;
	}

	public void CameraSwitch() { view = (view + 1) % cameraSwitchView.Length; }
	public void Init() { view = 0; }
}
