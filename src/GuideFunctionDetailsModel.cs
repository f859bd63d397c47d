/*
 * One row of the guide details table; its position text is parsed into a Vector3 on every read.
 */
using UnityEngine;

/// <summary>
/// 变强功能详情表的一行：跳转的菜单层或寻路点("x,y,z")
/// </summary>
public class GuideFunctionDetailsModel
{
    public int id;
    public int layer_menu_id;
    public string position;

    public Vector3 positionVector3
    {
        get
        {
            string[] v = position.Split(',');
            // float.Parse follows the current culture, and fewer than three comma-separated parts
            // throws.
            return new Vector3(float.Parse(v[0]), float.Parse(v[1]), float.Parse(v[2]));
        }
    }
}
