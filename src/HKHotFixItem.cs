using System;

/// <summary>
/// 热更项: the script named for a class and the instance it would patch; registered with
/// HKHotFixManager.
/// </summary>
public class HKHotFixItem
{
    public string scriptName;
    public Type targetType;
    public object target;

    public HKHotFixItem(string _scriptName, Type _targetType, object _target)
    {
        scriptName = _scriptName;
        targetType = _targetType;
        target = _target;
        HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().items.Add(this);
    }
}
