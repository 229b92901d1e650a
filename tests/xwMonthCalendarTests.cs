/*
 * Opens the picker's drop-down calendar with mouse presses on a box and drives it through clicks
 * and hovers on its labels. The picker sits on a shown form so that screen coordinates and the
 * drop-down work, and each test disposes that form afterwards. DropDown reads the private
 * _dropDown field. Calendar presses the year box and returns the control hosted as the drop-down's
 * first item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static xwDateTimePicker.Tests.xwDateTimePickerTests;
using Picker = xwDateTimePicker.DateTimePicker.xwDateTimePicker;

namespace xwDateTimePicker.Tests
{
    /// <summary>
    /// 通过鼠标事件打开下拉月历并使用它 / Opens the drop-down calendar by mouse events and uses it.
    /// </summary>
    public class xwMonthCalendarTests : IDisposable
    {
        readonly Form form = new Form();
        readonly Picker picker = new Picker { Value = new DateTime(2024, 2, 10, 12, 30, 0) };

        public xwMonthCalendarTests()
        {
            form.Controls.Add(picker);
            form.Show();
        }

        public void Dispose() => form.Dispose();

        ToolStripDropDown DropDown => (ToolStripDropDown)typeof(Picker).GetField("_dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);

        void Press(string box) => Raise(picker.Controls[box], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        Control Calendar()
        {
            Press("txtYear");
            return ((ToolStripControlHost)DropDown.Items[0]).Control;
        }

        [Fact]
        public void DropDown_PressOpensCalendarUnderPickerAndSecondPressClosesIt()
        {
            Control calendar = Calendar();
            Assert.True(DropDown.Visible);
            // The drop-down opens at the picker's bottom-left corner in screen coordinates,
            // directly below it.
            Assert.Equal(picker.PointToScreen(new Point(0, picker.Height)), DropDown.Location);
            Assert.Equal("2024年2月", calendar.Controls["labCurrentDate"].Text);
            // 月历完整地放在下拉框里，没有被裁切 / the calendar fits its drop-down, nothing cropped
            Assert.True(DropDown.ClientRectangle.Contains(calendar.Bounds));

            Press("txtYear");
            Assert.False(DropDown.Visible);
        }

        [Fact]
        public void Calendar_ShowsGridStepsHoversAndWritesClickedDay()
        {
            Control calendar = Calendar();
            // Cells are named AutoLabDateDay0 through AutoLabDateDay41, six rows of seven, filled
            // from a Sunday: 28 January 2024 lands in cell 0.
            Label Cell(int i) => (Label)calendar.Controls["AutoLabDateDay" + i];
            // 2024-02-01 是星期四：前四格是一月末，闰年二月有 29 天 / Feb 1, 2024 is a Thursday; a leap February has 29 days
            Assert.Equal(new[] { "28", "29", "30", "31", "1" }, new[] { 0, 1, 2, 3, 4 }.Select(i => Cell(i).Text));
            Assert.Equal(Color.DarkGray, Cell(3).ForeColor);
            Assert.NotEqual(Color.DarkGray, Cell(4).ForeColor);
            // Feb 1 sits in cell 4, so Feb 29 is cell 4 + 28 = 32, and March 1 to 9 fill cells 33
            // to 41 in grey.
            Assert.Equal("29", Cell(32).Text);
            Assert.Equal(new[] { "1", "9" }, new[] { Cell(33).Text, Cell(41).Text });
            Assert.Equal(Color.DarkGray, Cell(33).ForeColor);

            Label header = (Label)calendar.Controls["labCurrentDate"];
            Raise(calendar.Controls["labNextYear"], "OnClick", EventArgs.Empty);
            Assert.Equal("2025年2月", header.Text);
            // Feb 1, 2025 is a Saturday, so it moves to cell 6.
            Assert.Equal("1", Cell(6).Text);
            Raise(calendar.Controls["labPrevMonth"], "OnClick", EventArgs.Empty);
            Assert.Equal("2025年1月", header.Text);
            // Going back a year and then forward a month steps 2025-01 to 2024-01 to 2024-02.
            Raise(calendar.Controls["labPrevYear"], "OnClick", EventArgs.Empty);
            Raise(calendar.Controls["labNextMonth"], "OnClick", EventArgs.Empty);
            Assert.Equal("2024年2月", header.Text);
            // 换月后每个日期标签仍只有一个点击处理 / after the month changes each day still has one click handler
            var handlers = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Cell(33));
            Assert.Single(handlers[typeof(Control).GetField("MouseClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)].GetInvocationList());

            Raise(Cell(4), "OnMouseEnter", EventArgs.Empty);
            // Hovering a cell shows its weekday and its unpadded date in labSelectedDate.
            Assert.Equal("星期四 , 2024-2-1", calendar.Controls["labSelectedDate"].Text);

            // Clicking grey cell 33 picks 1 March, keeps the picker's 12:30:00 time and closes the
            // drop-down.
            Raise(Cell(33), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(new DateTime(2024, 3, 1, 12, 30, 0), picker.Value);
            Assert.False(DropDown.Visible);
        }
    }
}
