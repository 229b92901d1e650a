/*
 * Lists the six fields of the picker; the shared key handler maps each text box to one of them to
 * choose which range check applies.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace xwDateTimePicker.DateTimePicker
{
    /// <summary>
    /// 时间控件的输入类型定义
    /// </summary>
    public partial class xwDateTimePicker : UserControl
    {
        private enum SelectType
        {
            Year,
            Month,
            Day,
            Hour,
            Minute,
            Second
        }

    }
}
