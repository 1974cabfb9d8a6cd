// The start: plays the engine's part. It builds the game scene's objects as the scene file would,
// wires their fields, calls Awake and Start, then turns each command on standard input into the
// button click or key press it stands for. The first argument picks the scene: time or leisure.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Makes a new GameObject of that name and adds one T to it. In the stub engine AddComponent
	/// runs Awake at once, so a singleton such as SoundBase has set its Instance before this
	/// returns.
	/// </summary>
	static T Create<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Dialogs start hidden, so only what the scene's Start or a click shows is visible. The stub's
	/// SetActive prints "name hidden" here.
	/// </summary>
	static GameObject Dialog (string name)
	{
		GameObject dialog = new GameObject (name);
		dialog.SetActive (false);
		return dialog;
	}

	/// <summary>
	/// The sound, music and ad singletons are made first, and their Awake has run, before any scene
	/// component exists. Start is sent only after every field is wired.
	/// </summary>
	public static GameScene BuildScene (string mode)
	{
		SoundBase sound = Create<SoundBase> ("SoundBase");
		// Clips carry only a name. The stub AudioSource prints "sound " plus that name, so a
		// played click shows on the console as "sound click".
		sound.click = new AudioClip { name = "click" };
		sound.getScore = new AudioClip { name = "getScore" };
		sound.coins = new AudioClip { name = "coins" };
		sound.levelComplete = new AudioClip { name = "levelComplete" };
		sound.lose = new AudioClip { name = "lose" };
		sound.win = new AudioClip { name = "win" };
		Create<MusicBase> ("MusicBase");
		Create<AdmobRequest> ("AdmobRequest");

		GameManager gameManager = Create<GameManager> ("GameManager");
		gameManager.mapUI = Create<MapUI> ("MapUI");
		gameManager.mapUI.searchNumTxt = Create<Text> ("searchNumTxt");
		gameManager.mapUI.inviteBtn = new GameObject ("inviteBtn");

		GameObject sceneObject = new GameObject ("GameScene");
		// "leisure" picks LeisureModeScene, and any other string, including a misspelling, picks
		// TimeModeScene. AddComponent runs the scene's Awake here, before the fields below are
		// set, so only Start sees them wired.
		GameScene scene = mode == "leisure" ? sceneObject.AddComponent<LeisureModeScene> () : sceneObject.AddComponent<TimeModeScene> ();
		scene.gameManager = gameManager;
		gameManager.gameScene = scene;
		scene.pause = Dialog ("pause");
		scene.recoverSavedGameDlg = Dialog ("recoverSavedGameDlg");
		scene.playGameDlg = Dialog ("playGameDlg");
		scene.loseDialog = Dialog ("loseDialog");
		scene.confirmNewGameDlg = Dialog ("confirmNewGameDlg");
		scene.soundInfoTxt = Create<Text> ("soundInfoTxt");
		scene.soundBtn = Create<Image> ("soundBtn");
		scene.soundBtnOnPlayGameDlg = Create<Image> ("soundBtnOnPlayGameDlg");
		scene.soundBtnOnLoadedSaveGaveDlg = Create<Image> ("soundBtnOnLoadedSaveGaveDlg");
		scene.soudOnSprite = new Sprite { name = "soundOn" };
		scene.soudOffSprite = new Sprite { name = "soundOff" };
		scene.noticeTxt = Create<Text> ("noticeTxt");
		// The notice starts hidden, and ShowNotice sets its text and shows it.
		scene.noticeTxt.gameObject.SetActive (false);

		// The stub's SendMessage calls a parameterless Start on each component of the scene
		// object, found on the scene type or any base class.
		sceneObject.SendMessage ("Start");
		return scene;
	}

	public static void Main (string[] args)
	{
		// With no argument the time mode is played.
		GameScene scene = BuildScene (args.Length > 0 ? args [0] : "time");
		bool quit = false;
		// The stub's Application.Quit only raises quitting, so this flag is what ends the loop,
		// once the current command's frame is done.
		Application.quitting += () => quit = true;

		string command;
		// The loop also stops at end of input, when ReadLine gives null.
		while (!quit && (command = Console.ReadLine ()) != null) {
			// Surrounding spaces are ignored but case is not: "New" is an unknown command, and the
			// message shows it untrimmed.
			switch (command.Trim ()) {
			case "new": scene.OnClickNewGame (); break;
			case "continue": scene.OnClickContinue (); break;
			case "restart": scene.OnClickRestartGame (); break;
			case "confirm": scene.DoRestartGame (); break;
			case "cancel": scene.CancelRestartGame (); break;
			case "pause": scene.OnPauseClick (scene.pause); break;
			case "resume": scene.OnResumeClick (scene.pause); break;
			case "save": scene.OnSaveClick (); break;
			case "exit": scene.OnExitClick (); break;
			case "sound": scene.ToggleSound (); break;
			case "invite": scene.Invite (); break;
			// Escape calls nothing directly. It marks the key down so that GetKeyDown sees it
			// during this frame's Update.
			case "escape": Input.keysDown.Add (KeyCode.Escape); break;
			default: Console.WriteLine ("unknown command: " + command); break;
			}
			// One frame: Update sees the keys set down for it.
			scene.gameObject.SendMessage ("Update");
			// Clearing after Update keeps a key down for one frame only; otherwise Escape would
			// fire again on every later command.
			Input.keysDown.Clear ();
		}
	}
}
