/*
 * Imports a staff roster from the first worksheet of an Excel file into the sEmployee and
 * sDepartment tables. Opening a file binds Sheet1 to the grid and shows only the parse button.
 * Parsing turns each row's backslash-separated department path into sDepartment rows, writes the
 * resulting ID into that row's 部门号 cell, rebuilds the tree, and only then shows the import button.
 * Import reads the grid cells, validates and normalises the ID and card number, and inserts one
 * employee per row, logging each failure to the report box that lies under the grid. AddOnly
 * switches both steps from wipe-and-rebuild to adding only what is missing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using gFunction;

namespace IxroTia.Account
{
    /// <summary>
    /// The grid is the only carrier between the two steps: parse writes department IDs into it and
    /// import reads them back. Import must therefore follow a parse of the same loaded rows. The
    /// progress bar doubles as the 1-based row counter used in report messages.
    /// </summary>
    public class frmImportAccount2013 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TreeView tvDepartment;
        /// <summary>
        /// AutoGenerateColumns is turned off on load, so only the eight designer columns show. Each
        /// is filled from the sheet column whose header equals its DataPropertyName, and the code
        /// reads cells by these column names.
        /// </summary>
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 卡号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
        private System.Windows.Forms.Button btnErrorReport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripProgressBar sPb;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RichTextBox rtErrorReport;
        private System.Windows.Forms.Button btnParseDepartment;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门;
        private System.Windows.Forms.DataGridViewTextBoxColumn 开门密码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Instance helper for the GetDataSet, ExecSQL and UpdateRecordset calls built from
        /// concatenated SQL. AddDepartment and the AddOnly duplicate check use the static
        /// ADOFactory methods with ? parameters instead.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// 只添加（导入人员信息）：不清除已有的部门和人员，缺少的部门才添加，编号或卡号已被使用的行只报告不导入
        /// </summary>
        protected bool AddOnly = false;

        public frmImportAccount2013()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loading a file restarts the flow: import is hidden until departments are parsed, and the
        /// progress bar's maximum becomes the row count that import later compares with its success
        /// count.
        /// </summary>
        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel文件 (*.xls;*.xlsx;*.xlsm;*.xlsb)|*.xls;*.xlsx;*.xlsm;*.xlsb";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.RestoreDirectory = true;
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                txtFileName.Text = openFileDialog1.FileName;
                DataTable dt = CreateDataSource(openFileDialog1.FileName);
                // On a read error CreateDataSource has already shown its message, and the grid
                // keeps whatever it held before.
                if (dt == null) return;

                dgData.AutoGenerateColumns = false;
                dgData.DataSource = dt;
                dt.Dispose();
                sPb.Value = 0;
                sPb.Maximum = dt.Rows.Count;
                btnImport.Visible = false;
                btnParseDepartment.Visible = true;

                Cursor.Current = Cursors.Default;
            }
            else
            {
                // Cancelling the dialog clears the file name and hides both action buttons, but
                // the grid keeps the rows loaded earlier.
                txtFileName.Text = "";
                btnImport.Visible = false;
                btnParseDepartment.Visible = false;
            }
        }

        /// <summary>
		/// 从花名册中导入人员基础信息（包括编号、姓名）
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
        {
            // frmCardType supplies OriginalType and TargetType for card conversion; cancelling it
            // returns before any button is disabled or any row is written.
            frmCardType ft = new frmCardType();
            if (ft.ShowDialog() == DialogResult.Cancel) return;

            btnOpenFile.Enabled = false;
            btnImport.Enabled = false;
            btnParseDepartment.Enabled = false;
            int Counter = 0;
            Cursor.Current = Cursors.WaitCursor;

            DataTable dt = dal.GetDataSet("Select DepartmentID from sDepartment").Tables[0];

            // Accounts continue from the highest existing Account. With an empty table, as after a
            // full parse, the first insert gets 10000001. The value goes through int.Parse, so a
            // stored Account must fit an int.
            DataTable dtAccount = dal.GetDataSet("Select Account,EmployeeID,EmployeeName,CardID from sEmployee Order by Account DESC").Tables[0];
            int MaxAccount = 10000000;
            if (dtAccount.Rows.Count > 0)
                MaxAccount = int.Parse(dtAccount.Rows[0]["Account"].ToString());

            string strTemp = "";

            Cursor.Current = Cursors.WaitCursor;
            dgData.ClearSelection();
            rtErrorReport.Text = "【关闭本信息框，请双击本信息框的任意位置！】";
            string tText = this.Text;
            // Rows are walked in grid order, which after a parse is the descending department
            // sort.
            for (int i = 0; i < dgData.Rows.Count; i++)
            {
                DataGridViewRow dr = dgData.Rows[i];
                // DoEvents keeps the window painting during a long import. The browse, import and
                // parse buttons are disabled above to stop a second load or run mid-loop.
                Application.DoEvents();

                // After this increment sPb.Value is the 1-based number of the current row, which
                // every report message quotes.
                sPb.Value++;

                this.Text = tText + " " + sPb.Value + "\\" + sPb.Maximum;

                try
                {
                    // Empty Excel cells arrive as DBNull, whose ToString is empty, so they fall
                    // into the "required" messages below rather than the outer catch.
                    string CardID = dr.Cells["卡号"].Value.ToString();
                    string EmployeeID = dr.Cells["编号"].Value.ToString();
                    // Checks run in order and only the first failure is reported. They require a
                    // card, then an ID, then a last ID character that Match.IsInt accepts, then no
                    // character above code 255.
                    if (CardID.Length == 0)
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据必须输入卡号！\r\n";
                    }
                    else if (EmployeeID.Length == 0)
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据必须输入编号！\r\n";
                    }
                    else if (!gFunction.Match.IsInt(EmployeeID.Substring(EmployeeID.Length - 1)))
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据编号的最后一位必须为（0-9）中的任一位数字！\r\n";
                    }
                    else if (CheckChineseChar(EmployeeID))
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据编号中可含英文字母和数字，不允许含有中文！\r\n";
                    }
                    else
                    {
                        // ix becomes the start of the longest trailing run that Match.IsNumber
                        // accepts, and that run is left-padded to three digits. When IsNumber
                        // accepts 7 but not A7, A7 gives ix = 1 and becomes A007. An all-digit 12
                        // keeps ix = 0 and becomes 012, and runs of three or more digits stay as
                        // they are.
                        int ix = 0;
                        for (int iPlace = EmployeeID.Length - 1; iPlace >= 0; iPlace--)
                        {
                            if (!gFunction.Match.IsNumber(EmployeeID.Substring(iPlace)))
                            {
                                ix = iPlace + 1;
                                break;
                            }
                        }
                        EmployeeID = EmployeeID.Substring(0, ix) + EmployeeID.Substring(ix).PadLeft(3, '0');

                        if (CardID.Length > 0)
                        {
                            // Conversion happens only when the two types differ. Toward 16, a
                            // decimal 305419896 becomes 12345678. Otherwise the input is parsed as
                            // base 16 and written in decimal. Text that does not parse throws into
                            // the outer catch, and the row is reported.
                            if (ft.OriginalType != ft.TargetType)
                            {
                                if (ft.TargetType.Equals(16))
                                    CardID = (Convert.ToInt64(CardID)).ToString("x");
                                else
                                {
                                    CardID = Convert.ToInt64(CardID, 16).ToString();
                                }
                            }
                            // Upper-casing lets lowercase hex output pass the check below. Padding
                            // brings short numbers to 8 characters, while longer ones keep their
                            // length.
                            CardID = CardID.PadLeft(8, '0').ToUpper();

                            try
                            {
                                // Every character must be 0-9 or A-F, so a decimal result also
                                // passes. A failing row is reported and skipped.
                                bool CorrectHex = true;
                                for (int iHex = 0; iHex < CardID.Length; iHex++)
                                {
                                    char chHex = Convert.ToChar(CardID.Substring(iHex, 1));
                                    if (!((chHex >= 'A' && chHex <= 'F') || (chHex >= '0' && chHex <= '9')))
                                        CorrectHex = false;
                                }
                                if (!CorrectHex)
                                {
                                    rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据卡号[" + CardID + "]编码错误！\r\n";
                                    continue;
                                }


                            }
                            catch { }
                        }

                        CardID = CardID.PadLeft(8, '0');
                        // The duplicate check uses the normalised values, so a sheet ID of 7
                        // matches a stored 007.
                        if (AddOnly)
                        {
                            DataTable dtUsed = ADODAL.ADOFactory.GetTable("Select EmployeeName from sEmployee Where EmployeeID = ? or CardID = ?", EmployeeID, CardID);
                            if (dtUsed.Rows.Count > 0)
                            {
                                rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据的编号或卡号已被[" + dtUsed.Rows[0]["EmployeeName"] + "]使用！\r\n";
                                continue;
                            }
                        }
                        // Every row gets the same encrypted fixed opening password; the sheet's
                        // 开门密码 column is displayed but not read here.
                        string Pwd = gFunction.EncryptDecrypt.Encrypt("FFFFFF");
                        strTemp = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Sex,OpenDate,ActiveDate,Remark,OpenPwd,CardType) Values(";
                        // MaxAccount is incremented while the SQL is built, so a row whose insert
                        // then fails still uses up an account number. Text values pass through
                        // SqlText, and 部门号 is whatever the parse step wrote into the grid.
                        strTemp += (++MaxAccount) + ",'" + SqlText(EmployeeID) + "','" + SqlText(dr.Cells["姓名"].Value) + "','" + SqlText(dr.Cells["部门号"].Value) + "'";
                        strTemp += ",'" + SqlText(CardID) + "','" + SqlText(dr.Cells["性别"].Value) + "'";
                        // The open date is today and the active-until date ten years later, both
                        // as yyyy-MM-dd text; CardType is always 1.
                        strTemp += ",'" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + System.DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") + "'";
                        strTemp += ",'" + SqlText(dr.Cells["备注"].Value) + "'";
                        strTemp += ",'" + SqlText(Pwd) + "'";
                        strTemp += ",1)";

                        try
                        {
                            // Counter grows by whatever ExecSQL returns. A failing insert is
                            // reported with its message, and the loop carries on with the next
                            // row.
                            Counter += dal.ExecSQL(strTemp);
                        }
                        catch (Exception err)
                        {
                            rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据导入时出错！\r\n具体原因：" + err.Message + "\r\n";
                        }
                    }
                }
                catch (Exception err)
                {
                    rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据导入时出错！\r\n具体原因：" + err.Message + "\r\n";
                }
            }
            // The form closes only when the counted inserts equal the number of loaded rows;
            // otherwise the report button is shown so the messages can be read.
            if (Counter == 0)
            {
                MessageBox.Show("没有数据导入到数据库！", "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnErrorReport.Visible = true;
            }
            else
            {
                MessageBox.Show("共导入" + Counter + "条记录！", "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (Counter == sPb.Maximum)
                    this.Close();
                else
                    btnErrorReport.Visible = true;
            }

            // This block runs even after Close above, restoring the title, progress bar, buttons
            // and cursor. Any exception it raises is ignored.
            try
            {
                this.Text = tText;
                sPb.Value = 0;
                btnOpenFile.Enabled = true;
                btnImport.Enabled = true;
                btnParseDepartment.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch { }
        }

        /// <summary>
        /// Reads every row of the sheet named Sheet1 through the Jet 4.0 provider with Excel 8.0
        /// properties. The first row supplies column names, which must match the grid's
        /// DataPropertyName values. Any failure shows the sheet-name hint with the error text and
        /// returns null.
        /// </summary>
        private DataTable CreateDataSource(string FileName)
        {
            try
            {
                string StrConn = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=" + FileName + "; Extended Properties=Excel 8.0;";
                OleDbConnection oleConn = new OleDbConnection(StrConn);
                OleDbDataAdapter myCommand = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", StrConn);
                DataSet myDataSet = new DataSet();
                myCommand.Fill(myDataSet);
                return myDataSet.Tables[0];
            }
            catch (Exception err)
            {
                MessageBox.Show("请检查表格的名称是否为“Sheet1”！" + "\r\n\r\n具体原因：" + err.Message, "打开文件出错了");
                return null;
            }
        }

        /// <summary>
        /// Returns the highest Account plus one, or 1 when sEmployee is empty.
        /// </summary>
        private int GetNewAccount()
        {
            int Account = 1;
            DataSet ds = dal.GetDataSet("Select Account from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
                Account = System.Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]) + 1;
            ds.Dispose();
            return Account;
        }

        // 汉字字符检测
        // <param name="oString">要检测的字符串</param>
        // <returns>有汉字返回True</returns>
        private bool CheckChineseChar(string oString)
        {
            // Any character code above 255 counts, so any text outside Latin-1 returns true, not
            // only Chinese. An empty string returns false.
            for (int i = 0; i < oString.Length; i++)
            {
                char ohz = Convert.ToChar(oString.Substring(i, 1));
                if (ohz > 255 || ohz < 0)
                    return true;
            }
            return false;
        }

        private static string SqlText(object value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; null and
            // DBNull become empty strings through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void btnErrorReport_Click(object sender, System.EventArgs e)
        {
            // The report box lies under the grid at nearly the same position, so hiding the grid
            // reveals it.
            dgData.Visible = false;
        }

        private void frmImportAccount2013_Load(object sender, System.EventArgs e)
        {
            gFunction.NormalFunction vFunc = new gFunction.NormalFunction();
            // The same version prefix check in GetDepartment picks the name of the default top
            // department.
            if (vFunc.GetVersion().StartsWith("9999"))
            {
                this.Text = "导入住户信息";
                dgData.Columns["部门号"].HeaderText = "物业编号";
            }

        }

        private void btnParseDepartment_Click(object sender, System.EventArgs e)
        {
            IxroTia.Tools.frmInputBox f = new Tools.frmInputBox();
            f.Caption = "输入密码";
            f.Prompt = "请输入操作密码(请填写：123456)";
            f.PasswordChar = "*";
            f.MaxLength = 6;
            // The prompt repeats until the text equals 123456; any result other than OK returns
            // before data or buttons change.
            while (true)
            {
                f.DefaultText = "";
                if (f.ShowDialog() != DialogResult.OK) return;
                if (f.InputText.Equals("123456"))
                    break;
                MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The descending sort puts identical paths next to each other, which the previous-path
            // shortcut below relies on. It also fixes the order that import later walks.
            dgData.Sort(dgData.Columns["部门"], System.ComponentModel.ListSortDirection.Descending);
            string DepartmentID = "";
            string tText = this.Text;
            string OldDepartmentName = "";
            // Without AddOnly, all employees and departments are deleted up front, so the tables
            // stay emptied even if the loop later stops partway.
            if (!AddOnly)
                dal.ExecSQL(new string[] { "Delete from sEmployee", "Delete from sDepartment" });
            DataSet ds0 = dal.GetDataSet("Select * from sDepartment Order by DepartmentID");
            Cursor.Current = Cursors.WaitCursor;
            // DoEvents below lets clicks through: no second parse, import or load mid-loop.
            btnOpenFile.Enabled = false;
            btnImport.Enabled = false;
            btnParseDepartment.Enabled = false;
            for (int i = 0; i < dgData.Rows.Count; i++)
            {
                this.Text = tText + " " + (i + 1) + "/" + dgData.Rows.Count;
                Application.DoEvents();
                string DepartmentName = dgData.Rows[i].Cells["部门"].Value.ToString();
                // Segment 0 is the top department, and segment j sits at level j.
                string[] DepartmentA = DepartmentName.Split('\\');
                string ParentID = "00001";
                if (AddOnly)
                {
                    dgData.Rows[i].Cells["部门号"].Value = AddDepartment(DepartmentA);
                    continue;
                }
                // The first row creates root 00001 from segment 0, then one department per deeper
                // level with ID j padded right to five digits: 10000 for level 1, 20000 for level
                // 2. tNote holds the ancestor path, so for A\B\C the level-2 department C gets
                // A\B. Segment 0 of later rows is never looked up, so every path hangs under
                // 00001.
                if (i.Equals(0))
                {
                    DepartmentID = ParentID;
                    dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('00001','" + SqlText(DepartmentA[0]) + "','000','')");
                    for (int j = 1; j < DepartmentA.Length; j++)
                    {
                        string tNote = DepartmentA[0];
                        for (int k = 1; k < j; k++)
                            tNote += "\\" + DepartmentA[k];
                        DepartmentID = j.ToString().PadRight(5, '0');
                        dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('" + DepartmentID + "','" + SqlText(DepartmentA[j]) + "','" + ParentID + "','" + SqlText(tNote) + "')");
                        ParentID = DepartmentID;
                    }
                }
                else if (!DepartmentName.Equals(OldDepartmentName))
                {
                    // A path of the root alone belongs to the root.
                    DepartmentID = ParentID;
                    // Each level is matched by name, an ID starting with the level digit, and the
                    // ancestor path. On a miss the new ID is the highest with that prefix plus one
                    // (10000 becomes 10001), or j0001 when the level has none. The found or new ID
                    // becomes the parent for the next level.
                    for (int j = 1; j < DepartmentA.Length; j++)
                    {
                        string tNote = DepartmentA[0];
                        for (int k = 1; k < j; k++)
                            tNote += "\\" + DepartmentA[k];
                        DataSet ds1 = dal.GetDataSet("Select * from sDepartment Where DepartmentName = '" + SqlText(DepartmentA[j]) + "' and DepartmentID Like '" + j + "%' and tNote = '" + SqlText(tNote) + "'");
                        if (ds1.Tables[0].Rows.Count == 0)
                        {
                            ds1.Dispose();
                            ds1 = dal.GetDataSet("Select Top 1 * from sDepartment Where DepartmentID Like '" + j + "%' Order by DepartmentID DESC");
                            DepartmentID = j + "0001";
                            if (ds1.Tables[0].Rows.Count > 0)
                                DepartmentID = (Convert.ToInt32(ds1.Tables[0].Rows[0]["DepartmentID"]) + 1).ToString();
                            dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('" + DepartmentID + "','" + SqlText(DepartmentA[j]) + "','" + ParentID + "','" + SqlText(tNote) + "')");
                            ParentID = DepartmentID;
                        }
                        else
                        {
                            ParentID = ds1.Tables[0].Rows[0]["DepartmentID"].ToString();
                            DepartmentID = ParentID;
                        }
                        ds1.Dispose();
                    }
                }
                // A row whose path equals the previous row's skips the queries and keeps the
                // previous DepartmentID; a root-only path gets 00001.
                dgData.Rows[i].Cells["部门号"].Value = DepartmentID;
                OldDepartmentName = DepartmentName;
            }
            ds0.Dispose();
            this.Text = tText;

            // The tree is rebuilt from the tables before import is made available.
            GetDepartment();

            MessageBox.Show("部门结构解析完毕！");
            Cursor.Current = Cursors.Default;
            btnOpenFile.Enabled = true;
            btnImport.Enabled = true;
            btnParseDepartment.Enabled = true;
            btnImport.Visible = true;
        }

        /// <summary>
        /// 只添加时一行的部门路径：第一段是已有的顶级部门（没有时添加"00001"），以下各级在上级部门中按名称查找，
        /// 没有的照上面的编号规则添加。返回最末一级的部门编号。
        /// </summary>
        private string AddDepartment(string[] DepartmentA)
        {
            // Only the lowest-ID department with ParentID 000 is used as the top, whatever its
            // name. Segment 0 matters only when no top exists and 00001 is created from it.
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                DataTable dt = ADODAL.ADOFactory.GetTable("Select DepartmentID from sDepartment Where ParentID = '000' Order by DepartmentID");
                string ParentID = "00001";
                if (dt.Rows.Count > 0)
                    ParentID = dt.Rows[0]["DepartmentID"].ToString();
                else
                    ADODAL.ADOFactory.ExecSQL(conn, null, "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('00001',?,'000','')", DepartmentA[0]);
                for (int j = 1; j < DepartmentA.Length; j++)
                {
                    // Unlike the full parse, a match here needs only the parent and the name.
                    dt = ADODAL.ADOFactory.GetTable("Select DepartmentID from sDepartment Where ParentID = ? and DepartmentName = ?", ParentID, DepartmentA[j]);
                    if (dt.Rows.Count > 0)
                    {
                        ParentID = dt.Rows[0]["DepartmentID"].ToString();
                        continue;
                    }
                    // New IDs follow the full parse's rule: the highest ID starting with the level
                    // number plus one, or j0001 when none exists.
                    dt = ADODAL.ADOFactory.GetTable("Select Top 1 DepartmentID from sDepartment Where DepartmentID Like ? Order by DepartmentID DESC", j + "%");
                    string DepartmentID = j + "0001";
                    if (dt.Rows.Count > 0)
                        DepartmentID = (Convert.ToInt32(dt.Rows[0]["DepartmentID"]) + 1).ToString();
                    ADODAL.ADOFactory.ExecSQL(conn, null, "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values(?,?,?,?)",
                        DepartmentID, DepartmentA[j], ParentID, string.Join("\\", DepartmentA, 0, j));
                    ParentID = DepartmentID;
                }
                return ParentID;
            }
        }

        private void GetDepartment()
        {
            // Only the first top-level department by ID becomes the tree root. If none exists, 001
            // is inserted under 000 with a name chosen by the version check.
            tvDepartment.Nodes.Clear();

            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                NormalFunction vFunc = new NormalFunction();
                if (vFunc.GetVersion().StartsWith("9999"))
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
                    tvDepartment.Nodes.Add("001-物业");
                }
                else
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                    tvDepartment.Nodes.Add("001-总部");
                }
                tvDepartment.Nodes[0].Tag = "001";
            }
            else
            {
                tvDepartment.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvDepartment.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
            }

            ds.Dispose();
            tvDepartment.Nodes[0].ImageIndex = 0;
            tvDepartment.Nodes[0].SelectedImageIndex = 0;

            // The node Tag carries the department ID that the recursion queries for children.
            FindChildNode(tvDepartment.Nodes[0], tvDepartment.Nodes[0].Tag.ToString());

            tvDepartment.Nodes[0].Expand();
        }

        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            // Depth-first: each child's subtree is loaded before its next sibling, with one query
            // per node, so the ParentID links must form a tree. A child starts with image 1 and is
            // switched to image 0 here once it turns out to have children.
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by DepartmentID");

            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                return;
            }

            ParentNode.ImageIndex = 0;
            ParentNode.SelectedImageIndex = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                tn.Tag = dr["DepartmentID"];
                tn.ImageIndex = 1;
                tn.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(tn);
                FindChildNode(tn, dr["DepartmentID"].ToString());
            }
            ds.Dispose();
        }

        private void rtErrorReport_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the report hides it and brings the grid back.
            rtErrorReport.Visible = false;
            dgData.Visible = true;
        }



        #region 代码管理器产生的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container owns imageList1, so disposing it releases the images before the
                // base form is disposed.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportAccount2013));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sPb = new System.Windows.Forms.ToolStripProgressBar();
            this.tvDepartment = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.卡号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开门密码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnErrorReport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.rtErrorReport = new System.Windows.Forms.RichTextBox();
            this.btnParseDepartment = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sPb});
            this.statusStrip1.Location = new System.Drawing.Point(0, 541);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(996, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sPb
            // 
            this.sPb.Name = "sPb";
            this.sPb.Size = new System.Drawing.Size(940, 16);
            this.sPb.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // tvDepartment
            // 
            this.tvDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.tvDepartment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvDepartment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvDepartment.HideSelection = false;
            this.tvDepartment.ImageIndex = 0;
            this.tvDepartment.ImageList = this.imageList1;
            this.tvDepartment.ItemHeight = 18;
            this.tvDepartment.LabelEdit = true;
            this.tvDepartment.Location = new System.Drawing.Point(7, 7);
            this.tvDepartment.Name = "tvDepartment";
            this.tvDepartment.SelectedImageIndex = 0;
            this.tvDepartment.Size = new System.Drawing.Size(270, 526);
            this.tvDepartment.TabIndex = 7;
            // 
            // imageList1
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(32, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Group.gif");
            this.imageList1.Images.SetKeyName(1, "Department.gif");
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.dgData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号,
            this.姓名,
            this.部门号,
            this.部门,
            this.卡号,
            this.性别,
            this.开门密码,
            this.备注});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(283, 71);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgData.RowHeadersWidth = 21;
            // 20 px: at 18 the 9 pt text of the font that stands in for 宋体 is not drawn at all.
            this.dgData.RowTemplate.Height = 20;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(706, 462);
            this.dgData.TabIndex = 8;
            // 
            // 编号
            // 
            this.编号.DataPropertyName = "编号";
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.编号.Width = 60;
            // 
            // 姓名
            // 
            this.姓名.DataPropertyName = "姓名";
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.姓名.Width = 60;
            // 
            // 部门号
            // 
            this.部门号.DataPropertyName = "部门号";
            this.部门号.HeaderText = "部门号";
            this.部门号.Name = "部门号";
            this.部门号.ReadOnly = true;
            this.部门号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.部门号.Width = 60;
            // 
            // 部门
            // 
            this.部门.DataPropertyName = "部门";
            this.部门.HeaderText = "部门";
            this.部门.Name = "部门";
            this.部门.ReadOnly = true;
            this.部门.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.部门.Width = 250;
            // 
            // 卡号
            // 
            this.卡号.DataPropertyName = "卡号";
            this.卡号.HeaderText = "卡号";
            this.卡号.Name = "卡号";
            this.卡号.ReadOnly = true;
            this.卡号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 性别
            // 
            this.性别.DataPropertyName = "性别";
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.性别.Width = 35;
            // 
            // 开门密码
            // 
            this.开门密码.DataPropertyName = "开门密码";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.开门密码.DefaultCellStyle = dataGridViewCellStyle3;
            this.开门密码.HeaderText = "开门密码";
            this.开门密码.Name = "开门密码";
            this.开门密码.ReadOnly = true;
            this.开门密码.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.开门密码.Width = 75;
            // 
            // 备注
            // 
            this.备注.DataPropertyName = "备注";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.备注.DefaultCellStyle = dataGridViewCellStyle4;
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            this.备注.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.备注.Width = 275;
            // 
            // btnErrorReport
            // 
            this.btnErrorReport.ForeColor = System.Drawing.Color.Red;
            this.btnErrorReport.Location = new System.Drawing.Point(889, 13);
            this.btnErrorReport.Name = "btnErrorReport";
            this.btnErrorReport.Size = new System.Drawing.Size(100, 23);
            this.btnErrorReport.TabIndex = 13;
            this.btnErrorReport.Text = "查看错误报告";
            this.btnErrorReport.UseVisualStyleBackColor = true;
            this.btnErrorReport.Visible = false;
            this.btnErrorReport.Click += new System.EventHandler(this.btnErrorReport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(825, 13);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(58, 23);
            this.btnImport.TabIndex = 12;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(657, 13);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(58, 23);
            this.btnOpenFile.TabIndex = 11;
            this.btnOpenFile.Text = "浏览…";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileName.Location = new System.Drawing.Point(331, 14);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(320, 21);
            this.txtFileName.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(283, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "文件名：";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // rtErrorReport
            // 
            this.rtErrorReport.Location = new System.Drawing.Point(283, 45);
            this.rtErrorReport.Name = "rtErrorReport";
            this.rtErrorReport.ReadOnly = true;
            this.rtErrorReport.Size = new System.Drawing.Size(706, 488);
            this.rtErrorReport.TabIndex = 14;
            this.rtErrorReport.Text = "";
            this.rtErrorReport.DoubleClick += new System.EventHandler(this.rtErrorReport_DoubleClick);
            // 
            // btnParseDepartment
            // 
            this.btnParseDepartment.Location = new System.Drawing.Point(721, 13);
            this.btnParseDepartment.Name = "btnParseDepartment";
            this.btnParseDepartment.Size = new System.Drawing.Size(98, 23);
            this.btnParseDepartment.TabIndex = 15;
            this.btnParseDepartment.Text = "解析部门结构";
            this.btnParseDepartment.UseVisualStyleBackColor = true;
            this.btnParseDepartment.Visible = false;
            this.btnParseDepartment.Click += new System.EventHandler(this.btnParseDepartment_Click);
            // 
            // frmImportAccount2013
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 563);
            this.Controls.Add(this.btnParseDepartment);
            this.Controls.Add(this.btnErrorReport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvDepartment);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.rtErrorReport);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportAccount2013";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全新导入花名册（该功能将清除数据库中已设置的部门和人员信息，根据花名册重新组建部门" +
                "信息）";
            this.Load += new System.EventHandler(this.frmImportAccount2013_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
