/*
 * Shows elapsed or remaining time as h:mm:ss on a label, refreshed every fifth frame while
 * enabled. Begin records the start time, and Tick derives the current value from Time.time.
 */
using UnityEngine;

public class HKSimpleTimer : MonoBehaviour
{
	public delegate void OnTimeOutDelegate(double _time);
	public OnTimeOutDelegate onTimeOut;
	
	public UILabel label;
	public delegate void OnTimeUpdateDelegate(double _time);
	public OnTimeUpdateDelegate onTimeUpdate;
	
	string prefix = string.Empty;
	double lastTime;
	private int strFormat;
	private double refTime;
	private bool isCountDown;
	/// <summary>
	/// 当前值
	/// </summary>
	public double currTime;
	/// <summary>
	/// 结束计时的值
	/// </summary>
	public double endValue;
	
	void Update()
	{
		if ( Time.frameCount % 5 == 0 )
		{
			Tick();
		}
	}


	/// <summary>
	/// Sets endValue, then calls the format/prefix overload with 0 and an empty prefix. Calling
	/// that overload directly keeps any earlier endValue. An endValue of -1 means the timer never
	/// stops itself.
	/// </summary>
	public void Begin(double _refTime, bool _isCountDown = true, double _endValue = -1)
	{
		endValue = _endValue;
		Begin( _refTime , _isCountDown , 0 , string.Empty );
	}
	
	public void Begin(double _refTime, bool _isCountDown = true, int _format = 0, string _prefix = "")
	{
		this.enabled = true;
		isCountDown = _isCountDown;
		refTime = _refTime;
		strFormat = _format;
		prefix = _prefix;

		lastTime = Time.time;
		Tick();
	}
	
	public void Tick()
	{
		double timeLayout = Time.time - lastTime;
		// ParseTime stores its argument in currTime, so the label must be built before currTime
		// goes to the callbacks and the end check.
		if(isCountDown)
		{
			label.text = prefix + ParseTime(refTime - timeLayout );
		}
		else
		{
			label.text = prefix + ParseTime( refTime + timeLayout );
		}

		// 倒计时回调
		if ( onTimeUpdate != null)
		{
			onTimeUpdate(currTime);
		}

		// 结束计时
		if ( endValue != -1 && ( isCountDown ? currTime <= endValue : currTime >= endValue ) )
		{
			if ( onTimeOut != null )
				onTimeOut(currTime);

			this.enabled = false;
		}
	}
	
	public string ParseTime(double _time)
	{
		currTime = _time;
		string strTime = string.Empty;
		// For example, 3720 seconds gives hour 1, minute 2, second 0 and the string 1:02:00. Hours
		// are not padded.
		long hour = (long)currTime / 3600;
		long min1 = (long)(currTime % 3600) / 60;
		long sec1 = (long)currTime % 60;
		string min = min1 >= 10? min1.ToString():"0" + min1;
		string sec = sec1 >= 10? sec1.ToString():"0" + sec1;
		strTime  = hour + ":" + min + ":"  + sec + string.Empty;
		return strTime;
	}
}
