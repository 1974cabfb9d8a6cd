/*
 * Base for game scenes: shows or hides a dialog by switching its object active, and writes a
 * message into noticeTxt and shows it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using LOT.Core;

public abstract class BaseScene : MonoBehaviour, IScene
{
	public Text 		noticeTxt;

	public abstract IEnumerator Initialize (GeneralOptions options);

	public void OnShowDialog (GameObject dialog)
	{
		dialog.SetActive (true);
	}

	public void OnDialogClose (GameObject dialog)
	{
		dialog.SetActive (false);
	}

	public void ShowNotice (string message)
	{
		noticeTxt.text = message;
		noticeTxt.gameObject.SetActive (true);
	}
}
