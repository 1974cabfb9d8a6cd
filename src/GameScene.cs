/*
 * Runs the game screen's UI. Button handlers open and close dialogs, pause through
 * gameManager.isPause, save through the GameManager, and keep the 0/1 sound setting in
 * PlayerPrefs. New games go from a handler through CreateGame, which builds options and starts the
 * Initialize coroutine that passes them to gameManager. Facebook invites form a callback chain:
 * Invite, then login, then the friend lookup, then AppInviteCallback, which subclasses may
 * override.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using Facebook.Unity;
using Facebook.MiniJSON;
using LOT.Core;

public  class GameScene :   BaseScene
{
	public GameManager  gameManager;

	public GameObject 	pause; 
	public GameObject 	recoverSavedGameDlg; 
	public GameObject 	playGameDlg; 
	public GameObject 	loseDialog; 
	public GameObject 	confirmNewGameDlg; 
	public Text 		soundInfoTxt;
	private GameMode 	gameMode;
	public Image 		soundBtn;

	public Image 		soundBtnOnPlayGameDlg;

	public Image 		soundBtnOnLoadedSaveGaveDlg;

	public Sprite 		soudOnSprite;
	public Sprite 		soudOffSprite;

	/// <summary>
	/// Runs once at scene start. It starts the Facebook SDK and Play Games sign-in, applies the
	/// saved volume to both audio sources and all three sound buttons, then shows the banner and
	/// the play dialog.
	/// </summary>
	void Start ()
	{

		FB.Init();
		PlayGamesPlatform.Activate ();
		if (!Social.localUser.authenticated) {
			// Sign-in is attempted only when no user is authenticated yet, and its callback only
			// logs the outcome.
			Social.localUser.Authenticate((bool success) => {
				// handle success or failure
				if(success) {
					Debug.Log("You've successfully logged in");
				}
				else {
					Debug.Log("Login failed for some reason");
				}
			});
		}

		// Volume is stored as 0 or 1 (default 1), so the same number serves as the AudioSource
		// volume and picks the on or off sprite.
		int volume = PlayerPrefs.GetInt ("Volume", 1);
		MusicBase.Instance.GetComponent<AudioSource> ().volume = SoundBase.Instance.GetComponent<AudioSource> ().volume = volume;
		soundBtn.sprite = soundBtnOnPlayGameDlg.sprite =  soundBtnOnLoadedSaveGaveDlg.sprite = volume == 1 ? soudOnSprite : soudOffSprite;

		AdmobRequest.Instance.RequestBanner ();
		AdmobRequest.Instance.ShowBanner ();
		OnShowDialog (playGameDlg);
		AdmobRequest.Instance.Init ();
		PlayGamesPlatform.Activate ();
	}

	public void OnClickRestartGame ()
	{
		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		confirmNewGameDlg.SetActive (true);
	}

	public void CancelRestartGame ()
	{
		confirmNewGameDlg.SetActive (false);
	}

	/// <summary>
	/// CreateGame only schedules setup for the next frame, so resetGame is already stored when
	/// gameManager.Initialize runs.
	/// </summary>
	public void DoRestartGame ()
	{
		confirmNewGameDlg.SetActive (false);

		CreateGame ();
		PlayerPrefs.SetInt ("resetGame", 1);
	}

	public void OnClickNewGame ()
	{
		OnDialogClose (recoverSavedGameDlg);
		OnDialogClose (playGameDlg);
		OnDialogClose (loseDialog);

		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		CreateGame ();
	}

	public void OnClickContinue ()
	{
		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		CreateGame (true);
		OnDialogClose (recoverSavedGameDlg);
	}

	/// <summary>
	/// Every game created here is Hard difficulty in Time mode. Only isSavedGame varies, and it is
	/// true when the player continues a saved game.
	/// </summary>
	public void CreateGame (bool isSavedGame = false)
	{
		AdmobRequest.Instance.HideBanner ();

		GeneralOptions options = GeneralOptions.Create ("difficultLevel", DifficultLevel.Hard,
			                        "gameMode", GameMode.Time,
			                        "isSavedGame", isSavedGame);

		StartCoroutine (Initialize (options));
	}

	/// <summary>
	/// The one-frame wait means setup runs after the calling button handler has returned.
	/// </summary>
	public override IEnumerator Initialize (GeneralOptions options)
	{
		yield return null;
		gameManager.Initialize (options, this);
	}

	public void OnPauseClick (GameObject dialog)
	{
		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		gameManager.isPause = true;
		StartCoroutine (ShowPauseDlg (dialog));
	}

	/// <summary>
	/// The caller has already paused the game. If an interstitial is ready it is shown and the next
	/// one is requested, then after half a second the dialog opens.
	/// </summary>
	IEnumerator ShowPauseDlg (GameObject dlg)
	{
		if (AdmobRequest.Instance.AvailableInterstitial ()) {
			AdmobRequest.Instance.ShowInterstitial ();
			AdmobRequest.Instance.RequestInterstitial ();
		}
		yield return new WaitForSeconds (0.5f); 
		OnShowDialog (dlg);
	}

	public void OnResumeClick (GameObject dialog)
	{
		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		gameManager.isPause = false;
		OnDialogClose (dialog);
	}

	public void OnExitClick ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent ("ExitAndSave", null);

		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		gameManager.SaveGame ();
		Debug.LogError ("quit");
		Application.Quit ();
	}

	public void OnSaveClick ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent ("ExitAndSave", null);

		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.click);

		gameManager.SaveGame ();
		ShowNotice ("Game Saved");
	}

	/// <summary>
	/// Escape pauses the same way as the pause button, but with no click sound and no interstitial.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			gameManager.isPause = true;
			OnShowDialog (pause);
		}
	}

	/// <summary>
	/// Flips the stored volume between 0 and 1 and applies it to both sources. It then saves the
	/// value read back from the sound source, which is 0 or 1.
	/// </summary>
	public void ToggleSound ()
	{
		int volume = PlayerPrefs.GetInt ("Volume", 1) == 0 ? 1 : 0;
	
		MusicBase.Instance.GetComponent<AudioSource> ().volume = SoundBase.Instance.GetComponent<AudioSource> ().volume = volume;
		PlayerPrefs.SetInt ("Volume", (int)SoundBase.Instance.GetComponent<AudioSource> ().volume);
		soundBtn.sprite = soundBtnOnPlayGameDlg.sprite =  soundBtnOnLoadedSaveGaveDlg.sprite = volume == 1 ? soudOnSprite : soudOffSprite;
	}

	/// <summary>
	/// The invite flow logs in if needed, fetches the invitable friends, then sends one app request
	/// to all of them. AuthCallback and GetInvitableFriendsCallback chain these steps.
	/// </summary>
	public void Invite()
	{
		if (FB.IsLoggedIn)
		{
			FB.API ("/me/invitable_friends", HttpMethod.GET, GetInvitableFriendsCallback);
			Debug.LogError ("call invitable_freind");
		}
		else
		{
			LoginThenInvite();
		}
	}
	void LoginThenInvite()
	{
		var perms = new List<string> () { "public_profile", "email", "user_friends" };
		FB.LogInWithReadPermissions(perms, AuthCallback);
	}

	public void AuthCallback (IResult result)
	{
		Debug.Log("fb return and excu AuthCallback");
		if (result.Error != null)
		{
			Debug.Log(result.Error);
		}
		else if (FB.IsLoggedIn) {
			FB.API ("/me/invitable_friends", HttpMethod.GET, GetInvitableFriendsCallback);
		}
		else {
			Debug.Log ("fb not logined");
		}
	}
	void GetInvitableFriendsCallback(IResult result)
	{
		if (result.Error != null)
		{
			ShowNotice (result.Error);
			return;
		}

		Debug.LogError ("rawdata: " + result.RawResult);
		// Each entry of the response's data array is a dictionary. Its id joins the request list,
		// and a missing id adds an empty string.
		Dictionary<string, object> response = Json.Deserialize (result.RawResult) as Dictionary<string, object>;
		List<System.Object> friends = (List<System.Object>) response ["data"];

		int _friendCount = friends.Count;
		Debug.Log ("Found friends on FB, _friendCount ... " + _friendCount);

		List<string> friendIds = new List<string>();
		for (int i = 0; i < _friendCount; ++i)
		{

			string id = getDataValueForKey ((Dictionary<string, object>)friends[i], "id");
			string name = getDataValueForKey ((Dictionary<string, object>)friends[i], "name");
			Debug.LogError (name);
			friendIds.Add (id);
		}

		FB.AppRequest("Play Pikachu 2003", friendIds, null, null, null, null, "Invite Friends", AppInviteCallback);

	}

	/// <summary>
	/// Cancellation returns silently and errors show a notice. This base version only logs a
	/// success, while TimeModeScene overrides it to grant hints.
	/// </summary>
	protected virtual void AppInviteCallback(IResult result)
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

		Debug.LogError ("AppInviteCallback: " + result.RawResult);
	}

	/// <summary>
	/// Returns the value cast to string, or an empty string when the key is absent. A value that is
	/// present but not a string makes the cast throw.
	/// </summary>
	string getDataValueForKey(Dictionary<string, object> dict, string key) {
		object value = null;
		
		if (dict.TryGetValue(key, out value)) {
			return (string)value;
		} else {
			return string.Empty;
		}
	}


}
