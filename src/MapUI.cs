/*
 * Writes the hint count into its text label and hides the invite button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapUI : MonoBehaviour {

	public Text 		searchNumTxt;
	public GameObject 	inviteBtn;

	public void UpdateSearchNumTxt (string searchNum)
	{
		searchNumTxt.text = searchNum;
	}

	public void CancelInvite ()
	{
		inviteBtn.SetActive (false);
	}
}
