/*
 * A Windows Forms dialog that adds one row to the sDepartment table, beneath a parent whose ID is
 * assigned through ParentID before the form is shown. On load it looks up the parent's name,
 * proposes the next ID from the top existing DepartmentID, and may relabel its captions based on
 * the version string. Save builds an INSERT from the text boxes, quoting values through SqlText,
 * and sets DialogResult.OK once a row is affected.
 */
namespace IxroTia.Account
{
    using ADODAL;
    using gFunction;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmDepartment : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private TextBox txtParentDepartment;
        private Label label1;
        private TextBox txtDepartmentName;
        private TextBox txtDepartmentID;
        private Label label3;
        private Label label2;
        private Button btnSave;
        /// <summary>
        /// Read by both the load lookup and the insert; a null value becomes an empty literal
        /// through SqlText.
        /// </summary>
        private string _ParentID;
        private ADOFactory dal = new ADOFactory();

        public frmDepartment()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name of only spaces is rejected here, and the same trimmed text is what gets
            // inserted.
            if (this.txtDepartmentName.Text.Trim().Equals(""))
            {
                MessageBox.Show("请输入新部门的名称！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtDepartmentName.Focus();
            }
            else
            {
                object[] objArray = new object[] { "Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values(", "'", SqlText(this.txtDepartmentID.Text), "','", SqlText(this.txtDepartmentName.Text.Trim()), "','", SqlText(this._ParentID), "')" };
                // Assigning DialogResult closes a modally shown form; on failure the dialog stays
                // open for another try.
                if (this.dal.UpdateRecordset(string.Concat(objArray)) > 0)
                {
                    MessageBox.Show("信息保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("信息未保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Example: a top value of "009" gives 9 + 1 = 10, padded to "010"; an empty table or a
        /// non-integer top value gives "001".
        /// </summary>
        private string GetNewDepartmentID()
        {
            DataSet dataSet = this.dal.GetDataSet("Select Top 1 * from sDepartment order by DepartmentID DESC");
            if (dataSet.Tables[0].Rows.Count <= 0)
            {
                return "001";
            }
            string str = dataSet.Tables[0].DefaultView[0]["DepartmentID"].ToString();
            if (Match.IsInt(str))
            {
                return Convert.ToString(Convert.ToInt32(str) + 1).PadLeft(3, '0');
            }
            return "001";
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.txtParentDepartment = new TextBox();
            this.label1 = new Label();
            this.txtDepartmentName = new TextBox();
            this.txtDepartmentID = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnSave = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtParentDepartment);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDepartmentName);
            this.groupBox1.Controls.Add(this.txtDepartmentID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(0x15, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x120, 0x77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.txtParentDepartment.Enabled = false;
            this.txtParentDepartment.Location = new Point(0x52, 0x18);
            this.txtParentDepartment.Name = "txtParentDepartment";
            this.txtParentDepartment.ReadOnly = true;
            this.txtParentDepartment.Size = new Size(0xb9, 0x15);
            this.txtParentDepartment.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(0x13, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 0x0c);
            this.label1.TabIndex = 15;
            this.label1.Text = "上级部门：";
            this.txtDepartmentName.Location = new Point(0x52, 0x4d);
            this.txtDepartmentName.MaxLength = 0x19;
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new Size(0xb9, 0x15);
            this.txtDepartmentName.TabIndex = 0;
            this.txtDepartmentID.Enabled = false;
            this.txtDepartmentID.Location = new Point(0x52, 0x33);
            this.txtDepartmentID.Name = "txtDepartmentID";
            this.txtDepartmentID.ReadOnly = true;
            this.txtDepartmentID.Size = new Size(0xb9, 0x15);
            this.txtDepartmentID.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(0x13, 0x51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 0x0c);
            this.label3.TabIndex = 14;
            this.label3.Text = "部门名称：";
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(0x13, 0x37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 0x0c);
            this.label2.TabIndex = 11;
            this.label2.Text = "部门编号：";
            this.btnSave.Location = new Point(0x67, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x43, 0x17);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x14b, 0xc3);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmDepartment";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "部门管理";
            base.Load += new EventHandler(this.frmDepartment_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void frmDepartment_Load(object sender, EventArgs e)
        {
            // When no parent row matches, the parent box stays empty.
            DataSet dataSet = this.dal.GetDataSet("Select * from sDepartment Where DepartmentID = '" + SqlText(this._ParentID) + "'");
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                this.txtParentDepartment.Text = dataSet.Tables[0].Rows[0]["DepartmentName"].ToString();
            }
            dataSet.Dispose();
            // The ID is chosen at load time, not at save time.
            this.txtDepartmentID.Text = this.GetNewDepartmentID();
            this.txtDepartmentName.Focus();
            NormalFunction function = new NormalFunction();
            if (function.GetVersion().StartsWith("9999"))
            {
                this.label1.Text = "上级物业";
                this.label2.Text = "物业编号";
                this.label3.Text = "物业名称";
                this.Text = "新增物业";
            }
        }

        /// <summary>
        /// Write-only; must be set before the form loads so the Load handler sees it.
        /// </summary>
        public string ParentID
        {
            set
            {
                this._ParentID = value;
            }
        }
    }
}
