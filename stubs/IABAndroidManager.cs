// Stand-in for the billing plug-in's IABAndroidManager. It answers unpaid: nothing in the program
// raises its events; the Raise methods are there for a test's own call only.
using System;

public class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseCancelledEvent;
	public static event Action<string> purchaseFailedEvent;

	public static void RaiseBillingSupported(bool active) { billingSupportedEvent?.Invoke(active); }

	public static void RaisePurchaseSucceeded(string productId) { purchaseSucceededEvent?.Invoke(productId); }

	public static void RaisePurchaseCancelled(string productId) { purchaseCancelledEvent?.Invoke(productId); }

	public static void RaisePurchaseFailed(string productId) { purchaseFailedEvent?.Invoke(productId); }
}
