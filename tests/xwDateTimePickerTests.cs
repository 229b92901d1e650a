/*
 * Tests layout, painting, value round-trips, selection and colours by calling the picker's
 * protected event methods directly. Box fetches a child text box by name. Raise invokes the
 * protected OnXxx whose one parameter type exactly matches the argument's type. Paint renders one
 * frame into a 300×100 bitmap, and HasInk then scans part of that bitmap for matching pixels. The
 * assembly attribute turns off parallel runs, so the test classes run one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Picker = xwDateTimePicker.DateTimePicker.xwDateTimePicker;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xwDateTimePicker.Tests
{
    /// <summary>
    /// 通过真实子控件和事件驱动时间控件 / Drives the picker through its real child boxes and events.
    /// </summary>
    public class xwDateTimePickerTests
    {
        internal static TextBox Box(Control picker, string name) => (TextBox)picker.Controls[name];

        /// <summary>调用控件受保护的 OnXxx 方法，引发真实事件 / Raises a real event through a protected OnXxx method.</summary>
        internal static void Raise(object target, string method, EventArgs e) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });

        /// <summary>
        /// Only the picker's own OnPaint draws here, so the bitmap holds what the picker paints
        /// between and around its boxes, not the boxes' text.
        /// </summary>
        static Bitmap Paint(Picker picker)
        {
            var bitmap = new Bitmap(300, 100);
            using (var g = Graphics.FromImage(bitmap))
            {
                Raise(picker, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 300, 100)));
            }
            return bitmap;
        }

        [Fact]
        public void Show_LaysOutBoxesFromFontAndClipsToRoundedCorners()
        {
            var picker = new Picker { Font = new Font(FontFamily.GenericSansSerif, 14F), Radius = 12, BackColor = Color.White };
            // 第一次绘制按新字体排列文本框，控件高度在下一次绘制时跟上 / the height follows on the next paint
            Paint(picker);
            var bitmap = Paint(picker);
            TextBox year = Box(picker, "txtYear"), month = Box(picker, "txtMonth"), day = Box(picker, "txtDay"), hour = Box(picker, "txtHour"), second = Box(picker, "txtSecond");

            Assert.Equal(picker.Font, year.Font);
            // The picker is twice a box's inner height tall and ends 10 pixels past the seconds
            // box, matching the 10-pixel margin before the year box; the date and time groups are
            // also 10 pixels apart.
            Assert.Equal(year.ClientSize.Height * 2, picker.Height);
            Assert.Equal(second.Right + 10, picker.Width);
            Assert.Equal(10, year.Left);
            Assert.True(month.Left > year.Right && day.Left > month.Right);
            Assert.Equal(day.Right + 10, hour.Left);
            // 年与月之间画了分隔符 / a separator is drawn between year and month
            Assert.True(HasInk(bitmap, year.Right, month.Left, year.Top, year.Bottom));
            Assert.False(picker.Region.IsVisible(0, 0));
            Assert.True(picker.Region.IsVisible(picker.Width / 2, picker.Height / 2));
            // 形状不变时重绘不换区域，改圆角才换 / a repaint keeps the region until its shape changes
            Region region = picker.Region;
            Paint(picker);
            Assert.Same(region, picker.Region);
            picker.Radius = 4;
            Paint(picker);
            Assert.NotSame(region, picker.Region);
            Assert.Throws<ArgumentOutOfRangeException>(() => picker.Radius = 0);
        }

        /// <summary>
        /// Scans the half-open rectangle [left, right) × [top, bottom) and returns at the first
        /// pixel the predicate accepts. With no predicate given, any pixel below mid brightness
        /// counts, which on a white background means ink.
        /// </summary>
        static bool HasInk(Bitmap bitmap, int left, int right, int top, int bottom, Func<Color, bool> ink = null)
        {
            for (int x = left; x < right; x++)
                for (int y = top; y < bottom; y++)
                    if ((ink ?? (c => c.GetBrightness() < 0.5f))(bitmap.GetPixel(x, y))) return true;
            return false;
        }

        [Fact]
        public void Value_WritesPaddedBoxesAndReadsThemBackPadded()
        {
            var picker = new Picker { Value = new DateTime(2024, 3, 5, 7, 8, 9) };
            Assert.Equal(new[] { "2024", "03", "05", "07", "08", "09" },
                new[] { "txtYear", "txtMonth", "txtDay", "txtHour", "txtMinite", "txtSecond" }.Select(n => Box(picker, n).Text));

            // Reading Value parses the boxes and writes them back padded, so "4" reads as April
            // and the box then shows "04".
            Box(picker, "txtMonth").Text = "4";
            Box(picker, "txtSecond").Text = "7";
            Assert.Equal(new DateTime(2024, 4, 5, 7, 8, 7), picker.Value);
            Assert.Equal("04", Box(picker, "txtMonth").Text);
            Assert.Equal("07", Box(picker, "txtSecond").Text);

            // 日超出当月天数按月末读，月和日为 0 按 1 读 / a day past the month's end reads as its last day, a 0 as 1
            Box(picker, "txtMonth").Text = "02";
            Box(picker, "txtDay").Text = "31";
            // 2024 is a leap year, so day 31 in February reads as 29.
            Assert.Equal(new DateTime(2024, 2, 29, 7, 8, 7), picker.Value);
            Box(picker, "txtMonth").Text = "0";
            Box(picker, "txtDay").Text = "0";
            Assert.Equal(new DateTime(2024, 1, 1, 7, 8, 7), picker.Value);
        }

        [Fact]
        public void Value_BoxEmptiedByKeyboardFallsBackToDefault()
        {
            var picker = new Picker { Value = new DateTime(2024, 3, 5, 7, 8, 9) };
            TextBox year = Box(picker, "txtYear");
            // Focus selects all four digits, so Delete clears the box; the next Value read fills
            // the empty year with 2020 and writes that back.
            Raise(year, "OnGotFocus", EventArgs.Empty);
            Raise(year, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal("", year.Text);
            Assert.Equal(new DateTime(2020, 3, 5, 7, 8, 9), picker.Value);
            Assert.Equal("2020", year.Text);
        }

        [Fact]
        public void MonthAndDaySetters_RefuseOutOfRangeValues()
        {
            var picker = new Picker();
            // Text in the boxes reads a 0 as 1, but these setters reject 0 as well as 13 and 32.
            Assert.Throws<ArgumentOutOfRangeException>(() => picker.Month = 13);
            Assert.Throws<ArgumentOutOfRangeException>(() => picker.Month = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => picker.Day = 32);
            Assert.Throws<ArgumentOutOfRangeException>(() => picker.Day = 0);
        }

        [Fact]
        public void Select_FocusOrClickSelectsTheWholeBox()
        {
            var picker = new Picker { Value = new DateTime(2024, 3, 5, 7, 8, 9) };
            TextBox day = Box(picker, "txtDay"), minute = Box(picker, "txtMinite");
            Raise(day, "OnGotFocus", EventArgs.Empty);
            Assert.Equal("05", day.SelectedText);

            // The caret is moved to the end first, so the click has to widen it to the whole box.
            minute.Select(2, 0);
            Raise(minute, "OnClick", EventArgs.Empty);
            Assert.Equal("08", minute.SelectedText);
        }

        [Fact]
        public void Colours_BackColorGoesToBoxesAndForeColorToBoxesAndSeparators()
        {
            var picker = new Picker();
            // Boxes start white and take the picker's BackColor, except Transparent, for which
            // they go back to white.
            Assert.Equal(Color.White, Box(picker, "txtHour").BackColor);
            picker.BackColor = Color.LightYellow;
            Assert.Equal(Color.LightYellow, Box(picker, "txtHour").BackColor);
            picker.BackColor = Color.Transparent;
            Assert.Equal(Color.White, Box(picker, "txtSecond").BackColor);

            picker.BackColor = Color.White;
            picker.ForeColor = Color.Blue;
            Assert.Equal(Color.Blue, Box(picker, "txtYear").ForeColor);
            Assert.Equal(Color.Blue, Box(picker, "txtSecond").ForeColor);
            var bitmap = Paint(picker);
            TextBox hour = Box(picker, "txtHour"), minute = Box(picker, "txtMinite");
            // The separator between hour and minute must contain a mostly blue pixel, showing that
            // ForeColor also reaches the painted separators.
            Assert.True(HasInk(bitmap, hour.Right, minute.Left, hour.Top, hour.Bottom, c => c.B > 128 && c.R < 128 && c.G < 128));
        }
    }
}
