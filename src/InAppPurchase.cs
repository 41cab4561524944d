/*
 * Listens for billing events from IABAndroidManager and records their outcome in static fields
 * that other code can read. OnEnable subscribes the four handlers. After that, each purchase event
 * overwrites billingState, and a success or failure also writes the product id into texte.
 */
using System;
using UnityEngine;

[Serializable]
public class InAppPurchase : MonoBehaviour
{
    [NonSerialized]
    public static bool GoogleIABLive;

    public string texte;

    public InAppPurchase()
    {
        this.texte = string.Empty;
    }

    [NonSerialized]
    public static int billingState = -1;

    public virtual void OnEnable()
    {
        Debug.Log("+++++++++++enable");
        IABAndroidManager.billingSupportedEvent += this.billingSupportedEvent;
        IABAndroidManager.purchaseSucceededEvent += this.purchaseSucceededEvent;
        IABAndroidManager.purchaseCancelledEvent += this.purchaseCancelledEvent;
        IABAndroidManager.purchaseFailedEvent += this.purchaseFailedEvent;
    }

    public virtual void Start()
    {
        Debug.Log("+++++++++++++Start");
    }

    public virtual void billingSupportedEvent(bool active)
    {
        Debug.Log("+++++++++++++IAB Available = " + active);
        GoogleIABLive = active;
    }

    public virtual void purchaseSucceededEvent(string productId)
    {
        this.texte = "PRODUCT:" + productId;
        billingState = 1;
    }

    public virtual void purchaseFailedEvent(string productId)
    {
        this.texte = "PRODUCT:" + productId;
        billingState = 2;
    }

    public virtual void purchaseCancelledEvent(string productId)
    {
        // A cancellation leaves texte unchanged, so it still holds the product of the last success
        // or failure.
        billingState = 3;
    }
}
