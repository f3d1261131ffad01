using UnityEngine;

public class MotorbikeGUIDetails : MonoBehaviour {
	/// <summary>
	/// One skin: its texture on the model, its picture on the customize toggle, and what it costs.
	/// </summary>
	[System.Serializable] public class BodyTexture{
		public bool bought;
		public int price;
		public Texture2D bodyTexture;
		public Sprite guiTexture;
	}

	public string Name;
	public int price;
	public bool Bought;
	public bool isQuad;

	public int power;
	public int MIN_power;
	public int MAX_power;
	public int handling;
	public int MIN_handling;
	public int MAX_handling;
	public int braking;
	public int MIN_braking;
	public int MAX_braking;

	public int PowerLevel = 1;
	public int HandlingLevel = 1;
	public int BrakingLevel = 1;

	public int Upgrade1;
	public int Upgrade2;
	public int Upgrade3;
	public int Upgrade4;

	public BodyTexture[] bodytextures;
	public Material bodymaterial;
	[HideInInspector] public int currentTexture;

	/// <summary>
	/// Each level-up raises the ride setting by the same step of 5 that the shown stat takes. Quads keep
	/// their settings, as ResetMotorbikePrefabs does.
	/// </summary>
	public void PowerUpgradeLevel(){
		PowerLevel++;
		if (!isQuad) {
			GetComponent<BikeControl>().bikeSetting.bikePower += 5;
		}
	}

	public void HandlingUpgradeLevel(){
		HandlingLevel++;
		if (!isQuad) {
			GetComponent<BikeControl>().bikeSetting.maxSteerAngle += 5;
		}
	}

	public void BrakingUpgradeLevel(){
		BrakingLevel++;
		if (!isQuad) {
			GetComponent<BikeControl>().bikeSetting.brakePower += 5;
		}
	}
}
