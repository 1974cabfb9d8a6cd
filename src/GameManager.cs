using UnityEngine;
using System.Collections.Generic;
using LOT.Core;

public class GameManager : MonoBehaviour {

	public MapUI 		mapUI;
	public GameScene 	gameScene;
	public bool 		isPause;
	public int 			searchNum;

	/// <summary>
	/// The board, in the shape the strategies take: an empty border all round the tiles. 0 is an
	/// empty cell.
	/// </summary>
	public int[,] 		matrix;

	const int rows = 10;
	const int cols = 10;
	const int tileKinds = 16;
	const int newGameSearchNum = 3;

	/// <summary>
	/// Starts the saved game when options ask for one and a board was saved, else a new game.
	/// </summary>
	public void Initialize (GeneralOptions options, GameScene scene)
	{
		gameScene = scene;
		isPause = false;

		string savedMap = PlayerPrefs.GetString ("savedMap", "");
		if (options.Get<bool> ("isSavedGame") && savedMap != "") {
			string[] tiles = savedMap.Split (',');
			matrix = new int[rows, cols];
			for (int i = 0; i < tiles.Length; i++) {
				matrix [i / cols, i % cols] = int.Parse (tiles [i]);
			}
			searchNum = PlayerPrefs.GetInt ("searchNum", newGameSearchNum);
		} else {
			CreateMap ();
			searchNum = newGameSearchNum;
		}

		string map = "";
		for (int row = 1; row < rows - 1; row++) {
			for (int col = 1; col < cols - 1; col++) {
				map += matrix [row, col].ToString ().PadLeft (3);
			}
			map += "\n";
		}
		Debug.Log (map);
		mapUI.UpdateSearchNumTxt (searchNum.ToString ());
	}

	/// <summary>
	/// Fills the cells inside the border with tile kinds in pairs, in random order.
	/// </summary>
	void CreateMap ()
	{
		List<int> tiles = new List<int> ();
		for (int i = 0; i < (rows - 2) * (cols - 2) / 2; i++) {
			tiles.Add (i % tileKinds + 1);
			tiles.Add (i % tileKinds + 1);
		}

		System.Random random = new System.Random ();
		matrix = new int[rows, cols];
		for (int row = 1; row < rows - 1; row++) {
			for (int col = 1; col < cols - 1; col++) {
				int i = random.Next (tiles.Count);
				matrix [row, col] = tiles [i];
				tiles.RemoveAt (i);
			}
		}
	}

	/// <summary>
	/// Stores the board and the hint count. Without a board there is nothing to store.
	/// </summary>
	public void SaveGame ()
	{
		if (matrix == null)
			return;

		List<int> tiles = new List<int> ();
		foreach (int tile in matrix) {
			tiles.Add (tile);
		}
		PlayerPrefs.SetString ("savedMap", string.Join (",", tiles));
		PlayerPrefs.SetInt ("searchNum", searchNum);
	}
}
