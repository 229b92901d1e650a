using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace xwDateTimePicker.DateTimePicker
{
    /// <summary>
    /// 时间控件的设计文件
    /// </summary>
    partial class xwDateTimePicker
    {

        #region 组件设计工具生成的代码

        /// <summary>
        /// 设计器所必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtMonth = new System.Windows.Forms.TextBox();
            this.txtDay = new System.Windows.Forms.TextBox();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.txtMinite = new System.Windows.Forms.TextBox();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtYear
            // 
            this.txtYear.BackColor = System.Drawing.Color.White;
            this.txtYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtYear.Location = new System.Drawing.Point(10, 22);
            this.txtYear.Margin = new System.Windows.Forms.Padding(0);
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = true;
            this.txtYear.Size = new System.Drawing.Size(29, 16);
            this.txtYear.TabIndex = 0;
            this.txtYear.Text = "2020";
            this.txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtYear_MouseDown);
            // 
            // txtMonth
            // 
            this.txtMonth.BackColor = System.Drawing.Color.White;
            this.txtMonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMonth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtMonth.Location = new System.Drawing.Point(49, 22);
            this.txtMonth.Margin = new System.Windows.Forms.Padding(0);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.ReadOnly = true;
            this.txtMonth.Size = new System.Drawing.Size(17, 16);
            this.txtMonth.TabIndex = 1;
            this.txtMonth.Text = "12";
            this.txtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtYear_MouseDown);
            // 
            // txtDay
            // 
            this.txtDay.BackColor = System.Drawing.Color.White;
            this.txtDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtDay.Location = new System.Drawing.Point(76, 22);
            this.txtDay.Margin = new System.Windows.Forms.Padding(0);
            this.txtDay.Name = "txtDay";
            this.txtDay.ReadOnly = true;
            this.txtDay.Size = new System.Drawing.Size(17, 16);
            this.txtDay.TabIndex = 2;
            this.txtDay.Text = "26";
            this.txtDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtYear_MouseDown);
            // 
            // txtHour
            // 
            this.txtHour.BackColor = System.Drawing.Color.White;
            this.txtHour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtHour.Location = new System.Drawing.Point(103, 22);
            this.txtHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtHour.Name = "txtHour";
            this.txtHour.ReadOnly = true;
            this.txtHour.Size = new System.Drawing.Size(17, 16);
            this.txtHour.TabIndex = 3;
            this.txtHour.Text = "18";
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMinite
            // 
            this.txtMinite.BackColor = System.Drawing.Color.White;
            this.txtMinite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMinite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtMinite.Location = new System.Drawing.Point(130, 22);
            this.txtMinite.Margin = new System.Windows.Forms.Padding(0);
            this.txtMinite.Name = "txtMinite";
            this.txtMinite.ReadOnly = true;
            this.txtMinite.Size = new System.Drawing.Size(17, 16);
            this.txtMinite.TabIndex = 4;
            this.txtMinite.Text = "41";
            this.txtMinite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSecond
            // 
            this.txtSecond.BackColor = System.Drawing.Color.White;
            this.txtSecond.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSecond.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtSecond.Location = new System.Drawing.Point(157, 22);
            this.txtSecond.Margin = new System.Windows.Forms.Padding(0);
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.ReadOnly = true;
            this.txtSecond.Size = new System.Drawing.Size(17, 16);
            this.txtSecond.TabIndex = 5;
            this.txtSecond.Text = "00";
            this.txtSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // xwDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtSecond);
            this.Controls.Add(this.txtMinite);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtDay);
            this.Controls.Add(this.txtMonth);
            this.Controls.Add(this.txtYear);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "xwDateTimePicker";
            this.Size = new System.Drawing.Size(184, 88);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// All boxes are ReadOnly, so typing goes through txtYear_KeyDown; only year, month and day
        /// open the calendar on mouse down.
        /// </summary>
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.TextBox txtMonth;
        private System.Windows.Forms.TextBox txtDay;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMinite;
        private System.Windows.Forms.TextBox txtSecond;
    }
}
