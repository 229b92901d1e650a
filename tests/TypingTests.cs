/*
 * Types into the picker's boxes by raising focus and key-down events, then checks what each box
 * keeps. Each test gets a fresh picker, but within one test every call edits that same picker, so
 * a year and month typed earlier decide which days the day box accepts. Type starts from a
 * whole-box selection, while Edit first sets the year to 2020 with a chosen caret or selection.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static xwDateTimePicker.Tests.xwDateTimePickerTests;
using Picker = xwDateTimePicker.DateTimePicker.xwDateTimePicker;

namespace xwDateTimePicker.Tests
{
    /// <summary>
    /// 在真实文本框上引发按键事件 / Raises key events on the picker's real boxes.
    /// </summary>
    public class TypingTests
    {
        readonly Picker picker = new Picker { Value = new DateTime(2024, 2, 10, 7, 8, 9) };

        /// <summary>聚焦（全选）后逐个按键，返回文本 / Focuses the box (selecting all), presses the keys, gives its text.</summary>
        string Type(string box, params Keys[] keys)
        {
            TextBox o = Box(picker, box);
            Raise(o, "OnGotFocus", EventArgs.Empty);
            foreach (Keys key in keys)
            {
                Raise(o, "OnKeyDown", new KeyEventArgs(key));
            }
            return o.Text;
        }

        /// <summary>
        /// Works only on the year box; for example, Edit(1, 2, Delete) selects "02" of "2020" and
        /// leaves "20".
        /// </summary>
        string Edit(int start, int length, Keys key)
        {
            TextBox year = Box(picker, "txtYear");
            year.Text = "2020";
            year.Select(start, length);
            Raise(year, "OnKeyDown", new KeyEventArgs(key));
            return year.Text;
        }

        [Fact]
        public void Digits_ReplaceTheSelectionAndKeepEachFieldInRange()
        {
            // The first key replaces the selected "07" and the second appends, so 1 then NumPad 5
            // gives 15. A key that would push the field out of range is dropped: a fourth 9 in the
            // year, 13 for a month, 24 for an hour and 590 for a minute all leave the text as it
            // was. Letters and Space are ignored, so the seconds box keeps its padded "09".
            Assert.Equal("15", Type("txtHour", Keys.D1, Keys.NumPad5));
            Assert.Equal("999", Type("txtYear", Keys.D9, Keys.D9, Keys.D9, Keys.D9));
            Assert.Equal("1", Type("txtMonth", Keys.D1, Keys.D3));
            Assert.Equal("0", Type("txtMonth", Keys.D0));
            // 2024 年 2 月只有 29 天 / February 2024 has 29 days
            Type("txtYear", Keys.D2, Keys.D0, Keys.D2, Keys.D4);
            Type("txtMonth", Keys.D2);
            Assert.Equal("3", Type("txtDay", Keys.D3, Keys.D0));
            Assert.Equal("29", Type("txtDay", Keys.D2, Keys.D9));
            // 月份仍为 0 时日按 1 月算 / with the month still at 0 the day goes by January
            Type("txtMonth", Keys.D0);
            Assert.Equal("31", Type("txtDay", Keys.D3, Keys.D1));
            Assert.Equal("2", Type("txtHour", Keys.D2, Keys.D4));
            Assert.Equal("59", Type("txtMinite", Keys.D5, Keys.D9, Keys.D0));
            Assert.Equal("09", Type("txtSecond", Keys.A, Keys.Space));
        }

        [Fact]
        public void DeleteAndBackspace_RemoveAtTheCaretOrTheSelection()
        {
            Assert.Equal("200", Edit(2, 0, Keys.Delete));
            Assert.Equal("2020", Edit(4, 0, Keys.Delete));
            Assert.Equal("20", Edit(1, 2, Keys.Delete));
            Assert.Equal("200", Edit(3, 0, Keys.Back));
            Assert.Equal("2020", Edit(0, 0, Keys.Back));
            Assert.Equal("0", Edit(0, 3, Keys.Back));
        }
    }
}
