// Stand-in for the HUD popup asset (bl_HUDText, bl_Guidance): not rebuilt; a popup is printed.
using System;
using UnityEngine;

public enum bl_Guidance { LeftUp }

public class bl_HUDText : MonoBehaviour {
	public void NewText(string text, Transform target, bl_Guidance guidance) {
		Console.WriteLine("HUD: " + text + " over " + target.gameObject.name + " (" + guidance + ")");
	}
}
