/*
 * Picks one of six chicken animator controllers at random when the object awakes and assigns it to
 * the attached Animator.
 */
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
        // The int overload of Random.Range excludes 6, so cases 0 to 5 each get a 1 in 6 chance.
        // An unassigned field sets the controller to null.
        switch (Random.Range(0, 6))
        {
            case 0:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.黄鸡;
                break;
            case 1:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.红鸡;
                break;
            case 2:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.白鸡;
                break;
            case 3:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.黑鸡;
                break;
            case 4:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.紫鸡;
                break;
            case 5:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = this.蓝鸡;
                break;
        }
    }
}
