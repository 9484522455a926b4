/*
 * A dialog that shows the department hierarchy from sDepartment as a tree and hands back the
 * chosen department's ID through DepartmentID. On load, GetDepartment reads the root row (ParentID
 * '000') and creates a default root row if the table has none. It then calls FindChildNode, which
 * queries and adds each department's children depth-first. Every node's Tag holds its
 * DepartmentID. A double-click or the OK button copies that Tag into _DepartmentID and closes the
 * form, so DepartmentID stays empty if the form is closed any other way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace IxroTia.Account
{
	/// <summary>
	/// frmDepartmentList 的摘要说明。
	/// </summary>
	public class frmDepartmentList : System.Windows.Forms.Form
	{
		#region 窗体变量
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvData;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnOk;
		#endregion

		/// <summary>
		/// One data-access object is shared by every query this form runs.
		/// </summary>
		ADODAL.ADOFactory dal=new ADODAL.ADOFactory();               // 定义访问对象

		// 记录部门编号
		private string _DepartmentID="";
		/// <summary>
		/// Read this after the dialog closes; it is an empty string unless a node was picked.
		/// </summary>
		public string DepartmentID             // 记录部门编号
		{
			get
			{
				return _DepartmentID;
			}
		}

		public frmDepartmentList()
		{
			InitializeComponent();
		}

		private void frmDepartmentList_Load(object sender, System.EventArgs e)
		{
			GetDepartment();                                   // 加载部门信息
		}

		#region Windows 窗体设计器生成的代码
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDepartmentList));
			this.tvData = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tvData
			// 
			this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tvData.BackColor = System.Drawing.SystemColors.Control;
			this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tvData.ImageIndex = 0;
			this.tvData.ImageList = this.imageList1;
			this.tvData.ItemHeight = 18;
			this.tvData.LabelEdit = true;
			this.tvData.Location = new System.Drawing.Point(12, 12);
			this.tvData.Name = "tvData";
			this.tvData.SelectedImageIndex = 0;
			this.tvData.Size = new System.Drawing.Size(268, 331);
			this.tvData.TabIndex = 7;
			this.tvData.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseDoubleClick);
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
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(102, 349);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmDepartmentList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 379);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tvData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDepartmentList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "部门列表";
			this.Load += new System.EventHandler(this.frmDepartmentList_Load);
			this.ResumeLayout(false);

		}
		#endregion

		// 查看部门表
		private void GetDepartment()
		{
			tvData.Nodes.Clear();
			// Only the first row becomes the root, so other departments with ParentID '000' are
			// not shown.
			System.Data.DataSet DepartmentInfo=dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
			if (DepartmentInfo.Tables[0].Rows.Count==0)                          // 没有录入信息
			{
				// The default root is written to the database, so later loads find it through the
				// query above instead of reaching this branch.
				dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
				tvData.Nodes.Add("001-总部");
				tvData.Nodes[0].Tag="001";
			}
			else
			{
				tvData.Nodes.Add(DepartmentInfo.Tables[0].Rows[0]["DepartmentID"]+"-"+DepartmentInfo.Tables[0].Rows[0]["DepartmentName"]);
				tvData.Nodes[0].Tag=DepartmentInfo.Tables[0].Rows[0]["DepartmentID"];
			}
			DepartmentInfo.Dispose();
			tvData.Nodes[0].ImageIndex=0;
			tvData.Nodes[0].SelectedImageIndex=0;
			// Both branches set the root's Tag, so ToString here has a value to read.
			FindChildNode(tvData.Nodes[0],tvData.Nodes[0].Tag.ToString());
			tvData.Nodes[0].Expand();
		}

		// 寻找下属结点
		private void FindChildNode(TreeNode ParentNode,string ParentID)
		{
			// Single quotes are doubled so that an ID containing one stays inside the SQL string
			// literal.
			System.Data.DataSet DepartmentInfo=dal.GetDataSet("Select * from sDepartment Where ParentID = '"+ParentID.Replace("'","''")+"' order by DepartmentID");
			if (DepartmentInfo.Tables[0].Rows.Count==0)                          // 没有录入信息
			{
				DepartmentInfo.Dispose();
				return;
			}
			// A parent switches to image 0 only once it is found to have children; leaf
			// departments keep image 1.
			ParentNode.ImageIndex=0;
			ParentNode.SelectedImageIndex=0;
			foreach(System.Data.DataRow dr in DepartmentInfo.Tables[0].Rows)  // 加结点
			{
				TreeNode TempNode=new TreeNode(dr["DepartmentID"]+"-"+dr["DepartmentName"]);
				TempNode.Tag=dr["DepartmentID"];
				TempNode.ImageIndex=1;
				TempNode.SelectedImageIndex=1;
				ParentNode.Nodes.Add(TempNode);
				// The recursion goes depth-first and runs one query per department, so load time
				// grows with the number of departments.
				FindChildNode(TempNode,dr["DepartmentID"].ToString());
			}
			DepartmentInfo.Dispose();
		}

		private void tvData_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// The clicked node is located from the mouse coordinates and made the selection, and
			// the ID is then read from its Tag.
			TreeNode ptrTemp=tvData.GetNodeAt(e.X, e.Y);                            //取得鼠标单击坐标
			tvData.SelectedNode=ptrTemp;
			_DepartmentID=tvData.SelectedNode.Tag.ToString();
			Close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Without a selection a message is shown and the dialog stays open.
			if (tvData.SelectedNode==null)
			{
				MessageBox.Show("请选择部门！","部门选择",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
			_DepartmentID=tvData.SelectedNode.Tag.ToString();
			Close();
		}
	}
}
