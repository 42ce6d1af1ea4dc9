/*
 * Checks the example's button handlers: each theory case runs the built example as a child
 * process, writes the button names to its standard input and compares the end of its standard
 * output, while the fact builds the scene in this process and reads the helicopter's firing flag
 * directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class JobTests {

	// Each case runs the example as its user does: the buttons in, and what the output ends with.
	[Theory]
	[InlineData ("", "saved music = 0\nMusicButton shows On\nsaved sound = 0\nSoundButton shows On\nhidden StartControls\n")]
	[InlineData ("MusicClicked\nStart\n", "MusicButton shows Off\nSoundButton shows On\nhidden StartControls\n")]
	[InlineData ("MusicClicked\nMusicClicked\n", "MusicButton shows Off\nsaved music = 1\nMainMenu audio stopped\nMusicButton shows On\nsaved music = 0\nMainMenu audio playing\n")]
	[InlineData ("SoundClicked\nSoundClicked\n", "SoundButton shows Off\nsaved sound = 1\nSoundButton shows On\nsaved sound = 0\n")]
	[InlineData ("BackPressed\nMusicClicked\n", "hidden StartControls\nOptions plays Click once\ndestroyed Options\n")]
	[InlineData ("SoundClicked\nBackPressed\n", "saved sound = 1\ndestroyed Options\n")]
	[InlineData ("YesPressed\nNoPressed\n", "quit\n")]
	[InlineData ("NoPressed\nGame1Pressed\n", "destroyed QuitDialog\n")]
	[InlineData ("MoreGamesPressed\nRateUsPressed\nGame1Pressed\nGame2Pressed\nGame3Pressed\n", "opened https://play.google.com/store/apps/developer?id=Example+Studio+Games\nopened https://play.google.com/store/apps/details?id=com.examplestudio.heli.rescue\nopened https://play.google.com/store/apps/details?id=com.examplestudio.game.one\nopened https://play.google.com/store/apps/details?id=com.examplestudio.game.two\nopened https://play.google.com/store/apps/details?id=com.examplestudio.game.three\n")]
	[InlineData ("ShowTutorial 1\ntutorial1pressed\ntutorial2pressed\n", "hidden TouchInput\nshown TutorialRoot\nshown TutorialCard1\nhidden TutorialCard1\nsaved tut1 = 1\nshown TutorialCard2\nhidden TutorialCard2\nsaved tut2 = 1\ntime scale 1\nshown TouchInput\ndestroyed TutorialRoot\n")]
	[InlineData ("ShowTutorial 2\n", "shown TutorialRoot\nshown TutorialCard2\n")]
	[InlineData ("FirePessed\nFireReleased\n", "hidden StartControls\nHUD audio playing\nHUD audio paused\n")]
	[InlineData ("SoundClicked\nFirePessed\nFireReleased\n", "saved sound = 1\n")]
	[InlineData ("showLoading\nhideLoading\n", "shown Loading\nhidden Loading\n")]
	[InlineData ("showControls\nHideGameOverControls\n", "shown StartControls\nhidden GameOverControls\n")]
	[InlineData ("setRescuedVal 42\nsetTime 01:30\n", "RescuedLabel reads 42 %\nTimeLabel reads 01:30\n")]
	[InlineData ("ShowPauseUI\n", "time scale 0\ncreated PauseUI(Clone)\nPauseUI(Clone) under HUD\nPauseUI(Clone) at Vector3 { x = 0, y = 0, z = 0 }\nPauseUI(Clone) scaled Vector3 { x = 1, y = 1.25, z = 1 }\n")]
	[InlineData ("ShowGameOverUI\nShowLevelCompleteUI\n", "hidden StartControls\ncreated GameOver(Clone)\nGameOver(Clone) under HUD\nGameOver(Clone) at Vector3 { x = 0, y = 0, z = 0 }\nGameOver(Clone) scaled Vector3 { x = 1, y = 1.25, z = 1 }\ncreated LevelComplete(Clone)\nLevelComplete(Clone) under HUD\nLevelComplete(Clone) at Vector3 { x = 0, y = 0, z = 0 }\nLevelComplete(Clone) scaled Vector3 { x = 1, y = 1.25, z = 1 }\n")]
	public void ButtonsDoTheirJobs (string buttons, string output) {
		// Expects Example.dll beside the test assembly and dotnet on the path; output is
		// redirected so that it can be read back whole.
		var example = Process.Start (new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "Example.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true });
		example.StandardInput.Write (buttons);
		// Closing input makes ReadLine in Main return null, which ends its loop and the process;
		// without this, ReadToEnd would wait forever.
		example.StandardInput.Close ();
		// EndsWith skips the startup lines from Awake and Start, so each case states only the last
		// lines; after SoundClicked, FirePessed and FireReleased the output must end at saved
		// sound = 1, so nothing may be printed after it.
		Assert.EndsWith (output, example.StandardOutput.ReadToEnd ());
	}

	[Fact]
	public void FireButtonSetsTheHeliFiring () {
		// Runs in the test process, so the scene's components register in the stub's shared
		// component list, where FindObjectOfType finds the helicopter.
		var scene = Program.Scene ();
		var heli = UnityEngine.Object.FindObjectOfType<HeliController> ();
		// The message name must match the handler's spelling exactly; a name that no component has
		// is skipped without error.
		Program.Send (scene, "FirePessed");
		Assert.True (heli.isFireOn);
		Program.Send (scene, "FireReleased");
		Assert.False (heli.isFireOn);
	}
}
