using System.Linq;
using UnityEngine;
using Xunit;

// Sound played through SoundPlayer and the options' sound switch; achievements handed to SocialLib.
public class SoundTests {
	static AudioSource source(string clip) {
		return Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Single(a => a.clip.name == clip);
	}

	[Fact]
	public void ClipsSoundUntilTheSwitchTurnsThemOffAcrossSceneLoads() {
		Play.Boot();
		Host.LoadScene("splash");
		TitleTests.menu();
		TitleTests.tap("opciones");
		TitleTests.tap("borrar");
		Host.Tap(Host.ScreenPoint(Host.Find("borra_si")));
		Host.Step(2);
		AudioSource s = source("electricidad");
		Assert.True(s.isPlaying);
		Assert.False(s.mute);

		Host.Run(1f);
		TitleTests.menu();
		TitleTests.tap("opciones");
		TitleTests.tap("sonido");
		Assert.False(ChavoGameData.tiene_sonido);
		Assert.Equal(58, Host.Find("sonido_icon").GetComponent<SpriteBuilder>().last_frame);

		// The credits' music starts after the scene load, muted.
		TitleTests.tap("info");
		Host.Run(2f);
		s = source("op_chavo");
		Assert.True(s.isPlaying);
		Assert.True(s.mute);
	}

	[Fact]
	public void AchievementIsSavedOnceAndReachesSocialLibUnderItsPlatformId() {
		Play.Boot();
		Host.LoadScene("splash");
		Host.Run(1f);
		ChavoGameData.reportAchievement(1394092);
		ChavoGameData.reportAchievement(1394092);
		ChavoGameData.reportAchievement(1394062);
		ChavoGameData.save();

		Assert.Contains("achievements.1394092=\"1\";", PlayerPrefs.GetString("defprofile"));
		Assert.Single(Host.logs, l => l == "social achievement: ac_gomera_diana");
		Assert.Contains("social achievement: 1394062", Host.logs);
	}
}
