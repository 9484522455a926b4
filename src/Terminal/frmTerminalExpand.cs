/*
 * Shows and edits a controller's extended settings kept in its sTerminal row: door interlock mode,
 * alarm duration, door sensor and relay output modes, the door/lock split and the super password.
 * The row is chosen by the number set through TerminalNum. Load reads the row, enables interlock
 * boxes by the first five digits of that number and adjusts which controls are shown by the
 * software version prefix. Save writes the row back, stores the interlock code in gbLock.Tag, and
 * can then push the values to the controller through SendTrans2013 over TCP or a serial port,
 * logging each result into txtReport. The interlock checkboxes keep each other exclusive through
 * their CheckedChanged handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

namespace IxroTia.Terminal
{
	public class frmTerminalExpand : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkLock12;
		private System.Windows.Forms.CheckBox chkLock34;
		private System.Windows.Forms.CheckBox chkLock123;
		private System.Windows.Forms.CheckBox chkLock1234;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown mupWarnTimeMinu;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbDssMode;
		private System.Windows.Forms.ComboBox cmbRelayMode;
		private System.Windows.Forms.Label lblRelayMode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnAdvance;

		private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

		private System.Windows.Forms.DialogResult _Ret = DialogResult.Cancel;

		/// <summary>
		/// Set only through TerminalNum and must be set before the form loads. Load and save take
		/// its first five characters, so it needs at least five decimal digits.
		/// </summary>
		private int _TerminalNum;

		/// <summary>
		/// 控制器编号
		/// </summary>
		public int TerminalNum
		{
			set{ _TerminalNum = value;}
		}

		private System.Windows.Forms.GroupBox gbLock;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkDivide;
		private System.Windows.Forms.CheckBox chkSuperPwd;
		private System.Windows.Forms.TextBox txtReport;
		private System.Windows.Forms.Button btnOpenPwdSetting;
		private System.Windows.Forms.NumericUpDown mupWarnTimeSec;
		private System.Windows.Forms.CheckBox chkExpandTimeArea;
		private System.Windows.Forms.Button btnBatch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmTerminalExpand()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chkLock12 = new System.Windows.Forms.CheckBox();
            this.chkLock34 = new System.Windows.Forms.CheckBox();
            this.chkLock123 = new System.Windows.Forms.CheckBox();
            this.chkLock1234 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mupWarnTimeMinu = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDssMode = new System.Windows.Forms.ComboBox();
            this.cmbRelayMode = new System.Windows.Forms.ComboBox();
            this.lblRelayMode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdvance = new System.Windows.Forms.Button();
            this.gbLock = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkExpandTimeArea = new System.Windows.Forms.CheckBox();
            this.mupWarnTimeSec = new System.Windows.Forms.NumericUpDown();
            this.btnOpenPwdSetting = new System.Windows.Forms.Button();
            this.chkSuperPwd = new System.Windows.Forms.CheckBox();
            this.chkDivide = new System.Windows.Forms.CheckBox();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.btnBatch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeMinu)).BeginInit();
            this.gbLock.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeSec)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLock12
            // 
            this.chkLock12.AutoSize = true;
            this.chkLock12.Location = new System.Drawing.Point(15, 23);
            this.chkLock12.Name = "chkLock12";
            this.chkLock12.Size = new System.Drawing.Size(78, 16);
            this.chkLock12.TabIndex = 0;
            this.chkLock12.Text = "1/2门互锁";
            this.chkLock12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock12.UseVisualStyleBackColor = true;
            // 
            // chkLock34
            // 
            this.chkLock34.AutoSize = true;
            this.chkLock34.Location = new System.Drawing.Point(120, 23);
            this.chkLock34.Name = "chkLock34";
            this.chkLock34.Size = new System.Drawing.Size(78, 16);
            this.chkLock34.TabIndex = 1;
            this.chkLock34.Text = "3/4门互锁";
            this.chkLock34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock34.UseVisualStyleBackColor = true;
            // 
            // chkLock123
            // 
            this.chkLock123.AutoSize = true;
            this.chkLock123.Location = new System.Drawing.Point(15, 45);
            this.chkLock123.Name = "chkLock123";
            this.chkLock123.Size = new System.Drawing.Size(90, 16);
            this.chkLock123.TabIndex = 2;
            this.chkLock123.Text = "1/2/3门互锁";
            this.chkLock123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock123.UseVisualStyleBackColor = true;
            this.chkLock123.CheckedChanged += new System.EventHandler(this.chkLock123_CheckedChanged);
            // 
            // chkLock1234
            // 
            this.chkLock1234.AutoSize = true;
            this.chkLock1234.Location = new System.Drawing.Point(120, 45);
            this.chkLock1234.Name = "chkLock1234";
            this.chkLock1234.Size = new System.Drawing.Size(102, 16);
            this.chkLock1234.TabIndex = 3;
            this.chkLock1234.Text = "1/2/3/4门互锁";
            this.chkLock1234.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock1234.UseVisualStyleBackColor = true;
            this.chkLock1234.CheckedChanged += new System.EventHandler(this.chkLock1234_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "报警持续时间：        分        秒";
            // 
            // mupWarnTimeMinu
            // 
            this.mupWarnTimeMinu.Location = new System.Drawing.Point(111, 22);
            this.mupWarnTimeMinu.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mupWarnTimeMinu.Name = "mupWarnTimeMinu";
            this.mupWarnTimeMinu.Size = new System.Drawing.Size(38, 21);
            this.mupWarnTimeMinu.TabIndex = 5;
            this.mupWarnTimeMinu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupWarnTimeMinu.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "门磁输出模式：";
            // 
            // cmbDssMode
            // 
            this.cmbDssMode.FormattingEnabled = true;
            this.cmbDssMode.Items.AddRange(new object[] {
            "闭合为关门",
            "断开为关门"});
            this.cmbDssMode.Location = new System.Drawing.Point(111, 44);
            this.cmbDssMode.Name = "cmbDssMode";
            this.cmbDssMode.Size = new System.Drawing.Size(143, 20);
            this.cmbDssMode.TabIndex = 7;
            // 
            // cmbRelayMode
            // 
            this.cmbRelayMode.FormattingEnabled = true;
            this.cmbRelayMode.Items.AddRange(new object[] {
            "灯灭开门",
            "灯亮开门"});
            this.cmbRelayMode.Location = new System.Drawing.Point(111, 66);
            this.cmbRelayMode.Name = "cmbRelayMode";
            this.cmbRelayMode.Size = new System.Drawing.Size(143, 20);
            this.cmbRelayMode.TabIndex = 9;
            this.cmbRelayMode.Visible = false;
            // 
            // lblRelayMode
            // 
            this.lblRelayMode.AutoSize = true;
            this.lblRelayMode.Location = new System.Drawing.Point(31, 70);
            this.lblRelayMode.Name = "lblRelayMode";
            this.lblRelayMode.Size = new System.Drawing.Size(77, 12);
            this.lblRelayMode.TabIndex = 8;
            this.lblRelayMode.Text = "继电器模式：";
            this.lblRelayMode.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(12, 262);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(290, 2);
            this.label4.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(38, 269);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdvance
            // 
            this.btnAdvance.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdvance.Location = new System.Drawing.Point(224, 269);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.Size = new System.Drawing.Size(69, 23);
            this.btnAdvance.TabIndex = 15;
            this.btnAdvance.Text = "高级设置";
            this.btnAdvance.UseVisualStyleBackColor = true;
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // gbLock
            // 
            this.gbLock.Controls.Add(this.chkLock1234);
            this.gbLock.Controls.Add(this.chkLock12);
            this.gbLock.Controls.Add(this.chkLock34);
            this.gbLock.Controls.Add(this.chkLock123);
            this.gbLock.Location = new System.Drawing.Point(23, 13);
            this.gbLock.Name = "gbLock";
            this.gbLock.Size = new System.Drawing.Size(270, 66);
            this.gbLock.TabIndex = 16;
            this.gbLock.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkExpandTimeArea);
            this.groupBox2.Controls.Add(this.mupWarnTimeSec);
            this.groupBox2.Controls.Add(this.btnOpenPwdSetting);
            this.groupBox2.Controls.Add(this.chkSuperPwd);
            this.groupBox2.Controls.Add(this.chkDivide);
            this.groupBox2.Controls.Add(this.cmbRelayMode);
            this.groupBox2.Controls.Add(this.mupWarnTimeMinu);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbDssMode);
            this.groupBox2.Controls.Add(this.lblRelayMode);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(23, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 168);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // chkExpandTimeArea
            // 
            this.chkExpandTimeArea.AutoSize = true;
            this.chkExpandTimeArea.Location = new System.Drawing.Point(111, 139);
            this.chkExpandTimeArea.Name = "chkExpandTimeArea";
            this.chkExpandTimeArea.Size = new System.Drawing.Size(96, 16);
            this.chkExpandTimeArea.TabIndex = 14;
            this.chkExpandTimeArea.Text = "启用扩展时段";
            this.chkExpandTimeArea.UseVisualStyleBackColor = true;
            this.chkExpandTimeArea.Visible = false;
            // 
            // mupWarnTimeSec
            // 
            this.mupWarnTimeSec.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mupWarnTimeSec.Location = new System.Drawing.Point(169, 22);
            this.mupWarnTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.mupWarnTimeSec.Name = "mupWarnTimeSec";
            this.mupWarnTimeSec.Size = new System.Drawing.Size(38, 21);
            this.mupWarnTimeSec.TabIndex = 13;
            this.mupWarnTimeSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOpenPwdSetting
            // 
            this.btnOpenPwdSetting.Location = new System.Drawing.Point(204, 114);
            this.btnOpenPwdSetting.Name = "btnOpenPwdSetting";
            this.btnOpenPwdSetting.Size = new System.Drawing.Size(50, 21);
            this.btnOpenPwdSetting.TabIndex = 12;
            this.btnOpenPwdSetting.Text = "设置";
            this.btnOpenPwdSetting.UseVisualStyleBackColor = true;
            this.btnOpenPwdSetting.Click += new System.EventHandler(this.btnOpenPwdSetting_Click);
            // 
            // chkSuperPwd
            // 
            this.chkSuperPwd.AutoSize = true;
            this.chkSuperPwd.Location = new System.Drawing.Point(111, 117);
            this.chkSuperPwd.Name = "chkSuperPwd";
            this.chkSuperPwd.Size = new System.Drawing.Size(96, 16);
            this.chkSuperPwd.TabIndex = 11;
            this.chkSuperPwd.Text = "启用超级密码";
            this.chkSuperPwd.UseVisualStyleBackColor = true;
            // 
            // chkDivide
            // 
            this.chkDivide.AutoSize = true;
            this.chkDivide.Location = new System.Drawing.Point(111, 95);
            this.chkDivide.Name = "chkDivide";
            this.chkDivide.Size = new System.Drawing.Size(96, 16);
            this.chkDivide.TabIndex = 10;
            this.chkDivide.Text = "门锁状态分开";
            this.chkDivide.UseVisualStyleBackColor = true;
            // 
            // txtReport
            // 
            this.txtReport.Location = new System.Drawing.Point(12, 13);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.Size = new System.Drawing.Size(293, 288);
            this.txtReport.TabIndex = 19;
            this.txtReport.Visible = false;
            this.txtReport.DoubleClick += new System.EventHandler(this.txtReport_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBatch.Location = new System.Drawing.Point(130, 269);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(91, 23);
            this.btnBatch.TabIndex = 23;
            this.btnBatch.Text = "批量高级设置";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // frmTerminalExpand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 313);
            this.Controls.Add(this.btnBatch);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbLock);
            this.Controls.Add(this.txtReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminalExpand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器信息 - 扩展功能";
            this.Load += new System.EventHandler(this.frmTerminalExpand_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeMinu)).EndInit();
            this.gbLock.ResumeLayout(false);
            this.gbLock.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void frmTerminalExpand_Load(object sender, System.EventArgs e)
		{
			this.Text = this.Text + "(" + _TerminalNum + ")";
			// Defaults for when no row is found; the row's DssMode and RelayMode overwrite them
			// below.
			cmbDssMode.SelectedIndex = 0;
			cmbRelayMode.SelectedIndex = 0;
			//判断是单控，双控还是四控
			if(Convert.ToInt32(_TerminalNum.ToString().Substring(0,5))<20000)
			{
				// If the first five digits are below 20000, for example 12345, every interlock box
				// is disabled. From 20000 to 29999, for example 25001, only 1/2 stays enabled. At
				// 30000 and above all four stay enabled.
				chkLock12.Enabled = false;
				chkLock123.Enabled  = false;
				chkLock1234.Enabled = false;
				chkLock34.Enabled = false;
			}
			else
				if(Convert.ToInt32(_TerminalNum.ToString().Substring(0,5))<30000)
			{
				chkLock123.Enabled  = false;
				chkLock1234.Enabled = false;
				chkLock34.Enabled = false;
			}
			DataSet ds1=dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);

			if (ds1.Tables[0].Rows.Count>0)
			{	
				DataRow dr=ds1.Tables[0].Rows[0];
				//互锁
				int valueLock=Convert.ToInt32(dr["InterLock"]);
				// Code 2 maps back to both pair boxes. Checking 1/2/3 or 1/2/3/4 fires its
				// CheckedChanged handler, which clears and disables the other boxes.
				if (valueLock==1)
				{
					chkLock12.Checked=true;
				}
				if (valueLock==2)
				{
					chkLock12.Checked=true;
					chkLock34.Checked=true;
				}
				if (valueLock==3)
				{
					chkLock123.Checked=true;
				}
				if (valueLock==4)
				{
					chkLock1234.Checked=true;
				}
				//读取报警时间
				mupWarnTimeMinu.Value = Convert.ToInt32(dr["WarnTime"])/60;
				// WarnTime is stored in seconds and split, so 330 becomes 5 min and 30 s. The
				// controls cap at 10 min and 59 s, and NumericUpDown throws for a stored value
				// above 659.
				mupWarnTimeSec.Value = Convert.ToInt32(dr["WarnTime"])%60;
				// Stored indices must be 0 or 1, the only items each combo box holds.
				cmbDssMode.SelectedIndex= Convert.ToInt32(dr["DssMode"]);
				cmbRelayMode.SelectedIndex= Convert.ToInt32(dr["RelayMode"]);
				chkDivide.Checked = Convert.ToBoolean(dr["DoorLockDivide"]);
				chkSuperPwd.Checked = Convert.ToBoolean(dr["SuperPwdEnabled"]);
			}
			ds1.Dispose();
			// Role 1 can view the settings but gets no save button.
			if (frmLogin.GetOperaRole()==1)
			{
				btnSave.Visible=false;
			}
			gFunction.NormalFunction nf = new gFunction.NormalFunction();
			// The version prefix decides the extras. One prefix shows the password button and
			// relay mode and enables the interlock group. Two others disable the group and hide
			// the split and super password boxes. Any other prefix only disables the group.
			if(nf.GetVersion().StartsWith("7878"))
			{
				btnOpenPwdSetting.Visible = true;
				lblRelayMode.Visible = true;
				cmbRelayMode.Visible = true;
				gbLock.Enabled = true;
				chkDivide.Visible = false;
			}
			else if(nf.GetVersion().StartsWith("1111") || 
				nf.GetVersion().StartsWith("9999"))
			{
				btnOpenPwdSetting.Visible = false;
				gbLock.Enabled = false;
				chkDivide.Visible = false;
				chkSuperPwd.Visible=false;
			}
			else
			{
				btnOpenPwdSetting.Visible = false;
				gbLock.Enabled = false;
			}

		}

		private void btnAdvance_Click(object sender, System.EventArgs e)
		{
			frmTerminalAdvance frmTermAdvance = new frmTerminalAdvance();
			frmTermAdvance.TerminalNum = _TerminalNum;

			_Ret=frmTermAdvance.ShowDialog();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            //门互锁保存
			int valueLock=0;
			if(chkLock12.Checked)
			{
				valueLock = 1;	
			}
			if(chkLock34.Checked)
			{
				valueLock = valueLock + 1;
			}
			// The 3-door and 4-door modes override the pair flags. The encoding is 1 for 1/2, 2
			// for 1/2 plus 3/4, 3 for 1/2/3 and 4 for 1/2/3/4, so 3/4 alone has no value.
			if(chkLock34.Checked && !chkLock12.Checked && !chkLock123.Checked && !chkLock1234.Checked)
			{
				MessageBox.Show("3/4门互锁需与1/2门互锁同时选择！","保存",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(chkLock123.Checked)
			{
				valueLock = 3;
			}
			if(chkLock1234.Checked)
			{
				valueLock = 4;
			}
			// Kept on the group box so the sync step below sends the same code that was just
			// saved.
			gbLock.Tag = valueLock;

			// Values are concatenated into the SQL text: WarnTime as total seconds, checkboxes as
			// 0 or 1.
			string strSql = "Update sTerminal Set InterLock = " + valueLock +
				",WarnTime = " + (mupWarnTimeMinu.Value*60 + mupWarnTimeSec.Value) +",";
            	strSql = strSql + "DssMode = " +cmbDssMode.SelectedIndex +",RelayMode = "+cmbRelayMode.SelectedIndex
					+",DoorLockDivide = "+Convert.ToInt32(chkDivide.Checked);
			strSql = strSql + ",SuperPwdEnabled = "+Convert.ToInt32(chkSuperPwd.Checked);
			strSql = strSql + " Where TerminalNum = " + _TerminalNum;

			// A result of zero, as when no row matches the terminal number, is reported as a
			// failed save.
			if (dal.UpdateRecordset(strSql)>0)
			{
				if(MessageBox.Show("设置保存成功！需要立即同步控制器信息吗？","保存",
					MessageBoxButtons.YesNo,MessageBoxIcon.Information)!= DialogResult.Yes)
				{
					return;
				}
				else
				{
					//开始同步控制器信息
					Cursor.Current = Cursors.WaitCursor;
					//调出报告窗口
					this.txtReport.Text = "\r\n【关闭本信息框，请双击本信息框的任意位置！】";
					txtReport.Visible = true;
					txtReport.BringToFront();
					// Disabled while sending so a double-click cannot hide it midway; it is
					// re-enabled at the end of this method.
					txtReport.Enabled = false;
					//初始化变量
					int nPortNum = 20001;
					// These fallbacks stay in use when no row is found; the port fallback also
					// applies when PortNum is empty.
					string sIP = "203.0.113.78";
					string sSetting = "9600,n,8,1";
					bool isTcp = false;

					DataSet ds1=dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
					if (ds1.Tables[0].Rows.Count>0)
					{	
						DataRow dr=ds1.Tables[0].Rows[0];
						sIP = dr["tComID"].ToString();
						// A valid IP selects TCP. Otherwise tComID is later parsed as a serial
						// port number.
						isTcp = gFunction.Match.IsValidIP(sIP);
						if(dr["PortNum"].ToString().Length>0)
							nPortNum = Convert.ToInt32(dr["PortNum"]);
						sSetting = dr["BaudRate"].ToString();
					}
					ds1.Dispose();

					//准备下发的指令
					string[] TxcodeName = new string[5];
					// Five slots, one per possible command. Unfilled slots keep command 0, which
					// SendTrans2013 skips.
					int[,] SomeTxcode = new int[5,2];
					SomeTxcode.Initialize();
					int TxcodeCnt = 0;

					TxcodeName[TxcodeCnt] = "设置报警延时";
					SomeTxcode[TxcodeCnt,0] = 35;
					// The payload is the total seconds, as the full sync sends it. For example, 5 min
					// 30 s gives 330.
					SomeTxcode[TxcodeCnt++,1] = Convert.ToInt32(mupWarnTimeMinu.Value*60 + mupWarnTimeSec.Value);

					// Enabled also reads false when the parent gbLock is disabled, so this command
					// is sent only when the group and at least one box are usable.
					if(chkLock12.Enabled ||chkLock123.Enabled ||chkLock1234.Enabled ||chkLock34.Enabled)
					{
						TxcodeName[TxcodeCnt] = "设置互锁模式";
						SomeTxcode[TxcodeCnt,0] = 41;
						SomeTxcode[TxcodeCnt++,1] = Convert.ToByte(Convert.ToInt32(gbLock.Tag));
					}

					TxcodeName[TxcodeCnt] = "设置门磁输出模式";
					SomeTxcode[TxcodeCnt,0] = 113;
					SomeTxcode[TxcodeCnt++,1] = Convert.ToByte(cmbDssMode.SelectedIndex);

					TxcodeName[TxcodeCnt] = "设置继电器输出模式";
					SomeTxcode[TxcodeCnt,0] = 115;
					SomeTxcode[TxcodeCnt++,1] = Convert.ToByte(cmbRelayMode.SelectedIndex);
					// Sent only where the split box is shown. As the last entry, it needs no
					// counter increment.
					if(chkDivide.Visible)
					{
						TxcodeName[TxcodeCnt] = "设置门/锁状态是否分开";
						SomeTxcode[TxcodeCnt,0] = 241;
						SomeTxcode[TxcodeCnt,1]	= Convert.ToByte(Convert.ToInt32(chkDivide.Checked));
					}
					// Only the first five digits of the terminal number are passed as the
					// controller address.
					SendTrans2013(isTcp,Convert.ToInt32(_TerminalNum.ToString().Substring(0,5)),sIP,sSetting,nPortNum,
						SomeTxcode,TxcodeName);
					MessageBox.Show("控制器信息同步完成！","同步控制器信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
					Cursor.Current = Cursors.Default;
				}
			}
			else
			{
				MessageBox.Show("设置未保存成功！","保存",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			txtReport.Enabled = true;
		}

		//发送交易2.0
		private void SendTrans2013(bool isTcp,int xTerminalNum,string xIP,string xSetting,int xPortNum,int[,] SomeTxcodeNeedToDo,string[] TxcodeName)
		{

			// The TCP path opens one connection for all commands and closes it after the loop. A
			// failed connect writes one report line and sends nothing.
			if(isTcp) //TCP通讯方式
			{ 
				gFunction.Trade tra = new gFunction.Trade();
				MyTrans2013.ToSocket TransSocket = new MyTrans2013.ToSocket();
		
				if(TransSocket.csjConnectSocket(xIP,xPortNum))
				{
					for(int i=0;i<SomeTxcodeNeedToDo.GetLength(0);i++)
					{
						// Command 0 marks an unused slot.
						if(SomeTxcodeNeedToDo[i,0] != 0)
						{
							// Each command is encoded from the address, command code and value,
							// sent with 3 as the last argument, and its reply decoded. A null
							// reply is logged as a communication failure. A decoded reply starting
							// with 0533 counts as success, and anything else as failure.
							byte[] tmpbyte = TransSocket.csjSendTrans(xTerminalNum,tra.Encoder(xTerminalNum,(byte)SomeTxcodeNeedToDo[i,0],SomeTxcodeNeedToDo[i,1],null),3);
							if(tmpbyte == null)
							{
								// SelectedText inserts at the caret, so each command adds one line
								// to the report.
								this.txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
								continue;
							}
							string tmpstr = tra.Decoder(tmpbyte,xTerminalNum,ref tmpbyte);
							if(tmpstr.StartsWith("0533"))
							{
								this.txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
							}
							else
							{
								this.txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
							}
						}
					}
					TransSocket.csjDisConnectSocket();
				}		
				else
				{
					this.txtReport.SelectedText = "连接控制器：通讯失败！\r\n";
				}
			}
			else //串口通讯方式
			{
				gFunction.Trade tra = new gFunction.Trade();
				MyTrans2013.ToCom Com = new MyTrans2013.ToCom();		
				gFunction.NormalFunction nf = new gFunction.NormalFunction();
				string str = "";
				bool flag;
				for(int i=0;i<SomeTxcodeNeedToDo.GetLength(0);i++)
				{
					if(SomeTxcodeNeedToDo[i,0] != 0)
					{
						// The serial path reopens the port for every command. It reads xIP as the
						// port number and takes the baud rate from the first comma field, so
						// "9600,n,8,1" gives 9600.
						flag = Com.ComOpen(Convert.ToInt32(xIP),Convert.ToInt32(xSetting.Split(new char[] { ','})[0]),1000);
						if(flag == true)
						{	
							byte[] tmpbyte = Com.SendMsg(tra.Encoder(xTerminalNum,(byte)SomeTxcodeNeedToDo[i,0],SomeTxcodeNeedToDo[i,1],null),3);
							if(tmpbyte == null)
							{
								this.txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
							}
							else
							{
								str = tra.Decoder(tmpbyte,xTerminalNum,ref tmpbyte);
								if(str.StartsWith("0533"))
								{
									this.txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
								}
								else
								{
									this.txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
								}
							}
						}
						else
						{
							this.txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
						}
						// Waits for the getDeviceJoinType value, in milliseconds, after each
						// serial command, whether or not it succeeded.
						Thread.Sleep(nf.getDeviceJoinType());
					}
				}
			}
		}

		private void txtReport_Click(object sender, System.EventArgs e)
		{
			// Hiding the report brings the settings controls back into view.
			txtReport.Visible = false;		
		}

		private void btnOpenPwdSetting_Click(object sender, System.EventArgs e)		{			
			frmSuperOpenPwdSetting win = new frmSuperOpenPwdSetting();
			win.xTerminalNum = _TerminalNum;
			win.ShowDialog();
		}

		private void chkLock123_CheckedChanged(object sender, System.EventArgs e)
		{
			// Selecting 1/2/3 clears and disables the other three modes. Unchecking it re-enables
			// those three boxes.
			if(chkLock123.Checked)
			{
				chkLock12.Checked = false;
				chkLock12.Enabled = false;

				chkLock34.Checked = false;
				chkLock34.Enabled = false;

				chkLock1234.Checked = false;
				chkLock1234.Enabled = false;
			}
			else
			{
				chkLock12.Enabled = true;
				chkLock34.Enabled = true;
				chkLock1234.Enabled = true;
			}
		}

		private void chkLock1234_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same exclusion as chkLock123_CheckedChanged, for the 1/2/3/4 mode.
			if(chkLock1234.Checked)
			{
				chkLock12.Checked = false;
				chkLock12.Enabled = false;

				chkLock34.Checked = false;
				chkLock34.Enabled = false;

				chkLock123.Checked = false;
				chkLock123.Enabled = false;
			}
			else
			{
				chkLock12.Enabled = true;
				chkLock34.Enabled = true;
				chkLock123.Enabled = true;
			}
		}

		private void btnBatch_Click(object sender, System.EventArgs e)
		{
			frmTerminalBatch win = new frmTerminalBatch();
			// The batch dialog receives the full terminal number, not the five-digit address.
			win.TerminalNum = _TerminalNum;
			win.ShowDialog();
		}


	}
}
