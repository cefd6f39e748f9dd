/*
 * Holds the selected year, month and day, shared by the three column pickers. SetDate stores a
 * date and scrolls each column to it.
 */
using UnityEngine;

public class MyDatePicker : MonoBehaviour
{
	[SerializeField]
	private MyDateYearPicker m_YearPicker;
	[SerializeField]
	private MyDateMonthPicker m_MonthPicker;
	[SerializeField]
	private MyDateDayPicker m_DayPicker;

	void Awake()
	{
		// Matches the first year in MyDateYearPicker's default range.
		year	= 1950;
		month	= 1;
		day 	= 1;
	}

	public void SetDate(int year, int month, int day)
	{
		this.year = year;
		this.month = month;
		this.day = day;
		// Values are stored before the columns scroll, so any day check sees the new date.
		m_YearPicker.ScrollAt(year);
		m_MonthPicker.ScrollAt(month);
		m_DayPicker.ScrollAt(day);
	}

	public int year { get; set; }
	public int month { get; set; }
	public int day { get; set; }

	// 检查天数
	public void ChcekDay()
	{
		m_DayPicker.CheckDay();
	}


}
