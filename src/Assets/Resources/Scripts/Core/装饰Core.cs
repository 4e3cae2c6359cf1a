using UnityEngine;

public class 装饰Core : MonoBehaviour {
	public int 装饰物Y;
	private bool 布尔_已展示过;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the decoration has been seen and the actor reaches its row, it switches to the
		// "Before" sorting layer.
		if(布尔_已展示过 && ActorCore.Instance.主角当前Y >= 装饰物Y)
		{
			GetComponent<SpriteRenderer>().sortingLayerName = "Before";
		}
		
		// The decoration is destroyed 20 rows behind the actor, whether or not it was ever seen.
		if(ActorCore.Instance.主角当前Y > 装饰物Y+20)
		{
			Destroy(this.gameObject);
		}
	}
	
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
