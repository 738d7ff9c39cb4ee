/*
 * Each test loads a scene with Play and continues it with Steps, then checks what was printed, the
 * objects' state and the stored prefs. Every test starts from the clean prefs and statics that
 * Game sets up, so results don't carry over between tests. Text that must appear a fixed number of
 * times is counted by splitting on it: the piece count minus one is the number of times it occurs.
 */
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the game does.</summary>
public class JobTests : Game
{
	[Fact]
	public void MainMenuAnimatesInAndAsksForTheMenuAd()
	{
		// wait:3 runs 192 frames.
		string said = Play("menupage", "wait:3");

		// Exactly one MENU ad is asked for in those 3 s.
		Assert.Equal(1, said.Split("ad: MENU").Length - 1);
		Assert.Equal(0, Named("blackimg").guiTexture.color.a);
		Assert.Equal(-3.2f, Named("title").transform.position.z);
		Assert.Equal(1, Named("shooter").transform.position.y);
		Assert.Equal(1.2f, Named("playbtn").transform.localScale.x);
		Assert.Equal(1.37f, Named("settingsbtn").transform.localScale.y);
		Assert.Equal(1.37f, Named("moregamesbtn").transform.localScale.x);

		// Once the buttons are in, the more-games button punches every 3 s and settles back.
		Steps("wait:1.86");
		// PunchScale sets the scale back exactly to its start once a punch ends, so the exact 1.37
		// comparisons tell a settled button from one mid-punch.
		Assert.NotEqual(1.37f, Named("moregamesbtn").transform.localScale.x);
		Steps("wait:1.5");
		Assert.Equal(1.37f, Named("moregamesbtn").transform.localScale.x);
		Steps("wait:1.5");
		Assert.NotEqual(1.37f, Named("moregamesbtn").transform.localScale.x);
	}

	[Fact]
	public void StoreBuysTheTappedOfferAndGoesHome()
	{
		// purchaseProduct only prints "unpaid", so every offer stays shown after the tap.
		Assert.Contains("purchase noads: unpaid", Play("store", "tap:buyNoAds"));
		Assert.True(Shown("buyNoAds") && Shown("buyAllBows") && Shown("buyAllBowsLevels"));

		Assert.Contains("purchase allbowsandlevels: unpaid", Steps("tap:buyAllBowsLevels"));
		// "menu" exists again only because the home tap built a new menupage scene.
		Assert.Contains("load: menupage", Steps("tap:homebtn"));
		Assert.True(Shown("menu"));
	}

	[Fact]
	public void SettingsMutesAndGoesBack()
	{
		Play("settings", "wait:3", "tap:soundon");

		Assert.Equal(0, AudioListener.volume);
		Assert.True(GameController.mute);
		Assert.Equal(-2.35f, Named("soundon").transform.position.x);
		Assert.Equal(0.35f, Named("soundoff").transform.position.x);
		Assert.Equal(0.28f, Named("bribevia_title").transform.position.y);
		// The width is a float, compared to 3 decimal places.
		Assert.Equal(512, Named("bribevia_title").guiTexture.pixelInset.width, 3);

		string said = Steps("tap:promobtn");
		Assert.Contains("purchase allbows: unpaid", said);
		Assert.True(Shown("promobtn"));
		// No tap follows this, yet within 2 s of bows 2 to 6 being marked owned the button is
		// hidden.
		for (int bow = 2; bow <= 6; bow++)
			PlayerPrefs.SetInt("bow" + bow + "buy", 1);
		Steps("wait:2");
		Assert.False(Shown("promobtn"));
		Assert.Contains("load: menupage", Steps("tap:backbtn"));
	}

