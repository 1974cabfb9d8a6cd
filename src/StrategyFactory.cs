/*
 * Maps a GameStrategy value to a new instance of its matching IGameStrategy class, one class per
 * enum member. Each call returns a fresh object.
 */
using UnityEngine;

public class StrategyFactory {

	public static IGameStrategy CreateInstance(GameStrategy strategy)
	{
		IGameStrategy gameStrategy = null;
		switch (strategy) {
		case GameStrategy.Normal:
			gameStrategy = new NormalStrategy ();
			break;
		case GameStrategy.Bottom:
			gameStrategy = new BottomStrategy ();
			break;
		case GameStrategy.Top:
			gameStrategy = new TopStrategy ();
			break;
		case GameStrategy.Left:
			gameStrategy = new LeftStrategy ();
			break;
		case GameStrategy.Right:
			gameStrategy = new RightStrategy ();
			break;
		case GameStrategy.LeftAndRight:
			gameStrategy = new LeftAndRightStrategy ();
			break;
		case GameStrategy.TopAndBottom:
			gameStrategy = new TopAndBottomStrategy ();
			break;
		case GameStrategy.XCenter:
			gameStrategy = new XCenterStrategy ();
			break;
		case GameStrategy.YCenter:
			gameStrategy = new YCenterStrategy ();
			break;
		}
		// Values outside the switch, such as 0 or a cast integer above 9, leave this null.
		return gameStrategy;
	}
}
