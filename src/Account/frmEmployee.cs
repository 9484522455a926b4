/*
 * Edits one person's record in sEmployee: department, number, name, sex, card number, card
 * validity date, door password, remark, card type and photo. On load it fills the department and
 * card type lists, then shows the row that matches the account or card number set beforehand; if
 * none matches, it proposes the next free number. Reading a card goes one of two ways: through the
 * card library, which hands out a newly generated card number, or through a reader dialog chosen
 * from sSignCardDevice. Saving validates the fields and writes the row and its card link in mData
 * as one batch. It then stores the photo and, in card-library mode, writes the person onto the
 * card. Delete clears the person's mWarrant rows and removes the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using SQLDAL;
using ADODAL;
using gFunction;
using System.IO;

namespace IxroTia.Account
{
	/// <summary>
	/// Dialog that edits or creates one person. Callers set Account, DepartmentID or xCardID before
	/// showing it, because frmEmployee_Load reads them, and a DialogResult of OK means a save or
	/// delete went through.
	/// </summary>
	public class frmEmployee : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.ComboBox cmbDepartment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpActiveDate;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeID;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.TextBox txtAccountStatus;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGetCardID;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Account key of the person being edited, where 0 means a new person. btnSave_Click sets
        /// it once the insert succeeds, so the photo update and any later save target the new row.
        /// </summary>
        private int _Account;
        private System.Windows.Forms.Button btnSetDevice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOpenPwd;
        private System.Windows.Forms.RadioButton rbSex2;
        private System.Windows.Forms.RadioButton rbSex1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Button btnEditCardType;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;

        /// <summary>
        /// Department to preselect on load; an empty string leaves the list's default choice.
        /// </summary>
        private string _DepartmentID = "";

		/// <summary>
		/// Shared data access object; every query here goes through its GetDataSet and ExecSQL
		/// except the photo update in SavePhoto.
		/// </summary>
		private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        public frmEmployee()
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
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployee));
			this.gbContent = new System.Windows.Forms.GroupBox();
			this.btnEditCardType = new System.Windows.Forms.Button();
			this.cmbCardType = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.rbSex2 = new System.Windows.Forms.RadioButton();
			this.btnSetDevice = new System.Windows.Forms.Button();
			this.rbSex1 = new System.Windows.Forms.RadioButton();
			this.btnDelete = new System.Windows.Forms.Button();
			this.txtOpenPwd = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCardID = new System.Windows.Forms.TextBox();
			this.btnGetCardID = new System.Windows.Forms.Button();
			this.txtAccountStatus = new System.Windows.Forms.TextBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.dtpActiveDate = new System.Windows.Forms.DateTimePicker();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.txtEmployeeID = new System.Windows.Forms.TextBox();
			this.cmbDepartment = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.gbContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContent
			// 
			this.gbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbContent.Controls.Add(this.btnEditCardType);
			this.gbContent.Controls.Add(this.cmbCardType);
			this.gbContent.Controls.Add(this.label9);
			this.gbContent.Controls.Add(this.picPhoto);
			this.gbContent.Controls.Add(this.label8);
			this.gbContent.Controls.Add(this.rbSex2);
			this.gbContent.Controls.Add(this.btnSetDevice);
			this.gbContent.Controls.Add(this.rbSex1);
			this.gbContent.Controls.Add(this.btnDelete);
			this.gbContent.Controls.Add(this.txtOpenPwd);
			this.gbContent.Controls.Add(this.btnSave);
			this.gbContent.Controls.Add(this.label6);
			this.gbContent.Controls.Add(this.txtCardID);
			this.gbContent.Controls.Add(this.btnGetCardID);
			this.gbContent.Controls.Add(this.txtAccountStatus);
			this.gbContent.Controls.Add(this.txtRemark);
			this.gbContent.Controls.Add(this.dtpActiveDate);
			this.gbContent.Controls.Add(this.txtEmployeeName);
			this.gbContent.Controls.Add(this.txtEmployeeID);
			this.gbContent.Controls.Add(this.cmbDepartment);
			this.gbContent.Controls.Add(this.label7);
			this.gbContent.Controls.Add(this.label5);
			this.gbContent.Controls.Add(this.label4);
			this.gbContent.Controls.Add(this.label3);
			this.gbContent.Controls.Add(this.label2);
			this.gbContent.Controls.Add(this.label1);
			this.gbContent.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.gbContent.Location = new System.Drawing.Point(12, 12);
			this.gbContent.Name = "gbContent";
			this.gbContent.Size = new System.Drawing.Size(409, 290);
			this.gbContent.TabIndex = 0;
			this.gbContent.TabStop = false;
			this.gbContent.Text = "双击照片可重新上传";
			// 
			// btnEditCardType
			// 
			this.btnEditCardType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEditCardType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnEditCardType.Location = new System.Drawing.Point(270, 184);
			this.btnEditCardType.Name = "btnEditCardType";
			this.btnEditCardType.Size = new System.Drawing.Size(120, 23);
			this.btnEditCardType.TabIndex = 23;
			this.btnEditCardType.Text = "编辑卡类型";
			this.btnEditCardType.UseVisualStyleBackColor = true;
			this.btnEditCardType.Click += new System.EventHandler(this.btnEditCardType_Click);
			// 
			// cmbCardType
			// 
			this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCardType.FormattingEnabled = true;
			this.cmbCardType.Location = new System.Drawing.Point(79, 185);
			this.cmbCardType.Name = "cmbCardType";
			this.cmbCardType.Size = new System.Drawing.Size(185, 20);
			this.cmbCardType.TabIndex = 22;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label9.Location = new System.Drawing.Point(28, 189);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 21;
			this.label9.Text = "卡类型：";
			// 
			// picPhoto
			// 
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
			this.picPhoto.Location = new System.Drawing.Point(270, 30);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(120, 150);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picPhoto.TabIndex = 9;
			this.picPhoto.TabStop = false;
			this.picPhoto.DoubleClick += new System.EventHandler(this.picPhoto_DoubleClick);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(115, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(291, 12);
			this.label8.TabIndex = 20;
			this.label8.Text = "（为保证数据的一致性，请使用相同长度的编号）";
			// 
			// rbSex2
			// 
			this.rbSex2.AutoSize = true;
			this.rbSex2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rbSex2.Location = new System.Drawing.Point(227, 82);
			this.rbSex2.Name = "rbSex2";
			this.rbSex2.Size = new System.Drawing.Size(35, 16);
			this.rbSex2.TabIndex = 19;
			this.rbSex2.Text = "女";
			this.rbSex2.UseVisualStyleBackColor = true;
			// 
			// btnSetDevice
			// 
			this.btnSetDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSetDevice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSetDevice.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnSetDevice.Location = new System.Drawing.Point(270, 254);
			this.btnSetDevice.Name = "btnSetDevice";
			this.btnSetDevice.Size = new System.Drawing.Size(120, 23);
			this.btnSetDevice.TabIndex = 3;
			this.btnSetDevice.Text = "设定读卡设备";
			this.btnSetDevice.UseVisualStyleBackColor = true;
			this.btnSetDevice.Click += new System.EventHandler(this.btnSetDevice_Click);
			// 
			// rbSex1
			// 
			this.rbSex1.AutoSize = true;
			this.rbSex1.Checked = true;
			this.rbSex1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rbSex1.Location = new System.Drawing.Point(189, 82);
			this.rbSex1.Name = "rbSex1";
			this.rbSex1.Size = new System.Drawing.Size(35, 16);
			this.rbSex1.TabIndex = 18;
			this.rbSex1.TabStop = true;
			this.rbSex1.Text = "男";
			this.rbSex1.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.ForeColor = System.Drawing.Color.Red;
			this.btnDelete.Location = new System.Drawing.Point(165, 254);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(62, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// txtOpenPwd
			// 
			this.txtOpenPwd.Location = new System.Drawing.Point(79, 159);
			this.txtOpenPwd.MaxLength = 6;
			this.txtOpenPwd.Name = "txtOpenPwd";
			this.txtOpenPwd.PasswordChar = '*';
			this.txtOpenPwd.Size = new System.Drawing.Size(185, 21);
			this.txtOpenPwd.TabIndex = 17;
			this.txtOpenPwd.Text = "FFFFFF";
			this.txtOpenPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(42)), ((int)(87)), ((int)(165)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(79, 254);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label6.Location = new System.Drawing.Point(16, 163);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 16;
			this.label6.Text = "开门密码：";
			// 
			// txtCardID
			// 
			this.txtCardID.Location = new System.Drawing.Point(79, 106);
			this.txtCardID.MaxLength = 22;
			this.txtCardID.Name = "txtCardID";
			this.txtCardID.ReadOnly = true;
			this.txtCardID.Size = new System.Drawing.Size(121, 21);
			this.txtCardID.TabIndex = 5;
			// 
			// btnGetCardID
			// 
			this.btnGetCardID.BackColor = System.Drawing.Color.FromArgb(((int)(42)), ((int)(87)), ((int)(165)));
			this.btnGetCardID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGetCardID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnGetCardID.ForeColor = System.Drawing.Color.White;
			this.btnGetCardID.Location = new System.Drawing.Point(206, 105);
			this.btnGetCardID.Name = "btnGetCardID";
			this.btnGetCardID.Size = new System.Drawing.Size(58, 23);
			this.btnGetCardID.TabIndex = 15;
			this.btnGetCardID.Text = "读卡";
			this.btnGetCardID.UseVisualStyleBackColor = false;
			this.btnGetCardID.Click += new System.EventHandler(this.btnGetCardID_Click);
			// 
			// txtAccountStatus
			// 
			this.txtAccountStatus.Location = new System.Drawing.Point(173, 132);
			this.txtAccountStatus.Name = "txtAccountStatus";
			this.txtAccountStatus.ReadOnly = true;
			this.txtAccountStatus.Size = new System.Drawing.Size(91, 21);
			this.txtAccountStatus.TabIndex = 8;
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(79, 210);
			this.txtRemark.MaxLength = 100;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(311, 21);
			this.txtRemark.TabIndex = 7;
			// 
			// dtpActiveDate
			// 
			this.dtpActiveDate.CustomFormat = "yyyy-MM-dd";
			this.dtpActiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpActiveDate.Location = new System.Drawing.Point(79, 132);
			this.dtpActiveDate.Name = "dtpActiveDate";
			this.dtpActiveDate.Size = new System.Drawing.Size(92, 21);
			this.dtpActiveDate.TabIndex = 6;
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.Location = new System.Drawing.Point(79, 80);
			this.txtEmployeeName.MaxLength = 14;
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.Size = new System.Drawing.Size(101, 21);
			this.txtEmployeeName.TabIndex = 4;
			// 
			// txtEmployeeID
			// 
			this.txtEmployeeID.Location = new System.Drawing.Point(79, 54);
			this.txtEmployeeID.MaxLength = 14;
			this.txtEmployeeID.Name = "txtEmployeeID";
			this.txtEmployeeID.Size = new System.Drawing.Size(101, 21);
			this.txtEmployeeID.TabIndex = 3;
			// 
			// cmbDepartment
			// 
			this.cmbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDepartment.FormattingEnabled = true;
			this.cmbDepartment.Location = new System.Drawing.Point(79, 29);
			this.cmbDepartment.Name = "cmbDepartment";
			this.cmbDepartment.Size = new System.Drawing.Size(185, 20);
			this.cmbDepartment.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label7.Location = new System.Drawing.Point(40, 214);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 12);
			this.label7.TabIndex = 14;
			this.label7.Text = "备注：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(16, 136);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 12;
			this.label5.Text = "卡有效期：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(40, 110);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 11;
			this.label4.Text = "卡号：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(40, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "姓名：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(40, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "编号：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(16, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "所属部门：";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 312);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(436, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsInfo
			// 
			this.tsInfo.BackColor = System.Drawing.SystemColors.Control;
			this.tsInfo.ForeColor = System.Drawing.Color.Silver;
			this.tsInfo.Name = "tsInfo";
			this.tsInfo.Size = new System.Drawing.Size(421, 17);
			this.tsInfo.Spring = true;
			this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmEmployee
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(436, 334);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.gbContent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmployee";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "人员信息";
			this.Load += new System.EventHandler(this.frmEmployee_Load);
			this.gbContent.ResumeLayout(false);
			this.gbContent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region frmEmployee
		/// <summary>
		/// Write-only; must be set before Load, which looks up the person by this key.
		/// </summary>
		public int Account
		{
			set
			{
				_Account = value;
			}
		}
		/// <summary>
		/// Write-only and read only on load, where a found person's own department replaces it.
		/// </summary>
		public string DepartmentID
		{
			set
			{
				_DepartmentID=value;
			}
		}
		/// <summary>
		/// Writes straight into the card box, so a caller can open the form on whoever holds that
		/// card: Load matches on CardID as well as Account.
		/// </summary>
		public string xCardID
		{
			set
			{
				txtCardID.Text=value;
			}
		}
		/// <summary>
		/// Lets the user pick a new photo. picPhoto.Tag keeps the chosen path and stays null when
		/// the dialog is cancelled, which is how btnSave_Click knows whether to call SavePhoto.
		/// </summary>
		private void  picPhoto_DoubleClick(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName="";
			openFileDialog1.Filter="图片文件 (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
			openFileDialog1.RestoreDirectory=true;
			picPhoto.Tag=null;
			if(openFileDialog1.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				picPhoto.Tag=openFileDialog1.FileName;
                //加载图片
                Image img = Image.FromFile(openFileDialog1.FileName);
                // The box is 120 by 150 pixels: a larger image is stretched to fit, a smaller one
                // is centred at its own size.
                if (img.Height > 150 || img.Width > 120)
                {
                    picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                }
				// A copy, so the file is not held open; the image shown before is released.
				Image OldImage = picPhoto.Image;
				picPhoto.Image =new Bitmap(img);
				if (OldImage != null) OldImage.Dispose();
                img.Dispose();
			}
		}

		/// <summary>
		/// Fills the card type and department lists first, so the SelectedValue assignments below
		/// have bound data to match against.
		/// </summary>
		private void  frmEmployee_Load(object sender, System.EventArgs e)
		{
            GetCardType();
			DataSet ds=dal.GetDataSet("Select * from sDepartment Order by ParentID,DepartmentID");
			cmbDepartment.ValueMember="DepartmentID";
			cmbDepartment.DisplayMember="DepartmentName";
			cmbDepartment.DataSource=ds.Tables[0];
			ds.Dispose();
			if(_DepartmentID.Length>0)
			{
				cmbDepartment.SelectedValue=_DepartmentID;
			}
			// Matches on either key; with Account 0 it can only find a row whose CardID equals the
			// card box text, otherwise the form starts a new person.
			ds=dal.GetDataSet("Select * from sEmployee Where Account = " + _Account + " or CardID = '"+SqlText(txtCardID.Text)+"'");
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr=ds.Tables[0].Rows[0];
				// Takes the key from the found row, which matters when the person was found by
				// card number alone.
				_Account=Convert.ToInt32(dr["Account"]);
				btnDelete.Visible=true;
				cmbDepartment.SelectedValue=dr["DepartmentID"].ToString();
				txtEmployeeID.Text=dr["EmployeeID"].ToString();
				txtEmployeeName.Text=dr["EmployeeName"].ToString();
				if(dr["Sex"].ToString().Equals("男"))
				{
					rbSex1.Checked=true;
				}
				else
				{
					rbSex2.Checked=true;
				}
				// Stored card numbers are padded to eight characters, and removing a run of eight
				// zeros shows the no-card value 00000000 as empty. Tag keeps the shown number so
				// save can release that card in mData.
				txtCardID.Text=dr["CardID"].ToString().Replace("00000000","");
				txtCardID.Tag=txtCardID.Text;
				dtpActiveDate.Value=Convert.ToDateTime(dr["ActiveDate"]);
				txtOpenPwd.Text = EncryptDecrypt.Decrypt(dr["OpenPwd"].ToString());
				// Status letters are turned into Chinese labels by chained replacements, one
				// letter each.
				txtAccountStatus.Text=dr["Status"].ToString().Replace("N","正常").Replace("X","销户").Replace("G","挂失").Replace("J","解挂").Replace("H","换卡");
				txtRemark.Text=dr["Remark"].ToString();

                // Set after GetCardType bound the list, so the stored value can be matched to an
                // entry.
                cmbCardType.SelectedValue = dr["CardType"].ToString();
				
				// The photo is stored as raw image bytes; a null column leaves the designer image
				// in place.
				if(!(dr["Photo"] is DBNull))
				{
					byte[] Photo=(byte[])dr["Photo"];
					MemoryStream ms=new MemoryStream(Photo);
					Image img=Image.FromStream(ms);
                    if (img.Height > 150 || img.Width > 120)
                    {
                        picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
					// The bitmap shown is built again from the same stream, and the probe image
					// used only for its size is disposed.
					picPhoto.Image=new Bitmap(ms);
                    img.Dispose();
				}
			}
			else
			{
                // New person: propose the next free number and a validity date ten years ahead.
                txtEmployeeID.Text = GetNewEmployeeID();
				dtpActiveDate.Value=System.DateTime.Now.AddYears(10);
				btnDelete.Visible=false;
				if(cmbDepartment.Text.Length==0)
				{
					// Picks the first department when nothing was preselected; this needs at least
					// one row in sDepartment.
					cmbDepartment.SelectedIndex=0;
				}
            }
            ds.Dispose();

            NormalFunction fun = new NormalFunction();
            // A version string starting with 9999 relabels the form for residents and property
            // units instead of staff and departments.
            if (fun.GetVersion().StartsWith("9999"))
            {
                label1.Text = "所属物业";
                Text = "住户信息";
            }

            // Operators in the poDepartmentOffer role can view the record but get neither save nor
            // delete.
            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
		}

		/// <summary>
		/// Next account key is one more than the Account of the first row in descending order, or 1
		/// on an empty table; a top key of 57 gives 58.
		/// </summary>
		private int GetNewAccount()
		{
			int NewAccount=1;
			DataSet ds=dal.GetDataSet("Select * from sEmployee Order by Account DESC");
			if(ds.Tables[0].Rows.Count>0)
			{
				NewAccount=Convert.ToInt32(ds.Tables[0].Rows[0]["Account"])+1;
			}
			ds.Dispose();
			return NewAccount;
		}

        /// <summary>
        /// Finds the first free number after the smallest existing one. Rows come sorted as text,
        /// and the first row's number is split into a prefix and a digit suffix. The suffix is
        /// incremented and re-padded to its width, and the search keeps stepping while the next
        /// rows equal that candidate. For E001, E002, E004 this gives E002, then E003, and stops at
        /// E004 with E003. An empty table gives E001.
        /// </summary>
        private string GetNewEmployeeID()
        {
            string NewEmpoyeeID = "E001";
            DataSet ds = dal.GetDataSet("Select * from sEmployee Order by EmployeeID");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string EmpoyeeID = ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                int pos = 0;
                // pos ends one past the last position whose suffix Match.IsNumber rejects, so
                // Substring(pos) is the trailing numeric part; if every suffix passes, pos stays
                // 0.
                for (int i = EmpoyeeID.Length - 1; i >= 0; i--)
                {
                    if (!Match.IsNumber(EmpoyeeID.Substring(i)))
                    {
                        pos = i + 1;
                        break;
                    }
                }

                NewEmpoyeeID = EmpoyeeID.Substring(0, pos);
                // PadLeft keeps the original width, so 099 becomes 100 and 009 becomes 010.
                NewEmpoyeeID += Convert.ToString(Convert.ToInt32(EmpoyeeID.Substring(pos)) + 1).PadLeft(EmpoyeeID.Length - pos, '0');

                for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                {
                    EmpoyeeID = ds.Tables[0].Rows[i]["EmployeeID"].ToString();
                    if (!EmpoyeeID.Equals(NewEmpoyeeID))
                    {
                        break;
                    }
                    NewEmpoyeeID = EmpoyeeID.Substring(0, pos);
                    NewEmpoyeeID += Convert.ToString(Convert.ToInt32(EmpoyeeID.Substring(pos)) + 1).PadLeft(EmpoyeeID.Length - pos, '0');
                }
            }
            ds.Dispose();
            return NewEmpoyeeID;
        }

		private void  btnSetDevice_Click(object sender, System.EventArgs e)
		{
			frmSetDevice fsd=new frmSetDevice();
			fsd.ShowDialog();
		}
		/// <summary>
		/// 读卡
		/// </summary>
		private void btnGetCardID_Click(object sender, System.EventArgs e)
		{
            //查看用户是否已发卡
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where Account = " + _Account);
            // Reloads the stored card number, so OldCardID below is what the database holds for an
            // existing person rather than whatever is in the box.
            if (ds.Tables[0].Rows.Count > 0)
            {
                txtCardID.Text = ds.Tables[0].Rows[0]["CardID"].ToString();
            }
            ds.Dispose();

            // OldCardID is put back into the box on every path that ends without a new card.
            string OldCardID = txtCardID.Text.Trim();
            txtCardID.Text = "";

            // Card-library mode: the card is read only to check whether it is already in use, and
            // the number given out is a freshly generated one from getNewCardID.
            if (frmMain.UserCardAB.Equals(1))
            {
                csBELTETEC.SYS cs = new csBELTETEC.SYS();
                string rst = cs.GetCardInfo("BELTETEC.SYS.0000001");
                // A result starting with Err carries a message after the Err: prefix; any other
                // result is a comma list whose third field is the card number.
                if (rst.StartsWith("Err"))
                {
                    MessageBox.Show(rst.Replace("Err:", ""), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCardID.Text = OldCardID;
                    return;
                }
                //获取读出的卡片信息
                string xWarrantCode = rst.Split(',')[0];
                string xSerialNumber = rst.Split(',')[1];
                string xCardID = rst.Split(',')[2];
                string xCardUname = rst.Split(',')[3];
                tsInfo.Text = rst;

                // An all-zero number means the card carries no number yet. Any other number is
                // looked up in sEmployee, and if the card is already someone's, even this
                // person's, reading stops and the old number comes back.
                if (!xCardID.Equals("".PadLeft(8, '0')))
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(xCardID) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (!Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]).Equals(_Account))
                        {
                            MessageBox.Show("当前卡片已发放给：【" + ds.Tables[0].Rows[0]["EmployeeName"] + "】！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("此卡系本人所有！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        txtCardID.Text = OldCardID;
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }
                // An existing person who already has a card must confirm the replacement; No keeps
                // the old number.
                if (_Account > 0 && OldCardID.Length > 0)
                {
                    if (MessageBox.Show("当前用户已发卡，确定需要换卡吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        txtCardID.Text = OldCardID;
                        return;
                    }
                }
                xCardID = getNewCardID();
                txtCardID.Text = xCardID;
                return;
            }
            
			// Reader mode: the first sSignCardDevice row's SignType picks the dialog. A value of
			// 10 opens frmGetCardID, and any other value opens frmReadCardID with that type; no
			// row means no read.
			ds=dal.GetDataSet("Select * from sSignCardDevice");
			if(ds.Tables[0].Rows.Count>0)
			{
				int DeviceType=Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]);
				if(DeviceType==10)
				{
					frmGetCardID fgc=new frmGetCardID();
					fgc.ShowDialog();
					txtCardID.Text=fgc.CardID;
				}
				else
				{
					frmReadCardID frc=new frmReadCardID();
					frc.DeviceType=DeviceType;
					frc.IsCreateNew = true;
					DialogResult dr=frc.ShowDialog();
					if(dr==DialogResult.OK)
					{
						txtCardID.Text=frc.CardID;
					}
				}
			}
			ds.Dispose();
			// A read that brought no card keeps the card the person had.
			if(txtCardID.Text.Length==0) txtCardID.Text=OldCardID;
			// An empty name is filled with the card number and selected, so the user can type over
			// it.
			if(txtEmployeeName.Text.Trim().Length==0)
			{
				txtEmployeeName.Text=txtCardID.Text;
				txtEmployeeName.Focus();
				txtEmployeeName.SelectAll();
			}
        }

        /// <summary>
        /// 获取一个新的卡号
        /// </summary>
        /// <returns></returns>
        private string getNewCardID()
        {
            // Builds an eight-character hex number from the time since a fixed reference day. It
            // is three digits of 360-day years mod 15, one digit of 30-day months mod 12, then a
            // four-digit sequence one above the highest number sharing that prefix. With 400 days
            // elapsed, 400/360 % 15 = 1 gives 001 and 400/30 % 12 = 1 gives 1, so the prefix is
            // 0011. If the top match is 00110005, its last four hex digits give 5 + 1 and the
            // result is 00110006.
            DateTime dtNow = DateTime.Now;
            TimeSpan ts = dtNow.Subtract(new DateTime(2014, 11, 26, 0, 0, 0));

            string CardID;
            int NewYSN;
            DataSet ds;

            int Year = ts.Days / 360 % 15;
            CardID = Year.ToString("X3");
            CardID += (ts.Days / 30 % 12).ToString("X");


            NewYSN = 1;        //当月发卡序号0001
            ds = dal.GetDataSet("Select Top 1 * from sEmployee Where CardID Like '" + CardID + "%' Order by CardID DESC");
            if (ds.Tables[0].Rows.Count == 0)
            {
                NewYSN = 1;
            }
            else
            {
                // PadLeft(8) lines shorter stored numbers up before the last four characters are
                // read as hex.
                NewYSN = Convert.ToInt32(ds.Tables[0].Rows[0]["CardID"].ToString().PadLeft(8,'0').Substring(4), 16) + 1;
            }
            ds.Dispose();

            CardID += NewYSN.ToString("X4");

            return CardID;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

		/// <summary>
		/// Validates the fields, then writes the person and the card link in one ExecSQL batch.
		/// PosID is moved forward at each step; if anything throws, it is shown in the error title
		/// along with the statements built so far.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            int PosID = 221;
            string[] strSql = new string[3];

            try
			{
                // A null SelectedValue throws here and lands in the catch with PosID 221.
                string DepartmentID = cmbDepartment.SelectedValue.ToString();
                string EmployeeID = txtEmployeeID.Text.Trim();
                string EmployeeName = txtEmployeeName.Text.Trim();
                string Sex = rbSex1.Checked ? "男" : "女";
                string CardID = txtCardID.Text.Trim();
                DateTime ActiveDate = dtpActiveDate.Value.Date;
                string OpenPwd = EncryptDecrypt.Encrypt(txtOpenPwd.Text.Trim());
                string Remark = txtRemark.Text.Trim();

                PosID = 233;
                if (EmployeeID.Length == 0)
                {
                    MessageBox.Show("请输入编号！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    return;
                }
                PosID = 242;
                // The number must end in a digit, because the numbering here and in
                // GetNewEmployeeID works on the trailing digits.
                if (!Match.IsInt(EmployeeID.Substring(EmployeeID.Length - 1)))
                {
                    MessageBox.Show("编号的最后一位必须为（0-9）中的任一位数字！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    return;
                }
                PosID = 253;
                if (CheckChineseChar(EmployeeID))
                {
                    MessageBox.Show("编号中可含英文字母和数字，不允许含有中文！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    return;
                }
                PosID = 264;
                int pos = 0;
                for (int i = EmployeeID.Length - 1; i >= 0; i--)
                {
                    if (!Match.IsNumber(EmployeeID.Substring(i)))
                    {
                        pos = i + 1;
                        break;
                    }
                }
                // The digit suffix is padded to at least three characters, so if Match.IsNumber
                // accepts digit strings, E7 is stored as E007 while E1234 stays as it is.
                EmployeeID = EmployeeID.Substring(0, pos) + EmployeeID.Substring(pos).PadLeft(3, '0');
                PosID = 278;
                // The padded number is checked against every other person, so an entered E7
                // clashes with an existing E007.
                DataSet ds = dal.GetDataSet("Select * from sEmployee Where EmployeeID = '" + SqlText(EmployeeID) + "' and Account <> " + _Account);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("该编号已经被 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " 使用！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    ds.Dispose();
                    return;
                }
                ds.Dispose();

                PosID = 292;
                if (EmployeeName.Length == 0)
                {
                    MessageBox.Show("请输入姓名！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeName.Focus();
                    return;
                }

                PosID = 301;
                if (CardID.Length == 0)
                {
                    MessageBox.Show("卡号不能为空！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Card numbers are stored left-padded with zeros to eight characters, so 1A2B
                // becomes 00001A2B.
                CardID = CardID.PadLeft(8, '0');

                PosID = 317;
                // A selection is required only when card types exist; with an empty list the type
                // defaults to 1 below.
                if (cmbCardType.SelectedValue == null && cmbCardType.Items.Count > 0)
                {
                    MessageBox.Show("请选择卡类型！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbCardType.Focus();
                    return;
                }

                PosID = 239;
                //检查卡片是否已经发给别人
                if (CardID != "".PadLeft(8, '0'))
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(CardID) + "' and Account <> " + _Account);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("该卡号已经发给 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " ！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnGetCardID.Focus();
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }
                else
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(CardID) + "' and Account <> " + _Account);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("最多只允许有一个人员暂不发卡，请读取卡号信息！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnGetCardID.Focus();
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }

                PosID = 357;
                //保存数据
                string strCardType = "1";
                if (cmbCardType.SelectedValue != null)
                {
                    strCardType = cmbCardType.SelectedValue.ToString();
                }
                int NewAccount = 0;
                // Existing person: update the row, release the previously shown card in mData by
                // setting its Account to 0, then assign the current card to this account. The
                // release runs first, so an unchanged card ends up assigned to this person again.
                if (_Account > 0)
                {
                    strSql[0] = "Update sEmployee Set EmployeeID = '" + SqlText(EmployeeID) + "',EmployeeName = '" + SqlText(EmployeeName) + "',DepartmentID = '" + DepartmentID + "'";
                    strSql[0] += ",Sex = '" + Sex + "',CardID = '" + SqlText(CardID) + "',ActiveDate = '" + ActiveDate.ToString("yyyy-MM-dd") + "',OpenPwd = '" + OpenPwd + "',Remark = '" + SqlText(Remark) + "'";
                    strSql[0] += ",CardType = '" + strCardType + "' Where Account = " + _Account;
                    strSql[1] = "Update mData Set Account = 0 Where CardID = '" + SqlText(Convert.ToString(txtCardID.Tag)) + "'";
                    strSql[2] = "Update mData Set Account = " + _Account + " Where CardID = '" + SqlText(CardID) + "'";
                }
                else
                {
                    // New person: insert with the next account key and today's open date, and link
                    // any mData rows already carrying this card number; the third statement stays
                    // null.
                    int MaxAccount = NewAccount = GetNewAccount();
                    strSql[0] = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,Sex,CardID,ActiveDate,OpenPwd,Remark,OpenDate,CardType) Values(";
                    strSql[0] += MaxAccount + ",'"+SqlText(EmployeeID)+"','"+SqlText(EmployeeName)+"','"+DepartmentID+"','"+Sex+"','"+SqlText(CardID)+"','"+ActiveDate.ToString("yyyy-MM-dd")+"','"+OpenPwd+"','"+SqlText(Remark)+"','"+System.DateTime.Now.ToString("yyyy-MM-dd")+"','"+strCardType+"')";
                    strSql[1] = "Update mData Set Account = " + MaxAccount + " Where CardID = '" + SqlText(CardID) + "'";
                }
                PosID = 377;
                // Success is judged by ExecSQL returning more than zero.
                if (dal.ExecSQL(strSql) > 0)
                {
                    PosID = 474;
                    //开户成功
                    // A new person now has its account, for the photo and for a second save.
                    if (NewAccount > 0) _Account = NewAccount;
                    // The photo is saved only after the row exists, since SavePhoto updates by
                    // _Account.
                    if (picPhoto.Tag != null)
                    {
                        SavePhoto();		//保存照片
                    }
                    PosID = 479;
                    if (frmMain.UserCardAB.Equals(1))
                    {
                        // In card-library mode a new person's card is written straight away, while
                        // for an existing person the user may press Cancel to skip writing. A
                        // failed write leaves the dialog open so Save can be pressed again.
                        if (NewAccount > 0 || MessageBox.Show("请将卡片置于读卡器上进行写卡操作！\r\n\r\n可以点击“取消”跳过写卡操作！", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
                        {
                            if (InfoToCard())
                            {
                                MessageBox.Show("已将用户信息写入卡片并保存至数据库！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                DialogResult = DialogResult.OK;
                                return;
                            }
                            else
                            {
                                MessageBox.Show("卡片信息未改写成功，请检查卡片与读卡器是否放置到位，并点击“保存”重试！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    
                    MessageBox.Show("基本信息保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("信息未保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
			catch(Exception ex)
			{
                // Collects each non-empty statement that had been built, for the error message.
                string sql = "\r\n";
                for (int i = 0; i < strSql.Length; i++)     
                {
                    if (!String.IsNullOrEmpty(strSql[i]))
                    {
                        sql += strSql[i]+"；\r\n";
                    }
                }
                MessageBox.Show(ex.Message + "\r\n" + sql, "出错了：" + PosID, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        #region 向卡片写入信息
        /// <summary>
        /// Writes the name, the card number padded to eight characters and the validity date onto
        /// the card through the card library; any result not starting with Err counts as success.
        /// </summary>
        private bool InfoToCard()
        {
            csBELTETEC.SYS cs = new csBELTETEC.SYS();

            string xEmployeeName = txtEmployeeName.Text.Trim();
            string xCardID = txtCardID.Text.Trim().PadLeft(8, '0');
            string xReadPass = "1202000000000001";
            string rst = cs.WriteCardInfo("BELTETEC.SYS.0000001", xReadPass, xEmployeeName, xCardID, dtpActiveDate.Value);
            return (!rst.StartsWith("Err"));
        }
        #endregion
		/// <summary>
		/// Re-encodes the shown image as JPEG and stores the bytes in sEmployee.Photo for _Account
		/// with a parameterised update. The update runs on SQL Server or Access, as
		/// Reg.isNet_DataBase() chooses. On error it shows a message and returns false, and the
		/// caller ignores the result.
		/// </summary>
		private bool SavePhoto()
		{
			try
			{
				MemoryStream ms=new MemoryStream();
				// The saved photo is the in-memory image in the box, not the file named in
				// picPhoto.Tag.
				picPhoto.Image.Save(ms,ImageFormat.Jpeg);
				byte[] Photo=new byte[ms.Length];
				// Rewinds the stream before its bytes are copied out.
				ms.Position=0;
				ms.Read(Photo,0,Convert.ToInt32(ms.Length));
				//保存图片	
				if (Reg.isNet_DataBase())
				{
					using (SqlConnection conn=new SqlConnection(SQLHelper.CONN_SQL))
					{
						SqlCommand command = new SqlCommand("Update sEmployee set Photo = @Photo Where Account = "+_Account, conn);
						SqlParameter param=new SqlParameter("@Photo", SqlDbType.Binary);
						param.Value=Photo;   
						command.Parameters.Add(param);
						conn.Open();
						command.ExecuteNonQuery();
						command.Dispose();
					}
				}
				else
				{
					using (OleDbConnection conn=new OleDbConnection(ADOHelper.CONN_ACCESS))
					{
						OleDbCommand command = new OleDbCommand("Update sEmployee set Photo = @Photo Where Account = "+_Account, conn);
                        OleDbParameter param = new OleDbParameter("@Photo", OleDbType.Binary);
						param.Value=Photo;   
						command.Parameters.Add(param);
						conn.Open();
						command.ExecuteNonQuery();
						command.Dispose();
					}
				}
				ms.Close();
                return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("照片保存失败，请再次尝试保存！\n\n具体原因：" + ex.Message, "保存照片", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
			}
		}

		/// <summary>
		/// The timer is enabled in the designer and acts once: the first tick disables it and moves
		/// focus to the name box after the form has appeared.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled=false;
			txtEmployeeName.Focus();
		}

        /// <summary>
        /// Returns true at the first character above code 255, so any character outside Latin-1 is
        /// refused, not only Chinese.
        /// </summary>
        private bool CheckChineseChar(string oString)
        {
            for (int i = 0; i < oString.Length; i++)
            {
                char FirstChar = Convert.ToChar(oString.Substring(i, 1));
                if (FirstChar > 255 || FirstChar < 0)
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Does nothing for an unsaved person. In one batch it clears the person's mWarrant rows,
		/// flags them for deletion and deletes the sEmployee row; the message says the access
		/// rights change only after the controllers are resynchronised.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(_Account==0)
			{
				return;
			}
			if(MessageBox.Show("确定删除 "+txtEmployeeName.Text.Trim()+" 吗？","删除",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
			{
				return;
			}

			string[] strMSql=new string[2];
            strMSql[0] = "Update mWarrant Set dFlag = 0,Warrant = 0,enDelete = 1 Where Account = " + _Account;
            strMSql[1] = "Delete from sEmployee Where Account = " + _Account;
			if(dal.ExecSQL(strMSql)>0)
			{
				MessageBox.Show("删除人员成功，刷卡权限重新同步控制器权限信息后生效！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult=DialogResult.OK;
			}
			else
			{
				MessageBox.Show("删除人员未成功！","删除",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Reloads the card type list after the edit dialog closes, so new or renamed types show
        /// up.
        /// </summary>
        private void btnEditCardType_Click(object sender, EventArgs e)
        {
            frmEditCardType fct = new frmEditCardType();
            fct.ShowDialog();
            GetCardType();
        }

        /// <summary>
        /// Loads card types sorted numerically, using cdbl for Access, rewritten to Convert(int,
        /// for SQL Server. An empty table is first seeded with type 1, 员工卡, and the query is then
        /// run again.
        /// </summary>
        private void GetCardType()
        {
            string sql = "Select * from mCardType ORDER BY cdbl(CardType)";
            if (Reg.isNet_DataBase())
            {
                sql = sql.Replace("cdbl(", "Convert(int,");
            }
            DataSet ds = dal.GetDataSet(sql);
            if(ds.Tables[0].Rows.Count==0)
            {
                ds.Dispose();
                dal.ExecSQL("Insert into mCardType(CardType,CardTypeName) Values('1','员工卡')");
            }
            ds = dal.GetDataSet(sql);
            cmbCardType.DisplayMember = "CardTypeName";
            cmbCardType.ValueMember = "CardType";
            cmbCardType.DataSource = ds.Tables[0];
            ds.Dispose();
        }
        #endregion
    }
}
