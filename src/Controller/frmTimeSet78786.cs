/*
 * Edits up to seven daily time periods, plus weekday and holiday flags, for one controller, stores
 * them in the sTimeArea table, and sends them to the terminal or reads them back over a socket.
 * The terminal number arrives through CurrTerminalNum, AccessibleDescription or the terminal
 * picker, and each change to the number box refills the time-number list. Load builds the control
 * arrays before it fills in any stored periods, because checking a period box runs chkChange,
 * which indexes those arrays. Saving replaces the terminal's database row, then packs the periods
 * into a 32-byte list and sends it; reading asks the terminal for its periods and fills the same
 * controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace IxroTia.Controller
{
    /// <summary>
    /// 时段参数设置
    /// </summary>
    public class frmTimeSet78786 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTimeNum;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnHoliday;
        private System.Windows.Forms.CheckBox chkHoliday;
        private System.Windows.Forms.CheckBox chkWeek7;
        private System.Windows.Forms.CheckBox chkWeek6;
        private System.Windows.Forms.CheckBox chkWeek5;
        private System.Windows.Forms.CheckBox chkWeek4;
        private System.Windows.Forms.CheckBox chkWeek3;
        private System.Windows.Forms.CheckBox chkWeek2;
        private System.Windows.Forms.CheckBox chkWeek1;
        private System.Windows.Forms.GroupBox gbArea;
        private System.Windows.Forms.CheckBox chkArea7;
        private System.Windows.Forms.CheckBox chkArea6;
        private System.Windows.Forms.CheckBox chkArea5;
        private System.Windows.Forms.CheckBox chkArea4;
        private System.Windows.Forms.CheckBox chkArea3;
        private System.Windows.Forms.CheckBox chkArea2;
        private System.Windows.Forms.CheckBox chkArea1;
        private System.Windows.Forms.DateTimePicker dtpArea11;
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
        private System.Windows.Forms.DataGridViewRow _CurrRow = null;
        private System.Windows.Forms.CheckBox[] MyWeek;
        /// <summary>
        /// Start and end pickers for each period: [k,0] is the start and [k,1] the end of period
        /// k+1, matching MyTime[k]. They are built in Load, so chkChange needs Load to have run.
        /// </summary>
        private System.Windows.Forms.DateTimePicker[,] MyTimeValue;
        /// <summary>
        /// Period enable boxes in order 1 to 7. The designer enables only the first, and chkChange
        /// opens the rest one by one.
        /// </summary>
        private System.Windows.Forms.CheckBox[] MyTime;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtTerminalNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnReadFromTerminal;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }         
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtTerminalNum = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTimeNum = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnHoliday = new System.Windows.Forms.Button();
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
            this.btnReadFromTerminal = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtTerminalNum);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmbTimeNum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(22, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(225, 20);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(46, 23);
            this.btnSelect.TabIndex = 15;
            this.btnSelect.Text = "选取";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtTerminalNum
            // 
            this.txtTerminalNum.Location = new System.Drawing.Point(108, 21);
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.ReadOnly = true;
            this.txtTerminalNum.Size = new System.Drawing.Size(111, 21);
            this.txtTerminalNum.TabIndex = 14;
            this.txtTerminalNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTerminalNum.TextChanged += new System.EventHandler(this.txtTerminalNum_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "设置的控制器：";
            // 
            // cmbTimeNum
            // 
            this.cmbTimeNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeNum.FormattingEnabled = true;
            this.cmbTimeNum.Location = new System.Drawing.Point(108, 48);
            this.cmbTimeNum.Name = "cmbTimeNum";
            this.cmbTimeNum.Size = new System.Drawing.Size(163, 20);
            this.cmbTimeNum.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "时段编号：";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(197, 242);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 242);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(122, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "下载时间点";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnHoliday);
            this.groupBox2.Controls.Add(this.chkHoliday);
            this.groupBox2.Controls.Add(this.chkWeek7);
            this.groupBox2.Controls.Add(this.chkWeek6);
            this.groupBox2.Controls.Add(this.chkWeek5);
            this.groupBox2.Controls.Add(this.chkWeek4);
            this.groupBox2.Controls.Add(this.chkWeek3);
            this.groupBox2.Controls.Add(this.chkWeek2);
            this.groupBox2.Controls.Add(this.chkWeek1);
            this.groupBox2.Location = new System.Drawing.Point(22, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(101, 219);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "周有效";
            // 
            // btnHoliday
            // 
            this.btnHoliday.Location = new System.Drawing.Point(34, 179);
            this.btnHoliday.Name = "btnHoliday";
            this.btnHoliday.Size = new System.Drawing.Size(53, 21);
            this.btnHoliday.TabIndex = 8;
            this.btnHoliday.Text = "节假日";
            this.btnHoliday.UseVisualStyleBackColor = true;
            this.btnHoliday.Click += new System.EventHandler(this.btnHoliday_Click);
            // 
            // chkHoliday
            // 
            this.chkHoliday.AutoSize = true;
            this.chkHoliday.Location = new System.Drawing.Point(19, 183);
            this.chkHoliday.Name = "chkHoliday";
            this.chkHoliday.Size = new System.Drawing.Size(15, 14);
            this.chkHoliday.TabIndex = 7;
            this.chkHoliday.UseVisualStyleBackColor = true;
            // 
            // chkWeek7
            // 
            this.chkWeek7.AutoSize = true;
            this.chkWeek7.Location = new System.Drawing.Point(19, 161);
            this.chkWeek7.Name = "chkWeek7";
            this.chkWeek7.Size = new System.Drawing.Size(60, 16);
            this.chkWeek7.TabIndex = 6;
            this.chkWeek7.Text = "星期天";
            this.chkWeek7.UseVisualStyleBackColor = true;
            // 
            // chkWeek6
            // 
            this.chkWeek6.AutoSize = true;
            this.chkWeek6.Location = new System.Drawing.Point(19, 139);
            this.chkWeek6.Name = "chkWeek6";
            this.chkWeek6.Size = new System.Drawing.Size(60, 16);
            this.chkWeek6.TabIndex = 5;
            this.chkWeek6.Text = "星期六";
            this.chkWeek6.UseVisualStyleBackColor = true;
            // 
            // chkWeek5
            // 
            this.chkWeek5.AutoSize = true;
            this.chkWeek5.Location = new System.Drawing.Point(19, 117);
            this.chkWeek5.Name = "chkWeek5";
            this.chkWeek5.Size = new System.Drawing.Size(60, 16);
            this.chkWeek5.TabIndex = 4;
            this.chkWeek5.Text = "星期五";
            this.chkWeek5.UseVisualStyleBackColor = true;
            // 
            // chkWeek4
            // 
            this.chkWeek4.AutoSize = true;
            this.chkWeek4.Location = new System.Drawing.Point(19, 95);
            this.chkWeek4.Name = "chkWeek4";
            this.chkWeek4.Size = new System.Drawing.Size(60, 16);
            this.chkWeek4.TabIndex = 3;
            this.chkWeek4.Text = "星期四";
            this.chkWeek4.UseVisualStyleBackColor = true;
            // 
            // chkWeek3
            // 
            this.chkWeek3.AutoSize = true;
            this.chkWeek3.Location = new System.Drawing.Point(19, 73);
            this.chkWeek3.Name = "chkWeek3";
            this.chkWeek3.Size = new System.Drawing.Size(60, 16);
            this.chkWeek3.TabIndex = 2;
            this.chkWeek3.Text = "星期三";
            this.chkWeek3.UseVisualStyleBackColor = true;
            // 
            // chkWeek2
            // 
            this.chkWeek2.AutoSize = true;
            this.chkWeek2.Location = new System.Drawing.Point(19, 51);
            this.chkWeek2.Name = "chkWeek2";
            this.chkWeek2.Size = new System.Drawing.Size(60, 16);
            this.chkWeek2.TabIndex = 1;
            this.chkWeek2.Text = "星期二";
            this.chkWeek2.UseVisualStyleBackColor = true;
            // 
            // chkWeek1
            // 
            this.chkWeek1.AutoSize = true;
            this.chkWeek1.Location = new System.Drawing.Point(19, 29);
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
            this.gbArea.Location = new System.Drawing.Point(22, 12);
            this.gbArea.Name = "gbArea";
            this.gbArea.Size = new System.Drawing.Size(230, 219);
            this.gbArea.TabIndex = 2;
            this.gbArea.TabStop = false;
            this.gbArea.Text = "时间点区间";
            // 
            // dtpArea72
            // 
            this.dtpArea72.CustomFormat = "HH:mm";
            this.dtpArea72.Enabled = false;
            this.dtpArea72.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea72.Location = new System.Drawing.Point(151, 179);
            this.dtpArea72.Name = "dtpArea72";
            this.dtpArea72.ShowUpDown = true;
            this.dtpArea72.Size = new System.Drawing.Size(57, 21);
            this.dtpArea72.TabIndex = 34;
            this.dtpArea72.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(139, 183);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 33;
            this.label8.Text = "-";
            // 
            // dtpArea71
            // 
            this.dtpArea71.CustomFormat = "HH:mm";
            this.dtpArea71.Enabled = false;
            this.dtpArea71.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea71.Location = new System.Drawing.Point(79, 179);
            this.dtpArea71.Name = "dtpArea71";
            this.dtpArea71.ShowUpDown = true;
            this.dtpArea71.Size = new System.Drawing.Size(57, 21);
            this.dtpArea71.TabIndex = 32;
            this.dtpArea71.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea62
            // 
            this.dtpArea62.CustomFormat = "HH:mm";
            this.dtpArea62.Enabled = false;
            this.dtpArea62.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea62.Location = new System.Drawing.Point(151, 154);
            this.dtpArea62.Name = "dtpArea62";
            this.dtpArea62.ShowUpDown = true;
            this.dtpArea62.Size = new System.Drawing.Size(57, 21);
            this.dtpArea62.TabIndex = 31;
            this.dtpArea62.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(139, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "-";
            // 
            // dtpArea61
            // 
            this.dtpArea61.CustomFormat = "HH:mm";
            this.dtpArea61.Enabled = false;
            this.dtpArea61.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea61.Location = new System.Drawing.Point(79, 154);
            this.dtpArea61.Name = "dtpArea61";
            this.dtpArea61.ShowUpDown = true;
            this.dtpArea61.Size = new System.Drawing.Size(57, 21);
            this.dtpArea61.TabIndex = 29;
            this.dtpArea61.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea52
            // 
            this.dtpArea52.CustomFormat = "HH:mm";
            this.dtpArea52.Enabled = false;
            this.dtpArea52.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea52.Location = new System.Drawing.Point(151, 129);
            this.dtpArea52.Name = "dtpArea52";
            this.dtpArea52.ShowUpDown = true;
            this.dtpArea52.Size = new System.Drawing.Size(57, 21);
            this.dtpArea52.TabIndex = 28;
            this.dtpArea52.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(139, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "-";
            // 
            // dtpArea51
            // 
            this.dtpArea51.CustomFormat = "HH:mm";
            this.dtpArea51.Enabled = false;
            this.dtpArea51.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea51.Location = new System.Drawing.Point(79, 129);
            this.dtpArea51.Name = "dtpArea51";
            this.dtpArea51.ShowUpDown = true;
            this.dtpArea51.Size = new System.Drawing.Size(57, 21);
            this.dtpArea51.TabIndex = 26;
            this.dtpArea51.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea42
            // 
            this.dtpArea42.CustomFormat = "HH:mm";
            this.dtpArea42.Enabled = false;
            this.dtpArea42.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea42.Location = new System.Drawing.Point(151, 104);
            this.dtpArea42.Name = "dtpArea42";
            this.dtpArea42.ShowUpDown = true;
            this.dtpArea42.Size = new System.Drawing.Size(57, 21);
            this.dtpArea42.TabIndex = 25;
            this.dtpArea42.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(139, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "-";
            // 
            // dtpArea41
            // 
            this.dtpArea41.CustomFormat = "HH:mm";
            this.dtpArea41.Enabled = false;
            this.dtpArea41.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea41.Location = new System.Drawing.Point(79, 104);
            this.dtpArea41.Name = "dtpArea41";
            this.dtpArea41.ShowUpDown = true;
            this.dtpArea41.Size = new System.Drawing.Size(57, 21);
            this.dtpArea41.TabIndex = 23;
            this.dtpArea41.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea32
            // 
            this.dtpArea32.CustomFormat = "HH:mm";
            this.dtpArea32.Enabled = false;
            this.dtpArea32.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea32.Location = new System.Drawing.Point(151, 79);
            this.dtpArea32.Name = "dtpArea32";
            this.dtpArea32.ShowUpDown = true;
            this.dtpArea32.Size = new System.Drawing.Size(57, 21);
            this.dtpArea32.TabIndex = 22;
            this.dtpArea32.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "-";
            // 
            // dtpArea31
            // 
            this.dtpArea31.CustomFormat = "HH:mm";
            this.dtpArea31.Enabled = false;
            this.dtpArea31.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea31.Location = new System.Drawing.Point(79, 79);
            this.dtpArea31.Name = "dtpArea31";
            this.dtpArea31.ShowUpDown = true;
            this.dtpArea31.Size = new System.Drawing.Size(57, 21);
            this.dtpArea31.TabIndex = 20;
            this.dtpArea31.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea22
            // 
            this.dtpArea22.CustomFormat = "HH:mm";
            this.dtpArea22.Enabled = false;
            this.dtpArea22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea22.Location = new System.Drawing.Point(151, 54);
            this.dtpArea22.Name = "dtpArea22";
            this.dtpArea22.ShowUpDown = true;
            this.dtpArea22.Size = new System.Drawing.Size(57, 21);
            this.dtpArea22.TabIndex = 19;
            this.dtpArea22.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(139, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "-";
            // 
            // dtpArea21
            // 
            this.dtpArea21.CustomFormat = "HH:mm";
            this.dtpArea21.Enabled = false;
            this.dtpArea21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea21.Location = new System.Drawing.Point(79, 54);
            this.dtpArea21.Name = "dtpArea21";
            this.dtpArea21.ShowUpDown = true;
            this.dtpArea21.Size = new System.Drawing.Size(57, 21);
            this.dtpArea21.TabIndex = 17;
            this.dtpArea21.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // dtpArea12
            // 
            this.dtpArea12.CustomFormat = "HH:mm";
            this.dtpArea12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea12.Location = new System.Drawing.Point(151, 29);
            this.dtpArea12.Name = "dtpArea12";
            this.dtpArea12.ShowUpDown = true;
            this.dtpArea12.Size = new System.Drawing.Size(57, 21);
            this.dtpArea12.TabIndex = 16;
            this.dtpArea12.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(139, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "-";
            // 
            // dtpArea11
            // 
            this.dtpArea11.CustomFormat = "HH:mm";
            this.dtpArea11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArea11.Location = new System.Drawing.Point(79, 29);
            this.dtpArea11.Name = "dtpArea11";
            this.dtpArea11.ShowUpDown = true;
            this.dtpArea11.Size = new System.Drawing.Size(57, 21);
            this.dtpArea11.TabIndex = 14;
            this.dtpArea11.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // chkArea7
            // 
            this.chkArea7.AutoSize = true;
            this.chkArea7.Enabled = false;
            this.chkArea7.Location = new System.Drawing.Point(18, 182);
            this.chkArea7.Name = "chkArea7";
            this.chkArea7.Size = new System.Drawing.Size(66, 16);
            this.chkArea7.TabIndex = 13;
            this.chkArea7.Text = "时区7：";
            this.chkArea7.UseVisualStyleBackColor = true;
            this.chkArea7.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea6
            // 
            this.chkArea6.AutoSize = true;
            this.chkArea6.Enabled = false;
            this.chkArea6.Location = new System.Drawing.Point(18, 157);
            this.chkArea6.Name = "chkArea6";
            this.chkArea6.Size = new System.Drawing.Size(66, 16);
            this.chkArea6.TabIndex = 12;
            this.chkArea6.Text = "时区6：";
            this.chkArea6.UseVisualStyleBackColor = true;
            this.chkArea6.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea5
            // 
            this.chkArea5.AutoSize = true;
            this.chkArea5.Enabled = false;
            this.chkArea5.Location = new System.Drawing.Point(18, 132);
            this.chkArea5.Name = "chkArea5";
            this.chkArea5.Size = new System.Drawing.Size(66, 16);
            this.chkArea5.TabIndex = 11;
            this.chkArea5.Text = "时区5：";
            this.chkArea5.UseVisualStyleBackColor = true;
            this.chkArea5.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea4
            // 
            this.chkArea4.AutoSize = true;
            this.chkArea4.Enabled = false;
            this.chkArea4.Location = new System.Drawing.Point(18, 107);
            this.chkArea4.Name = "chkArea4";
            this.chkArea4.Size = new System.Drawing.Size(66, 16);
            this.chkArea4.TabIndex = 10;
            this.chkArea4.Text = "时区4：";
            this.chkArea4.UseVisualStyleBackColor = true;
            this.chkArea4.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea3
            // 
            this.chkArea3.AutoSize = true;
            this.chkArea3.Enabled = false;
            this.chkArea3.Location = new System.Drawing.Point(18, 82);
            this.chkArea3.Name = "chkArea3";
            this.chkArea3.Size = new System.Drawing.Size(66, 16);
            this.chkArea3.TabIndex = 9;
            this.chkArea3.Text = "时区3：";
            this.chkArea3.UseVisualStyleBackColor = true;
            this.chkArea3.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea2
            // 
            this.chkArea2.AutoSize = true;
            this.chkArea2.Enabled = false;
            this.chkArea2.Location = new System.Drawing.Point(18, 57);
            this.chkArea2.Name = "chkArea2";
            this.chkArea2.Size = new System.Drawing.Size(66, 16);
            this.chkArea2.TabIndex = 8;
            this.chkArea2.Text = "时区2：";
            this.chkArea2.UseVisualStyleBackColor = true;
            this.chkArea2.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // chkArea1
            // 
            this.chkArea1.AutoSize = true;
            this.chkArea1.Location = new System.Drawing.Point(18, 32);
            this.chkArea1.Name = "chkArea1";
            this.chkArea1.Size = new System.Drawing.Size(66, 16);
            this.chkArea1.TabIndex = 7;
            this.chkArea1.Text = "时区1：";
            this.chkArea1.UseVisualStyleBackColor = true;
            this.chkArea1.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // btnReadFromTerminal
            // 
            this.btnReadFromTerminal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReadFromTerminal.Location = new System.Drawing.Point(22, 242);
            this.btnReadFromTerminal.Name = "btnReadFromTerminal";
            this.btnReadFromTerminal.Size = new System.Drawing.Size(79, 23);
            this.btnReadFromTerminal.TabIndex = 4;
            this.btnReadFromTerminal.Text = "读取时间点";
            this.btnReadFromTerminal.UseVisualStyleBackColor = true;
            this.btnReadFromTerminal.Click += new System.EventHandler(this.btnInstep_Click);
            // 
            // frmTimeSet78786
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 280);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReadFromTerminal);
            this.Controls.Add(this.gbArea);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeSet78786";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时间点设置";
            this.Load += new System.EventHandler(this.frmTimeSet78786_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbArea.ResumeLayout(false);
            this.gbArea.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        public string CurrTerminalNum
        {
            // Setting the text fires txtTerminalNum_TextChanged, which refreshes the time-number
            // list for the new terminal.
            set { this.txtTerminalNum.Text = value; }
        }

        public DataGridViewRow CurrRow
        {
            set { _CurrRow = value; }
        }

        /// <summary>
        /// Shared data access for every query here. The handlers treat an UpdateRecordset result
        /// above zero as success.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmTimeSet78786()
        {
            InitializeComponent();
        }

        private void frmTimeSet78786_Load(object sender, EventArgs e)
        {
            MyWeek = new CheckBox[] { chkWeek1, chkWeek2, chkWeek3, chkWeek4, chkWeek5, chkWeek6, chkWeek7, chkHoliday };
            MyTime = new CheckBox[] { chkArea1, chkArea2, chkArea3, chkArea4, chkArea5, chkArea6, chkArea7 };
            MyTimeValue = new DateTimePicker[,] { { dtpArea11, dtpArea12 }, { dtpArea21, dtpArea22 }, { dtpArea31, dtpArea32 }, 
                { dtpArea41, dtpArea42 }, { dtpArea51, dtpArea52 }, { dtpArea61, dtpArea62 }, { dtpArea71, dtpArea72 } };

            // The caller may pass the terminal number as text in AccessibleDescription. When it is
            // empty, the form opens with no terminal and no periods; a non-numeric value makes
            // Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(this.AccessibleDescription))
            {
                int iTerminalNum = Convert.ToInt32(this.AccessibleDescription);
                this.txtTerminalNum.Text = iTerminalNum.ToString();
                DataSet dt = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = " + iTerminalNum);
                // Only the first matching row is shown; saving keeps one row per terminal by
                // deleting before inserting.
                if (dt.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dt.Tables[0].Rows[0];
                    for (int k = 1; k <= 7; k++)
                    {
                        // Columns sTime1..sTime7 and eTime1..eTime7 hold each period's start and
                        // end, and only the HH:mm part is used. For example, a stored start of
                        // 08:30 fills the start picker of that period with 08:30.
                        String sTime = Convert.ToDateTime(dr["sTime" + k]).ToString("HH:mm");
                        String eTime = Convert.ToDateTime(dr["eTime" + k]).ToString("HH:mm");
                        // On load, a period is shown as set unless both its start and its end are
                        // 00:00, the same rule as saving.
                        if (sTime != "00:00" || eTime != "00:00")
                        {
                            ((CheckBox)this.gbArea.Controls["chkArea" + k]).Checked = true;
                            ((DateTimePicker)this.gbArea.Controls["dtpArea" + k + "1"]).Text = sTime;
                            ((DateTimePicker)this.gbArea.Controls["dtpArea" + k + "2"]).Text = eTime;
                        }
                    }
                }
            }
            // Operators with the poDepartmentOffer role can view the periods and read them from
            // the terminal, but the save and delete buttons are hidden.
            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// Opens the holiday list modally. The holiday check box beside it is a separate flag,
        /// saved as the Holiday column.
        /// </summary>
        private void btnHoliday_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal.frmHolidayList frmHoliday = new IxroTia.Terminal.frmHolidayList();
            frmHoliday.ShowDialog();
        }

        /// <summary>
        /// 保存当前设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each entry is "start-end" in HH:mm, e.g. "08:30-17:30". An unchecked period becomes
            // "00:00-00:00", which counts as unset.
            string[] timeValue = new string[7];
            timeValue[0] = this.chkArea1.Checked ? this.dtpArea11.Text + '-' + this.dtpArea12.Text : "00:00-00:00";
            timeValue[1] = this.chkArea2.Checked ? this.dtpArea21.Text + '-' + this.dtpArea22.Text : "00:00-00:00";
            timeValue[2] = this.chkArea3.Checked ? this.dtpArea31.Text + '-' + this.dtpArea32.Text : "00:00-00:00";
            timeValue[3] = this.chkArea4.Checked ? this.dtpArea41.Text + '-' + this.dtpArea42.Text : "00:00-00:00";
            timeValue[4] = this.chkArea5.Checked ? this.dtpArea51.Text + '-' + this.dtpArea52.Text : "00:00-00:00";
            timeValue[5] = this.chkArea6.Checked ? this.dtpArea61.Text + '-' + this.dtpArea62.Text : "00:00-00:00";
            timeValue[6] = this.chkArea7.Checked ? this.dtpArea71.Text + '-' + this.dtpArea72.Text : "00:00-00:00";

            // The loop stops at the first set period. Only when all seven are unset does it reach
            // i == 6 and show the error, so all periods at "00:00-00:00" abort the save before any
            // database change.
            for (int i = 0; i < 7; i++)
            {
                if (timeValue[i] != "00:00-00:00")
                    break;
                if (i == 6)
                {
                    MessageBox.Show("请至少让一个时区有效！\r\n\r\n起始时间和结束时间都为“00：00”视为无效时区！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string[] sTime = new string[7 * 2];
            for (int i = 0; i < timeValue.Length; i++)
            {
                sTime[i * 2] = timeValue[i].Split('-')[0];
                sTime[i * 2 + 1] = timeValue[i].Split('-')[1];
            }

            // TimeNum is always written as 2, and each weekday and holiday flag becomes 1 or 0
            // through Convert.ToInt32(bool).
            string sql = "Insert into sTimeArea(TerminalNum,TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
            sql += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7) Values(";
            // Underscores are removed from the terminal number, matching the form that
            // btnSelect_Click stores.
            sql += txtTerminalNum.Text.Trim().Replace("_", "") + ",2,";
            sql += Convert.ToInt32(chkWeek1.Checked) + ",";
            sql += Convert.ToInt32(chkWeek2.Checked) + ",";
            sql += Convert.ToInt32(chkWeek3.Checked) + ",";
            sql += Convert.ToInt32(chkWeek4.Checked) + ",";
            sql += Convert.ToInt32(chkWeek5.Checked) + ",";
            sql += Convert.ToInt32(chkWeek6.Checked) + ",";
            sql += Convert.ToInt32(chkWeek7.Checked) + ",";
            sql += Convert.ToInt32(chkHoliday.Checked) + ",";
            // Period times are inserted as quoted HH:mm strings in sTime/eTime pairs 1 to 7.
            sql += "'" + timeValue[0].Split('-')[0] + "','" + timeValue[0].Split('-')[1] + "',";
            sql += "'" + timeValue[1].Split('-')[0] + "','" + timeValue[1].Split('-')[1] + "',";
            sql += "'" + timeValue[2].Split('-')[0] + "','" + timeValue[2].Split('-')[1] + "',";
            sql += "'" + timeValue[3].Split('-')[0] + "','" + timeValue[3].Split('-')[1] + "',";
            sql += "'" + timeValue[4].Split('-')[0] + "','" + timeValue[4].Split('-')[1] + "',";
            sql += "'" + timeValue[5].Split('-')[0] + "','" + timeValue[5].Split('-')[1] + "',";
            sql += "'" + timeValue[6].Split('-')[0] + "','" + timeValue[6].Split('-')[1] + "')";

            // The terminal's existing rows are deleted first, so the insert replaces them; only
            // the insert's result decides success.
            dal.UpdateRecordset("Delete from sTimeArea Where TerminalNum = " + txtTerminalNum.Text.Trim().Replace("_", ""));
            if (dal.UpdateRecordset(sql) > 0)
            {
                // The terminal's tComID and PortNum give the socket address. With no sTerminal
                // row, the settings stay saved, but nothing is sent and no message is shown.
                DataSet dsCom = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + this.txtTerminalNum.Text.Trim());
                if (dsCom.Tables[0].Rows.Count > 0)
                {
                    String sComIp = dsCom.Tables[0].Rows[0]["tComID"].ToString();
                    int iComPort = Convert.ToInt32(dsCom.Tables[0].Rows[0]["PortNum"]);
                    Int32 iTerminalNum = Convert.ToInt32(this.txtTerminalNum.Text.Trim());
                    // Holds 32 bytes, four per period (start hour, start minute, end hour, end
                    // minute) for seven periods. The last four bytes are left zero.
                    byte[] aTimeList = new byte[4 * 8];
                    for (int i = 0; i < aTimeList.Length; i++)
                        aTimeList[i] = 0x00;
                    for (int j = 0; j < timeValue.Length; j++)
                    {
                        // Each two-digit field is parsed as hexadecimal, so its decimal digits
                        // become the two nibbles of the byte. For example, 08:30 gives 0x08 and
                        // 0x30, and 17:45 gives 0x17 and 0x45.
                        aTimeList[j * 4] = Convert.ToByte(timeValue[j].Split('-')[0].Split(':')[0], 16);
                        aTimeList[j * 4 + 1] = Convert.ToByte(timeValue[j].Split('-')[0].Split(':')[1], 16);
                        aTimeList[j * 4 + 2] = Convert.ToByte(timeValue[j].Split('-')[1].Split(':')[0], 16);
                        aTimeList[j * 4 + 3] = Convert.ToByte(timeValue[j].Split('-')[1].Split(':')[1], 16);
                    }
                    gFunction.Trade toTrade = new gFunction.Trade();
                    MyTrans2013.ToSocket toSocket = new MyTrans2013.ToSocket();
                    // If the connection fails, the data stays saved in the database and no message
                    // appears.
                    if (toSocket.csjConnectSocket(sComIp, iComPort))
                    {
                        // The socket is closed right after the exchange. Only a decoded reply
                        // equal to "0533" counts as a completed download, and that closes the
                        // dialog with OK.
                        byte[] sdata = toSocket.csjSendTrans(iTerminalNum, toTrade.Encoder(iTerminalNum, 5, 0, aTimeList), 3);
                        toSocket.csjDisConnectSocket();
                        string returnTrans = toTrade.Decoder(sdata, iTerminalNum, ref sdata);
                        if (returnTrans.Equals("0533"))
                        {
                            MessageBox.Show("下载完成！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                            MessageBox.Show("下载失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                dsCom.Dispose();
            }
            else
                MessageBox.Show("信息保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 删除当前的设置
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Cancel leaves everything unchanged.
            if (MessageBox.Show("确定删除当前信息吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            // Removes every sTimeArea row for the terminal, whatever its TimeNum; nothing is sent
            // to the terminal.
            string sql = "Delete from sTimeArea Where TerminalNum = " + this.txtTerminalNum.Text.Trim();

            if (dal.UpdateRecordset(sql) > 0)
            {
                // Setting DialogResult closes the dialog when it was opened with ShowDialog.
                this.DialogResult = DialogResult.OK;                
            }
            else
                MessageBox.Show("信息删除失败！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void chkChange(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // The period index comes from the last character of the box name, e.g. chkArea3 gives
            // 2. This relies on single-digit suffixes.
            int index = Convert.ToInt32(cb.Name.Substring(cb.Name.Length - 1)) - 1;
            // Checking period k enables the row for period k+1, so periods are opened in order.
            // Period 7 has no successor. Unchecking a period also unchecks the next, so no
            // disabled period stays set.
            if (index < (MyTime.Length - 1))
            {
                if (!cb.Checked) MyTime[index + 1].Checked = false;
                MyTime[index + 1].Enabled = cb.Checked;
                MyTimeValue[index + 1, 0].Enabled = cb.Checked;
                MyTimeValue[index + 1, 1].Enabled = cb.Checked;
            }
        }

        /// <summary>
        /// 点击选取选择显示的终端
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Opens the terminal list for a single selection. The chosen number, stripped of
            // underscores, goes into the read-only box and fires txtTerminalNum_TextChanged.
            IxroTia.Terminal.frmTerminalList frmTerm = new IxroTia.Terminal.frmTerminalList();
            frmTerm.ShowTerminalSingle = true;
            frmTerm.MultiSelect = false;
            frmTerm.ShowDialog();
            this.txtTerminalNum.Text = frmTerm.TerminalNumList.Replace("_", "");
        }

        /// <summary>
        /// 根据终端号刷新可用的时段编号
        /// </summary>
        private void txtTerminalNum_TextChanged(object sender, EventArgs e)
        {
            // An empty number leaves the list as it was.
            if (this.txtTerminalNum.Text.Length == 0)
                return;
            cmbTimeNum.Items.Clear();
            // The time numbers offered run from 2 to iMax - 1: 2..127 normally, or 2..63 when
            // GetVersion starts with "1111" or "9999".
            int iMax = 128;
            gFunction.NormalFunction bas = new gFunction.NormalFunction();
            if (bas.GetVersion().StartsWith("1111") || bas.GetVersion().StartsWith("9999"))
                iMax = 64;
            for (int i = 2; i < iMax; i++)
                cmbTimeNum.Items.Add(i.ToString());

            // Numbers already stored for this terminal are removed. For example, a saved row with
            // TimeNum 2 leaves 3 as the first choice.
            DataSet dt = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = " + txtTerminalNum.Text.Trim().Replace("_", "") + " Order by TimeNum");
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
                cmbTimeNum.Items.Remove(dt.Tables[0].Rows[i]["TimeNum"].ToString());
            dt.Dispose();
            // Selects the lowest free number when any remain.
            if (cmbTimeNum.Items.Count > 0)
                cmbTimeNum.SelectedIndex = 0;
        }

        /// <summary>
        /// 读取时间点
        /// </summary>
        private void btnInstep_Click(object sender, EventArgs e)
        {
            // Reads back the terminal's current periods without touching the database.
            DataSet dsCom = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + this.txtTerminalNum.Text.Trim());
            if (dsCom.Tables[0].Rows.Count > 0)
            {
                String sComIp = dsCom.Tables[0].Rows[0]["tComID"].ToString();
                int iComPort = Convert.ToInt32(dsCom.Tables[0].Rows[0]["PortNum"]);
                Int32 iTerminalNum = Convert.ToInt32(this.txtTerminalNum.Text.Trim());
                gFunction.Trade toTrade = new gFunction.Trade();
                MyTrans2013.ToSocket toSocket = new MyTrans2013.ToSocket();
                if (toSocket.csjConnectSocket(sComIp, iComPort))
                {
                    // The request carries no payload. A null reply means no answer and shows the
                    // error.
                    byte[] sdata = toSocket.csjSendTrans(iTerminalNum, toTrade.Encoder(iTerminalNum, 6, 0, null), 3);
                    toSocket.csjDisConnectSocket();
                    if (sdata != null)
                    {
                        string returnTrans = toTrade.Decoder(sdata, iTerminalNum, ref sdata);
                        // The decoded reply is read in 8-character blocks, one per period: HHmm
                        // start, then HHmm end. For "08301730", period 1 is checked and shows
                        // 08:30-17:30, while "00000000" unchecks it; blocks past the seventh are
                        // skipped. Each check change runs chkChange, which enables the next row or
                        // clears the following periods.
                        for (int i = 0; i < returnTrans.Length; i += 8)
                        {
                            int iIndex = i / 8 + 1;
                            if (iIndex < 8)
                            {
                                ((CheckBox)this.gbArea.Controls["chkArea" + iIndex]).Checked = Convert.ToInt32(returnTrans.Substring(i, 8)) > 0 ? true : false;
                                ((DateTimePicker)this.gbArea.Controls["dtpArea" + iIndex + "1"]).Text = returnTrans.Substring(i, 4).Insert(2, ":");
                                ((DateTimePicker)this.gbArea.Controls["dtpArea" + iIndex + "2"]).Text = returnTrans.Substring(i + 4, 4).Insert(2, ":");
                            }
                        }
                    }
                    else
                        MessageBox.Show("读取失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Disposed whether or not the terminal was found.
            dsCom.Dispose();
        }
    }
}
