/*
 * Recycles a wave after it has been seen and then leaves view, once the hero is past row 15, by
 * flagging the creator to build one three rows higher.
 */
using UnityEngine;

public class 波浪Core : MonoBehaviour {
	public int RowIndex;
	private bool 布尔_已展示过;
	
	void OnBecameVisible()
	{
		if(!布尔_已展示过)
		{
			布尔_已展示过 = true;
		}
	}
	//离开视线后，在上方第三个波浪的位置创建新的波浪
	void OnBecameInvisible()
	{
		if(布尔_已展示过 && ActorCore.Instance.主角当前Y > 15)
		{
			装饰Creator.Instance.波浪RowIndex = RowIndex + 3;
			装饰Creator.Instance.波浪创建标记 = true;
			Destroy(this.gameObject);
		}
	}
}
