// Stand-in for the Soomla store (Soomla, Soomla.Store) and its app-store market: the market answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
	public static class SoomlaUtils
	{
		public static void LogError(string tag, string message)
		{
			Debug.LogError(tag + ": " + message);
		}
	}
}

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class PurchaseWithMarket
	{
		/// <summary>
		/// The product id and price are dropped here, unlike Soomla, whose PurchaseWithMarket keeps
		/// them as a market item.
		/// </summary>
		public PurchaseWithMarket(string productId, double price)
		{
		}
	}

	public class PurchasableVirtualItem
	{
		public string Name { get; private set; }
		public string ItemId { get; private set; }

		/// <summary>
		/// The description and purchase type are dropped here, while Soomla's items keep both.
		/// </summary>
		public PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			Name = name;
			ItemId = itemId;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>
	/// Owned once; the market keeps it, so a restore gives it back.
	/// </summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>
	/// The empty classes here carry none of Soomla's data, and unlike Soomla's, EquippableVG and
	/// UpgradeVG are not VirtualGoods.
	/// </summary>
	public class EquippableVG
	{
	}

	public class UpgradeVG
	{
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate {};
		public static Action<PurchasableVirtualItem> OnMarketRefund = delegate {};
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate {};
		public static Action<EquippableVG> OnGoodEquipped = delegate {};
		public static Action<EquippableVG> OnGoodUnEquipped = delegate {};
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate {};
		public static Action OnBillingSupported = delegate {};
		public static Action OnBillingNotSupported = delegate {};
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate {};
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate {};
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate {};
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate {};
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate {};
		public static Action OnRestoreTransactionsStarted = delegate {};
		public static Action<bool> OnRestoreTransactionsFinished = delegate {};
		public static Action OnSoomlaStoreInitialized = delegate {};
		public static Action<int> OnUnexpectedStoreError = delegate {};
	}

	public static class SoomlaStore
	{
		/// <summary>
		/// Stand-in only: the market answers unpaid and gives nothing; only a test's own call sets it
		/// to pay.
		/// </summary>
		public static bool MarketPays;

		internal static Dictionary<string, VirtualGood> goods = new Dictionary<string, VirtualGood>();
		internal static Dictionary<string, int> balances = new Dictionary<string, int>();
		static bool restored;

		public static bool Initialized { get; private set; }

		public static void Initialize(IStoreAssets storeAssets)
		{
			// Only goods are registered here; the currencies, packs and categories in the assets
			// are never read, unlike in Soomla.
			foreach (VirtualGood good in storeAssets.GetGoods())
			{
				goods[good.ItemId] = good;
			}
			Initialized = true;
			Debug.Log("Store initialized with " + goods.Count + " goods");
			StoreEvents.OnSoomlaStoreInitialized();
		}

		/// <summary>
		/// Gives back each lifetime good that the market sold.
		/// </summary>
		public static void RestoreTransactions()
		{
			// The restore replays this stub's own balances instead of asking a market, and always
			// reports success.
			StoreEvents.OnRestoreTransactionsStarted();
			foreach (VirtualGood good in goods.Values)
			{
				if (good is LifetimeVG && StoreInventory.Balance(good) > 0)
				{
					StoreEvents.OnMarketPurchase(good, "", new Dictionary<string, string>());
					StoreEvents.OnItemPurchased(good, "");
				}
			}
			restored = true;
			StoreEvents.OnRestoreTransactionsFinished(true);
		}

		public static bool TransactionsAlreadyRestored()
		{
			return restored;
		}
	}

	public static class StoreInventory
	{
		/// <summary>
		/// Every good here is sold on the market, so the player can always afford it; an unknown id
		/// throws.
		/// </summary>
		public static bool CanAfford(string itemId)
		{
			return SoomlaStore.goods[itemId] != null;
		}

		public static void BuyItem(string itemId)
		{
			VirtualGood good = SoomlaStore.goods[itemId];
			StoreEvents.OnItemPurchaseStarted(good);
			StoreEvents.OnMarketPurchaseStarted(good);
			// The purchase finishes within the call here, while Soomla hands it to the market and
			// answers through later events.
			if (!SoomlaStore.MarketPays)
			{
				StoreEvents.OnMarketPurchaseCancelled(good);
				return;
			}
			StoreEvents.OnMarketPurchase(good, "", new Dictionary<string, string>());
			int balance = good is LifetimeVG ? 1 : Balance(good) + 1;
			SoomlaStore.balances[itemId] = balance;
			StoreEvents.OnGoodBalanceChanged(good, balance, 1);
			StoreEvents.OnItemPurchased(good, "");
		}

		internal static int Balance(VirtualGood good)
		{
			int balance;
			SoomlaStore.balances.TryGetValue(good.ItemId, out balance);
			return balance;
		}
	}
}
