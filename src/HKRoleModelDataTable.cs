/*
 * ScriptableObject asset holding a serialized list of HKRoleModelItem entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRoleModelDataTable : ScriptableObject
{
    public List<HKRoleModelItem> Data = new List<HKRoleModelItem>();

}
