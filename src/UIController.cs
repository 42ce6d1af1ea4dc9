/*
 * Drives the in-game HUD: the fire button, tutorial steps, time and rescue labels, control
 * visibility, and the pause, game over and level complete overlays. Start finds the scene's
 * HeliController, the fire button sets and clears its isFireOn flag, and Update adds to a spray
 * total while that flag is set.
 */
using UnityEngine;

public class UIController : MonoBehaviour {
	
	HeliController controller;
	float totalSprayedQuantity;

	public UILabel gameTime;
	public UILabel rescuedPercentage;
	public GameObject[] startControlls;

	public GameObject[] gameOverHideControls; 
	public GameObject loading;
	
	public AudioClip water;

	public GameObject tut1;
	public GameObject tut2;

	public GameObject tutorialRoot;
	public GameObject easyTouch;

	void Start () {
		controller = FindObjectOfType<HeliController> ();
		HideControls ();
	}

	/// <summary>
	/// Hides the touch input and shows tutorial step 1 for id 1, and step 2 for any other id.
	/// </summary>
	public void ShowTutorial(int id)
	{
		easyTouch.SetActive (false);
		tutorialRoot.SetActive (true);
		if (id == 1) {
						tut1.SetActive (true);
				} else {
			tut2.SetActive(true);
				}
	}

	public void tutorial1pressed()
	{
		tut1.SetActive (false);
		PlayerPrefs.SetInt("tut1",1);
		tut2.SetActive (true);

	}

	/// <summary>
	/// Last step: records completion, restores normal time and touch input, then destroys the
	/// tutorial root.
	/// </summary>
	public void tutorial2pressed()
	{
		tut2.SetActive (false);
		PlayerPrefs.SetInt("tut2",1);
		Time.timeScale = 1f;
		easyTouch.SetActive (true);
		HideTut();
	}
	public void HideTut()
	{
		Destroy (tutorialRoot);
	}

	// Update is called once per frame
	void Update () {
		// Adds 0.02 per frame, not per second, so 60 frames of spraying add 1.2.
		if (controller.isFireOn) {
			totalSprayedQuantity += 0.02f;
				}
	}

	public void FirePessed()
	{
		// The spray clip plays on this object's own AudioSource only when sound is on, and release
		// pauses it under the same check.
		if (Constants.isSoundOn ()) {
						audio.Play ();
				}
		controller.isFireOn = true;

	}

	public void FireReleased()
	{
		if (Constants.isSoundOn ()) {
						audio.Pause ();
				}
		controller.isFireOn = false;

	}

	public void  showLoading()
	{
		loading.SetActive (true);
	}

	public void hideLoading()
	{
		loading.SetActive (false);
	}

	public void showControls ()
	{
				for (int i = 0; i <startControlls.Length; i++) {
						startControlls [i].SetActive (true);
				}
		}

	public void HideControls()
	{
				for (int i = 0; i <startControlls.Length; i++) {
						startControlls [i].SetActive (false);
				}
	}

	public void HideGameOverControls()
	{
				for (int i = 0; i <gameOverHideControls.Length; i++) {
						gameOverHideControls [i].SetActive (false);
				}
		}

	public void setRescuedVal(int rVal)
	{
		// For example, 45 shows as "45 %".
		rescuedPercentage.text = rVal.ToString () + " %";
	}

	public void setTime(string t)
	{
		gameTime.text = t;
	}

	public void ShowPauseUI()
	{
		// Only the pause overlay freezes time; each overlay is loaded from Resources by name,
		// parented here at the origin and stretched 1.25 times vertically.
		Time.timeScale = 0;
		GameObject inst = (GameObject)Instantiate (Resources.Load ("PauseUI"));
		inst.transform.parent = transform;
		inst.transform.localPosition = new Vector3 (0, 0, 0);
		inst.transform.localScale = new Vector3 (1, 1.25f, 1);
	}

	public void ShowGameOverUI()
	{
		GameObject inst = (GameObject)Instantiate (Resources.Load ("GameOver"));
		inst.transform.parent = transform;
		inst.transform.localPosition = new Vector3 (0, 0, 0);
		inst.transform.localScale = new Vector3 (1, 1.25f, 1);
	}

	public void ShowLevelCompleteUI()
	{
		GameObject inst = (GameObject)Instantiate (Resources.Load ("LevelComplete"));
		inst.transform.parent = transform;
		inst.transform.localPosition = new Vector3 (0, 0, 0);
		inst.transform.localScale = new Vector3 (1, 1.25f, 1);
	}

}
