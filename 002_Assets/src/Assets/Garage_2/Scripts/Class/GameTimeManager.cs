/*
 * Estimates the current server time without querying it each time. NetBase hands a server
 * timestamp string to SetServerTime, which records the real time since startup at that moment;
 * Local_Time then adds the seconds elapsed since then. Once a time has been set, Update pings the
 * server each time the accumulated clock exceeds the connect interval.
 */
using UnityEngine;
using System;

public class GameTimeManager : MonoBehaviour {
	private static GameTimeManager sInstance;
	private System.DateTime Server_Time;
	private float offect_time;
    private float clock;
    private bool StartToConnect = false;

    public static GameTimeManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("Net_Control");
                if (obj != null)
                {
                    sInstance = obj.GetComponent<GameTimeManager>();
                }
            }
            return sInstance;
        }
    }
	// Use this for initialization
	void Start () {
		if (sInstance == null) {
			sInstance = this.gameObject.GetComponent<GameTimeManager> ();
		}
		
		Server_Time = new System.DateTime ();
		StartToConnect = false;
		offect_time = 0;
        clock = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (StartToConnect)
        {
            clock += Time.deltaTime;
            if (clock > DogsGameDefines.CONNECT_TO_SERVER_TIME)
            {
                NetControl.instance.netbase.PingToServer();
                clock = 0;
            }
        }
	}
	//cache Server Time
	public void SetServerTime(string str ,object class_type)
	{
		// Only a caller whose exact runtime type is NetBase passes this check; a subclass of
		// NetBase is rejected too.
		if (class_type.GetType() != typeof(NetBase))
		{
			Debuger.Log("you can't change server time!!!!");
			return;
		}
		DateTime timestr = DateTime.Parse (str);
		Server_Time = timestr;
		offect_time = Time.realtimeSinceStartup;
		StartToConnect = true;
	}

	public DateTime Local_Time
	{
		get{
			DateTime temp_time = Server_Time;
			// Example: server time 12:00:00 set at 100 s, read at 130 s, gives 12:00:30.
			return temp_time.AddSeconds(Time.realtimeSinceStartup - offect_time);
		}
	}
	public void CheckServerTime(string str)
	{

	}
}
