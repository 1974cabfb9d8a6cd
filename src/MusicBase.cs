using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicBase : MonoBehaviour {

	public static MusicBase Instance;

	void Awake ()
	{
		// The first instance wins, as with SoundBase.
		if (Instance != null) {
			Destroy (gameObject);
			return;
		}

		DontDestroyOnLoad(gameObject);
		Instance = this;
	}
}
