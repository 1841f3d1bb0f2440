/*
 * Shows how many box slots are filled and provides time helpers. OnEnable reads the stored
 * BoxCount and turns on the open box plus one waiting slot per further box, while the static
 * helpers convert between Unix-epoch timestamps, local dates and hh:mm:ss text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class BoxPanel : MonoBehaviour {
	public static BoxPanel instance;
	public GameObject BoxNull;
	public GameObject BoxOpen;
	public GameObject BoxWait1;
	public GameObject BoxWait2;
	public GameObject BoxWait3;
	public Button BtnOpenBox;
	public Button BtnOpenimmediatly;
	public Button BtnFreeOpen;
	public GameObject Dianju;
	public GameObject Upclock;
	public Text UPhour;
	public Text UpMinitus;
	public Text Upseconds;
	/// <summary>
	/// The Unix epoch converted once to local time, when the class is first used;
	/// NormalizeTimpstamp0 adds to it.
	/// </summary>
	private static DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
	private void Awake()
	{
		BoxPanel.instance = this;
	}
	private void OnEnable()
	{
		// Counts 1 to 4 enable BoxOpen, then BoxWait1 to BoxWait3 in turn; a count above 4 or
		// below 0 leaves the slots as they were.
		if (PlayerPrefs.GetInt("BoxCount") == 0)
		{
			this.BoxOpen.SetActive(false);
			this.BoxWait1.SetActive(false);
			this.BoxWait2.SetActive(false);
			this.BoxWait3.SetActive(false);
			return;
		}
		if (PlayerPrefs.GetInt("BoxCount") == 1)
		{
			this.BoxOpen.SetActive(true);
			this.BoxWait1.SetActive(false);
			this.BoxWait2.SetActive(false);
			this.BoxWait3.SetActive(false);
			return;
		}
		if (PlayerPrefs.GetInt("BoxCount") == 2)
		{
			this.BoxOpen.SetActive(true);
			this.BoxWait1.SetActive(true);
			this.BoxWait2.SetActive(false);
			this.BoxWait3.SetActive(false);
			return;
		}
		if (PlayerPrefs.GetInt("BoxCount") == 3)
		{
			this.BoxOpen.SetActive(true);
			this.BoxWait1.SetActive(true);
			this.BoxWait2.SetActive(true);
			this.BoxWait3.SetActive(false);
			return;
		}
		if (PlayerPrefs.GetInt("BoxCount") == 4)
		{
			this.BoxOpen.SetActive(true);
			this.BoxWait1.SetActive(true);
			this.BoxWait2.SetActive(true);
			this.BoxWait3.SetActive(true);
		}
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
	/// <summary>
	/// Time elapsed since the Unix epoch in UTC, in seconds, or in milliseconds when bflag is
	/// false; Convert.ToInt64 rounds the fraction to a whole value.
	/// </summary>
	public static long GetTimeStamp(bool bflag = true)
	{
		TimeSpan timeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
		long result;
		if (bflag)
		{
			result = Convert.ToInt64(timeSpan.TotalSeconds);
		}
		else
		{
			result = Convert.ToInt64(timeSpan.TotalMilliseconds);
		}
		return result;
	}
	public static string NormalizeTimpstamp0(long timpStamp)
	{
		// One tick is 100 ns, so seconds times 10,000,000 gives ticks.
		long ticks = timpStamp * 10000000L;
		DateTime dateTime = BoxPanel.dtStart.Add(new TimeSpan(ticks));
		return dateTime.ToString("yyyy-MM-dd");
	}
	public string GetSecondString(int second)
	{
		// Example: 3725 gives 01:02:05; hours are not wrapped, so 90000 gives 25:00:00.
		return string.Format("{0:D2}", second / 3600) + ":" + string.Format("{0:D2}", second % 3600 / 60) + ":" + string.Format("{0:D2}", second % 60);
	}
	public static DateTime ConvertIntDateTime(double d)
	{
		DateTime result = DateTime.MinValue;
		DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
		Debug.Log(dateTime);
		result = dateTime.AddSeconds(d);
		return result;
	}
}
