/*
 * Registers the no-ads product with the iOS purchase manager, subscribes to transaction results
 * and loads the store.
 */
using UnityEngine;


public class IOS内购 : MonoBehaviour
{
    public static string NOADS_PACK = "com.jumpchicken.noads";
	void Start ()
	{
        IOSInAppPurchaseManager.instance.addProductId(NOADS_PACK);
        //初始化事件  
        IOSInAppPurchaseManager.instance.OnTransactionComplete += OnTransactionComplete;
        // Subscription happens before loadStore, so results from loading are caught.
        IOSInAppPurchaseManager.instance.loadStore();//load product list from iTunes Connect
	}
    private static void OnTransactionComplete(IOSStoreKitResponse responce)
    {
        switch (responce.state)
        {
            // Purchased and Restored both record the no-ads purchase and hide the remove-ads
            // button. Deferred and Failed do nothing.
            case InAppPurchaseState.Purchased:
            case InAppPurchaseState.Restored:

                UserManager.设置购买了屏蔽广告();
               
                UI_Start.Instance.方法_关闭去除广告按钮();
                break;
            case InAppPurchaseState.Deferred:
                break;

            case InAppPurchaseState.Failed:
                break;
        }
    }
		
}
