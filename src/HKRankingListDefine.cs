/*
 * Declares the ranking list kinds as one enum, with None as its zero default.
 */
using System;

public class HKRankingListDefine
{
	public enum Type
	{
		None,
		Level,
		FightValue,
		Mercen,
		Group,
		ShiLianPuTong,
		ShiLianJingYing,
		ShiLianYingXiong,
		HuntKill,
		TaiTanYuanZheng
	}
}
