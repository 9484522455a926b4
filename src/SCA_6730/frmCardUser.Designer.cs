namespace IxroTia.SCA_6730
{
    partial class frmCardUser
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCardUser));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTerminalNumSelect = new System.Windows.Forms.Label();
            this.txtTerminalNum = new System.Windows.Forms.TextBox();
            this.lblTerminalNum = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSignCard = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtXQDM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmployeeID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 334);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(489, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.ForeColor = System.Drawing.Color.Red;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(474, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lblTerminalNumSelect);
            this.groupBox1.Controls.Add(this.txtTerminalNum);
            this.groupBox1.Controls.Add(this.lblTerminalNum);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnSignCard);
            this.groupBox1.Controls.Add(this.tvData);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCardID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtXQDM);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtEmployeeName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtEmployeeID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 313);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblTerminalNumSelect
            // 
            this.lblTerminalNumSelect.AutoSize = true;
            this.lblTerminalNumSelect.ForeColor = System.Drawing.Color.Red;
            this.lblTerminalNumSelect.Location = new System.Drawing.Point(166, 175);
            this.lblTerminalNumSelect.Name = "lblTerminalNumSelect";
            this.lblTerminalNumSelect.Size = new System.Drawing.Size(59, 12);
            this.lblTerminalNumSelect.TabIndex = 16;
            this.lblTerminalNumSelect.Text = "请选择 →";
            // 
            // txtTerminalNum
            // 
            this.txtTerminalNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTerminalNum.ForeColor = System.Drawing.Color.Red;
            this.txtTerminalNum.Location = new System.Drawing.Point(87, 170);
            this.txtTerminalNum.MaxLength = 10;
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.Size = new System.Drawing.Size(60, 23);
            this.txtTerminalNum.TabIndex = 15;
            this.txtTerminalNum.Text = "0";
            this.txtTerminalNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTerminalNum.Visible = false;
            this.txtTerminalNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTerminalNum_KeyPress);
            // 
            // lblTerminalNum
            // 
            this.lblTerminalNum.AutoSize = true;
            this.lblTerminalNum.Location = new System.Drawing.Point(14, 175);
            this.lblTerminalNum.Name = "lblTerminalNum";
            this.lblTerminalNum.Size = new System.Drawing.Size(77, 12);
            this.lblTerminalNum.TabIndex = 14;
            this.lblTerminalNum.Text = "门禁机编号：";
            this.lblTerminalNum.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 204);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 1);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // btnSignCard
            // 
            this.btnSignCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSignCard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSignCard.ImageIndex = 2;
            this.btnSignCard.ImageList = this.imageList1;
            this.btnSignCard.Location = new System.Drawing.Point(82, 226);
            this.btnSignCard.Name = "btnSignCard";
            this.btnSignCard.Size = new System.Drawing.Size(142, 70);
            this.btnSignCard.TabIndex = 3;
            this.btnSignCard.Text = "写门禁卡权限";
            this.btnSignCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSignCard.UseVisualStyleBackColor = true;
            this.btnSignCard.Click += new System.EventHandler(this.btnSignCard_Click);
            // 
            // imageList1
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(48, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "serviceCard");
            this.imageList1.Images.SetKeyName(1, "systemCard");
            this.imageList1.Images.SetKeyName(2, "userCard");
            // 
            // tvData
            // 
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvData.CheckBoxes = true;
            this.tvData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvData.Font = new System.Drawing.Font("宋体", 10F);
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 11;
            this.tvData.ImageList = this.imageList2;
            this.tvData.Indent = 18;
            this.tvData.ItemHeight = 21;
            this.tvData.Location = new System.Drawing.Point(238, 36);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 11;
            this.tvData.Size = new System.Drawing.Size(207, 259);
            this.tvData.TabIndex = 8;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseClick);
            // 
            // imageList2
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.AddStrip(new System.Drawing.Bitmap(192, 16));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "s_Power.GIF");
            this.imageList2.Images.SetKeyName(1, "EmployeeSingle.png");
            this.imageList2.Images.SetKeyName(2, "Terminal.gif");
            this.imageList2.Images.SetKeyName(3, "Door.gif");
            this.imageList2.Images.SetKeyName(4, "Reader");
            this.imageList2.Images.SetKeyName(5, "127.png");
            this.imageList2.Images.SetKeyName(6, "02.ICO");
            this.imageList2.Images.SetKeyName(7, "App.ico");
            this.imageList2.Images.SetKeyName(8, "App2013.ico");
            this.imageList2.Images.SetKeyName(9, "play.gif");
            this.imageList2.Images.SetKeyName(10, "parse.gif");
            this.imageList2.Images.SetKeyName(11, "App2014");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "小区门禁结构图：";
            // 
            // txtCardID
            // 
            this.txtCardID.Location = new System.Drawing.Point(87, 86);
            this.txtCardID.MaxLength = 8;
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.ReadOnly = true;
            this.txtCardID.Size = new System.Drawing.Size(138, 21);
            this.txtCardID.TabIndex = 12;
            this.txtCardID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "门禁卡号：";
            // 
            // txtXQDM
            // 
            this.txtXQDM.Location = new System.Drawing.Point(87, 59);
            this.txtXQDM.MaxLength = 8;
            this.txtXQDM.Name = "txtXQDM";
            this.txtXQDM.PasswordChar = '*';
            this.txtXQDM.ReadOnly = true;
            this.txtXQDM.Size = new System.Drawing.Size(138, 21);
            this.txtXQDM.TabIndex = 10;
            this.txtXQDM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "小区代码：";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(87, 143);
            this.txtEmployeeName.MaxLength = 10;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.ReadOnly = true;
            this.txtEmployeeName.Size = new System.Drawing.Size(138, 21);
            this.txtEmployeeName.TabIndex = 3;
            this.txtEmployeeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "用户姓名：";
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(87, 116);
            this.txtEmployeeID.MaxLength = 8;
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.ReadOnly = true;
            this.txtEmployeeID.Size = new System.Drawing.Size(138, 21);
            this.txtEmployeeID.TabIndex = 1;
            this.txtEmployeeID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户编号：";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmCardUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 356);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发卡&写卡权限";
            this.Load += new System.EventHandler(this.frmCardUser_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmployeeID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSignCard;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.TextBox txtXQDM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TextBox txtTerminalNum;
        private System.Windows.Forms.Label lblTerminalNum;
        private System.Windows.Forms.Label lblTerminalNumSelect;
    }
}
