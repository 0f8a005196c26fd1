using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	UIController MainMenu ()
	{
		UIController ui = Add<UIController> ("MainMenu");
		ui.Tmusic = Add<Toggle> ("Music");
		ui.Sounds = Add<Toggle> ("Sound");
		ui.Musix = ui.gameObject.AddComponent<AudioSource> ();
		ui.btnSound = Add<AudioSource> ("Click");
		UnityHost.Frame ();
		return ui;
	}

	[Fact]
	public void MainMenuFirstRunPlaysMusicAndButtonsLoadOrOpen ()
	{
		UIController ui = MainMenu ();
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("first_time"));
		Assert.True (ui.Tmusic.isOn && ui.Sounds.isOn && ui.Musix.isPlaying);
		ui.BtnControl ("Play");
		Assert.Equal ("LevelSelection", UnityHost.LevelAsked);
		Assert.True (ui.btnSound.isPlaying);
		ui.BtnControl ("Rate");
		Assert.Contains ("details?id=", UnityHost.URLOpened);
		ui.BtnControl ("More");
		Assert.Contains ("developer?id=", UnityHost.URLOpened);
	}
}
