// Stand-in for Play Games (GooglePlayGames): sign-in itself is Social.localUser's in the Unity stand-in.
namespace GooglePlayGames {

	public class PlayGamesPlatform {
		public static void Activate () {}
	}
}
