using UnityEngine;

public class 角色选择Core : MonoBehaviour
{
    public RuntimeAnimatorController 黄鸡;
    public RuntimeAnimatorController 红鸡;
    public RuntimeAnimatorController 白鸡;
    public RuntimeAnimatorController 黑鸡;
    public RuntimeAnimatorController 紫鸡;
    public RuntimeAnimatorController 蓝鸡;
    private void Awake()
    {
        int num = Random.Range(0, 6);
        switch (num)
        {
            case 0:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.黄鸡;
                break;
            case 1:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.红鸡;
                break;
            case 2:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.白鸡;
                break;
            case 3:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.黑鸡;
                break;
            case 4:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.紫鸡;
                break;
            case 5:
                base.gameObject.GetComponent<Animator>().runtimeAnimatorController = this.蓝鸡;
                break;
        }
    }
}
