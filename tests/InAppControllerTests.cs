/*
 * Launch wakes both coin screens and the controller, Awake before Start, and then tests buy
 * through OpenIABTest, whose isPaid picks success or failure. Coins, PlayerPrefs and flags are
 * static and shared across tests, so tests compare against starting values.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InAppControllerTests
{
	static InAppController Launch ()
	{
		Application.loadedLevelName = "Main Menu";
		new MainScreen { coinsText = new Text () }.SendMessage ("Awake");
		new GUIManager { coinsText = new Text () }.SendMessage ("Awake");
		InAppController controller = new InAppController ();
		controller.SendMessage ("Awake");
		controller.SendMessage ("Start");
		return controller;
	}

	[Fact]
	public void StoreBuildStartsAndLoadsHasDoneIap ()
	{
		// Cleared first so the assert below shows that Start loaded the saved value, not a
		// leftover static.
		InAppController.hasDoneIap = 0;
		PlayerPrefs.SetInt ("Has Done IAP", 1);
		Assert.False (Launch ().isTesting);
		Assert.Equal (1, InAppController.hasDoneIap);
	}

	[Fact]
	public void StorePurchaseCreditsCoinsOnlyWhenPaid ()
	{
		InAppController controller = Launch ();
		int before = Game.noOfCoinsLeft;
		OpenIABTest.isPaid = false;
		controller.PurchaseProduct (InAppController.coinPack1IAPIdentifier);
		Assert.Equal (before, Game.noOfCoinsLeft);
		OpenIABTest.isPaid = true;
		controller.PurchaseProduct (InAppController.coinPack1IAPIdentifier);
		// Reads the saved PlayerPrefs value, so the 10000 credit for coin pack 1 must also have
		// been saved.
		Assert.Equal (before + 10000, PlayerPrefs.GetInt ("No Of Coins Left", 0));
		Assert.Equal (Game.noOfCoinsLeft.ToString (), MainScreen.instance.coinsText.text);
	}

	[Fact]
	public void UnlockAllThemesInGameShowsCoinsOnGUIManager ()
	{
		Launch ();
		// On any level but Main Menu, here Level 1, the coins are expected on GUIManager instead.
		Application.loadedLevelName = "Level 1";
		OpenIABTest.isPaid = true;
		InAppController.instance.PurchaseProduct (InAppController.unlockAllThemeIdentifier);
		Assert.Equal (1, Game.isAllThemeUnlocked);
		Assert.Equal (Game.noOfCoinsLeft.ToString (), GUIManager.instance.coinsText.text);
	}

	[Fact]
	public void TestingBuildCreditsAfterDelay ()
	{
		Game.isReadyForAppStore = false;
		InAppController controller = Launch ();
		Game.isReadyForAppStore = true;
		int before = Game.noOfCoinsLeft;
		controller.PurchaseProduct (InAppController.coinPack2IAPIdentifier);
		Assert.Equal (before, Game.noOfCoinsLeft);
		// A testing build credits later, so this polls for up to 10 s for pack 2's 30000 coins.
		Assert.True (SpinWait.SpinUntil (() => PlayerPrefs.GetInt ("No Of Coins Left", 0) == before + 30000, 10000));
	}
}
