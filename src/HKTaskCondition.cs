/// <summary>
/// 任务领取前提条件
/// </summary>
public class HKTaskCondition
{
	/// <summary>
	/// The base condition never allows accepting; subclasses override it. _num is ignored by every
	/// shown version.
	/// </summary>
	public virtual bool CanAccept(int _num)
	{
		return false;
	}
}


/// <summary>
/// 英雄等级需求
/// </summary>
public class HKCondition_LevelRequirement : HKTaskCondition
{
	/// <summary>
	/// Always refuses, whatever level is passed.
	/// </summary>
	public override bool CanAccept (int _num)
	{
		return false;
	}
}

/// <summary>
/// 前一个任务完成
/// </summary>
public class HKCondition_FinishQuest : HKTaskCondition
{
	/// <summary>
	/// Always allows acceptance.
	/// </summary>
	public override bool CanAccept (int _num)
	{
		return true;
	}
}
