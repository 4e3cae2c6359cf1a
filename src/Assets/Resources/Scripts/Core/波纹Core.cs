/*
 * Controls a ripple sprite's look and lifetime. Awake copies six direction sprites from
 * TempData.场景资源, Start randomizes the Animator speed, and 设置波纹图片 swaps the sprite by direction.
 * After it has been seen once, the object destroys itself when it leaves view, but only once the
 * actor's row is above 15.
 */
using UnityEngine;

public class 波纹Core : MonoBehaviour {	
	private bool 布尔_已展示过;

	public Sprite 图片_全;
	public Sprite 图片_左上;
	public Sprite 图片_右上;
	public Sprite 图片_左转右;
	public Sprite 图片_右转左;
	public Sprite 图片_下;
	
	void Start () {
		// The integer Random.Range(4, 7) yields 4, 5 or 6, so the animation speed is 0.4, 0.5 or
		// 0.6.
		float speed = UnityEngine.Random.Range(4, 7) / 10f;
		GetComponent<Animator>().speed = speed;
	}
	
	void Awake() {
		图片_全 = TempData.场景资源.波纹图片_全;
		图片_左上 = TempData.场景资源.波纹图片_左上;
		图片_右上 = TempData.场景资源.波纹图片_右上;
		图片_左转右 = TempData.场景资源.波纹图片_左转右;
		图片_右转左 = TempData.场景资源.波纹图片_右转左;
		图片_下 = TempData.场景资源.波纹图片_下;
	}
	

	void Update () {
		
	}
	void OnBecameVisible()
	{
		if(!布尔_已展示过)
		{
			布尔_已展示过 = true;
		}
	}
	
	void OnBecameInvisible()
	{
		if(布尔_已展示过 && ActorCore.Instance.主角当前Y > 15)
		{
			Destroy(this.gameObject);
		}
	}
	public void 设置波纹图片(int 方向)
	{
		switch(方向)
		{
			case (int)Enums.方向类别.全:
				GetComponent<SpriteRenderer>().sprite = 图片_全;
				break;
			case (int)Enums.方向类别.右上:
				GetComponent<SpriteRenderer>().sprite = 图片_右上;
				break;
			case (int)Enums.方向类别.左上:
				GetComponent<SpriteRenderer>().sprite = 图片_左上;
				break;
			case (int)Enums.方向类别.左转右:
				GetComponent<SpriteRenderer>().sprite = 图片_左转右;
				break;
			case (int)Enums.方向类别.右转左:
				GetComponent<SpriteRenderer>().sprite = 图片_右转左;
				break;
			case (int)Enums.方向类别.下:
				GetComponent<SpriteRenderer>().sprite = 图片_下;
				break;
			// An unknown direction keeps whatever sprite is already set.
			default:
				break;
		}
	}
}
