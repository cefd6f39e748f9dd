/*
 * Tests the date picker built from a prefab written into the Assets copy's Resources: a root
 * MyDatePicker with three child wheels, each a MassivePickerScrollRect plus a year, month or day
 * picker. The constructor loads and instantiates it anew for each test. The tests set a date
 * directly or scroll a wheel to an index, then read year, month and day back and check that the
 * day wheel's item count follows the month's length.
 */
using System.IO;
using LuaInterface;
using Picker;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The date picker: three wheels (year, month, day) kept to a real date.</summary>
    public class DatePickerTests : EngineTest
    {
        /// <summary>
        /// The wheels start with 101 years, 12 months and 31 days; the day wheel's count is then
        /// changed to the chosen month's length.
        /// </summary>
        const string Prefab = @"{ ""name"": ""DatePicker"",
  ""components"": [ { ""type"": ""MyDatePicker"", ""fields"": { ""m_YearPicker"": ""Year"", ""m_MonthPicker"": ""Month"", ""m_DayPicker"": ""Day"" } } ],
  ""children"": [
    { ""name"": ""Year"", ""components"": [ { ""type"": ""MassivePickerScrollRect"", ""fields"": { ""itemCount"": 101 } },
      { ""type"": ""MyDateYearPicker"", ""fields"": { ""m_YearPickerScrollRect"": ""Year"", ""m_DatePicker"": ""."" } } ] },
    { ""name"": ""Month"", ""components"": [ { ""type"": ""MassivePickerScrollRect"", ""fields"": { ""itemCount"": 12 } },
      { ""type"": ""MyDateMonthPicker"", ""fields"": { ""m_MonthPickerScrollRect"": ""Month"", ""m_DatePicker"": ""."" } } ] },
    { ""name"": ""Day"", ""components"": [ { ""type"": ""MassivePickerScrollRect"", ""fields"": { ""itemCount"": 31 } },
      { ""type"": ""MyDateDayPicker"", ""fields"": { ""m_DayPickerScrollRect"": ""Day"", ""m_DatePicker"": ""."" } } ] } ] }";

        readonly MyDatePicker picker;

        public DatePickerTests()
        {
            File.WriteAllText(Path.Combine(DataPath, "Resources", "DatePicker.prefab"), Prefab);
            picker = Object.Instantiate(Resources.Load<GameObject>("DatePicker")).GetComponent<MyDatePicker>();
        }

        /// <summary>
        /// Wheel finds a wheel by its child name; Date below formats the picker as year-month-day
        /// without zero padding, such as "2020-2-29".
        /// </summary>
        MassivePickerScrollRect Wheel(string name) { return picker.transform.Find(name).GetComponent<MassivePickerScrollRect>(); }

        string Date() { return picker.year + "-" + picker.month + "-" + picker.day; }

        [Fact]
        public void ChoosingANonLeapYearMovesFebruary29To28()
        {
            // With no date set the picker shows 1950-1-1, the first year on the wheel, so a year's
            // index is the year minus 1950: 2021 is index 71.
            Assert.Equal("1950-1-1", Date());
            picker.SetDate(2020, 2, 29);
            Assert.Equal("2020-2-29", Date());
            // Moving to 2021 keeps February but clamps day 29 to 28, the last day of that non-leap
            // year, and shrinks the day wheel to 28 items.
            Wheel("Year").ScrollAt(2021 - 1950, true);
            Assert.Equal("2021-2-28", Date());
            Assert.Equal(28, Wheel("Day").itemCount);
        }

        [Theory]
        [InlineData(2021, 28)]
        [InlineData(2020, 29)]
        public void AShorterMonthMovesTheDayToItsLastAndALongerOneKeepsIt(int year, int last)
        {
            picker.SetDate(year, 1, 31);
            Assert.Equal(year + "-1-31", Date());
            // Month indices start at 0, so 1 is February and 2 is March. Day 31 falls to
            // February's last day, 28 or 29 by the year; March keeps that day rather than
            // returning to 31, while its wheel grows back to 31 items.
            Wheel("Month").ScrollAt(1, true);
            Assert.Equal(year + "-2-" + last, Date());
            Assert.Equal(last, Wheel("Day").itemCount);
            Wheel("Month").ScrollAt(2, true);
            Assert.Equal(year + "-3-" + last, Date());
            Assert.Equal(31, Wheel("Day").itemCount);
        }

        [Fact]
        public void EachWheelShowsItsNumbersAndTheMonthAndDayWheelsWrap()
        {
            picker.SetDate(2021, 4, 30);
            Assert.Equal(30, Wheel("Day").itemCount);
            ExampleMassiveStringPicker year = Wheel("Year").GetComponent<ExampleMassiveStringPicker>();
            ExampleMassiveStringPicker month = Wheel("Month").GetComponent<ExampleMassiveStringPicker>();
            ExampleMassiveStringPicker day = Wheel("Day").GetComponent<ExampleMassiveStringPicker>();
            // Year text is 1950 plus the index (25 gives 1975). Month and day indices wrap modulo
            // the wheel's count: month 13 is 13 mod 12 = 1, shown "2"; with April's 30 days, day
            // 31 is 31 mod 30 = 1, also "2".
            Assert.Equal(new[] { "1950", "1975", "2050" }, new[] { year.GetText(0, 0), year.GetText(0, 25), year.GetText(0, 100) });
            Assert.Equal(new[] { "1", "12", "2" }, new[] { month.GetText(0, 0), month.GetText(0, 11), month.GetText(0, 13) });
            Assert.Equal(new[] { "1", "30", "2" }, new[] { day.GetText(0, 0), day.GetText(0, 29), day.GetText(0, 31) });
        }

        [Fact]
        public void LuaMakesAnItemSelectEventOnlyWithoutArguments()
        {
            using (LuaState lua = new LuaState())
            {
                LuaBinder.Bind(lua);
                // The Lua binding builds the event only with no arguments; one argument raises an
                // error naming the constructor, which pcall turns into false plus the message.
                lua.DoString("ev = Picker.MassivePickerScrollRect.ItemSelectEvent.New()", "new");
                Assert.IsType<MassivePickerScrollRect.ItemSelectEvent>(lua["ev"]);
                string err = lua.DoString<string>("local ok, e = pcall(Picker.MassivePickerScrollRect.ItemSelectEvent.New, 1) return tostring(ok) .. e", "bad");
                Assert.StartsWith("false", err);
                Assert.Contains("invalid arguments to ctor method: Picker.MassivePickerScrollRect.ItemSelectEvent.New", err);
            }
        }
    }
}
