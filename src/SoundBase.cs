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



		// The first instance wins. Later copies return before DontDestroyOnLoad, so they are not
		// kept across scenes.
		if (Instance != null)
			return;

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
