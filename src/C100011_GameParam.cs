using System;
using System.Reflection;
using HKNetCore;

/// <summary>
/// 游戏参数: a short count, then per parameter its name and its value as strings. Each sets the
/// HKGameParam static member of that name (converted to the member's type); unknown names are
/// skipped.
/// </summary>
public class C100011_GameParam
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            string name = HKNetWorkMessageBack.ReadString();
            string value = HKNetWorkMessageBack.ReadString();
            FieldInfo field = typeof(HKGameParam).GetField(name, BindingFlags.Public | BindingFlags.Static);
            if (field != null)
            {
                field.SetValue(null, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                continue;
            }
            PropertyInfo property = typeof(HKGameParam).GetProperty(name, BindingFlags.Public | BindingFlags.Static);
            if (property != null && property.CanWrite)
            {
                property.SetValue(null, Convert.ChangeType(value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
