/*
 * Handles the quit dialog's buttons: Yes exits the application, No removes the dialog, and the
 * rest open store page links.
 */
using UnityEngine;

public class QuitUIController : MonoBehaviour {

	public AudioClip clickClip;

	void Start () {
	
	}
	
	public void YesPressed()
	{
		Application.Quit ();
	}

	public void NoPressed()
	{
		// Closing destroys only this dialog's object, then asks Unity to free assets nothing
		// references any more.
		Destroy (gameObject);
        Resources.UnloadUnusedAssets();
	}

	public void MoreGamesPressed()
	{

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio+Games");

    }

	public void RateUsPressed()
	{
	
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.heli.rescue");
	}

	public void Game1Pressed()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.game.one");
	}

	public void Game2Pressed()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.game.two");
	}

    public void Game3Pressed()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game.three");
    }

}
