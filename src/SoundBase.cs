using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundBase : MonoBehaviour {

	public static SoundBase Instance;

	public AudioClip click;

	public AudioClip getScore;

	public AudioClip coins;

	public AudioClip levelComplete;

	public AudioClip lose;

	public AudioClip win;
	void Awake ()
	{



		// The first instance wins. Later copies, such as the one a scene loaded again holds, are
		// destroyed.
		if (Instance != null) {
			Destroy (gameObject);
			return;
		}

		if (PlayerPrefs.GetInt ("Volume", 1) == 0)
        {
			GetComponent<AudioSource> ().volume = 0;
		}
        else
        {
			GetComponent<AudioSource> ().volume = 1;
		}

		DontDestroyOnLoad(gameObject);
		Instance = this;
	}
}
