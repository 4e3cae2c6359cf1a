/*
 * After being seen once, an add-on decoration destroys itself on leaving view, but only once the
 * actor's row passes 15.
 */
using UnityEngine;

public class 附加装饰Core : MonoBehaviour {
	private bool 布尔_已展示过;
	
	//当当前渲染装饰物进入场景摄影机视线时触发
	void OnBecameVisible()
	{
		if(!布尔_已展示过)
		{
			布尔_已展示过 = true;
		}
	}
	//当当前渲染装饰物离开场景摄影机一定区域后触发
	void OnBecameInvisible()
	{
		if(布尔_已展示过 && ActorCore.Instance.主角当前Y > 15)
		{
			Destroy(this.gameObject);
		}
	}
}
