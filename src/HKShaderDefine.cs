/// <summary>
/// Holds enums naming the shader effect kinds and the full-screen effect kinds.
/// </summary>
public class HKShaderDefine
{
	public enum HKShaderType
	{
		Hit,
		Forzen,
		Rim,
		Xihun,
		Occlusion,
		Dissolve,
		Hightlight
	}

	public enum HKScreenEffectType
	{
		GaussianBlur,
		HKSE_Blur_Radial_Fast
	}
}
