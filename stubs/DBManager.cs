// Stand-in for the billing plug-in's purse and purchases (SIS.DBManager): billing is not rebuilt. Nothing
// is ever paid here: isPurchased answers false unless a test sets a purchase. Coins are kept in PlayerPrefs
// under the currency's name, so erasing the save wipes them as in the game.
using System.Collections.Generic;
using UnityEngine;

namespace SIS {
	public static class DBManager {
		internal static HashSet<string> purchases = new HashSet<string>();

		public static bool isPurchased(string id) { return purchases.Contains(id); }
		public static int GetFunds(string currency) { return PlayerPrefs.GetInt(currency, 0); }
		public static void SetFunds(string currency, int value) { PlayerPrefs.SetInt(currency, value); }
		public static void IncreaseFunds(string currency, int value) { SetFunds(currency, GetFunds(currency) + value); }
	}
}
