/*
 * Tests of the Shop scene built on the Play base. Tests seed coins in PlayerPrefs before Load,
 * fire a shop handler by click or SendMessage, and step the engine where needed before checking
 * PlayerPrefs counts, button states, labels or panel positions.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play {
	[Fact]
	public void BuyingSpendsCoinsAndShowsTheNewCount () {
		PlayerPrefs.SetInt ("CoinScore", 1100);
		Load ("Shop");
		Get<UIButton> ("BuyBomb").Click ("OnClickBuyBomb");
		Engine.Step ();
		// The starting 1100 less the bomb's 300 price leaves 800.
		Assert.Equal (800, PlayerPrefs.GetInt ("CoinScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount2"));
		Assert.Equal ("1", Get<TextMesh> ("BombCount").text);
		Assert.Equal ("800", Get<TextMesh> ("Coins").text);
	}

	[Theory]
	[InlineData ("BuyPause", "OnclickBuyPause", "notiCount", 100)]
	[InlineData ("BuyBack", "OnClickBuyBack", "notiCount1", 500)]
	[InlineData ("BuyBomb", "OnClickBuyBomb", "notiCount2", 300)]
	[InlineData ("BuyMagnet", "OnClickByMagnate", "notiCount3", 200)]
	public void EachItemBuysAtItsPriceAndNotOneBelow (string button, string handler, string count, int price) {
		// One coin short, so the button is disabled and the handler, sent directly, must leave
		// coins and count unchanged.
		PlayerPrefs.SetInt ("CoinScore", price - 1);
		Load ("Shop");
		Assert.False (Get<UIButton> (button).isEnabled);
		Find ("BuycoinScript").SendMessage (handler);
		Assert.Equal ((price - 1, 0), (PlayerPrefs.GetInt ("CoinScore"), PlayerPrefs.GetInt (count)));
		PlayerPrefs.SetInt ("CoinScore", price);
		Engine.Step ();
		Assert.True (Get<UIButton> (button).isEnabled);
		Find ("BuycoinScript").SendMessage (handler);
		// Paying exactly the price leaves zero coins and one item.
		Assert.Equal ((0, 1), (PlayerPrefs.GetInt ("CoinScore"), PlayerPrefs.GetInt (count)));
	}

	[Fact]
	public void ShopPanelsSpringIn () {
		Load ("Shop");
		Engine.Run (1);
		Assert.Equal ("(19.5, -5.4, 0)", At ("ShopPanel"));
		Assert.Equal ("(19.5, 3.3, 0)", At ("BuyPanel"));
	}

	[Fact]
	public void HomeLoadsTheMainPage () {
		Load ("Shop");
		Get<lastHome> ("lastHome").OnHome ();
		Engine.Step ();
		// The main page is recognised by its titleanimm object existing.
		Assert.NotNull (Find ("titleanimm"));
	}
}
