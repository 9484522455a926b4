namespace IxroTia.Controller
{
    partial class frmTimeSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstTimeNum = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbTimeNum = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTerminalNum = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkHoliday = new System.Windows.Forms.CheckBox();
            this.chkWeek7 = new System.Windows.Forms.CheckBox();
            this.chkWeek6 = new System.Windows.Forms.CheckBox();
            this.chkWeek5 = new System.Windows.Forms.CheckBox();
            this.chkWeek4 = new System.Windows.Forms.CheckBox();
            this.chkWeek3 = new System.Windows.Forms.CheckBox();
            this.chkWeek2 = new System.Windows.Forms.CheckBox();
            this.chkWeek1 = new System.Windows.Forms.CheckBox();
            this.gbArea = new System.Windows.Forms.GroupBox();
            this.dtpArea72 = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpArea71 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea62 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpArea61 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea52 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpArea51 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea42 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpArea41 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea32 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpArea31 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea22 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpArea21 = new System.Windows.Forms.DateTimePicker();
            this.dtpArea12 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpArea11 = new System.Windows.Forms.DateTimePicker();
            this.chkArea7 = new System.Windows.Forms.CheckBox();
            this.chkArea6 = new System.Windows.Forms.CheckBox();
            this.chkArea5 = new System.Windows.Forms.CheckBox();
            this.chkArea4 = new System.Windows.Forms.CheckBox();
            this.chkArea3 = new System.Windows.Forms.CheckBox();
            this.chkArea2 = new System.Windows.Forms.CheckBox();
            this.chkArea1 = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lstTimeNum);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(90, 303);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "已设置时段";
            // 
            // lstTimeNum
            // 
            this.lstTimeNum.FormattingEnabled = true;
            this.lstTimeNum.ItemHeight = 12;
            this.lstTimeNum.Location = new System.Drawing.Point(10, 20);
            this.lstTimeNum.Name = "lstTimeNum";
            this.lstTimeNum.Size = new System.Drawing.Size(70, 268);
            this.lstTimeNum.TabIndex = 0;
            this.lstTimeNum.SelectedIndexChanged += new System.EventHandler(this.lstTimeNum_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.cmbTimeNum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtTerminalNum);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(110, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(222, 49);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 12);
            this.lblStatus.TabIndex = 4;
            // 
            // cmbTimeNum
            // 
            this.cmbTimeNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeNum.FormattingEnabled = true;
            this.cmbTimeNum.Location = new System.Drawing.Point(100, 45);
            this.cmbTimeNum.Name = "cmbTimeNum";
            this.cmbTimeNum.Size = new System.Drawing.Size(111, 20);
            this.cmbTimeNum.TabIndex = 3;
            this.cmbTimeNum.SelectedIndexChanged += new System.EventHandler(this.cmbTimeNum_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "时段编号：";
            // 
            // txtTerminalNum
            // 
            this.txtTerminalNum.Location = new System.Drawing.Point(100, 18);
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.ReadOnly = true;
            this.txtTerminalNum.Size = new System.Drawing.Size(111, 21);
            this.txtTerminalNum.TabIndex = 1;
            this.txtTerminalNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "设置的控制器：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkHoliday);
            this.groupBox2.Controls.Add(this.chkWeek7);
            this.groupBox2.Controls.Add(this.chkWeek6);
            this.groupBox2.Controls.Add(this.chkWeek5);
            this.groupBox2.Controls.Add(this.chkWeek4);
            this.groupBox2.Controls.Add(this.chkWeek3);
            this.groupBox2.Controls.Add(this.chkWeek2);
            this.groupBox2.Controls.Add(this.chkWeek1);
            this.groupBox2.Location = new System.Drawing.Point(110, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(101, 221);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "周有效";
            // 
            // chkHoliday
            // 
            this.chkHoliday.AutoSize = true;
            this.chkHoliday.Location = new System.Drawing.Point(19, 189);
            this.chkHoliday.Name = "chkHoliday";
            this.chkHoliday.Size = new System.Drawing.Size(60, 16);
            this.chkHoliday.TabIndex = 7;
            this.chkHoliday.Text = "节假日";
            this.chkHoliday.UseVisualStyleBackColor = true;
            // 
            // chkWeek7
            // 
            this.chkWeek7.AutoSize = true;
            this.chkWeek7.Location = new System.Drawing.Point(19, 164);
            this.chkWeek7.Name = "chkWeek7";
            this.chkWeek7.Size = new System.Drawing.Size(60, 16);
            this.chkWeek7.TabIndex = 6;
            this.chkWeek7.Text = "星期天";
            this.chkWeek7.UseVisualStyleBackColor = true;
            // 
            // chkWeek6
            // 
            this.chkWeek6.AutoSize = true;
            this.chkWeek6.Location = new System.Drawing.Point(19, 140);
            this.chkWeek6.Name = "chkWeek6";
            this.chkWeek6.Size = new System.Drawing.Size(60, 16);
            this.chkWeek6.TabIndex = 5;
            this.chkWeek6.Text = "星期六";
            this.chkWeek6.UseVisualStyleBackColor = true;
            // 
            // chkWeek5
            // 
            this.chkWeek5.AutoSize = true;
            this.chkWeek5.Location = new System.Drawing.Point(19, 116);
            this.chkWeek5.Name = "chkWeek5";
            this.chkWeek5.Size = new System.Drawing.Size(60, 16);
            this.chkWeek5.TabIndex = 4;
            this.chkWeek5.Text = "星期五";
            this.chkWeek5.UseVisualStyleBackColor = true;
            // 
            // chkWeek4
            // 
            this.chkWeek4.AutoSize = true;
            this.chkWeek4.Location = new System.Drawing.Point(19, 92);
            this.chkWeek4.Name = "chkWeek4";
            this.chkWeek4.Size = new System.Drawing.Size(60, 16);
            this.chkWeek4.TabIndex = 3;
            this.chkWeek4.Text = "星期四";
            this.chkWeek4.UseVisualStyleBackColor = true;
            // 
            // chkWeek3
            // 
            this.chkWeek3.AutoSize = true;
            this.chkWeek3.Location = new System.Drawing.Point(19, 68);
            this.chkWeek3.Name = "chkWeek3";
            this.chkWeek3.Size = new System.Drawing.Size(60, 16);
            this.chkWeek3.TabIndex = 2;
            this.chkWeek3.Text = "星期三";
            this.chkWeek3.UseVisualStyleBackColor = true;
            // 
            // chkWeek2
            // 
            this.chkWeek2.AutoSize = true;
            this.chkWeek2.Location = new System.Drawing.Point(19, 44);
            this.chkWeek2.Name = "chkWeek2";
            this.chkWeek2.Size = new System.Drawing.Size(60, 16);
            this.chkWeek2.TabIndex = 1;
            this.chkWeek2.Text = "星期二";
            this.chkWeek2.UseVisualStyleBackColor = true;
            // 
            // chkWeek1
            // 
            this.chkWeek1.AutoSize = true;
            this.chkWeek1.Location = new System.Drawing.Point(19, 20);
            this.chkWeek1.Name = "chkWeek1";
            this.chkWeek1.Size = new System.Drawing.Size(60, 16);
            this.chkWeek1.TabIndex = 0;
            this.chkWeek1.Text = "星期一";
            this.chkWeek1.UseVisualStyleBackColor = true;
            // 
            // gbArea
            // 
            this.gbArea.Controls.Add(this.dtpArea72);
            this.gbArea.Controls.Add(this.label8);
            this.gbArea.Controls.Add(this.dtpArea71);
            this.gbArea.Controls.Add(this.dtpArea62);
            this.gbArea.Controls.Add(this.label7);
            this.gbArea.Controls.Add(this.dtpArea61);
            this.gbArea.Controls.Add(this.dtpArea52);
            this.gbArea.Controls.Add(this.label6);
            this.gbArea.Controls.Add(this.dtpArea51);
            this.gbArea.Controls.Add(this.dtpArea42);
            this.gbArea.Controls.Add(this.label5);
            this.gbArea.Controls.Add(this.dtpArea41);
            this.gbArea.Controls.Add(this.dtpArea32);
            this.gbArea.Controls.Add(this.label4);
            this.gbArea.Controls.Add(this.dtpArea31);
            this.gbArea.Controls.Add(this.dtpArea22);
            this.gbArea.Controls.Add(this.label3);
            this.gbArea.Controls.Add(this.dtpArea21);
            this.gbArea.Controls.Add(this.dtpArea12);
            this.gbArea.Controls.Add(this.label2);
            this.gbArea.Controls.Add(this.dtpArea11);
            this.gbArea.Controls.Add(this.chkArea7);
            this.gbArea.Controls.Add(this.chkArea6);
            this.gbArea.Controls.Add(this.chkArea5);
            this.gbArea.Controls.Add(this.chkArea4);
            this.gbArea.Controls.Add(this.chkArea3);
            this.gbArea.Controls.Add(this.chkArea2);
            this.gbArea.Controls.Add(this.chkArea1);
            this.gbArea.Location = new System.Drawing.Point(217, 94);
            this.gbArea.Name = "gbArea";
            this.gbArea.Size = new System.Drawing.Size(233, 221);
            this.gbArea.TabIndex = 3;
            this.gbArea.TabStop = false;
            this.gbArea.Text = "时间段";
            // 
            // dtpArea71
            // 
            this.dtpArea71.CustomFormat = "HH:mm";
            this.dtpArea71.Enabled = false;
            this.dtpArea71.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea71.Location = new System.Drawing.Point(82, 179);
            this.dtpArea71.Name = "dtpArea71";
            this.dtpArea71.ShowUpDown = true;
            this.dtpArea71.Size = new System.Drawing.Size(60, 21);
            this.dtpArea71.TabIndex = 19;
            // 
            // dtpArea72
            // 
            this.dtpArea72.CustomFormat = "HH:mm";
            this.dtpArea72.Enabled = false;
            this.dtpArea72.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea72.Location = new System.Drawing.Point(157, 179);
            this.dtpArea72.Name = "dtpArea72";
            this.dtpArea72.ShowUpDown = true;
            this.dtpArea72.Size = new System.Drawing.Size(60, 21);
            this.dtpArea72.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(142, 183);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "至";
            // 
            // dtpArea61
            // 
            this.dtpArea61.CustomFormat = "HH:mm";
            this.dtpArea61.Enabled = false;
            this.dtpArea61.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea61.Location = new System.Drawing.Point(82, 152);
            this.dtpArea61.Name = "dtpArea61";
            this.dtpArea61.ShowUpDown = true;
            this.dtpArea61.Size = new System.Drawing.Size(60, 21);
            this.dtpArea61.TabIndex = 17;
            // 
            // dtpArea62
            // 
            this.dtpArea62.CustomFormat = "HH:mm";
            this.dtpArea62.Enabled = false;
            this.dtpArea62.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea62.Location = new System.Drawing.Point(157, 152);
            this.dtpArea62.Name = "dtpArea62";
            this.dtpArea62.ShowUpDown = true;
            this.dtpArea62.Size = new System.Drawing.Size(60, 21);
            this.dtpArea62.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(142, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "至";
            // 
            // dtpArea51
            // 
            this.dtpArea51.CustomFormat = "HH:mm";
            this.dtpArea51.Enabled = false;
            this.dtpArea51.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea51.Location = new System.Drawing.Point(82, 125);
            this.dtpArea51.Name = "dtpArea51";
            this.dtpArea51.ShowUpDown = true;
            this.dtpArea51.Size = new System.Drawing.Size(60, 21);
            this.dtpArea51.TabIndex = 15;
            // 
            // dtpArea52
            // 
            this.dtpArea52.CustomFormat = "HH:mm";
            this.dtpArea52.Enabled = false;
            this.dtpArea52.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea52.Location = new System.Drawing.Point(157, 125);
            this.dtpArea52.Name = "dtpArea52";
            this.dtpArea52.ShowUpDown = true;
            this.dtpArea52.Size = new System.Drawing.Size(60, 21);
            this.dtpArea52.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "至";
            // 
            // dtpArea41
            // 
            this.dtpArea41.CustomFormat = "HH:mm";
            this.dtpArea41.Enabled = false;
            this.dtpArea41.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea41.Location = new System.Drawing.Point(82, 98);
            this.dtpArea41.Name = "dtpArea41";
            this.dtpArea41.ShowUpDown = true;
            this.dtpArea41.Size = new System.Drawing.Size(60, 21);
            this.dtpArea41.TabIndex = 13;
            // 
            // dtpArea42
            // 
            this.dtpArea42.CustomFormat = "HH:mm";
            this.dtpArea42.Enabled = false;
            this.dtpArea42.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea42.Location = new System.Drawing.Point(157, 98);
            this.dtpArea42.Name = "dtpArea42";
            this.dtpArea42.ShowUpDown = true;
            this.dtpArea42.Size = new System.Drawing.Size(60, 21);
            this.dtpArea42.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(142, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "至";
            // 
            // dtpArea31
            // 
            this.dtpArea31.CustomFormat = "HH:mm";
            this.dtpArea31.Enabled = false;
            this.dtpArea31.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea31.Location = new System.Drawing.Point(82, 71);
            this.dtpArea31.Name = "dtpArea31";
            this.dtpArea31.ShowUpDown = true;
            this.dtpArea31.Size = new System.Drawing.Size(60, 21);
            this.dtpArea31.TabIndex = 11;
            // 
            // dtpArea32
            // 
            this.dtpArea32.CustomFormat = "HH:mm";
            this.dtpArea32.Enabled = false;
            this.dtpArea32.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea32.Location = new System.Drawing.Point(157, 71);
            this.dtpArea32.Name = "dtpArea32";
            this.dtpArea32.ShowUpDown = true;
            this.dtpArea32.Size = new System.Drawing.Size(60, 21);
            this.dtpArea32.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(142, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "至";
            // 
            // dtpArea21
            // 
            this.dtpArea21.CustomFormat = "HH:mm";
            this.dtpArea21.Enabled = false;
            this.dtpArea21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea21.Location = new System.Drawing.Point(82, 44);
            this.dtpArea21.Name = "dtpArea21";
            this.dtpArea21.ShowUpDown = true;
            this.dtpArea21.Size = new System.Drawing.Size(60, 21);
            this.dtpArea21.TabIndex = 9;
            // 
            // dtpArea22
            // 
            this.dtpArea22.CustomFormat = "HH:mm";
            this.dtpArea22.Enabled = false;
            this.dtpArea22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea22.Location = new System.Drawing.Point(157, 44);
            this.dtpArea22.Name = "dtpArea22";
            this.dtpArea22.ShowUpDown = true;
            this.dtpArea22.Size = new System.Drawing.Size(60, 21);
            this.dtpArea22.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(142, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "至";
            // 
            // dtpArea11
            // 
            this.dtpArea11.CustomFormat = "HH:mm";
            this.dtpArea11.Enabled = false;
            this.dtpArea11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea11.Location = new System.Drawing.Point(82, 17);
            this.dtpArea11.Name = "dtpArea11";
            this.dtpArea11.ShowUpDown = true;
            this.dtpArea11.Size = new System.Drawing.Size(60, 21);
            this.dtpArea11.TabIndex = 7;
            // 
            // dtpArea12
            // 
            this.dtpArea12.CustomFormat = "HH:mm";
            this.dtpArea12.Enabled = false;
            this.dtpArea12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea12.Location = new System.Drawing.Point(157, 17);
            this.dtpArea12.Name = "dtpArea12";
            this.dtpArea12.ShowUpDown = true;
            this.dtpArea12.Size = new System.Drawing.Size(60, 21);
            this.dtpArea12.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(142, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "至";
            // 
            // chkArea7
            // 
            this.chkArea7.AutoSize = true;
            this.chkArea7.Location = new System.Drawing.Point(15, 182);
            this.chkArea7.Name = "chkArea7";
            this.chkArea7.Size = new System.Drawing.Size(60, 16);
            this.chkArea7.TabIndex = 6;
            this.chkArea7.Text = "时段7";
            this.chkArea7.UseVisualStyleBackColor = true;
            this.chkArea7.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea6
            // 
            this.chkArea6.AutoSize = true;
            this.chkArea6.Location = new System.Drawing.Point(15, 155);
            this.chkArea6.Name = "chkArea6";
            this.chkArea6.Size = new System.Drawing.Size(60, 16);
            this.chkArea6.TabIndex = 5;
            this.chkArea6.Text = "时段6";
            this.chkArea6.UseVisualStyleBackColor = true;
            this.chkArea6.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea5
            // 
            this.chkArea5.AutoSize = true;
            this.chkArea5.Location = new System.Drawing.Point(15, 128);
            this.chkArea5.Name = "chkArea5";
            this.chkArea5.Size = new System.Drawing.Size(60, 16);
            this.chkArea5.TabIndex = 4;
            this.chkArea5.Text = "时段5";
            this.chkArea5.UseVisualStyleBackColor = true;
            this.chkArea5.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea4
            // 
            this.chkArea4.AutoSize = true;
            this.chkArea4.Location = new System.Drawing.Point(15, 101);
            this.chkArea4.Name = "chkArea4";
            this.chkArea4.Size = new System.Drawing.Size(60, 16);
            this.chkArea4.TabIndex = 3;
            this.chkArea4.Text = "时段4";
            this.chkArea4.UseVisualStyleBackColor = true;
            this.chkArea4.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea3
            // 
            this.chkArea3.AutoSize = true;
            this.chkArea3.Location = new System.Drawing.Point(15, 74);
            this.chkArea3.Name = "chkArea3";
            this.chkArea3.Size = new System.Drawing.Size(60, 16);
            this.chkArea3.TabIndex = 2;
            this.chkArea3.Text = "时段3";
            this.chkArea3.UseVisualStyleBackColor = true;
            this.chkArea3.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea2
            // 
            this.chkArea2.AutoSize = true;
            this.chkArea2.Location = new System.Drawing.Point(15, 47);
            this.chkArea2.Name = "chkArea2";
            this.chkArea2.Size = new System.Drawing.Size(60, 16);
            this.chkArea2.TabIndex = 1;
            this.chkArea2.Text = "时段2";
            this.chkArea2.UseVisualStyleBackColor = true;
            this.chkArea2.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // chkArea1
            // 
            this.chkArea1.AutoSize = true;
            this.chkArea1.Location = new System.Drawing.Point(15, 20);
            this.chkArea1.Name = "chkArea1";
            this.chkArea1.Size = new System.Drawing.Size(60, 16);
            this.chkArea1.TabIndex = 0;
            this.chkArea1.Text = "时段1";
            this.chkArea1.UseVisualStyleBackColor = true;
            this.chkArea1.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(270, 324);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(331, 324);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(392, 324);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmTimeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(462, 359);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbArea);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时段设置";
            this.Load += new System.EventHandler(this.frmTimeSet_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbArea.ResumeLayout(false);
            this.gbArea.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox lstTimeNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbTimeNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTerminalNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkHoliday;
        private System.Windows.Forms.CheckBox chkWeek7;
        private System.Windows.Forms.CheckBox chkWeek6;
        private System.Windows.Forms.CheckBox chkWeek5;
        private System.Windows.Forms.CheckBox chkWeek4;
        private System.Windows.Forms.CheckBox chkWeek3;
        private System.Windows.Forms.CheckBox chkWeek2;
        private System.Windows.Forms.CheckBox chkWeek1;
        private System.Windows.Forms.GroupBox gbArea;
        private System.Windows.Forms.DateTimePicker dtpArea72;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpArea71;
        private System.Windows.Forms.DateTimePicker dtpArea62;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpArea61;
        private System.Windows.Forms.DateTimePicker dtpArea52;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpArea51;
        private System.Windows.Forms.DateTimePicker dtpArea42;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpArea41;
        private System.Windows.Forms.DateTimePicker dtpArea32;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpArea31;
        private System.Windows.Forms.DateTimePicker dtpArea22;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpArea21;
        private System.Windows.Forms.DateTimePicker dtpArea12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpArea11;
        private System.Windows.Forms.CheckBox chkArea7;
        private System.Windows.Forms.CheckBox chkArea6;
        private System.Windows.Forms.CheckBox chkArea5;
        private System.Windows.Forms.CheckBox chkArea4;
        private System.Windows.Forms.CheckBox chkArea3;
        private System.Windows.Forms.CheckBox chkArea2;
        private System.Windows.Forms.CheckBox chkArea1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
