/*
 * xUnit tests that drive the game scene as the console host does. Each builds the scene with
 * Program.BuildScene, calls its click handlers directly, then checks dialog state, the board, hint
 * counts, stored PlayerPrefs and what the stubs printed to a captured console. The constructor
 * clears stored values and the static Instance fields and redirects Console, so each test begins
 * like a fresh run. Graph queries are answered from a stubs/facebook folder found relative to the
 * test binaries.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Facebook.Unity;
using Xunit;

// Tests share PlayerPrefs, the singletons and the console.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SceneTests
{
	/// <summary>
	/// Collects all console output; assertions search it for lines the stubs print, such as "banner
	/// shown" or "sound click".
	/// </summary>
	readonly StringWriter screen = new StringWriter ();

	// Each test is a new run of the start: nothing stored, no singletons yet.
	public SceneTests ()
	{
		// This also deletes PlayerPrefs.txt in the working directory, so a Volume or savedMap
		// stored by an earlier test cannot leak in.
		PlayerPrefs.DeleteAll ();
		// These must be null for BuildScene's Awake calls to register the new objects; while
		// MusicBase.Instance is set, a new MusicBase destroys itself.
		SoundBase.Instance = null;
		MusicBase.Instance = null;
		AdmobRequest.Instance = null;
		Console.SetOut (screen);
		Environment.SetEnvironmentVariable ("FB_GRAPH_DIR", Path.Combine (AppContext.BaseDirectory, "../../../../stubs/facebook"));
	}

	/// <summary>
	/// Reads the AudioSource on the component's object, and fails with a null reference if there is
	/// none.
	/// </summary>
	static float Volume (Component component)
	{
		return component.GetComponent<AudioSource> ().volume;
	}

	static void AssertNewBoard (GameManager gameManager)
	{
		// CreateMap fills the 8 x 8 inner cells, giving 64 tiles. Tiles are added in pairs for i =
		// 0 to 31, so each of the 16 kinds appears 4 times, which is an even count.
		int[] tiles = gameManager.matrix.Cast<int> ().Where (t => t != 0).ToArray ();
		Assert.Equal (64, tiles.Length);
		Assert.All (tiles.GroupBy (t => t), kind => Assert.Equal (0, kind.Count () % 2));
		Assert.Equal (gameManager.searchNum.ToString (), gameManager.mapUI.searchNumTxt.text);
	}

	[Fact]
	public void StartAppliesTheStoredVolumeAndShowsTheBannerAndStartDialog ()
	{
		GameScene scene = Program.BuildScene ("time");

		// With no Volume stored, full volume is expected.
		Assert.Equal (1, Volume (SoundBase.Instance));
		Assert.Equal (1, Volume (MusicBase.Instance));
		Assert.Equal ("soundOn", scene.soundBtnOnLoadedSaveGaveDlg.sprite.name);
		Assert.Contains ("banner shown", screen.ToString ());
		Assert.True (scene.playGameDlg.activeSelf);
		Assert.True (Social.localUser.authenticated);
	}

	[Fact]
	public void NewGameClosesTheDialogsAndStartsABoard ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();

		Assert.False (scene.playGameDlg.activeSelf);
		Assert.Contains ("sound click", screen.ToString ());
		Assert.Contains ("banner hidden", screen.ToString ());
		AssertNewBoard (scene.gameManager);
	}

	[Fact]
	public void SaveThenContinueBringsBackTheBoardAndHints ()
	{
		GameScene scene = Program.BuildScene ("time");
		// With nothing saved, continue still gives a new board, because savedMap is empty.
		scene.OnClickContinue ();
		AssertNewBoard (scene.gameManager);

		// Using 7 rather than the new-game 3 proves the restored count came from storage.
		scene.gameManager.searchNum = 7;
		int[,] saved = scene.gameManager.matrix;
		scene.OnSaveClick ();
		Assert.Equal ("Game Saved", scene.noticeTxt.text);
		// The new game replaces the matrix, so the equality check at the end can only pass if the
		// board was restored from PlayerPrefs.
		scene.OnClickNewGame ();
		scene.OnClickContinue ();

		Assert.Equal (saved, scene.gameManager.matrix);
		Assert.Equal ("7", scene.gameManager.mapUI.searchNumTxt.text);
	}

	[Fact]
	public void RestartAsksFirstAndStartsANewBoardOnConfirm ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();
		int[,] board = scene.gameManager.matrix;

		scene.OnClickRestartGame ();
		Assert.True (scene.confirmNewGameDlg.activeSelf);
		scene.CancelRestartGame ();
		Assert.False (scene.confirmNewGameDlg.activeSelf);
		// Same compares references: cancelling keeps the very same board array.
		Assert.Same (board, scene.gameManager.matrix);

		scene.OnClickRestartGame ();
		scene.DoRestartGame ();
		// CreateMap allocates a fresh array, so a confirmed restart gives a different reference.
		Assert.NotSame (board, scene.gameManager.matrix);
		Assert.Equal (1, PlayerPrefs.GetInt ("resetGame"));
	}

	[Fact]
	public void PauseShowsTheInterstitialThenTheDialog ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();

		scene.OnPauseClick (scene.pause);
		Assert.True (scene.gameManager.isPause);
		// The interstitial must print immediately before the pause dialog appears.
		Assert.Contains ("interstitial shown\npause shown", screen.ToString ());
		// The stub's Show marks the ad unloaded, so true here means a new interstitial was
		// requested after showing.
		Assert.True (AdmobRequest.Instance.AvailableInterstitial ());

		scene.OnResumeClick (scene.pause);
		Assert.False (scene.gameManager.isPause || scene.pause.activeSelf);

		// This is the same one-frame key press that the host's "escape" command makes.
		Input.keysDown.Add (KeyCode.Escape);
		scene.gameObject.SendMessage ("Update");
		Input.keysDown.Clear ();
		Assert.True (scene.gameManager.isPause && scene.pause.activeSelf);
	}

	[Fact]
	public void ExitSavesAndQuits ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();
		bool quit = false;
		Action onQuit = () => quit = true;
		// quitting is static and shared by all tests, so the handler is removed straight after
		// use.
		Application.quitting += onQuit;

		scene.OnExitClick ();
		Application.quitting -= onQuit;

		Assert.True (quit);
		Assert.Contains ("analytics event ExitAndSave", screen.ToString ());
		// SaveGame visits all 100 cells in row-major order, border zeros included, which is the
		// order Cast gives.
		Assert.Equal (string.Join (",", scene.gameManager.matrix.Cast<int> ()), PlayerPrefs.GetString ("savedMap"));
	}

	[Fact]
	public void SoundIsToggledStoredAndTakenByTheNextRun ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.ToggleSound ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Volume"));
		Assert.Equal (0, Volume (MusicBase.Instance));
		Assert.Equal ("soundOff", scene.soundBtn.sprite.name);

		// Clearing Instance and adding a new SoundBase plays the start of a new run, which must
		// read the stored 0.
		SoundBase.Instance = null;
		new GameObject ("SoundBase").AddComponent<SoundBase> ();
		Assert.Equal (0, Volume (SoundBase.Instance));

		SoundBase.Instance = null;
		MusicBase.Instance = null;
		// A full rebuild checks that the stored 0 reaches the music and the play dialog's button
		// as well.
		scene = Program.BuildScene ("time");
		Assert.Equal (0, Volume (MusicBase.Instance));
		Assert.Equal ("soundOff", scene.soundBtnOnPlayGameDlg.sprite.name);
		scene.ToggleSound ();
		Assert.Equal (1, Volume (SoundBase.Instance));
		Assert.Equal ("soundOn", scene.soundBtn.sprite.name);
	}

	[Fact]
	public void InviteInTimeModeGrantsFiveHintsEachTime ()
	{
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();

		scene.Invite ();
		Assert.True (FB.IsLoggedIn);
		// The invited ids come from the Graph files under FB_GRAPH_DIR.
		Assert.Contains ("sent to 1001, 1002, 1003", screen.ToString ());
		// 3 hints from the new game plus 5 gives 8, and a second invite gives 13, so repeated
		// invites are not capped.
		Assert.Equal (8, scene.gameManager.searchNum);
		Assert.Equal ("8", scene.gameManager.mapUI.searchNumTxt.text);
		Assert.Equal ("You Got 5 Hints", scene.noticeTxt.text);
		Assert.False (scene.gameManager.mapUI.inviteBtn.activeSelf);

		scene.Invite ();
		Assert.Equal (13, scene.gameManager.searchNum);
	}

	[Fact]
	public void InviteWithNoFriendsGrantsNothing ()
	{
		// This folder holds only me/invitable_friends.json with an empty data list; any other
		// Graph query gets the stub's error result.
		string graph = Directory.CreateTempSubdirectory ().FullName;
		Directory.CreateDirectory (Path.Combine (graph, "me"));
		File.WriteAllText (Path.Combine (graph, "me/invitable_friends.json"), "{\"data\":[]}");
		Environment.SetEnvironmentVariable ("FB_GRAPH_DIR", graph);
		GameScene scene = Program.BuildScene ("time");
		scene.OnClickNewGame ();

		scene.Invite ();
		// The count stays at the new-game 3 and the invite button stays visible.
		Assert.Equal (3, scene.gameManager.searchNum);
		Assert.True (scene.gameManager.mapUI.inviteBtn.activeSelf);
		Assert.DoesNotContain ("sent to", screen.ToString ());
	}

	[Fact]
	public void InviteInLeisureModeSendsAndGrantsNothing ()
	{
		GameScene scene = Program.BuildScene ("leisure");
		scene.OnClickNewGame ();

		scene.Invite ();
		// The stub's AppRequest result is JSON that starts with a "request" id; in leisure mode
		// the count stays at 3.
		Assert.Contains ("AppInviteCallback: {\"request\":", screen.ToString ());
		Assert.Equal (3, scene.gameManager.searchNum);
	}
}
