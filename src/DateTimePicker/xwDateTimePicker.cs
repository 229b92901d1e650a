/*
 * A compact date-time editor: six borderless text boxes hold year, month, day, hour, minute and
 * second, and the control paints the dashes, colons and a rounded background between them. Because
 * the boxes are read-only, keystrokes do not edit them directly; one shared KeyDown handler builds
 * the would-be text, checks it against the field's range and writes it back only if it passes.
 * Value connects the boxes to a DateTime: its setter fills the boxes, and its getter parses them
 * back, clamps the date parts and rewrites the boxes in normalized form. Clicking a date box
 * toggles a drop-down that hosts a month calendar given this control. Every paint lays the boxes
 * out again from the current font and resizes the control to fit them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace xwDateTimePicker.DateTimePicker
{
    /// <summary>
    /// 日期时间选择控件
    /// </summary>
    [ToolboxItem(true)]
    public partial class xwDateTimePicker : UserControl
    {
        /// <summary>
        /// 时间控件圆角程度
        /// </summary>
        int _Radius = 1;
        /// <summary>
        ///     获取或设置窗口圆角程度。
        /// </summary>
        public int Radius
        {
            get => _Radius;
            // Values below 1 are rejected; a valid change repaints, so the new corner shape and
            // region are applied in the next OnPaint.
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _Radius = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 时间控件当前显示时间
        /// </summary>
        DateTime _value = DateTime.Now;

        /// <summary>
        ///     设置或获取控件显示的时间。
        /// </summary>
        public DateTime Value
        {
            get
            {
                // Rebuilt from the six boxes on every read. A year, month or day of 0 reads as 1 and
                // a day past the month's end as its last day, e.g. month 02 with day 31 in 2024 reads
                // as 29; an empty time box reads as 0. 年月日为0时按1读，日超出当月天数时按月末读
                int year = Math.Max(1, txtYear.Text.ToInt(2020)), month = Math.Max(1, txtMonth.Text.ToInt(1));
                _value = new DateTime(year, month, Math.Min(Math.Max(1, txtDay.Text.ToInt(1)), DateTime.DaysInMonth(year, month)), txtHour.Text.ToInt(0), txtMinite.Text.ToInt(0), txtSecond.Text.ToInt(0));
                // Writing the parsed parts back normalizes the boxes, e.g. a month typed as "2"
                // shows as "02" and a day clamped from 31 to 29 shows as 29, so reading Value can
                // change the displayed text.
                this.Year = _value.Year;
                this.Month = _value.Month;
                this.Day = _value.Day;
                txtHour.Text = _value.Hour.ToString("00");
                txtMinite.Text = _value.Minute.ToString("00");
                txtSecond.Text = _value.Second.ToString("00");
                return _value;
            }
            set
            {
                // A DateTime's parts are always in range, so the Month and Day checks never throw
                // from here.
                this.Year = value.Year;
                this.Month = value.Month;
                this.Day = value.Day;
                txtHour.Text = value.Hour.ToString("00");
                txtMinite.Text = value.Minute.ToString("00");
                txtSecond.Text = value.Second.ToString("00");
                _value = value;
            }
        }

        /// <summary>
        /// Write-only helpers hidden from the designer and IntelliSense; Year writes without
        /// padding, so 2024 shows "2024" and 5 shows "5".
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int Year { set => txtYear.Text = value.ToString(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int Month
        {
            // Out-of-range values throw before the box changes; valid ones become two digits, e.g.
            // 3 becomes "03".
            set
            {
                if (value < 1 || value > 12)
                {
                    throw new ArgumentOutOfRangeException("月份范围是1至12.");
                }

                txtMonth.Text = value.ToString("d2");
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int Day
        {
            // Only the 1 to 31 bound is checked here, not the month's length; Value's getter is
            // where day 31 in a 30-day month gets clamped.
            set
            {
                if (value < 1 || value > 31)
                {
                    throw new ArgumentOutOfRangeException("日期范围是1至31.");
                }

                txtDay.Text = value.ToString("d2");
            }
        }

        /// <summary>
        /// 月历控件
        /// </summary>
        private xwMonthCalendar _monthCalendar;
        /// <summary>
        /// 提供容器，用于承载月历控件
        /// </summary>
        private ToolStripDropDown _dropDown;
        /// <summary>
        /// 月历控件是否显示
        /// </summary>
        private bool _dropDownShow = false; 

        public xwDateTimePicker()
        {
            // InitializeComponent must run first, because everything below wires or writes the
            // text boxes it creates.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,true);

            // GotFocus and Click both select the whole text, so each entry into a box starts fresh
            // and the first digit typed replaces the old value instead of being inserted into it.
            txtYear.GotFocus += txtYear_GotFocus;
            txtMonth.GotFocus += txtYear_GotFocus;
            txtDay.GotFocus += txtYear_GotFocus;
            txtHour.GotFocus += txtYear_GotFocus;
            txtMinite.GotFocus += txtYear_GotFocus;
            txtSecond.GotFocus += txtYear_GotFocus;

            txtYear.Click += txtYear_GotFocus;
            txtMonth.Click += txtYear_GotFocus;
            txtDay.Click += txtYear_GotFocus;
            txtHour.Click += txtYear_GotFocus;
            txtMinite.Click += txtYear_GotFocus;
            txtSecond.Click += txtYear_GotFocus;
            // All six boxes share one KeyDown handler, which tells them apart by Name.
            txtYear.KeyDown += txtYear_KeyDown;
            txtMonth.KeyDown += txtYear_KeyDown;
            txtDay.KeyDown += txtYear_KeyDown;
            txtHour.KeyDown += txtYear_KeyDown;
            txtMinite.KeyDown += txtYear_KeyDown;
            txtSecond.KeyDown += txtYear_KeyDown;
            //初始化设置
            this.Value = DateTime.Now;
            // Run once here because the BackColorChanged subscription below only covers later
            // changes.
            RefershBack();
            //背景色改变后重新刷新颜色
            this.BackColorChanged += (s, e) => RefershBack();
        }

        /// <summary>
        /// Wired to the year, month and day boxes; each click toggles the calendar. Opening builds
        /// a new calendar and drop-down shown right under the control at (0, Height), and the
        /// Closed handler clears the flag however the drop-down closes, such as by clicking
        /// elsewhere.
        /// </summary>
        private void txtYear_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_dropDownShow)
            {
                // 释放上一次关闭的下拉框和月历 / The drop-down and calendar of the last opening are released.
                _dropDown?.Dispose();
                _dropDownShow = true;
                _monthCalendar = new xwMonthCalendar(this);
                _dropDown = new ToolStripDropDown() { Padding = Padding.Empty, Margin = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_monthCalendar) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty });

                _dropDown.Show(this,new Point(0, this.Height));
                _dropDown.Closed += (s1, e1) =>
                {
                    _dropDownShow = false;
                };

            }
            else
            {
                // A click while it is open closes it; the Closed handler then sets the flag to
                // false as well.
                _dropDownShow = false;
                DropDownClose();
            }

        }

        /// <summary>
        /// 关闭月历控件
        /// </summary>
        public void DropDownClose()
        {
            // Nothing is closed when no drop-down was created or it is already disposed; the
            // calendar reference is dropped, but the drop-down object is kept until the next
            // opening disposes it.
            if (_dropDown != null)
            {
                if (!_dropDown.IsDisposed)
                {
                    _dropDown.Close();
                }
            }
            _monthCalendar = null;
        }

        /// <summary>
        /// 背景色刷新
        /// </summary>
        private void RefershBack()
        {
           
            // Text boxes do not accept a transparent BackColor, so a transparent picker gets white
            // boxes on its painted background; any other color is copied to the boxes so they
            // blend in.
            if (this.BackColor == Color.Transparent)
            {
                txtYear.BackColor = txtMonth.BackColor = txtDay.BackColor = txtHour.BackColor = txtMinite.BackColor = txtSecond.BackColor = Color.White;
            }
            else
            {
                txtYear.BackColor = txtMonth.BackColor = txtDay.BackColor = txtHour.BackColor = txtMinite.BackColor = txtSecond.BackColor = this.BackColor;
            }
        

        }

        /// <summary>
        /// 输入控件时仅允许输入数字
        /// </summary>
        private void txtYear_KeyDown(object sender, KeyEventArgs e)
        {
            // The boxes are read-only, so a key does not edit them by itself; this handler builds
            // the resulting text in value and assigns it.
            e.SuppressKeyPress = false;
            if (!(sender is TextBox o)) return;
            string value = o.Text;


            // Name decides the field; a box with any other name keeps the Year check.
            SelectType selectType = SelectType.Year;
            switch (o.Name)
            {
                case nameof(txtYear): selectType = SelectType.Year; break;
                case nameof(txtMonth): selectType = SelectType.Month; break;
                case nameof(txtDay): selectType = SelectType.Day; break;
                case nameof(txtHour): selectType = SelectType.Hour; break;
                case nameof(txtMinite): selectType = SelectType.Minute; break;
                case nameof(txtSecond): selectType = SelectType.Second; break;
            }
            // Only top-row and numeric-pad digits insert text; Delete and Backspace are handled
            // next, and every other key is ignored.
            bool isNumberKey = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9);
            if (!isNumberKey)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // 删除键
                    if (o.SelectionLength > 0)
                    {
                        // Delete with no selection removes the character after the caret, e.g.
                        // "12" with the caret at 0: len = 2 - 0 - 1 = 1, giving "" + "2" = "2"; at
                        // the end len clamps to 0 and the text stays the same.
                        value = o.Text.Substring(0, o.SelectionStart) + o.Text.Substring(o.SelectionStart + o.SelectionLength);
                    }
                    else if (o.SelectionStart >= 0)
                    {
                        int len = (o.Text.Length - o.SelectionStart) - 1;
                        len = len < 0 ? 0 : len;
                        value = value.Substring(0, o.SelectionStart) + value.Substring(value.Length - len);
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    //                  退格
                    if (o.SelectionLength > 0)
                    {
                        value = o.Text.Substring(0, o.SelectionStart) + o.Text.Substring(o.SelectionStart + o.SelectionLength);
                    }
                    else if (o.SelectionStart >= 0)
                    {
                        // Backspace removes the character before the caret, e.g. "12" with the
                        // caret at 2: len = 1, giving "1" + "" = "1"; at caret 0 nothing is
                        // removed.
                        int len = o.SelectionStart - 1;
                        len = len < 0 ? 0 : len;
                        value = value.Substring(0, len) + value.Substring(o.SelectionStart);
                    }
                }
                else
                {
                    return;
                }
                // Deletions skip the range checks, so a box can be left empty or partial; Value's
                // getter then falls back to its defaults.
                o.Text = value;
                // The caret always goes to the end after an edit, wherever it was before.
                o.SelectionStart = value.Length;
                return;
            }
            // A selection is replaced by the digit; after the select-all on focus, "2020" plus key
            // 1 becomes "1".
            if (o.SelectionLength > 0)
            {
                value = value.Substring(0, o.SelectionStart) + KeyName(e.KeyCode).ToString() + value.Substring(o.SelectionStart + o.SelectedText.Length);
            }
            else
            {
                if (o.SelectionStart >= 0)
                {
                    // With no selection the digit is inserted at the caret, e.g. "1" with the
                    // caret at 1 and key 2 gives "12".
                    value = value.Substring(0, o.SelectionStart) + KeyName(e.KeyCode).ToString() + value.Substring(o.SelectionStart);
                }
                else
                {
                    value = value.Substring(0, o.SelectionStart) + KeyName(e.KeyCode).ToString();
                }
            }

            // The candidate text is kept only if its number fits the field; otherwise the handler
            // returns and the box keeps its old text. Text that does not parse counts as 0.
            switch (selectType)
            {
                case SelectType.Year:
                    // Year must be 1 to 9998 (strictly below 9999), so a year entry cannot begin
                    // with "0".
                    if (!(value.ToInt(0) > 0 && value.ToInt(0) < 9999))
                    {
                        return;
                    }
                    break;
                case SelectType.Month:
                    // Month allows 0 so that a leading zero can be typed before the second digit,
                    // e.g. "0" then "03"; "1" then "3" gives 13 and is refused.
                    if (!(value.ToInt(0) >= 0 && value.ToInt(0) <= 12))
                    {
                        return;
                    }
                    break;
                case SelectType.Day:
                    // A month box still at 0 counts as January, so the day may go up to 31. 月份为0时按1月算
                    DateTime t = new DateTime(Math.Max(1, txtYear.Text.ToInt(1)), Math.Max(1, txtMonth.Text.ToInt(1)), 1, 0, 0, 0);
                    // Going to the first of the next month and back 10 seconds lands on this
                    // month's last day, e.g. 2024-02 gives 2024-03-01 00:00:00 minus 10 s =
                    // 2024-02-29, so maxday is 29.
                    t = t.AddMonths(1).AddSeconds(-10);
                    int maxday = t.Day;

                    if (!(value.ToInt(0) >= 0 && value.ToInt(0) <= maxday))
                    {
                        return;
                    }
                    break;
                case SelectType.Hour:
                    // Hours take 0 to 23, and minutes and seconds 0 to 59; as with month and day,
                    // 0 is allowed so that two-digit entry can start with zero.
                    if (!(value.ToInt(0) >= 0 && value.ToInt(0) <= 23))
                    {
                        return;
                    }
                    break;
                case SelectType.Minute:
                case SelectType.Second:
                    if (!(value.ToInt(0) >= 0 && value.ToInt(0) <= 59))
                    {
                        return;
                    }
                    break;

            }
            o.Text = value;
            o.SelectionStart = value.Length;






        }
        /// <summary>
        /// 转换键
        /// </summary>
        private char KeyName(Keys keycode)
        {
            // Numeric-pad keys are mapped through the switch; top-row digits take the else branch,
            // where the cast works because Keys.D0 to Keys.D9 are 48 to 57, the character codes of
            // '0' to '9'.
            if (keycode >= Keys.NumPad0 && keycode <= Keys.NumPad9)
            {
                switch (keycode)
                {
                    case Keys.D0:
                    case Keys.NumPad0:
                        return '0';
                    case Keys.D1:
                    case Keys.NumPad1:
                        return '1';
                    case Keys.D2:
                    case Keys.NumPad2:
                        return '2';
                    case Keys.D3:
                    case Keys.NumPad3:
                        return '3';
                    case Keys.D4:
                    case Keys.NumPad4:
                        return '4';
                    case Keys.D5:
                    case Keys.NumPad5:
                        return '5';
                    case Keys.D6:
                    case Keys.NumPad6:
                        return '6';
                    case Keys.D7:
                    case Keys.NumPad7:
                        return '7';
                    case Keys.D8:
                    case Keys.NumPad8:
                        return '8';
                    case Keys.D9:
                    case Keys.NumPad9:
                        return '9';
                }
                return ' ';
            }
            else
            {
                return (char)keycode;
            }

        }

        
        /// <summary>
        /// 获取焦点后全选文字
        /// </summary>
        private void txtYear_GotFocus(object sender, EventArgs e)
        {
            // Selecting everything makes the next digit replace the whole value.
            if (sender is TextBox o)
            {
                o.SelectAll();
            }


        }
        /// <summary>
        /// Copies the control's ForeColor to all six boxes; the painted separators take their color
        /// from txtYear, so they follow as well.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            txtYear.ForeColor = txtMonth.ForeColor = txtDay.ForeColor = txtHour.ForeColor = this.ForeColor;
            txtMinite.ForeColor = txtSecond.ForeColor = this.ForeColor;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;//设置高质量绘图
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;//设置高质量绘图
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;//设置插值算法
            // Height is forced to twice a box's client height, so a Height set from outside is
            // overridden at the next paint; e.g. a 16 px box gives 32.
            this.Height = txtYear.ClientSize.Height * 2;

            //文本框高度和时间控件高度不一致时文本框垂直位置
            int v = ((this.Height - txtYear.Height) / 2);
            // v centers the boxes vertically: with Height 32 and a 16 px box, v = (32 - 16) / 2 =
            // 8; a negative result clamps to 0.
            v = v > 0 ? v : 0;
            // The boxes take the control's Font on each paint and are then shrunk to
            // PreferredSize, so a larger font widens the whole picker.
            txtYear.Font = txtMonth.Font = txtDay.Font = txtHour.Font = txtMinite.Font = txtSecond.Font = this.Font;
            int dashCharWidth = (int)e.Graphics.MeasureString("-", this.Font).Width;
            int colonCharWidth = (int)e.Graphics.MeasureString(":", this.Font).Width;
            txtYear.Size = txtYear.PreferredSize;
            txtMonth.Size = txtMonth.PreferredSize;
            txtDay.Size = txtDay.PreferredSize;
            txtHour.Size = txtHour.PreferredSize;
            txtMinite.Size = txtMinite.PreferredSize;
            txtSecond.Size = txtSecond.PreferredSize;
            // Boxes sit left to right from x = 10, with a gap one dash wide between date parts, 10
            // px between date and time, and one colon wide between time parts; the separators are
            // drawn into these gaps below.
            txtYear.Location = new Point(10 , v);
            txtMonth.Location = new Point( txtYear.Right+ dashCharWidth, v);
            txtDay.Location = new Point(  txtMonth.Right+ dashCharWidth, v);
            txtHour.Location = new Point(  txtDay.Right+ 10, v);
            txtMinite.Location = new Point( txtHour.Right + colonCharWidth,  v);
            txtSecond.Location = new Point( txtMinite.Right + colonCharWidth, v);
            // Width follows the last box plus a 10 px margin, so a Width set from outside does not
            // last past the next paint.
            this.Width = txtSecond.Right + 10;
            Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath path = GetRoundedRectPath(bounds, _Radius);

            //圆角设置
            // The region is replaced only when its shape changed, since setting it repaints the
            // control; the replaced one is released. 形状不变时不重设区域
            Region region = new Region(path);
            if (this.Region != null && this.Region.Equals(region, e.Graphics)) region.Dispose();
            else { Region old = this.Region; this.Region = region; old?.Dispose(); }

            try
            {
                Graphics g = e.Graphics;

                using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                {
                    // The background is filled only inside the rounded path, matching the region
                    // set above.
                    g.FillPath(backBrush, path);
                }
                SolidBrush splitterBrush = new SolidBrush(txtYear.ForeColor);

                //分割符号
                g.DrawString("-", this.Font, splitterBrush, new PointF(txtYear.Bounds.Right, v));
                // Each separator starts at the right edge of the box before it, in the gap left
                // during layout, at the same top v as the boxes.
                g.DrawString("-", this.Font, splitterBrush, new PointF(txtMonth.Bounds.Right, v));

                g.DrawString(":", this.Font, splitterBrush, new PointF(txtHour.Bounds.Right, v));

                g.DrawString(":", this.Font, splitterBrush, new PointF(txtMinite.Bounds.Right, v));
                splitterBrush.Dispose();
            }
            catch (Exception e1)
            {
                // Drawing errors are written to the console instead of ending the paint; the path
                // is disposed after the block either way.
                Console.WriteLine(e1);
            }
            path.Dispose();

        }

   
        /// <summary>
        /// 获取圆角
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Values below 1 become 1, the smallest arc square.
            if (radius <= 0)
            {
                radius = 1;
            }

            // The radius is used as the side of each corner arc's square, so the visible corner
            // radius is half of it; e.g. 8 on a 184 by 32 rectangle puts 8 by 8 squares at (0,0),
            // (176,0), (176,24) and (0,24), giving 4 px corners.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // Arcs run clockwise from the top-left; each new arc is joined to the previous one by
            // a straight edge, and CloseFigure adds the left edge.
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Releases the components container; the text boxes, as child controls, are released by
        /// the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
    }
}
