/*
 * Asset holding the version string shipped inside the package.
 */
using UnityEngine;

/// <summary>
/// 包内的本地版本表(DataBaseTables/HKLocalVersion)
/// </summary>
public class HKLocalVersion : ScriptableObject
{
    public string version;
}
