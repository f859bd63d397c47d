/// <summary>
/// Pairs a board position index with the id of its trigger.
/// </summary>
public class QueRomitTriggerNode {
    public int Index;
    public int TriggerId;
}
