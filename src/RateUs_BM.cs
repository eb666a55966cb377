/*
 * Rating page: Open shows it, and AssignText writes into the first Text found on it or beneath it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUs_BM : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void AssignText (string message)
	{
		gameObject.GetComponentInChildren<Text> ().text = message;
	}
}
