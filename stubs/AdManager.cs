// Stand-in for the ad and in-app purchase manager: shows no ad, and a purchase answers unpaid
// unless a test's own call sets answerPaid.
using UnityEngine;

public class AdManager : MonoBehaviour {
	public enum PageType { LvlSelection }
	public enum ItemType { Level }
	public static AdManager instance;
	public bool answerPaid;

	void Awake () {
		if (instance) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
	public void RunActions (PageType page, int level) {
		print ("No ad on page " + page + ", level " + level);
	}
	public void BuyItem (ItemType item, bool consumable) {
		print (item + " purchase: " + (answerPaid ? "paid" : "not paid"));
		if (answerPaid && item == ItemType.Level)
			LevelSelection_BikeMaster.unlockalllevels ();
	}
}
