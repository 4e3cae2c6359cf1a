/*
 * Turns a single new tap into a hop: a tap on the left half of the screen moves the actor up-left,
 * and one on the right half moves it up-right.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchControl : MonoBehaviour
{
	int time = 0;
	// Use this for initialization
	void Start ()
    {
        Input.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	void Update ()
    {
        MobileInput();
	}
    void MobileInput()
    {
        //在ios设备里，GetMouseButtonDown是对第一个手指起作用的。在编辑器里只对鼠标生效
        if (Input.touchCount <= 0) return;
        // The tap is ignored when more than one finger is down or the touch is over a UI element,
        // so button taps don't move the actor.
        if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began && !EventSystem.current.IsPointerOverGameObject(Input.touches[0].fingerId))
        {
            //屏幕左边
            if (Input.touches[0].position.x < Screen.width / 2)
            {
                ActorCore.Instance.方法_主角移动((int)Enums.方向类别.左上);
            }
            else
            {
                ActorCore.Instance.方法_主角移动((int)Enums.方向类别.右上);
            }
        }
    }

	
}
