/*
 * Declares the fashion-state reply handler, whose parseData takes no action.
 */
using UnityEngine;

public class C103101_FashionState_Back
{
    public static void parseData()
    {
    }
}