	[Fact]
	public void LevelCompleteCountsTheLevelAndGoesToTheNext()
	{
		// Worked through: 125 s shows as 02:05, the total is 4200+300=4500, the coins earned equal
		// the 4200 score, and the unlock becomes level 3 + 1 = 4.
		string said = Play("level", "complete:3,4200,300,125", "wait:3", "tap:nextbtn_texture");

		Assert.Equal(new[] { "02:05", "4200", "300", "4500", "4200" },
			new[] { Text("timeplayer_text"), Text("score_text"), Text("bonusscore_text"), Text("totalscore_text"), Text("coinsearned_text") });
		Assert.Equal(4500, PlayerPrefs.GetInt("archeryscore"));
		Assert.Equal(4200, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal(4, PlayerPrefs.GetInt("archerylocks"));
		Assert.Contains("ad: LEVEL_COMPLETE", said);
		Assert.False(Named("beep").audio.isPlaying);
		Assert.True(GameController.gamePaused);
		// factspage isn't registered, so Load prints and the level scene stays, which lets the
		// objects be checked afterwards.
		Assert.Contains("load: factspage is not in this build", said);
		Assert.Equal(4, GameController.leveltoload);
	}

	[Fact]
	public void BowUpgradeBuysWhatTheMoneyCoversAndGoesOn()
	{
		// Level 1 with a 4200 score leaves 4200 money; buying bow 2 leaves 1200, so bow 2 cost
		// 3000, and bow 3 then costs more than 1200.
		string said = Play("level", "complete:1,4200,0,60", "load:upgrade", "wait:3", "tap:boww2", "tap:buybtn", "tap:boww3", "tap:buybtn");

		Assert.Equal("NOT  ENOUGH  MONEY", Text("statustext"));
		Assert.Equal("1200", Text("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("bow2buy"));
		Assert.Equal(0, PlayerPrefs.GetInt("bow3buy"));
		Assert.Equal(1200, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal(2, BowSwitcher.currentBow);
		Assert.Contains("ad: OTHERS", said);

		GameController.leveltoload = 2;
		// level2 isn't registered, so the scene stays and "loading.." can still be seen shown.
		Assert.Contains("load: level2 is not in this build", Steps("tap:nextbtn"));
		Assert.True(Shown("loading.."));
	}

	[Fact]
	public void SoundEffectsPlayTheirClips()
	{
		Play("level");
		string said = Steps("call:sound.levelcompletesoundd", "call:sound.levelfailsoundd", "call:sound.bowpull", "call:sound.bowreleasee",
			"call:sound.playArrowHitSound", "call:sound.playBottleBlastSound", "call:sound.playPotBlastSound");

		// Carriage returns are stripped, so the comparison works with either newline. The clip
		// names follow the fields, not the method names.
		Assert.Equal("sound: levelcompletesound\nsound: levelfailsound\nsound: bowpullsound\nsound: bowreleasesound\n" +
			"sound: arrowhitsound\nsound: bottleblastsound\nsound: potblast\n", said.Replace("\r", ""));
		// Nothing called Stop, so the shared source still reports playing.
		Assert.True(Named("sound").audio.isPlaying);
	}

	[Fact]
	public void BackgroundMusicPlaysAndStops()
	{
		Play("level", "call:music.playBGSound");
		AudioSource music = Named("music").audio;
		Assert.True(music.isPlaying);
		Assert.Equal("soundbg", music.clip.name);

		Steps("call:music.StopBGSound");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void MovingTargetIsHalfwayThroughItsFirstLeg()
	{
		Play("level", "wait:0.5");
		// 0.5 s is 32 frames, halfway from 11 to -9: 11 + (-9 - 11) / 2 = 1.
		Assert.Equal(1, Named("target_x").transform.position.x, 3);
	}

	[Fact]
	public void EachTapSwapsTheCameras()
	{
		// The pixel 10,10 is arbitrary; the test expects any tap to swap the cameras.
		Play("level", "tap:10,10");
		Assert.False(Named("Main Camera").camera.enabled);
		Assert.True(Named("Camera").camera.enabled);

		Steps("tap:10,10");
		Assert.True(Named("Main Camera").camera.enabled);
		Assert.False(Named("Camera").camera.enabled);
	}
}
