/// <summary>
/// Handler with an empty body; it reads nothing from the message and changes no state.
/// </summary>
public class C299999_NoMessage
{
	public static void parseData()
	{
	}
}
