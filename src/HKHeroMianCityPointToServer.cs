/*
 * Throttles position reports: at most once per interval, sends the hero's position and Y rotation
 * to the server when it has moved.
 */
using UnityEngine;

/// <summary>
/// 挂在主城里的主角身上：位置变了就定时把位置和朝向发给服务器
/// </summary>
public class HKHeroMianCityPointToServer : MonoBehaviour
{
    public float interval = 0.5f;
    private float lastSendTime;
    private Vector3 lastPos;

    void Update()
    {
        if (Time.time - lastSendTime < interval) return;
        // The timer is reset before the position check, so a hero that has not moved waits another
        // full interval.
        lastSendTime = Time.time;
        if (transform.position == lastPos) return;
        lastPos = transform.position;
        HKRequestManager.getInstance().reqPointInfo((byte)1, lastPos, transform.localEulerAngles.y);
    }
}
