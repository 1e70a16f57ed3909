/*
 * Connects the Soomla store's static events to game-side reactions. The constructor adds one
 * handler per event, and most handlers only log or have empty bodies. The handler with real effect
 * is onItemPurchased. It maps the bought item's ID, as defined in MyAssets, onto StoreHandler's
 * static inAppID and isPurchased fields, and for three items it also saves an ad-removal flag in
 * PlayerPrefs. Restore results are passed on through StoreHandler.isTransactionRestored. The class
 * has no fields of its own; all state it touches is static on StoreHandler or in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;
public class EventHandler:MonoBehaviour

{
	/// <summary>
	/// Subscribes with +=, so each EventHandler instance adds another copy of every handler; with
	/// two instances alive, each event would run its handler twice.
	/// </summary>
	public EventHandler ()
	{
		// The market events cover the store-side transaction, while OnItemPurchased, wired below,
		// is the one this class uses to record what was bought.
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnItemPurchased += onItemPurchased;

		StoreEvents.OnGoodEquipped += onGoodEquipped;
		StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;

		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;

		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;

		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;

		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;

		
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		
		
		// Only an error code reaches this handler, so it is logged under a fixed tag and nothing
		// else happens.
		StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;

	}
	public void onUnexpectedStoreError(int errorCode) {
		SoomlaUtils.LogError("ExampleEventHandler", ("error with code: " + errorCode));
	}
	/// <summary>
	/// Runs when a market transaction completes but only logs; payload and extra are ignored, and
	/// recording the item is left to onItemPurchased.
	/// </summary>
	public void onMarketPurchase (PurchasableVirtualItem pvi, string payload, Dictionary<string,string> extra) {
		Debug.Log("market purchase end for: " + pvi.Name);

		}

	/// <summary>
	/// A refund is only logged; nothing set by onItemPurchased, such as inAppID or the removeAds
	/// preference, is undone here.
	/// </summary>
	public void onMarketRefund(PurchasableVirtualItem pvi) {
		Debug.Log("Market Refund.");
	}
	
	/// <summary>
	/// Compares pvi.ItemId with each MyAssets ID string in turn, and the first equal one picks the
	/// StoreHandler.InAppID value. An ID that matches no branch leaves inAppID at whatever it held
	/// before.
	/// </summary>
	public void onItemPurchased (PurchasableVirtualItem pvi, string payload) {
		// Set before the ID checks, so it becomes true even for an item that matches no branch.
		StoreHandler.isPurchased=true;
		if (pvi.ItemId == MyAssets.NOADS_ID) {
			
		    StoreHandler.inAppID=StoreHandler.InAppID.NoAds;
			
			// Stores the text "true" under the removeAds key, which PlayerPrefs keeps across
			// sessions; only the NoAds, Crate and CompletePackage branches write it.
			PlayerPrefs.SetString(SharedPreferences.removeAds,"true");
		}
		else if(pvi.ItemId == MyAssets.Player2_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player2;
		}
		else if(pvi.ItemId == MyAssets.Player3_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player3;
		}
		else if(pvi.ItemId == MyAssets.Player4_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player4;
		}
		else if(pvi.ItemId == MyAssets.Player5_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player5;
		}
		else if(pvi.ItemId == MyAssets.Player6_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player6;
		}
		else if(pvi.ItemId == MyAssets.Player7_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player7;
		}
		else if(pvi.ItemId == MyAssets.Player8_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player8;
		}
		else if(pvi.ItemId == MyAssets.Player9_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player9;
		}
		else if(pvi.ItemId == MyAssets.Player10_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Player10;
		}
		else if(pvi.ItemId == MyAssets.AllPlayers_ID)
		{
			// AllPlayers gets its own enum value; this handler does not also set any of the
			// Player2 to Player10 values for it.
			StoreHandler.inAppID=StoreHandler.InAppID.AllPlayers;
		}
		else if(pvi.ItemId == MyAssets.BALL2_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball2;
		}
		else if(pvi.ItemId == MyAssets.BALL3_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball3;
		}
		else if(pvi.ItemId == MyAssets.BALL4_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball4;
		}
		else if(pvi.ItemId == MyAssets.BALL5_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball5;
		}
		else if(pvi.ItemId == MyAssets.BALL6_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball6;
		}
		else if(pvi.ItemId == MyAssets.BALL7_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball7;
		}
		else if(pvi.ItemId == MyAssets.BALL8_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball8;
		}
		else if(pvi.ItemId == MyAssets.BALL9_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball9;
		}
		else if(pvi.ItemId == MyAssets.BALL10_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Ball10;
		}
		else if(pvi.ItemId == MyAssets.AllBalls_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.AllBalls;
		}
		else if(pvi.ItemId == MyAssets.Glass_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Glass;
			
		}
		else if(pvi.ItemId == MyAssets.Bowl_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Bowl;
		}
		else if(pvi.ItemId == MyAssets.Platter_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Platter;
		}
		else if(pvi.ItemId == MyAssets.Basket_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Basket;
		}
		else if(pvi.ItemId == MyAssets.Crate_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.Crate;
			// Example: buying Crate_ID sets inAppID to Crate and also writes removeAds, so this
			// item grants ad removal alongside its own enum value.
			PlayerPrefs.SetString(SharedPreferences.removeAds,"true");
		}
		else if(pvi.ItemId == MyAssets.CompletePackage_ID)
		{
			StoreHandler.inAppID=StoreHandler.InAppID.CompletePackage;
			PlayerPrefs.SetString(SharedPreferences.removeAds,"true");
		}
		
		// Logged for every purchased item, matched or not, after the branches have run.
		Debug.Log(pvi.Name + " purchased.");
	}
	
	/// <summary>
	/// These handlers and the equip, upgrade, billing and balance handlers below have empty bodies,
	/// so those events reach them and stop there.
	/// </summary>
	public void onGoodEquipped (EquippableVG good) {
	}
	public void onGoodUnequipped (EquippableVG good) {
	}
	
	public void onGoodUpgrade (VirtualGood good, UpgradeVG currentUpgrade) {
	}
	
	public void onBillingSupported() {
		}
	
	public void onBillingNotSupported() {
		}
	
	public void onMarketPurchaseStarted (PurchasableVirtualItem pvi)
	{
		Debug.Log("market purchase started for: "+ pvi.Name);
	}
	
	public void onItemPurchaseStarted (PurchasableVirtualItem pvi)
	{
		Debug.Log(pvi.Name + "'s purchase started.");
	}
	
	/// <summary>
	/// A cancelled purchase only logs; isPurchased and inAppID keep their earlier values.
	/// </summary>
	public void onMarketPurchaseCancelled (PurchasableVirtualItem pvi)
	{
		Debug.Log("Market purchased cancelled.");
	}
	
	public void onCurrencyBalanceChanged (VirtualCurrency virtualCurrency, int balance, int amountAdded) {
	}
	
	public void onGoodBalanceChanged (VirtualGood good, int balance, int amountAdded) {
	}
	
	public void onRestoreTransactionsStarted()
	{
		Debug.Log("Restore Started.");
	}
	
	/// <summary>
	/// Copies the success flag straight into StoreHandler.isTransactionRestored, so a failed
	/// restore sets it back to false.
	/// </summary>
	public void onRestoreTransactionsFinished(bool success )
	{
		Debug.Log("Restore Ended.");
		StoreHandler.isTransactionRestored=success;
		
	}
	
	
	
	/// <summary>
	/// Store initialization triggers no action here.
	/// </summary>
	public void onSoomlaStoreInitialized ()
	{
		
	}
}
