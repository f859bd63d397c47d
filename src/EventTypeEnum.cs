/// <summary>
/// SDK 事件id.
/// </summary>
public enum EventTypeEnum
{
    SDKLoginSuccessful = 1211,  // payload user id string
}
