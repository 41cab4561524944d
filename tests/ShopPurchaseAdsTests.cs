/*
 * Exercises the shop's scrollable selection grid through clicks and touches, and the purchase and
 * ad scenes through raised billing events and logged messages. Log also serves the menu tests for
 * reading what the scripts write to the console.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	BoutiqueObject shop;

	public ShopTests()
	{
		Input.mouseDown = false;
		Scenes.Load("shop");
		shop = GameObject.Find("shop").GetComponent<Shop>().boutique;
		Engine.Frame();
	}

	/// <summary>What the scripts log while the action runs.</summary>
	public static string Log(Action action)
	{
		// Console.Out is process-wide, so the old writer is put back in finally even if the action
		// throws; otherwise later tests would keep writing into this buffer.
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void ListsTheGivenImagesInOrderAndAClickSelectsAGridCell()
	{
		// Only the five given images are listed, and in this order.
		Assert.Equal("tir2 tir3 tir5 tir6 tir8", string.Join(" ", shop.selectionStrings.Select(t => t.name)));
		Player.Click(850, 100);
		Assert.Equal(1, shop.selectionGridInt);
		Player.Click(650, 330);
		Assert.Equal(4, shop.selectionGridInt);
	}

	[Fact]
	public void FingerSelectsTheRowItBeganOnAndLogsItOnEndInsideTheTouchZoneOnly()
	{
		string log = Log(() =>
		{
			Player.Touch(TouchPhase.Began, 700, 140, 0, 0, 1);
			Player.Touch(TouchPhase.Ended, 700, 140, 0, 0, 1);
		});
		// A finger that begins and ends on the same row without moving is logged as a selection of
		// that row.
		Assert.Contains("Player selected row 2", log);
		Player.Touch(TouchPhase.Moved, 575, 140, 0, -30, 1);
		// A move at x 575 falls outside the touch zone, so the scroll stays at 0.
		Assert.Equal(0, shop.scrollPosition.y);
	}

	[Fact]
	public void MoveScrollsAndDropsTheSelectionThenTwoFingersApplyTheKeptVelocity()
	{
		string log = Log(() =>
		{
			Player.Touch(TouchPhase.Began, 700, 140, 0, 0, 1);
			Player.Touch(TouchPhase.Moved, 700, 110, 0, -30, 1);
			Player.Touch(TouchPhase.Ended, 700, 100, 0, -10, 1);
		});
		// A move between begin and end drops the pending selection, so the end is not logged.
		Assert.DoesNotContain("Player selected", log);
		// A finger move of -30 in y scrolls the list by +30.
		Assert.Equal(30, shop.scrollPosition.y);
		Player.Touch(TouchPhase.Stationary, 700, 100, 0, 0, 2);
		// A later two-finger stationary touch adds about 9 to 10 more from the velocity kept since
		// the move.
		Assert.InRange(shop.scrollPosition.y, 39, 40);
	}
}

public class PurchaseAndAdsTests
{
	[Fact]
	public void BillingAnswersUnpaidAndOnlyATestRaisesItsResults()
	{
		Scenes.Load("purchase");
		Player.Wait(0.5f);
		InAppPurchase purchase = GameObject.Find("purchase").GetComponent<InAppPurchase>();
		// The billing state starts at -1, and the live flag stays false until billing is reported
		// as supported.
		Assert.Equal(-1, InAppPurchase.billingState);
		Assert.False(InAppPurchase.GoogleIABLive);
		IABAndroidManager.RaiseBillingSupported(true);
		Assert.True(InAppPurchase.GoogleIABLive);
		IABAndroidManager.RaisePurchaseSucceeded("gold");
		Assert.Equal(1, InAppPurchase.billingState);
		Assert.Equal("PRODUCT:gold", purchase.texte);
		IABAndroidManager.RaisePurchaseFailed("gems");
		Assert.Equal(2, InAppPurchase.billingState);
		IABAndroidManager.RaisePurchaseCancelled("ship");
		Assert.Equal(3, InAppPurchase.billingState);
		// Cancelling sets state 3 but leaves texte as the failed purchase left it.
		Assert.Equal("PRODUCT:gems", purchase.texte);
	}

	[Fact]
	public void AdSessionStartsOnAwakeAndAFullscreenAdReportsItsFailure()
	{
		string log = ShopTests.Log(() =>
		{
			// The scene is loaded inside Log so that messages written while it starts are captured
			// too.
			Scenes.Load("ads");
			Engine.Frame();
			GameObject.Find("logo").SendMessage("fullscreen");
		});
		Assert.Contains("Starting Session", log);
		Assert.Contains("Ad did fail", log);
	}
}
