/*
 * Month column: shows 1 to 12, stores the selection in MyDatePicker and then asks the day column
 * to fit the new month.
 */
using UnityEngine;
using UnityEngine.UI;
using Picker;

public class MyDateMonthPicker : ExampleMassiveStringPicker
{
	[SerializeField]
	private MassivePickerScrollRect m_MonthPickerScrollRect;
	[SerializeField]
	private MyDatePicker m_DatePicker;

	public override string GetText(int columnIndex, int index)
	{
		// Index 12 wraps back to "1".
		return ((index % 12) + 1).ToString();
	}

	public override void OnSelectItem(int index)
	{
		m_DatePicker.month = index + 1;
		// 看看这个月的时候的最大数是多少
		m_DatePicker.ChcekDay();
	}

	/**
	 * Month 号码，不是下标
	 */ 
	internal void ScrollAt(int month)
	{
		int index = month - 1;
		// 辅助定位当前值
		m_MonthPickerScrollRect.initialPosition = InitialPosition.SelectItemIndex;
		m_MonthPickerScrollRect.initialPositionItemIndex = index;
		m_MonthPickerScrollRect.ScrollAt(index, true);
	}
}
