using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 电子地图：选择一张平面图，每个门("控制器-门名称")为图上的一个标签，拖到其位置；
    /// 图片路径和位置保存在Setup.ini的[ElecMap]节
    /// </summary>
    public partial class frmElecMap : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();
        RWini.ClassIniFile iniFile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
        Point DragStart;

        public frmElecMap()
        {
            InitializeComponent();
        }

        private void frmElecMap_Load(object sender, EventArgs e)
        {
            DataTable dt = dal.GetDataSet("Select sDoor.TerminalNum,sDoor.DoorNum,sTerminal.TerminalName,sDoor.DoorName from sDoor,sTerminal Where sDoor.TerminalNum = sTerminal.TerminalNum Order by sDoor.TerminalNum,sDoor.DoorNum").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.BackColor = Color.Yellow;
                lbl.Cursor = Cursors.SizeAll;
                lbl.Text = dt.Rows[i]["TerminalName"] + "-" + dt.Rows[i]["DoorName"];
                lbl.Name = "T" + dt.Rows[i]["TerminalNum"] + "-" + dt.Rows[i]["DoorNum"];
                string[] xy = iniFile.GetString("ElecMap", lbl.Name, "10," + (10 + i * 25)).Split(',');
                lbl.Location = new Point(Convert.ToInt32(xy[0]), Convert.ToInt32(xy[1]));
                lbl.MouseDown += new MouseEventHandler(lblDoor_MouseDown);
                lbl.MouseMove += new MouseEventHandler(lblDoor_MouseMove);
                lbl.MouseUp += new MouseEventHandler(lblDoor_MouseUp);
                picMap.Controls.Add(lbl);
            }
            string Picture = iniFile.GetString("ElecMap", "Picture", "");
            if (File.Exists(Picture))
            {
                picMap.Image = Image.FromFile(Picture);
            }
            else
            {
                MessageBox.Show("还没有选择地图图片，请点击“选择图片”选择一张平面图！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "选择地图图片";
            ofd.Filter = "图片文件(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png|所有文件(*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                picMap.Image = Image.FromFile(ofd.FileName);
                iniFile.WriteString("ElecMap", "Picture", ofd.FileName);
            }
            ofd.Dispose();
        }

        private void lblDoor_MouseDown(object sender, MouseEventArgs e)
        {
            DragStart = e.Location;
        }

        private void lblDoor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Label lbl = (Label)sender;
            lbl.Location = new Point(lbl.Left + e.X - DragStart.X, lbl.Top + e.Y - DragStart.Y);
        }

        /// <summary>
        /// 拖放结束时保存门的位置
        /// </summary>
        private void lblDoor_MouseUp(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            iniFile.WriteString("ElecMap", lbl.Name, lbl.Left + "," + lbl.Top);
        }
    }
}
