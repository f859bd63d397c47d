/*
 * Serializable entry pairing a PreName string with three HKDalroDexTransform values, each created
 * up front so none starts null.
 */
using System;
using UnityEngine;
[Serializable]
public class HKRoleModelItem
{
    public string PreName;
    public HKDalroDexTransform LeftTransform = new HKDalroDexTransform();
    public HKDalroDexTransform RightTransform = new HKDalroDexTransform();
    public HKDalroDexTransform DiLaoMercenTransform = new HKDalroDexTransform();
}
