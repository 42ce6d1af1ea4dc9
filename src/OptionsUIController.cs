/*
 * Shows and toggles the music and sound buttons of an options panel by swapping sprites and
 * storing each choice through Constants. Start takes the AudioSource of the scene's
 * MainMenuUiController, so one must exist, then paints both buttons from the stored settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsUIController : MonoBehaviour {
	
	public Sprite btnOn_Img;
	public Sprite btnOff_Img;
	
	public Image music_Img;
	public Image sound_Img;
	
	public AudioClip clickClip;

	private AudioSource source;
	
	void Awake () {
	}
	
	void Start () {
		source = FindObjectOfType<MainMenuUiController> ().GetComponent<AudioSource> ();
		setBtns ();
	}
	
	/// <summary>
	/// A missing key is seeded with 0 and drawn as on, matching the click handlers, which write 0
	/// when switching on and 1 when switching off.
	/// </summary>
	void setBtns() {

				//MUSIC

		if (!PlayerPrefs.HasKey ("music")) {
						PlayerPrefs.SetInt ("music", 0);
						music_Img.sprite = btnOn_Img;
				} else {
			if (!Constants.isMusicOn ()) {
								music_Img.sprite = btnOff_Img;
				}
			else 
			{
				music_Img.sprite = btnOn_Img;
			}
				}

				//SOUND
		if (!PlayerPrefs.HasKey ("sound")) {
						PlayerPrefs.SetInt ("sound", 0);
						sound_Img.sprite = btnOn_Img;
				} else {
			if (!Constants.isSoundOn ()) {
								sound_Img.sprite = btnOff_Img;
				}
			else 
			{
				sound_Img.sprite = btnOn_Img;
			}
				}
		}
	
	public void MusicClicked()
	{
		// Switching music also stops or restarts the main menu's audio source found in Start.
		if (Constants.isMusicOn ()) {
			music_Img.sprite = btnOff_Img;
			Constants.setMusic(1);
				source.Stop();
						} else {
			music_Img.sprite = btnOn_Img;
			Constants.setMusic(0);

			source.Play();
				}
	}

	public void SoundClicked()
	{
		if (Constants.isSoundOn ()) {
			sound_Img.sprite = btnOff_Img;
			
			Constants.setSound(1);
		} else {
			sound_Img.sprite = btnOn_Img;

			Constants.setSound(0);
		}
	}

	public void BackPressed()
	{
		if (Constants.isSoundOn ()) {
						audio.PlayOneShot (clickClip);
				}
		Destroy (gameObject,0.1f);
		Resources.UnloadUnusedAssets ();
	
	}
}
