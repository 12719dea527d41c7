/*
 * Holds a list of notification entries set in the inspector, each with message texts and a delay
 * in days, hours and minutes, plus one shared title. getTime turns an entry's delay into seconds.
 */
using UnityEngine; 
using System.Collections.Generic;

[System.Serializable]
public class FireNotifcations
{
	[Tooltip("The Text You want to show in Notifcatio")]
	public List<string> notifcationText;
	[Tooltip("How Many Days")]	
	public int day;
	[Tooltip("How Many Hours")]	
	public int hours;
	[Tooltip("How Many Minutes")]	
	public int min;

}
public class NotificationManager : MonoBehaviour {
	public  List<FireNotifcations>notifications;
	public string notifcationTitle="GameName";
	// Use this for initialization
	void Start () {
	}

	void TriggerNotifications ()
	{
	}

	void CancelAll(){
	}
	void Update () {
	}
	int getSecondFromHour(int hour){
		hour*=3600;
		return hour;
	}
	int getSecondFromDay(int day){
		day=day*3600*24;
		return day;
	}
	int getSecondFromMinute(int minutes){
		minutes*=60;
		return minutes;
	}
	int getTime(FireNotifcations notif){
		// Sums the three parts in seconds. For example, day 1, hours 2 and min 30 give 86400 +
		// 7200 + 1800 = 95400.
		return getSecondFromDay(notif.day)+getSecondFromHour(notif.hours)+getSecondFromMinute(notif.min);
	}
}	
