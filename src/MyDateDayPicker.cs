/*
 * Day column of the date picker. It shows day numbers, writes the chosen day into the shared
 * MyDatePicker, and resizes itself to the selected month's length when the year or month changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Picker;

public class MyDateDayPicker : ExampleMassiveStringPicker
{
	[SerializeField]
	private MassivePickerScrollRect m_DayPickerScrollRect;

	[SerializeField]
	private MyDatePicker m_DatePicker; 

	public override string GetText(int columnIndex, int index)
	{
		// Index wraps modulo itemCount, so with 30 items index 30 shows "1".
		return ((index % m_DayPickerScrollRect.itemCount) + 1).ToString();
	}

	public override void OnSelectItem(int index)
	{
		m_DatePicker.day = index + 1;
	}

	private int GetDays()
	{
		return DateTime.DaysInMonth(m_DatePicker.year, m_DatePicker.month);

	}

	// 求偏移
	public void CheckDay()
	{
		int oldDayCount = m_DayPickerScrollRect.itemCount;
		m_DayPickerScrollRect.itemCount = GetDays();
		// Example: day 31 with a switch to a 28-day February scrolls to index 27. This method only
		// scrolls and leaves the stored day unchanged.
		if (m_DayPickerScrollRect.itemCount < oldDayCount &&
		    m_DayPickerScrollRect.itemCount < m_DatePicker.day)
		{
			m_DayPickerScrollRect.ScrollAt(m_DayPickerScrollRect.itemCount - 1, true);
		}
		else
		{
			// 跳到正确的一天（如果天数增加就偏移过去的）
			m_DayPickerScrollRect.ScrollAt(m_DatePicker.day - 1, true);
		}
	}

	/**
	 * day 号码，不是下标
	 */ 
	internal void ScrollAt(int day)
	{
		// Day numbers start at 1, but item indexes start at 0.
		int index = day - 1;

		// 辅助定位当前值
		m_DayPickerScrollRect.initialPosition = InitialPosition.SelectItemIndex;
		m_DayPickerScrollRect.initialPositionItemIndex = index;
		m_DayPickerScrollRect.ScrollAt(index, true);
	}
}
