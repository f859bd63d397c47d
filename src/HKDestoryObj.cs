/*
 * Component methods that destroy either a given GameObject or the object this component sits on.
 */
using UnityEngine;

public class HKDestoryObj : MonoBehaviour 
{

    //关闭其它对象
    public void DestoryOther(GameObject obj)
    {
        Destroy(obj);
    }

//关闭自己
public void DestoryMe()
{
    Destroy(gameObject);
}
}
