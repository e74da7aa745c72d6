// Stand-in for the Unibill billing library: not the library, only the members that the main menu
// calls. It answers unpaid: no purchase completes unless a test's own call has marked it paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum UnibillState { SUCCESS }

public class PurchasableItem
{
    public string Id;
}

public class PurchaseEvent
{
    public PurchasableItem PurchasedItem;
}

public static class Unibiller
{
    public static event Action<UnibillState> onBillerReady;
    public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
    static readonly HashSet<string> paidByTest = new HashSet<string>();

    public static void Initialise(object configuration)
    {
        if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
    }

    // For tests only: the next purchase of this item is paid. The start never calls it.
    public static void MarkPaidForTest(string itemId)
    {
        paidByTest.Add(itemId);
    }

    public static void initiatePurchase(string itemId, string developerPayload)
    {
        if (!paidByTest.Remove(itemId))
        {
            Debug.Log("Unibill: the purchase of " + itemId + " was not paid");
            return;
        }
        if (onPurchaseCompleteEvent != null)
            onPurchaseCompleteEvent(new PurchaseEvent { PurchasedItem = new PurchasableItem { Id = itemId } });
    }
}
