/*
 * Year column: item index is an offset from m_Range[0]. A selection stores the year and rechecks
 * the day count, since February changes in leap years.
 */
using UnityEngine;
using UnityEngine.UI;
using Picker;

public class MyDateYearPicker : ExampleMassiveStringPicker
{
	[SerializeField]
	private MassivePickerScrollRect m_YearPickerScrollRect;

	[SerializeField]
	private MyDatePicker m_DatePicker;

	/// <summary>
	/// Only m_Range[0] is read in this class.
	/// </summary>
	public int[] m_Range = new int[] { 1950, 2050 };

	public override string GetText(int columnIndex, int index)
	{
		// Index 0 shows 1950 and index 50 shows 2000.
		return (m_Range[0] + index).ToString();
	}

	public override void OnSelectItem(int index)
	{
		m_DatePicker.year = m_Range[0] + index;
		m_DatePicker.ChcekDay();
	}

	internal void ScrollAt(int year)
	{
		// A year before m_Range[0] gives a negative index.
		int index = year - m_Range[0];
		// 辅助定位当前值
		m_YearPickerScrollRect.initialPosition = InitialPosition.SelectItemIndex;
		m_YearPickerScrollRect.initialPositionItemIndex = index;
		m_YearPickerScrollRect.ScrollAt(index, true);
	}
}
