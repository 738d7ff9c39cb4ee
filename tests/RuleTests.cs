/*
 * Prefs and statics are set before Play, so each scene is built with them already in place. Tests
 * that check one rule case by case reload the scene with Play between the cases, so each case is
 * read afresh. Hidden buttons are checked through activeInHierarchy, and the checks that taps on
 * them do nothing rely on no purchase or load line appearing in the output.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the game's pages and parts rest on, related cases grouped.</summary>
public class RuleTests : Game
{
	/// <summary>
	/// Bow 1 is never stored; bows above upTo are set to 0 explicitly, so an earlier call's 1
	/// doesn't linger. OwnBows(5), for example, owns bows 2 to 5 and not 6.
	/// </summary>
	static void OwnBows(int upTo)
	{
		for (int bow = 2; bow <= 6; bow++)
			PlayerPrefs.SetInt("bow" + bow + "buy", bow <= upTo ? 1 : 0);
	}

	static bool[] OffersShown()
	{
		// The order follows allSkus: no ads, all bows, then all bows and levels.
		return new[] { Shown("buyNoAds"), Shown("buyAllBows"), Shown("buyAllBowsLevels") };
	}

	[Fact]
	public void StoreHidesEachOfferByItsOwnRuleAndIgnoresTapsOnHiddenOnes()
	{
		// Case one: NoAds "true", with 5 bows and 15 locks, hides only the no-ads offer. The
		// levels offer stays, so 15 locks alone don't hide it.
		PlayerPrefs.SetString("NoAds", "true");
		OwnBows(5);
		PlayerPrefs.SetInt("archerylocks", 15);
		Play("store");
		Assert.Equal(new[] { false, true, true }, OffersShown());
		// A tap on a hidden offer buys nothing.
		Assert.DoesNotContain("purchase", Steps("tap:buyNoAds"));

		PlayerPrefs.SetString("NoAds", "false");
		OwnBows(6);
		PlayerPrefs.SetInt("archerylocks", 14);
		// With 6 bows and 14 locks, only the all-bows offer hides; the third case shows that 6
		// bows together with 15 locks hide the levels offer too.
		Play("store");
		Assert.Equal(new[] { true, false, true }, OffersShown());
		Assert.DoesNotContain("purchase", Steps("tap:buyAllBows"));

		PlayerPrefs.SetInt("archerylocks", 15);
		Play("store");
		Assert.Equal(new[] { true, false, false }, OffersShown());
	}

	[Fact]
	public void StoreIgnoresTapsWhileMoreGamesShows()
	{
		// Nothing here sets IsMoreGamesShowing back to false, so every later tap in this test
		// meets it still set.
		Assert.Contains("more games", Play("store", "tap:moregames_btn"));
		string said = Steps("tap:buyNoAds", "tap:buyAllBows", "tap:homebtn");
		Assert.DoesNotContain("purchase", said);
		Assert.DoesNotContain("load", said);
	}

	[Fact]
	public void UpgradeBuysWithEnoughMoneyOnlyAndEquipsOwnedBows()
	{
		// 5000 money, with bow 4 owned and equipped, before the page loads.
		PlayerPrefs.SetInt("archerymoney", 5000);
		PlayerPrefs.SetInt("bow4buy", 1);
		BowSwitcher.currentBow = 4;
		string said = Play("upgrade");
		// The page prints each bow's stored status when it loads.
		Assert.Contains("bow4buy : 1", said);
		Assert.Contains("bow3buy : 0", said);
		Assert.True(Shown("bow04") && Shown("bowinfo4") && Shown("equiped"));
		Assert.False(Shown("bow01") || Shown("buybtn"));

		// Bow 6 costs more than 5000, so money, ownership and the equipped bow stay unchanged.
		Steps("tap:boww6", "tap:buybtn");
		Assert.Equal("NOT  ENOUGH  MONEY", Text("statustext"));
		Assert.Equal(5000, GameController.moneyavailable);
		Assert.Equal(0, PlayerPrefs.GetInt("bow6buy"));
		Assert.Equal(4, BowSwitcher.currentBow);

		// The money falls to exactly 0, so bow 3 costs 5000; the purchase also equips it.
		Steps("tap:boww3", "tap:buybtn");
		Assert.Equal("PURCHASED", Text("statustext"));
		Assert.Equal("0", Text("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("bow3buy"));
		Assert.Equal(3, BowSwitcher.currentBow);
		Assert.True(Shown("equiped"));

		// An owned bow that isn't equipped shows the equip button.
		Steps("tap:boww4");
		Assert.True(Shown("equip"));
		Steps("tap:equip");
		Assert.Equal("SELECTED", Text("statustext"));
		Assert.Equal(4, BowSwitcher.currentBow);
		Assert.True(Shown("equiped") && !Shown("equip"));

		// The equip button's left edge, outside the buy button, equips bow 1.
		Steps("tap:boww1", "tap:520,60");
		Assert.Equal(1, BowSwitcher.currentBow);
		Assert.True(Shown("equiped") && !Shown("equip"));
	}

	[Fact]
	public void LevelCompleteCountsOnceAndOnlyEverRaisesTheUnlock()
	{
		Play("level");
		// Before any complete step, the next button leads nowhere.
		Assert.DoesNotContain("load", Steps("tap:nextbtn_texture"));

		// The same completion twice adds 1000+200 only once, giving 1200 and not 2400.
		Steps("complete:4,1000,200,59", "complete:4,1000,200,59");
		Assert.Equal(1200, PlayerPrefs.GetInt("archeryscore"));
		Assert.Equal(1000, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal("00:59", Text("timeplayer_text"));
		Assert.Equal(0, PlayerPrefs.GetInt("archerylocks"));

		// A fresh level scene: completing level 5 raises the unlock to 5, and a later level 1
		// neither lowers it nor changes the 1200 score.
		Play("level", "complete:5,0,0,0");
		Assert.Equal(5, PlayerPrefs.GetInt("archerylocks"));
		Play("level", "complete:1,0,0,0");
		Assert.Equal(5, PlayerPrefs.GetInt("archerylocks"));
		Assert.Equal(1200, PlayerPrefs.GetInt("archeryscore"));
	}

	[Fact]
	public void LevelCompleteButtonsLeadOn()
	{
		// The store tap leaves the scene, so the home tap needs a second Play.
		Play("level", "complete:2,0,0,0", "wait:3");
		Assert.Contains("more games", Steps("tap:moregames_btn"));
		Assert.Contains("load: store", Steps("tap:store_btn"));
		Play("level", "complete:2,0,0,0", "wait:3");
		Assert.Contains("load: menupage", Steps("tap:home_btn"));
	}

	[Fact]
	public void SettingsResetClearsProgressOnlyOnYes()
	{
		// With bows 2 to 6 owned before loading, promobtn is hidden once the 3 s have passed.
		PlayerPrefs.SetInt("archerylocks", 9);
		PlayerPrefs.SetInt("archeryscore", 500);
		PlayerPrefs.SetInt("archerymoney", 400);
		OwnBows(6);
		Play("settings", "wait:3");
		Assert.False(Shown("promobtn"));

		// "No" keeps every pref and moves the popup's yes button to a negative x.
		Steps("tap:resetbtn", "tap:nobtn");
		Assert.Equal(9, PlayerPrefs.GetInt("archerylocks"));
		Assert.Equal(1, PlayerPrefs.GetInt("bow6buy"));
		Assert.True(Named("yesbtn").transform.position.x < 0);

		// "Yes" resets the unlock to 1, score, money and bows 2 to 6 to 0, and the current level
		// to 1.
		Steps("tap:resetbtn", "tap:yesbtn");
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 0 }, new[] { PlayerPrefs.GetInt("archerylocks"), PlayerPrefs.GetInt("archeryscore"), PlayerPrefs.GetInt("archerymoney"),
			PlayerPrefs.GetInt("bow2buy"), PlayerPrefs.GetInt("bow3buy"), PlayerPrefs.GetInt("bow4buy"), PlayerPrefs.GetInt("bow5buy"), PlayerPrefs.GetInt("bow6buy") });
		Assert.Equal(1, GameController.currentLevel);
	}

	[Fact]
	public void SettingsMutesAndUnmutes()
	{
		// Tapping on then off restores volume 1 and moves soundon back to 0.35.
		Play("settings", "wait:3", "tap:soundon", "tap:soundoff");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(GameController.mute);
		Assert.Equal(0.35f, Named("soundon").transform.position.x);

		// A volume of 0 before loading makes the page start muted, showing soundoff at 0.35.
		AudioListener.volume = 0;
		Play("settings", "wait:3");
		Assert.Equal(0.35f, Named("soundoff").transform.position.x);
		Steps("tap:soundoff");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void BowPullPlaysOncePerDraw()
	{
		Play("level");
		// pull, pull, release, pull, pull plays the pull sound twice, once for each draw.
		string said = Steps("call:sound.bowpull", "call:sound.bowpull", "call:sound.bowreleasee", "call:sound.bowpull", "call:sound.bowpull");
		Assert.Equal(2, said.Split("bowpullsound").Length - 1);
	}

	[Fact]
	public void MovingTargetsGoBackAndForthOnXAndY()
	{
		// One leg takes 1 s: at 1 s target_x is at -9 and target_y at -3, and at 2 s they are back
		// at 11 and 3.
		Play("level", "wait:1");
		Assert.Equal(-9, Named("target_x").transform.position.x);
		Assert.Equal(-3, Named("target_y").transform.position.y);
		Steps("wait:1");
		Assert.Equal(11, Named("target_x").transform.position.x);
		Assert.Equal(3, Named("target_y").transform.position.y);
	}
}
