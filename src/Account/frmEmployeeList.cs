/*
 * A picker dialog that lists departments from sDepartment with their active employees from
 * sEmployee nested under each one. It can return one person or, with checkboxes on, many. The Load
 * handler does nothing; the tree is built when timer1, enabled at design time, ticks for the first
 * time and calls GetDepartment, FindChildNode and GetEmployee. Employee nodes are the only ones
 * with ImageIndex 2, and their Tag is "Account-CardID"; department nodes carry their DepartmentID.
 * tvData_AfterCheck spreads a check down to descendants and up through ancestors, and the
 * select-all and reverse buttons reuse it through the isReverse and RootChecked fields. OK turns
 * the selection into the EmployeeList and EmployeeShowList strings and sets DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxroTia.Account
{
	/// <summary>
	/// frmEmployeeList 的摘要说明。
	/// </summary>
	public class frmEmployeeList : System.Windows.Forms.Form
	{
		#region 窗体变量定义
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TreeView tvData;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button btnReverse;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnQueryEx;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TextBox txtSearchInfo;
		private System.Windows.Forms.ToolStripStatusLabel txtInfo;
		#endregion

		#region 属性设置

		/// <summary>
		/// Holds the Tag ("Account-CardID") of the chosen employee, or in checkbox mode the
		/// comma-joined Tags of every checked employee node in tree order.
		/// </summary>
		private string _EmployeeList="";

		public string EmployeeList
		{
			get
			{
				return _EmployeeList;
			}
		}

		/// <summary>
		/// Holds the matching node texts ("EmployeeID-EmployeeName"), in the same order as
		/// EmployeeList.
		/// </summary>
		private string _EmployeeShowList="";

		public string EmployeeShowList
		{
			get
			{
				return _EmployeeShowList;
			}
		}

		/// <summary>
		/// 设置是否有复选框
		/// </summary>
		public bool haveCheckBox
		{
			// Set this before the first timer tick, because timer1_Tick reads CheckBoxes to decide
			// whether the bulk-selection buttons stay enabled.
			set
			{
				tvData.CheckBoxes=value;
			}
		}
		#endregion

		// 数据库连接定义
		ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

		#region 方法定义

		/// <summary>
		/// 是否反选节点
		/// </summary>
		private bool isReverse;

		/// <summary>
		/// 全选的时候，如果没有子节点则设置根节点是否选中
		/// </summary>
		private bool RootChecked;

		public frmEmployeeList()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Left empty; the tree is filled in timer1_Tick.
		/// </summary>
		private void frmEmployeeList_Load(object sender, System.EventArgs e)
		{
		}

		// 查看部门表
		private void GetDepartment()
		{
			tvData.Nodes.Clear();
			System.Data.DataSet DepartmentInfo=dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
			if (DepartmentInfo.Tables[0].Rows.Count==0)                          // 没有录入信息
			{
                gFunction.NormalFunction nf = new gFunction.NormalFunction();
                // The name of the default root department depends on whether GetVersion starts
                // with "9999"; both branches insert ID '001' under '000'.
                if (nf.GetVersion().StartsWith("9999"))
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
                    tvData.Nodes.Add("001-物业");
                    tvData.Nodes[0].Tag="001";
                }
                else
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                    tvData.Nodes.Add("001-总部");
                    tvData.Nodes[0].Tag="001";
                }
			}
			else
			{
				tvData.Nodes.Add(DepartmentInfo.Tables[0].Rows[0]["DepartmentID"]+"-"+DepartmentInfo.Tables[0].Rows[0]["DepartmentName"]);
				tvData.Nodes[0].Tag=DepartmentInfo.Tables[0].Rows[0]["DepartmentID"];
			}
			tvData.Nodes[0].ImageIndex=0;
			tvData.Nodes[0].SelectedImageIndex=0;
			// The root's own employees are added before the child departments, so they are listed
			// first; FindChildNode keeps the same order at every level.
			GetEmployee(tvData.Nodes[0].Tag.ToString(),tvData.Nodes[0]);                    // 增加根节点的人员信息

			DepartmentInfo.Dispose();

			tvData.Nodes[0].Expand();
			FindChildNode(tvData.Nodes[0],tvData.Nodes[0].Tag.ToString());
		}

		// 寻找下属结点
		private void FindChildNode(TreeNode ParentNode,string ParentID)
		{
			// One department query runs per node, plus one employee query per department through
			// GetEmployee.
			System.Data.DataSet DepartmentInfo=dal.GetDataSet("Select * from sDepartment Where ParentID = '"+ParentID.Replace("'","''")+"' order by DepartmentID");
			if (DepartmentInfo.Tables[0].Rows.Count==0)                          // 没有录入信息
			{
				tvData.Refresh();
				DepartmentInfo.Dispose();
				return;
			}
			else                                                                 // 有信息
			{
				foreach(System.Data.DataRow dr in DepartmentInfo.Tables[0].Rows)  // 加结点
				{
					TreeNode TempNode=new TreeNode(dr["DepartmentID"]+"-"+dr["DepartmentName"]);
					TempNode.Tag=dr["DepartmentID"];
					// Every department node gets image 0 here, which leaves ImageIndex 2 as the
					// only marker of an employee node.
					TempNode.ImageIndex=0;
					TempNode.SelectedImageIndex=0;
					ParentNode.Nodes.Add(TempNode);
					GetEmployee(dr["DepartmentID"].ToString(),TempNode);                    // 增加该部门的人员信息
					FindChildNode(TempNode,dr["DepartmentID"].ToString());
				}
			}
			DepartmentInfo.Dispose();
		}

		// 获取人员信息
		private void GetEmployee(string DepartmentID,TreeNode ParentNode)
		{
			// Only employees with a CardID whose Status is not 'X' are listed, ordered by
			// EmployeeID.
			string strSql="Select * from sEmployee Where DepartmentID = '"+DepartmentID.Replace("'","''")+"' And CardID is not null";
			strSql+=" And Status <> 'X' Order by EmployeeID";
			System.Data.DataSet EmployeeInfo=dal.GetDataSet(strSql);
			foreach(System.Data.DataRow dr in EmployeeInfo.Tables[0].Rows)           // 读取所有信息
			{
				TreeNode TempNode=new TreeNode(dr["EmployeeID"]+"-"+dr["EmployeeName"]);
				// This Tag is the key that the searches match through GetDestineNode and that OK
				// returns; for example, Account "A7" and CardID "123" give "A7-123".
				TempNode.Tag=dr["Account"]+"-"+dr["CardID"];
				TempNode.ImageIndex=2;
				TempNode.SelectedImageIndex=2;
				ParentNode.Nodes.Add(TempNode);

			}
			EmployeeInfo.Dispose();
		}

		private void tvData_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Checked values set from code, as CheckAllChildNodes and SetParentChecked do, raise
			// AfterCheck with action Unknown. Returning here stops those changes from cascading
			// again.
			if (e.Action == TreeViewAction.Unknown)                              // 不是人为设置时不处理
			{
				return;
			}
			if(e.Node.Nodes.Count>0)
			{
				e.Node.ForeColor=SystemColors.WindowText;
				CheckAllChildNodes(e.Node, e.Node.Checked);                    // 设置子节点
			}
			if (e.Node.Parent != null)  
			{
				// Walks from the changed node up to the root and re-evaluates each parent. For
				// example, unchecking a department's last checked employee unchecks that
				// department, then its parent too if none of the parent's other children is
				// checked.
				for (TreeNode tn=e.Node; tn.Parent!=null; tn=tn.Parent)
				{
					SetParentChecked(tn);                                    // 设置根节点
				}
			}
		}

		/// <summary>
		/// A parent ends up checked if tn is checked or if any sibling of tn is checked; otherwise
		/// it ends up unchecked.
		/// </summary>
		private void SetParentChecked(TreeNode tn)
		{
			if (tn.Parent != null)
			{
				if (tn.Checked == true)                                      // 节点选中，周围节点也选中
				{
					tn.Parent.Checked=true;
				}
				else                                                       // 节点没选中，则周围节点需要判断
				{
					tn.Parent.Checked=false;
					foreach (TreeNode node in tn.Parent.Nodes)
						if (node.Checked == true && node != tn)              // 已经找到了被选中的节点
					{
						tn.Parent.Checked=true;
					}
				}
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a form shown with ShowDialog closes it.
			this.DialogResult=DialogResult.Cancel;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
            gFunction.NormalFunction nf = new gFunction.NormalFunction();
			if (!tvData.CheckBoxes)                                          // 获取单条数据
			{
				// In single mode only an employee node is accepted; a selected department leaves
				// the dialog open without a message.
				if (tvData.SelectedNode!=null && tvData.SelectedNode.ImageIndex==2)                         // 是人员信息
				{
					_EmployeeList=tvData.SelectedNode.Tag.ToString();
					_EmployeeShowList=tvData.SelectedNode.Text;
					this.DialogResult=DialogResult.OK;
				}
			}
			else																 // 有复选框
			{
				// Any checked descendant checks the root through SetParentChecked, so an unchecked
				// root means nothing is checked.
				if (!tvData.Nodes[0].Checked)                                  // 必须保证顶级节点被选中
				{
                    if (nf.GetVersion().StartsWith("9999"))
                    {
                        MessageBox.Show("请选择住户信息！","选择住户",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("请选择人员信息！","选择人员",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
					return;
				}
				if (tvData.Nodes[0].Nodes.Count==0)                            // 某节点没有子节点
				{
                    if (nf.GetVersion().StartsWith("9999"))
                    {
                        MessageBox.Show("请添加住户信息！","选择住户",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("请添加人员信息！","选择人员",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
					return;
				}
				GetEmployeeList(ref _EmployeeList,ref _EmployeeShowList,tvData.Nodes[0]);             // 获取选中的人员信息
				if (_EmployeeList.Length>0)
				{
					// Removes the trailing comma from each list, e.g. "A7-123,B2-9," becomes
					// "A7-123,B2-9". If no employee node is checked, both lists stay empty and the
					// dialog stays open.
					_EmployeeList=_EmployeeList.Substring(0,_EmployeeList.Length-1);
					_EmployeeShowList=_EmployeeShowList.Substring(0,_EmployeeShowList.Length-1);
					this.DialogResult=DialogResult.OK;
				}
			}
		}

		// 获取选中的人员信息
		private void GetEmployeeList(ref string EmployeeList, ref string EmployeeShowList, TreeNode ParentNode)
		{
			// Visits nodes depth-first in display order, so the output order follows the tree.
			foreach (TreeNode Node in ParentNode.Nodes)
			{
				if (Node.Checked && Node.ImageIndex==2)                      // 被选择的节点
				{
					EmployeeList+=Node.Tag+",";
					EmployeeShowList+=Node.Text+",";
				}
				if (Node.Nodes.Count>0)                                    // 递归获取数据
				{
					GetEmployeeList(ref EmployeeList,ref EmployeeShowList,Node);
				}
			}
		}

		#endregion

		#region 查询功能
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if (txtSearchInfo.Text.Trim().Length==0)
			{
				MessageBox.Show("请输入查询条件，可以是编号、卡号或者姓名！","查询信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			string strSearchInfo=txtSearchInfo.Text.Trim().Replace("'","''");                     // 查询的信息
			// Matches any employee whose name, card or ID contains the text, but only the first
			// row is looked up. A match that is not in the tree, for example one with Status 'X',
			// finds no node and nothing happens.
			System.Data.DataSet UserInfo=dal.GetDataSet("Select * from sEmployee Where EmployeeName Like '%"+strSearchInfo+"%' OR CardID Like '%"+strSearchInfo+"%' OR EmployeeID Like '%"+strSearchInfo+"%'");
			if (UserInfo.Tables[0].Rows.Count>0)
			{
				string strNodeTag=UserInfo.Tables[0].Rows[0]["Account"]+"-"+UserInfo.Tables[0].Rows[0]["CardID"];
				TreeNode DestineNode=GetDestineNode(tvData.Nodes[0],strNodeTag);
				if (DestineNode!=null)
				{
					tvData.ExpandAll();
					tvData.SelectedNode=DestineNode;
					tvData.Focus();
				}
			}
			else
			{
				MessageBox.Show("没有符合查询条件的信息！","查询信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			UserInfo.Dispose();
		}

		// 获取目标节点的信息
		private TreeNode GetDestineNode(TreeNode tnData,string NodeTag)
		{
			// Compares the Tag of every node, departments included, and returns the first match in
			// depth-first order, or null.
			if(tnData.Tag.ToString().Equals(NodeTag))
			{
				return tnData;
			}
			else
			{
				foreach(TreeNode tnStart in tnData.Nodes)
				{
					if (tnStart.Tag.ToString().Equals(NodeTag))
					{
						return tnStart;
					}
					else
					{
						if (tnStart.Nodes.Count>0)
						{
							TreeNode tnTemp=GetDestineNode(tnStart,NodeTag);
							if (tnTemp!=null)
							{
								return tnTemp;
							}
						}
					}
				}
				return null;
			}
		}
		#endregion

		// 延迟加载人员信息
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is disabled first so that the tree is loaded only once.
			timer1.Enabled=false;
			Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			// The suffix shows while loading. If the title is replaced below, the later Replace
			// finds no suffix and the new title stays.
			this.Text+=" > 正在加载人员信息，请稍候……";
			GetDepartment();
			tvData.Nodes[0].Expand();
            gFunction.NormalFunction nf = new gFunction.NormalFunction();
            if (nf.GetVersion().StartsWith("9999"))
            {
                this.Text = "住户列表";
            }
			this.Text=this.Text.Replace(" > 正在加载人员信息，请稍候……","");
			// Select-all, reverse and the custom query only make sense with checkboxes, so they
			// are disabled in single mode.
			if (!tvData.CheckBoxes)
			{
				btnSelectAll.Enabled=false;
				btnReverse.Enabled=false;
				btnQueryEx.Enabled=false;
			}
			Cursor.Current=System.Windows.Forms.Cursors.Default;
		}

		private void btnQueryEx_Click(object sender, System.EventArgs e)
		{
			try
			{
				Report.frmQueryCondition frmQC=new IxroTia.Report.frmQueryCondition();     // 定义查询对象
				if (frmQC.ShowDialog()==DialogResult.OK)
				{
					// QuerySQL is appended straight after the join condition, so it must be empty
					// or continue the Where clause.
					System.Data.DataSet EmployeeList=dal.GetDataSet("Select * from sEmployee,sDepartment Where sEmployee.DepartmentID = sDepartment.DepartmentID "+frmQC.QuerySQL);
					if (EmployeeList.Tables[0].Rows.Count>0)
					{
						txtInfo.Text="查询到 "+EmployeeList.Tables[0].Rows.Count+" 条记录！";
						statusStrip1.Refresh();
						// 根据查询条件自动选中
						for (int i=0;i<EmployeeList.Tables[0].Rows.Count;i++)
						{
							string strNodeTag=EmployeeList.Tables[0].Rows[i]["Account"]+"-"+EmployeeList.Tables[0].Rows[i]["CardID"];
							TreeNode DestineNode=GetDestineNode(tvData.Nodes[0],strNodeTag);
							if (DestineNode!=null)
							{
								// Checks set from code skip the cascade in tvData_AfterCheck, so
								// the loop below checks every ancestor explicitly.
								DestineNode.Checked=true;
								tvData.SelectedNode=DestineNode;
								while(DestineNode.Parent!=null)
								{
									DestineNode.Parent.Checked=true;
									DestineNode=DestineNode.Parent;
								}
							}
						}
						tvData.ExpandAll();
					}
					else
					{
						MessageBox.Show("没有符合查询条件的信息！","查询信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					EmployeeList.Dispose();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("操作失败，具体原因："+error.Message,"出错提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// In normal mode, every descendant is set to nodeChecked. When isReverse is true, each
		/// descendant is flipped instead. RootChecked becomes true if any descendant ends up
		/// checked; callers must clear it beforehand.
		/// </summary>
		private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
		{
			foreach (TreeNode node in treeNode.Nodes)
			{
				if (isReverse)
				{
					node.Checked = !node.Checked;
				}
				else
				{
					node.Checked = nodeChecked;
				}
				if (node.Checked)
				{
					RootChecked=true;
				}
				if (node.Nodes.Count > 0)
				{
					this.CheckAllChildNodes(node, nodeChecked);
				}
			}
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// Setting Checked from code raises only an Unknown-action AfterCheck, so the handler
			// is called again with ByMouse to make the cascade run.
			isReverse=false;
			for (int i=0;i<tvData.Nodes.Count;i++)                          // 全选
			{
				tvData.Nodes[i].Checked=true;
				tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
			}
		}

		private void btnReverse_Click(object sender, System.EventArgs e)
		{
			// isReverse stays true until btnSelectAll_Click clears it, and the cascade in
			// tvData_AfterCheck reads it too.
			isReverse=true;
			for (int i=0;i<tvData.Nodes.Count;i++)                          // 反选
			{
				RootChecked=false;
				tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
				
				// The root ends up checked only if the flip left some descendant checked; for
				// example, three checked employees all become unchecked, and the root with them.
				tvData.Nodes[i].Checked=RootChecked;
			}
		}

		private void tvData_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			if (tvData.CheckBoxes)
			{
				// This check is made from code, so tvData_AfterCheck returns early and neither
				// children nor parents change.
				e.Node.Checked=true;
			}
			else
			{
				// In single mode a double-click acts like OK.
				btnOk_Click(sender,null);
			}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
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
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeList));
			this.btnOk = new System.Windows.Forms.Button();
			this.tvData = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.txtInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.btnReverse = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnQueryEx = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.txtSearchInfo = new System.Windows.Forms.TextBox();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(195, 366);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(61, 23);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// tvData
			// 
			this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tvData.BackColor = System.Drawing.SystemColors.Control;
			this.tvData.CheckBoxes = true;
			this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tvData.HideSelection = false;
			this.tvData.ImageIndex = 0;
			this.tvData.ImageList = this.imageList1;
			this.tvData.ItemHeight = 18;
			this.tvData.Location = new System.Drawing.Point(12, 12);
			this.tvData.Name = "tvData";
			this.tvData.SelectedImageIndex = 0;
			this.tvData.Size = new System.Drawing.Size(311, 321);
			this.tvData.TabIndex = 9;
			this.tvData.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseDoubleClick);
			this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
			// 
			// imageList1
			// 
			// The resource holds no image stream: blank icons fill the slots that the key names below address.
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(48, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Group.gif");
			this.imageList1.Images.SetKeyName(1, "Department.gif");
			this.imageList1.Images.SetKeyName(2, "Employee.gif");
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(262, 366);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(61, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 395);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(335, 22);
			this.statusStrip1.TabIndex = 23;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// txtInfo
			// 
			this.txtInfo.ForeColor = System.Drawing.Color.Red;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = new System.Drawing.Size(320, 17);
			this.txtInfo.Spring = true;
			this.txtInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReverse
			// 
			this.btnReverse.Location = new System.Drawing.Point(73, 366);
			this.btnReverse.Name = "btnReverse";
			this.btnReverse.Size = new System.Drawing.Size(55, 23);
			this.btnReverse.TabIndex = 25;
			this.btnReverse.Text = "反选";
			this.btnReverse.UseVisualStyleBackColor = true;
			this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(12, 366);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(55, 23);
			this.btnSelectAll.TabIndex = 24;
			this.btnSelectAll.Text = "全选";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnQueryEx
			// 
			this.btnQueryEx.Location = new System.Drawing.Point(12, 339);
			this.btnQueryEx.Name = "btnQueryEx";
			this.btnQueryEx.Size = new System.Drawing.Size(311, 23);
			this.btnQueryEx.TabIndex = 28;
			this.btnQueryEx.Text = "自定义条件查询人员信息";
			this.btnQueryEx.UseVisualStyleBackColor = true;
			this.btnQueryEx.Click += new System.EventHandler(this.btnQueryEx_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(248, 339);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 27;
			this.btnSearch.Text = "查找人员";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtSearchInfo
			// 
			this.txtSearchInfo.Location = new System.Drawing.Point(12, 340);
			this.txtSearchInfo.Name = "txtSearchInfo";
			this.txtSearchInfo.Size = new System.Drawing.Size(230, 21);
			this.txtSearchInfo.TabIndex = 26;
			// 
			// frmEmployeeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(335, 417);
			this.Controls.Add(this.btnQueryEx);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearchInfo);
			this.Controls.Add(this.btnReverse);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tvData);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmployeeList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "人员列表";
			this.Load += new System.EventHandler(this.frmEmployeeList_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
