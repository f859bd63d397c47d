/*
 * Empty MonoBehaviour with only a parameterless constructor and no behavior.
 */
using UnityEngine;

public class UIYuTest : MonoBehaviour 
{
    public UIYuTest()
    {
    }
}
