// Plays the engine's part: builds the scene, sends Awake and Start, then for each line of standard
// input sends that button (a method name, with its argument where it takes one) and one frame of Update.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Sends Awake to all objects before Start to any, so each Start runs after every Awake.
	/// </summary>
	public static GameObject[] Scene () {
		var menu = Add<MainMenuUiController> ("MainMenu");
		// The menu's music is already playing before any message is sent.
		menu.gameObject.AddComponent<AudioSource> ().Play ();
		// One clip is shared by the options and quit objects.
		var click = new AudioClip { name = "Click" };
		var options = Add<OptionsUIController> ("Options");
		options.gameObject.AddComponent<AudioSource> ();
		options.btnOn_Img = new Sprite { name = "On" };
		options.btnOff_Img = new Sprite { name = "Off" };
		options.music_Img = Add<Image> ("MusicButton");
		options.sound_Img = Add<Image> ("SoundButton");
		options.clickClip = click;
		var quit = Add<QuitUIController> ("QuitDialog");
		quit.clickClip = click;
		var hud = Add<UIController> ("HUD");
		hud.gameObject.AddComponent<AudioSource> ();
		hud.water = new AudioClip { name = "Water" };
		hud.gameTime = Add<UILabel> ("TimeLabel");
		hud.rescuedPercentage = Add<UILabel> ("RescuedLabel");
		hud.startControlls = new[] { new GameObject ("StartControls") };
		hud.gameOverHideControls = new[] { new GameObject ("GameOverControls") };
		hud.loading = new GameObject ("Loading");
		hud.tutorialRoot = new GameObject ("TutorialRoot");
		hud.tut1 = new GameObject ("TutorialCard1");
		hud.tut2 = new GameObject ("TutorialCard2");
		hud.easyTouch = new GameObject ("TouchInput");
		// Only these five objects receive messages, in this order; the labels, images and plain
		// objects made above get none.
		GameObject[] scene = { menu.gameObject, Add<HeliController> ("Heli").gameObject, options.gameObject, quit.gameObject, hud.gameObject };
		Send (scene, "Awake");
		Send (scene, "Start");
		return scene;
	}

	/// <summary>
	/// The component takes the new object's name, which is what the stub prints for it.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// A null value calls the method with no arguments; any other value is converted to the type of
	/// the method's first parameter.
	/// </summary>
	public static void Send (GameObject[] scene, string method, object value = null) {
		foreach (var o in scene)
			o.SendMessage (method, value);
	}

	static void Main () {
		var scene = Scene ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Only the first two words count: "setTime 01:30" sends setTime with "01:30", and any
			// later words are dropped.
			var words = line.Split (' ');
			Send (scene, words[0], words.Length > 1 ? words[1] : null);
			Send (scene, "Update");
		}
	}
}
