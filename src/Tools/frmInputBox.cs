/*
 * A small modal prompt: the caller sets the write-only properties, shows the form as a dialog and,
 * when it returns OK, reads the trimmed text from InputText. OK closes the form only when the
 * input is not blank, while Cancel closes it at once through its DialogResult. IsNumeric adds a
 * key filter that limits typing to digits and backspace.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
	public class frmInputBox : Form
	{
        private System.ComponentModel.IContainer components;
        private Label lblPrompt;
        private TextBox txtInputText;
        private Button btnOk;
        private Button btnCancel;
        private StatusStrip statusStrip1;

        public frmInputBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtInputText = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.statusStrip1 = new StatusStrip();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(13, 18);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(0, 12);
            this.lblPrompt.TabIndex = 0;
            // 
            // txtInputText
            // 
            this.txtInputText.Location = new System.Drawing.Point(15, 41);
            this.txtInputText.Multiline = true;
            this.txtInputText.Name = "txtInputText";
            this.txtInputText.Size = new System.Drawing.Size(298, 64);
            this.txtInputText.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(108, 114);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(169, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 147);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(325, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // frmInputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 169);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtInputText);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region "属性定义"

        /// <summary>
        /// 提示标题
        /// </summary>
        public string Caption
        {
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Prompt
        {
            set
            {
                this.lblPrompt.Text = value;
            }
        }

        /// <summary>
        /// 输入表
        /// </summary>
        public string InputText
        {
            get
            {
                // Trimmed, matching the blank check in btnOk_Click.
                return this.txtInputText.Text.Trim();
            }
        }

        /// <summary>
        /// 输入密码输出*
        /// </summary>
        public string PasswordChar
        {
            set
            {
                // A multiline box shows its text plainly whatever PasswordChar is.
                this.txtInputText.Multiline = false;
                // Convert.ToChar needs a one-character string such as "*"; an empty or longer
                // string throws FormatException.
                this.txtInputText.PasswordChar = Convert.ToChar(value);
            }
        }

        /// <summary>
        /// 限制输入长度
        /// </summary>
        public int MaxLength
        {
            set
            {
                this.txtInputText.MaxLength = value;
            }
        }

        /// <summary>
        /// 默认信息
        /// </summary>
        public string DefaultText
        {
            set
            {
                this.txtInputText.Text = value; 
                // Selecting the text lets the first keystroke replace the default.
                this.txtInputText.SelectAll(); 
            }
        }

        /// <summary>
        /// 限制只能输入数字
        /// </summary>
        public bool IsNumeric
        {
            set
            {
                // Only true attaches the filter; false does not detach one already attached.
                if (value)
                {
                    this.txtInputText.KeyPress+=new KeyPressEventHandler(txtInputText_KeyPress);
                }
           }
        }

        #endregion

        #region "事件处理"
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty; setting DialogResult closes a form shown with
            // ShowDialog.
            if (this.txtInputText.Text.Trim().Length > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("请输入信息！", "输入", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form stays open so the user can try again.
                this.txtInputText.Focus();
            }
        }

        private void txtInputText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Codes 48 to 57 are '0' to '9', and 8 is backspace, which is let through so typed
            // digits can be erased; every other key is dropped by setting Handled.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8)
                    e.Handled = true;
            }
        }

        #endregion
    }
}
