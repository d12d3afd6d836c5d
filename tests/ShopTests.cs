/*
 * Drives the rifle shop and the loading scene through the Play helpers. Tests assert on the text
 * each action returns and on the PlayerPrefs keys cash, gunN and selectedgun.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests
{
	/// <summary>
	/// Sets cash before pressing the menu button, then returns the shop component so tests can
	/// inspect counter and play.
	/// </summary>
	static GunsUnlock OpenShop (int cash)
	{
		Fresh ();
		PlayerPrefs.SetInt ("cash", cash);
		Do ("MainPLayButton");
		return Get<GunsUnlock> ();
	}

	[Fact]
	public void G1_BrowsingShowsEachRifleWithStatsPriceAndState ()
	{
		GunsUnlock shop = OpenShop (0);
		Assert.True (shop.play.enabled);
		string second = Do ("Next");
		Assert.Contains ("gun2 shown", second);
		Assert.Contains ("damage: 0.60", second);
		Assert.Contains ("price: 250", second);
		Assert.Contains ("BuyButton: BUY", second);
		Assert.False (shop.play.enabled);
		Do ("Next");
		Assert.Contains ("price: 1000", Do ("Next"));
		Do ("Next");
		// Browsing stops at both ends instead of wrapping: four Next presses end at counter 4, and
		// four Previous presses end at 1.
		Assert.Equal (4, shop.counter);
		for (int i = 0; i < 4; i++)
			Do ("Previous");
		Assert.Equal (1, shop.counter);
		Assert.Equal ("Selected", Text ("BuyButton"));
	}

	[Fact]
	public void G2_BuyingSpendsCashAndSelectsElseOpensGetCash ()
	{
		OpenShop (300);
		Do ("Next");
		Do ("Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("gun2"));
		// Buying at 300 against a 250 price leaves 50, and the purchase also selects rifle 2.
		Assert.Equal (50, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedgun"));
		Do ("Next");
		Assert.Contains ("GetcashPanel shown", Do ("Buy"));
		Assert.Contains ("GetcashPanel hidden", Do ("back"));
		Do ("Previous");
		Do ("Previous");
		Assert.Equal ("Select", Text ("BuyButton"));
		Do ("Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("selectedgun"));
	}

	[Theory]
	[InlineData (2, 250)]
	[InlineData (3, 500)]
	[InlineData (4, 1000)]
	public void EachRifleCostsItsPriceAndNotLess (int rifle, int price)
	{
		// Being one short of the price opens GetcashPanel without unlocking the rifle; paying
		// exactly the price then buys it and leaves 0 cash.
		OpenShop (price - 1);
		for (int i = 1; i < rifle; i++)
			Do ("Next");
		Do ("Buy");
		Assert.True (O ("GetcashPanel").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("gun" + rifle));
		Do ("back");
		PlayerPrefs.SetInt ("cash", price);
		Do ("");
		Do ("Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("gun" + rifle));
		Assert.Equal (0, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (rifle, PlayerPrefs.GetInt ("selectedgun"));
	}

	[Fact]
	public void G3_FinallyPlayLoadsTheLoadingScene ()
	{
		OpenShop (0);
		Assert.Contains ("scene 21", Do ("FinallyPLay"));
	}

	[Fact]
	public void L1_LoadingShowsAdsThenLoadsTheChosenLevelAfterFiveSeconds ()
	{
		Fresh ();
		Do ("one");
		string loading = Open (21);
		Assert.Contains ("AdMob: interstitial", loading);
		Assert.Contains ("AdMob: native banner loading", loading);
		Do ("wait 4.9");
		// At 4.9 seconds scene 21 is still loaded; the extra 0.2 seconds crosses five seconds, so
		// scene 3 loads.
		Assert.Equal (21, Application.loadedLevel);
		Assert.Contains ("scene 3", Do ("wait 0.2"));
	}
}
