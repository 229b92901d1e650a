/*
 * Builds a window holding the picker, a button and a label, then runs it as the application's
 * message loop; each button click reads the picker's Value and writes it into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace xwDateTimePickerExample
{
    /// <summary>
    /// 示例：承载一个日期时间选择控件的窗体，按钮把控件的时间显示在标签里
    /// Example: a form that hosts one picker; the button shows its Value in the label.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var picker = new xwDateTimePicker.DateTimePicker.xwDateTimePicker { Location = new Point(20, 20) };
            var label = new Label { Location = new Point(20, 110), AutoSize = true };
            var button = new Button { Text = "显示时间 / Show", Location = new Point(20, 70), AutoSize = true };
            // HH is the 24-hour clock, so 7 PM shows as 19:00:00 and not 07:00:00.
            button.Click += (s, e) => label.Text = picker.Value.ToString("yyyy-MM-dd HH:mm:ss");

            var form = new Form { Text = "xwDateTimePicker", ClientSize = new Size(320, 160) };
            form.Controls.AddRange(new Control[] { picker, button, label });
            Application.Run(form);
        }
    }
}
