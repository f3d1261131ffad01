/*
 * Holds a rider's skin choices and switches its winter gear: clothes alone, clothes with exactly
 * one helmet, or everything off. Each switch walks the whole helmet array, so every entry must be
 * set.
 */
using UnityEngine;

public class PlayerGUIDetails : MonoBehaviour {
	public MotorbikeGUIDetails.BodyTexture[] bodyTextures;
	public MotorbikeGUIDetails.BodyTexture[] helmetTextures;
	public Material bodyMaterial;
	public Material helmetMaterial;
	[HideInInspector] public int currentBodyTexture;
	[HideInInspector] public int currentHelmetTexture;

	public GameObject winterClothes;
	/// <summary>
	/// Indexed as the helmet skins are: entry n is worn with helmet skin n.
	/// </summary>
	public GameObject[] winterHelmets;

	public void TurnOnWinterClothes(){
		winterClothes.SetActive (true);
	}

	/// <summary>
	/// A helmet number outside the array shows the clothes with no helmet.
	/// </summary>
	public void TurnOnWinterHelmet(int helmet){
		winterClothes.SetActive (true);
		for (int i = 0; i < winterHelmets.Length; i++) {
			winterHelmets [i].SetActive (i == helmet);
		}
	}

	public void TurnOffWinter(){
		winterClothes.SetActive (false);
		for (int i = 0; i < winterHelmets.Length; i++) {
			winterHelmets [i].SetActive (false);
		}
	}
}
