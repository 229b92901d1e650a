namespace xwDateTimePicker.DateTimePicker
{
    partial class xwMonthCalendar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xwMonthCalendar));
            this.labPrevYear = new System.Windows.Forms.Label();
            this.labPrevMonth = new System.Windows.Forms.Label();
            this.labNextMonth = new System.Windows.Forms.Label();
            this.labNextYear = new System.Windows.Forms.Label();
            this.labCurrentDate = new System.Windows.Forms.Label();
            this.labSelectedDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labPrevYear
            // 
            this.labPrevYear.Image = ((System.Drawing.Image)(resources.GetObject("labPrevYear.Image")));
            this.labPrevYear.Location = new System.Drawing.Point(5, 5);
            this.labPrevYear.Name = "labPrevYear";
            this.labPrevYear.Size = new System.Drawing.Size(13, 13);
            this.labPrevYear.TabIndex = 0;
            this.labPrevYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPrevYear.Click += new System.EventHandler(this.LabPrevYear_Click);
            this.labPrevYear.MouseEnter += new System.EventHandler(this.LabPrevYear_MouseEnter);
            this.labPrevYear.MouseLeave += new System.EventHandler(this.LabPrevYear_MouseLeave);
            // 
            // labPrevMonth
            // 
            this.labPrevMonth.Image = ((System.Drawing.Image)(resources.GetObject("labPrevMonth.Image")));
            this.labPrevMonth.Location = new System.Drawing.Point(23, 5);
            this.labPrevMonth.Name = "labPrevMonth";
            this.labPrevMonth.Size = new System.Drawing.Size(13, 13);
            this.labPrevMonth.TabIndex = 1;
            this.labPrevMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPrevMonth.Click += new System.EventHandler(this.LabPrevYear_Click);
            this.labPrevMonth.MouseEnter += new System.EventHandler(this.LabPrevYear_MouseEnter);
            this.labPrevMonth.MouseLeave += new System.EventHandler(this.LabPrevYear_MouseLeave);
            // 
            // labNextMonth
            // 
            this.labNextMonth.Image = ((System.Drawing.Image)(resources.GetObject("labNextMonth.Image")));
            this.labNextMonth.Location = new System.Drawing.Point(144, 5);
            this.labNextMonth.Name = "labNextMonth";
            this.labNextMonth.Size = new System.Drawing.Size(13, 13);
            this.labNextMonth.TabIndex = 2;
            this.labNextMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNextMonth.Click += new System.EventHandler(this.LabPrevYear_Click);
            this.labNextMonth.MouseEnter += new System.EventHandler(this.LabPrevYear_MouseEnter);
            this.labNextMonth.MouseLeave += new System.EventHandler(this.LabPrevYear_MouseLeave);
            // 
            // labNextYear
            // 
            this.labNextYear.Image = ((System.Drawing.Image)(resources.GetObject("labNextYear.Image")));
            this.labNextYear.Location = new System.Drawing.Point(162, 5);
            this.labNextYear.Name = "labNextYear";
            this.labNextYear.Size = new System.Drawing.Size(13, 13);
            this.labNextYear.TabIndex = 3;
            this.labNextYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNextYear.Click += new System.EventHandler(this.LabPrevYear_Click);
            this.labNextYear.MouseEnter += new System.EventHandler(this.LabPrevYear_MouseEnter);
            this.labNextYear.MouseLeave += new System.EventHandler(this.LabPrevYear_MouseLeave);
            // 
            // labCurrentDate
            // 
            this.labCurrentDate.Location = new System.Drawing.Point(41, 5);
            this.labCurrentDate.Name = "labCurrentDate";
            this.labCurrentDate.Size = new System.Drawing.Size(98, 13);
            this.labCurrentDate.TabIndex = 4;
            this.labCurrentDate.Text = "2020年12月";
            this.labCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSelectedDate
            // 
            this.labSelectedDate.Location = new System.Drawing.Point(0, 162);
            this.labSelectedDate.Name = "labSelectedDate";
            this.labSelectedDate.Size = new System.Drawing.Size(180, 18);
            this.labSelectedDate.TabIndex = 5;
            this.labSelectedDate.Text = "label2";
            this.labSelectedDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xwMonthCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labSelectedDate);
            this.Controls.Add(this.labCurrentDate);
            this.Controls.Add(this.labNextMonth);
            this.Controls.Add(this.labNextYear);
            this.Controls.Add(this.labPrevMonth);
            this.Controls.Add(this.labPrevYear);
            this.Name = "xwMonthCalendar";
            this.Size = new System.Drawing.Size(180, 180);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labPrevYear;
        private System.Windows.Forms.Label labPrevMonth;
        private System.Windows.Forms.Label labNextMonth;
        private System.Windows.Forms.Label labNextYear;
        private System.Windows.Forms.Label labCurrentDate;
        private System.Windows.Forms.Label labSelectedDate;
    }
}
