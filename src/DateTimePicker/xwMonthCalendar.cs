/*
 * Builds a month calendar for a picker's drop-down as a 7×6 grid of day labels that always shows
 * 42 consecutive dates, greying the neighbouring months' days. The constructor creates the grid
 * once through DateInit and fills it through ShowDate, which finds the labels by name and stores
 * each cell's date in its Tag. The four navigation labels move CurrentDate by a month or a year
 * and redraw. Clicking a day copies its Tag date into the picker's Year, Month and Day and closes
 * the drop-down, while hovering shows that date's weekday at the bottom.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace xwDateTimePicker.DateTimePicker
{
    [ToolboxItem(false)]
    public partial class xwMonthCalendar : UserControl
    {
        /// <summary>
        /// The owning picker: its Value and Font are read at construction, and it is written to
        /// when a day is clicked.
        /// </summary>
        private readonly xwDateTimePicker xwDateTimePicker;
        /// <summary>
        /// Indexed by (int)DayOfWeek, so Sunday must stay first.
        /// </summary>
        private readonly string[] Weekday = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        /// <summary>
        /// Dates of the greyed cells from neighbouring months, indexed by grid cell; this month's
        /// cells are not written here.
        /// </summary>
        private readonly DateTime[] TempDateDay = new DateTime[42];
        private readonly Font _font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Only its year and month choose the shown month; navigating never changes the picker's
        /// value.
        /// </summary>
        private DateTime CurrentDate;
        /// <summary>
        /// 日期标签的事件是否已挂接 / Whether the day labels' handlers are hooked yet.
        /// </summary>
        private bool _dayEventsHooked;

        /// <summary>
        /// 月分页构造函数
        /// </summary>
        public xwMonthCalendar(xwDateTimePicker AlPicker)
        {
            InitializeComponent();
            BackColor = Color.White;
            xwDateTimePicker = AlPicker;
            CurrentDate = xwDateTimePicker.Value;
            // Replaces the field's initial font before DateInit, which gives _font to every header
            // and day label.
            _font = xwDateTimePicker.Font;
            // 月历自身也用控件字体，放入下拉框后不再按下拉框字体缩放而被裁切
            // The calendar itself keeps the picker's font too, so the drop-down's font does not rescale and crop it.
            Font = _font;

            // Must run before ShowDate, which finds the day labels by name; without them
            // Controls[...] returns null and setting Text throws.
            DateInit();
            //显示当前日期
            ShowDate(CurrentDate.Year, CurrentDate.Month);
            // The footer starts with today's weekday and date, not the picker's value.
            labSelectedDate.Text = Weekday[(int)DateTime.Today.DayOfWeek] + " , " + DateTime.Today.Year + "/" + DateTime.Today.Month + "/" + DateTime.Today.Day;
        }
        #region 日期初始化
        /// <summary>
        /// 日期初始化
        /// </summary>
        private void DateInit()
        {
            //显示周
            Label[] labTempDate = new Label[7];
            string[] TempWeek = new string[] { "日", "一", "二", "三", "四", "五", "六" };
            for (int i = 0; i <= 6; i++)
            {
                labTempDate[i] = new Label { Text = TempWeek[i], Width = 20, Height = 16, Font = _font, Location = new Point(3 + i * 25, 25), ForeColor = Color.FromArgb(85, 85, 85) };
            }
            // Sunday and Saturday headers are tinted.
            labTempDate[0].ForeColor = labTempDate[6].ForeColor = Color.FromArgb(255, 128, 128);
            //显示周
            Controls.AddRange(labTempDate);

            //显示日期
            int tag = 0;
            Label[] LabDateDay = new Label[42];
            // Cell index is row * 7 + column, so cell 9 is row 1, column 2; rows are 18 pixels
            // apart from y = 47, the last at y = 137.
            for (int i = 0; i < 6; i++)
            {
                int locationY = 47 + i * 18;
                for (int j = 0; j < 7; j++)
                {
                    LabDateDay[tag] = new Label { Name = "AutoLabDateDay" + tag, Width = 23, Height = 14, Font = _font, Location = new Point(1 + j * 25, locationY), TextAlign = ContentAlignment.MiddleRight };
                    tag++;
                }
            }

            //显示日期
            Controls.AddRange(LabDateDay);
        }
        #endregion
        #region 显示日期
        /// <summary>
        /// 显示日期
        /// </summary>
        private void ShowDate(int year, int month)
        {
            //显示当前年月
            labCurrentDate.Text = year + "年" + month + "月";
            //得到本月的数量
            int[] monthDays = new int[12] { 31, 30, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            //判断是否闰年
            monthDays[1] = (((year % 4) == 0) && ((year % 100) != 0) || (year % 400) == 0) ? 29 : 28;

            DateTime dt = DateTime.Parse(year + "-" + month + "-" + 1);
            // Sunday = 0, so firstWeek is the number of leading cells taken by the previous month.
            int firstWeek = (int)dt.DayOfWeek;

            for (int i = 0; i < 42; i++)
            {
                //找到当前Label
                Label lab = (Label)Controls["AutoLabDateDay" + i];
                lab.Text = "";
                // Clears a hover highlight left over from before the redraw.
                lab.BackColor = Color.Transparent;
                // E.g. a month starting on Wednesday after a 30-day month: firstWeek = 3, so cells
                // 0..2 show 30 - 3 + i + 1 = 28, 29, 30.
                if (firstWeek != 0 && i < firstWeek)	//显示前个月的月末几天
                {
                    lab.Text = "" + (monthDays[dt.AddMonths(-1).Month - 1] - firstWeek + i + 1);
                    lab.ForeColor = Color.DarkGray;
                    TempDateDay[i] = DateTime.Parse(dt.AddMonths(-1).Year + "-" + dt.AddMonths(-1).Month + "-" + (monthDays[dt.AddMonths(-1).Month - 1] - firstWeek + i + 1));
                    lab.Tag = TempDateDay[i];
                }
                else if (i >= firstWeek && i < (monthDays[dt.Month - 1] + firstWeek))	//显示本月的天
                {
                    lab.Text = "" + (i - firstWeek + 1);
                    lab.ForeColor = Color.FromArgb(85, 85, 85);
                    lab.Tag = DateTime.Parse(dt.Year + "-" + dt.Month + "-" + lab.Text);
                }
                else if (i >= (monthDays[dt.Month - 1] + firstWeek))		//显示下个月的头几天
                {
                    // For a 31-day month starting Wednesday, the month fills cells 3..33 and cell
                    // 34 shows 34 - 31 - 3 + 1 = 1.
                    lab.Text = "" + (i - monthDays[dt.Month - 1] - firstWeek + 1);
                    TempDateDay[i] = DateTime.Parse(dt.AddMonths(1).Year + "-" + dt.AddMonths(1).Month + "-" + (i - monthDays[dt.Month - 1] - firstWeek + 1));
                    lab.ForeColor = Color.DarkGray;
                    lab.Tag = TempDateDay[i];
                }
                // 事件只在第一次显示时挂接，换月后不再重复 / Handlers are hooked on the first showing only, not again on each month change.
                if (_dayEventsHooked) continue;
                // The handlers read label.Tag when they fire, so hooking once still follows each
                // redraw; hooking on every ShowDate would stack duplicates and run one click
                // several times.
                lab.MouseLeave += delegate (object sender, EventArgs e)
                {
                    Label label = (Label)sender;
                    label.BackColor = Color.Transparent;
                };
                lab.MouseClick += delegate (object sender, MouseEventArgs e)
                {
                    Label label = (Label)sender;
                    if (xwDateTimePicker != null)
                    {
                        // Every cell falls into one of the three branches above, so its Tag always
                        // holds a date here.
                        DateTime dateSelected = Convert.ToDateTime(label.Tag);
                        xwDateTimePicker.Year = dateSelected.Year;
                        xwDateTimePicker.Month = dateSelected.Month;
                        xwDateTimePicker.Day = dateSelected.Day;
                        xwDateTimePicker.DropDownClose();
                    }
                };
                lab.MouseEnter += delegate (object sender, EventArgs e)
                {
                    Label label = (Label)sender;
                    label.BackColor = Color.FromArgb(247, 248, 249);

                    if (label.Tag != null)
                    {
                        DateTime dateSelected = Convert.ToDateTime(label.Tag);
                        labSelectedDate.Text = Weekday[(int)dateSelected.DayOfWeek] + " , " + dateSelected.Year + "-" + dateSelected.Month + "-" + dateSelected.Day;
                    }
                    else
                    {
                        labSelectedDate.Text = Weekday[(int)DateTime.Today.DayOfWeek] + " , " + DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day;
                    }
                };
            }
            _dayEventsHooked = true;
        }
        #endregion
        #region 上一年月下一年月处理
        /// <summary>
        /// Shared Click handler for all four navigation labels, told apart by sender; any other
        /// sender just redraws the same month.
        /// </summary>
        private void LabPrevYear_Click(object sender, EventArgs e)
        {
            if (sender == labPrevYear)
            {
                CurrentDate = CurrentDate.AddYears(-1);
            }
            else if (sender == labPrevMonth)
            {
                // AddMonths clamps the day, e.g. March 31 becomes February 28 or 29, which is
                // harmless since only year and month are shown.
                CurrentDate = CurrentDate.AddMonths(-1);
            }
            else if (sender == labNextMonth)
            {
                CurrentDate = CurrentDate.AddMonths(1);
            }
            else if (sender == labNextYear)
            {
                CurrentDate = CurrentDate.AddYears(1);
            }
            ShowDate(CurrentDate.Year, CurrentDate.Month);
        }
        /// <summary>
        /// Shared hover highlight for the navigation labels, undone by LabPrevYear_MouseLeave.
        /// </summary>
        private void LabPrevYear_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = Color.FromArgb(247, 248, 249);
        }
        /// <summary>
        /// 清除上一年月下一年月的背景色
        /// </summary>
        private void LabPrevYear_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BackColor = Color.Transparent;
        }
        #endregion
    }
}
