/*
 * Time-mode scene. A successful invite adds five hints, refreshes the hint counter text, calls the
 * map UI's CancelInvite and shows a notice.
 */
using UnityEngine;
using Facebook.Unity;

public  class TimeModeScene :   GameScene
{

	protected override void AppInviteCallback(IResult result)
	{
		if (result.Cancelled)
		{
			return;
		}

		if (result.Error != null)
		{
			ShowNotice (result.Error);
			return;
		}

		gameManager.searchNum+=5;
		gameManager.mapUI.UpdateSearchNumTxt (gameManager.searchNum.ToString());
		gameManager.mapUI.CancelInvite ();
		gameManager.gameScene.ShowNotice ("You Got 5 Hints");
	}

}
