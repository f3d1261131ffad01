// Stand-in for the bike physics asset (BikeControl): there is no physics engine here. Speed (km/h) rises
// with the throttle and the bike's power, falls with the brake and drag, and drives the Rigidbody forward;
// steering turns the bike; gear and rpm follow speed; the nitro (powerShift, 0..100) drains while shifting.
using System;
using UnityEngine;

public class BikeControl : MonoBehaviour {
	[Serializable]
	public class BikeSetting {
		public float bikePower = 100f;
		public float brakePower = 100f;
		public float maxSteerAngle = 25f;
		public float MinBikePower = 100f;
		public float MinBrakePower = 100f;
		public float MinMaxSteerAngle = 25f;
		public Transform[] cameraSwitchView;
	}
	public BikeSetting bikeSetting = new BikeSetting();

	public float accelFwd;
	public float accelBack;
	public float steerAmount;
	public bool shift;
	public int MobileControl;

	[HideInInspector] public float speed;
	[HideInInspector] public float motorRPM;
	[HideInInspector] public int currentGear;
	[HideInInspector] public float powerShift = 100f;

	void FixedUpdate() {
		float dt = Time.deltaTime;
		speed += (accelFwd * bikeSetting.bikePower - accelBack * bikeSetting.brakePower) * 0.2f * dt;
		if (shift && powerShift > 0f) {
			speed += 20f * dt;
			powerShift = Mathf.Max(0f, powerShift - 25f * dt);
		} else if (!shift) {
			powerShift = Mathf.Min(100f, powerShift + 10f * dt);
		}
		speed = Mathf.Max(0f, speed - speed * 0.1f * dt);
		transform.Rotate(new Vector3(0f, steerAmount * bikeSetting.maxSteerAngle * dt, 0f));
		currentGear = Math.Min(6, 1 + (int)(speed / 30f));
		motorRPM = 1000f + (speed - (currentGear - 1) * 30f) / 30f * 8000f;
		GetComponent<Rigidbody>().velocity = transform.forward * (speed / 3.6f);
	}
}
