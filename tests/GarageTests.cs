/*
 * Covers the tractor garage, the Tractor Select scene: browsing between stops with prices and stat
 * bars, buying with saved cash, earning cash from rewarded ads and moving on. Cash lives in the
 * Cash pref and owned tractors in the Unlocked Tractors string, "1" at first and "12" once tractor
 * two is bought. Most tests enter through Garage(), which passes the menu; the ad tests that open
 * the scene directly skip the menu's ad start-up.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GarageTests : PlayTest {

	/// <summary>
	/// Positions of TractorSelectionScript at tractors one and two, compared as ToString text so
	/// two-decimal rounding hides float error.
	/// </summary>
	static readonly Vector3 stop1 = new Vector3 (606.09f, 32.37f, 737.8f), stop2 = new Vector3 (524f, 33.37f, 752.13f);

	/// <summary>
	/// The notEnoughCash image doubles as the message popup; its sprite name (congo,
	/// enoughCashError, awarded or noAds) tells which message was shown.
	/// </summary>
	static string Popup()
	{
		return Get<Image> ("notEnoughCash").sprite.name;
	}

	static int Cash()
	{
		return PlayerPrefs.GetInt ("Cash");
	}

	[Fact]
	public void GarageOpensWithSavedCashAndTractorOneOwned()
	{
		PlayerPrefs.SetInt ("Cash", 1200);
		Garage ();
		Assert.Equal ("1200", Get<Text> ("cashText").text);
		Assert.Equal ("1", PlayerPrefs.GetString ("Unlocked Tractors"));
		Saw ("ad: AdMob banner defaultBanner: Banner at TOP_LEFT");
	}

	[Fact]
	public void BrowsingMovesBetweenStopsAndShowsOwnedOrPrice()
	{
		Garage ();
		Play ("NextTractor", "wait 1");
		Assert.Equal (stop2.ToString (), Get<Transform> ("TractorSelectionScript").position.ToString ());
		Assert.Equal ("Buy for\n$1000", Get<Text> ("priceText").text);
		Assert.True (Get ("purchaseButton").activeSelf);
		Assert.Equal (0.7f, Get<Image> ("engine").fillAmount);
		// Key S advances like NextTractor (the price goes from $1000 to $1500) and key A steps
		// back; one more PreviousTractor then returns to tractor one.
		Play ("key S", "wait 1");
		Assert.Equal ("Buy for\n$1500", Get<Text> ("priceText").text);
		Play ("key A", "wait 1", "PreviousTractor", "wait 1");
		Assert.Equal (stop1.ToString (), Get<Transform> ("TractorSelectionScript").position.ToString ());
		Assert.True (Get ("selectButton").activeSelf);
		Assert.False (Get ("lockedNotification").activeSelf);
		Assert.Equal (0.45f, Get<Image> ("speed").fillAmount);
	}

	[Fact]
	public void BrowsingWrapsBetweenTractorOneAndSix()
	{
		Garage ();
		// Going back from tractor one wraps to index 5, the sixth tractor, and going forward from
		// there wraps to index 0.
		Play ("PreviousTractor", "wait 1");
		Assert.Equal (5, Get<TractorSelectionScript> ("TractorSelectionScript").tractorIndex);
		Assert.Equal ("Buy for\n$3000", Get<Text> ("priceText").text);
		Play ("NextTractor", "wait 1");
		Assert.Equal (0, Get<TractorSelectionScript> ("TractorSelectionScript").tractorIndex);
		Assert.Equal (stop1.ToString (), Get<Transform> ("TractorSelectionScript").position.ToString ());
	}

	[Fact]
	public void BuyingWithEnoughCashPaysAndOwnsTheTractor()
	{
		PlayerPrefs.SetInt ("Cash", 1200);
		Garage ();
		Play ("NextTractor", "BuyTractor");
		// 1200 less the $1000 price leaves 200, and tractor 2 joins the owned string as "12".
		Assert.Equal (200, Cash ());
		Assert.Equal ("12", PlayerPrefs.GetString ("Unlocked Tractors"));
		Assert.True (Get ("selectButton").activeSelf);
		Assert.Equal ("congo", Popup ());
		Saw ("sound: cheers");
	}

	[Fact]
	public void BuyingWithTooLittleCashShowsTheError()
	{
		PlayerPrefs.SetInt ("Cash", 999);
		Garage ();
		Play ("NextTractor", "BuyTractor");
		// 999 is one short of $1000, so cash and the owned string stay unchanged.
		Assert.Equal (999, Cash ());
		Assert.Equal ("1", PlayerPrefs.GetString ("Unlocked Tractors"));
		Assert.Equal ("enoughCashError", Popup ());
		Saw ("sound: error");
	}

	[Fact]
	public void WatchingAnAdGivesFiveHundred()
	{
		Garage ();
		Play ("ViewAd");
		Assert.Equal (500, Cash ());
		Assert.Equal ("500", Get<Text> ("cashText").text);
		Assert.Equal ("awarded", Popup ());
	}

	[Fact]
	public void HeyzapRewardsWhenUnityAdsIsNotReady()
	{
		// Opening Tractor Select directly skips the menu that starts the ad networks; starting
		// Heyzap by hand shows the reward still arrives through it.
		Program.Open ("Tractor Select");
		HeyzapAds.Start ("publisher", HeyzapAds.FLAG_NO_OPTIONS);
		Play ("ViewAd");
		Assert.Equal (500, Cash ());
	}

	[Fact]
	public void NoAdReadyShowsNoAds()
	{
		// Opened directly with no ad network started, ViewAd has nothing to show.
		Program.Open ("Tractor Select");
		Play ("ViewAd");
		Assert.Equal (0, Cash ());
		Assert.Equal ("noAds", Popup ());
		Saw ("sound: error");
	}

	[Fact]
	public void SkippedAdGivesNothingAndFailedAdShowsNoAds()
	{
		Garage ();
		// Advertisement.result sets how the next Unity ad ends: skipped pays nothing and shows no
		// popup, while failed shows noAds.
		Advertisement.result = ShowResult.Skipped;
		Play ("ViewAd");
		Assert.Equal (0, Cash ());
		Assert.DoesNotContain ("animator: notEnoughCash Show Not Enough Cash", FrameLoop.Lines);
		Advertisement.result = ShowResult.Failed;
		Play ("ViewAd");
		Assert.Equal (0, Cash ());
		Assert.Equal ("noAds", Popup ());
	}

	[Fact]
	public void SelectTractorKeepsItsMaterialAndGoesToLevelSelect()
	{
		Garage ();
		// A round trip through the menu comes first; the second tractor is then stored as material
		// index 1.
		Play ("GoToMenu", "wait 0.5");
		Assert.Equal ("Menu", Scene ());
		Play ("PlayButton", "wait 0.5", "NextTractor", "SelectTractor", "wait 0.5");
		Assert.Equal (1, GameManager.instance.tractorMatIndex);
		Assert.Equal ("Level Select", Scene ());
	}
}
