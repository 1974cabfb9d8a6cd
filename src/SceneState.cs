/*
 * Shared enums for game flow, scene lifecycle, load mode, difficulty, game mode and board-collapse
 * strategy.
 */
using UnityEngine;

 public  enum   GameState : int
{
	Entry =0,
	LoadSavedGame ,
	StartGame ,
	EnterLevel ,
	EndLevel ,
	Matching ,
	ResetMap ,
	CreateNextLevel ,
	EndGame 
}

public enum  SceneState : int
{
	Unloaded=0,
	Loaded ,
	InTransition ,
	Closed 
}

public enum LoadSceneMode : int
{
	Single = 0,
	Additive = 1
}

public enum  DifficultLevel : int
{
	Normal =0,
	Hard 
}

public enum GameMode : int
{
	Leisure=0,
	Time ,
	Challenge ,
	Survival
}

public enum GameStrategy : int
{
	/// <summary>
	/// Numbering starts at 1, so 0 matches no strategy.
	/// </summary>
	Normal=1,
	Bottom  ,
	Top ,
	Left , 
	Right , 
	LeftAndRight , 
	TopAndBottom ,
	XCenter ,
	YCenter 
}
