using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Tools
{
    /// <summary>
    /// 导入数据：把采集数据写的流水文件(Data\d&lt;yyyyMMdd&gt;.txt)导入mData，已有的记录跳过
    /// </summary>
    public partial class frmImportData : Form
    {
        public frmImportData()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "选择流水文件";
            ofd.Filter = "流水文件(d*.txt)|d*.txt|所有文件(*.*)|*.*";
            ofd.InitialDirectory = Path.Combine(Application.StartupPath, "Data");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = ofd.FileName;
            }
            ofd.Dispose();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFileName.Text.Trim()))
            {
                MessageBox.Show("请选择要导入的流水文件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] Lines = File.ReadAllLines(txtFileName.Text.Trim(), frmMain.RecordEncoding);
            int Imported = 0, Skipped = 0, Unread = 0;
            StringBuilder Bad = new StringBuilder();
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Lines[i].Trim().Length == 0) continue;
                frmMain.mData Record;
                if (!frmMain.ReadRecordLine(Lines[i].Trim(), out Record))
                {
                    Bad.Append("第 " + (i + 1) + " 行：" + Lines[i] + "\r\n");
                    Unread++;
                    continue;
                }
                if (ADOFactory.GetTable("Select ID from mData Where CardID = ? and sDateTime = ? and TerminalNum = ? and DoorNum = ? and ReaderNum = ? and OperaCode = ?",
                    Record.CardID, DateTime.Parse(Record.sDateTime), Record.TerminalNum, Record.DoorNum, Record.ReaderNum, Record.OperaCode).Rows.Count > 0)
                {
                    Skipped++;
                    continue;
                }
                frmMain.InsertRecord("mData", Record);
                Imported++;
            }
            Cursor.Current = Cursors.Default;
            txtResult.Text = Bad.Length > 0 ? "以下行无法读取：\r\n" + Bad : "";
            MessageBox.Show("导入完成！共导入 " + Imported + " 条记录，跳过已有记录 " + Skipped + " 条" + (Unread > 0 ? "，" + Unread + " 行无法读取(见窗口中的列表)" : "") + "。", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
