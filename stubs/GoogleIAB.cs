// Stand-in for prime31's Google In-App Billing plug-in (GoogleIAB, GoogleIABManager): it answers unpaid.
// Every purchase fails; only a test's own call to completePurchase completes one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void purchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	internal static void purchaseFailed(string error) { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }
	internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
}

public static class GoogleIAB
{
	public static List<GooglePurchase> purchases = new List<GooglePurchase>();

	public static void init(string publicKey)
	{
	}

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			infos.Add(new GoogleSkuInfo { productId = sku });
		}
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(purchases), infos);
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("[billing] " + sku + ": not paid");
		GoogleIABManager.purchaseFailed("not paid");
	}

	// For tests only: a purchase the test itself completes.
	public static void completePurchase(string sku)
	{
		GooglePurchase purchase = new GooglePurchase { productId = sku };
		purchases.Add(purchase);
		GoogleIABManager.purchaseSucceeded(purchase);
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			foreach (object item in (IEnumerable)obj)
			{
				Debug.Log(item.GetType().Name + ": " + item.GetType().GetField("productId").GetValue(item));
			}
		}
	}
}
