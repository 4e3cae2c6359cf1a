// Stand-in for the iOS native plug-in (Game Center and StoreKit): no Apple services here. The store
// answers every purchase unpaid (Failed); only a test's own call may make it answer otherwise, once.
using System;
using System.Collections.Generic;

public static class GameCenterManager
{
	// No Game Center here: nothing to sign in to.
	public static void init() { }
}

public enum InAppPurchaseState { Purchased, Restored, Deferred, Failed }

public class IOSStoreKitResponse
{
	public InAppPurchaseState state;
}

public class IOSInAppPurchaseManager
{
	public static readonly IOSInAppPurchaseManager instance = new IOSInAppPurchaseManager();
	public event Action<IOSStoreKitResponse> OnTransactionComplete;
	readonly List<string> products = new List<string>();
	InAppPurchaseState nextAnswer = InAppPurchaseState.Failed;

	public void addProductId(string productId) => products.Add(productId);
	public void loadStore() { }
	public void AnswerNextPurchaseInTest(InAppPurchaseState state) => nextAnswer = state;

	public void buyProduct(string productId)
	{
		InAppPurchaseState answer = products.Contains(productId) ? nextAnswer : InAppPurchaseState.Failed;
		nextAnswer = InAppPurchaseState.Failed;
		OnTransactionComplete?.Invoke(new IOSStoreKitResponse { state = answer });
	}
}
