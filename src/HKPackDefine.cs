/// <summary>
/// Holds two enums: the pack's function buttons and the styles the pack can be shown in.
/// </summary>
public class HKPackDefine
{
	public enum FunBtn
	{
		InlayBtn,
		CancelBtn,
		MaterialReadyBtn,
		SmeltingEquipReadyBtn
	}

	public enum Style
	{
		Equip,
		Growup_Equip,
		Growup_Materials,
		Inlay_Equip,
		Inlay_Stone,
		StoneMake,
		SkillStone,
		Smelting,
		MakeSuit
	}
}
