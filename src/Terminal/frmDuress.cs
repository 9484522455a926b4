/*
 * Edits duress card numbers and the readers each card applies to, stores them in table
 * mDuressCard, and sends them to the access controllers. A one-shot timer fills the card list and
 * builds a checkbox tree of controllers, doors and readers. Selecting a card checks the readers
 * saved for it in MemberValue. Saving gathers the checked reader tags into a comma list, updates
 * or inserts the card row, then can download the card to each reader in turn. Only when every
 * reader acknowledges is dFlag set to 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace IxroTia.Terminal
{
	public class frmDuress : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvData;
		private System.Windows.Forms.ListBox lstDuressCard;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tsInfo;

		/// <summary>
		/// Single data-access object shared by every query and update on this form.
		/// </summary>
		ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

		public frmDuress()
		{
			InitializeComponent(); 
		}

		private void frmDuress_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Doubles single quotes so card IDs and reader lists can be placed inside the quoted SQL
		/// literals built below; null becomes an empty string.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Rebuilds the tree as root, then controllers, then doors, then readers. Controller and
		/// door nodes carry their DataRow as Tag. Reader nodes carry a string "TerminalNum-k", the
		/// same form that is stored in MemberValue and parsed again by DownloadDuressCard.
		/// </summary>
		private void GetTerminal()
		{
			this.tvData.Nodes.Clear();

			DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");

			this.tvData.Nodes.Add("已设置〈" + ds.Tables[0].Rows.Count + "〉个控制器");
			TreeNode parentNode = this.tvData.Nodes[0];
			parentNode.ForeColor = System.Drawing.Color.RosyBrown;

			for (int i=0; i < ds.Tables[0].Rows.Count; i++)
			{
				DataRow dr = ds.Tables[0].Rows[i];
				string sTerminalNum = dr["TerminalNum"].ToString();
				TreeNode nodeA = new TreeNode(sTerminalNum + "-" + dr["TerminalName"]); 
				nodeA.Tag = dr;
				nodeA.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
				//此处是控制器图标代码。
				nodeA.ImageIndex = 0; 
				nodeA.SelectedImageIndex = 0;
				parentNode.Nodes.Add(nodeA); 

				DataSet dsDoor = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + sTerminalNum + " Order by DoorNum");

				foreach(DataRow dDoor in dsDoor.Tables[0].Rows)
				{
					TreeNode nodeB = new TreeNode(dDoor["DoorNum"] + "-" + dDoor["DoorName"]); 
					nodeB.Tag = dDoor;
					nodeB.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
					//此处是门的图标代码。
					nodeB.ImageIndex = 1; 
					nodeB.SelectedImageIndex = 1;
					nodeA.Nodes.Add(nodeB);

					// Matches readers whose ReaderNum starts with the two characters "R" plus this
					// door number, for example "R3" for door 3.
					DataSet dsReader = dal.GetDataSet("Select * from sReader Where TerminalNum = " + sTerminalNum + " and Left(ReaderNum,2) = 'R" + dDoor["DoorNum"].ToString() + "' order by ReaderNum");
					for (int j=0; j < dsReader.Tables[0].Rows.Count; j++)
					{
						TreeNode nodeC = new TreeNode((j + 1) + "-" + dsReader.Tables[0].Rows[j]["ReaderName"]);
						// The reader index k depends on the first digit of the terminal number.
						// For "2", two readers per door: door 3, second reader (j=1) gives
						// (3-1)*2+1 = 5. For "4", one index per door: door 3 gives 2 for every
						// reader. Otherwise k is the position j under the door.
						int k = j;
						if ( sTerminalNum.Substring(0,1).Equals("2"))
						{
							k = ((int)dDoor["DoorNum"]-1) * 2 + j;
						}
						else if ( sTerminalNum.Substring(0,1).Equals("4"))
						{
							k = (int)dDoor["DoorNum"] - 1;
						}
						nodeC.Tag = sTerminalNum + "-" + k;
						nodeC.ToolTipText = sTerminalNum + "-" + k;
						//此处是读头的图标代码。
						nodeC.ImageIndex = 2; 
						nodeC.SelectedImageIndex = 2;
						nodeB.Nodes.Add(nodeC);
					}
					dsReader.Dispose();

				}
				dsDoor.Dispose();
			}

			ds.Dispose();
			parentNode.Expand();
		}

		//递归 treeNode 的所有子节点，nodeChecked是要设置的节点选中状态
		private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
		{ 
			//循环遍历父节点的所有子节点
			foreach(TreeNode node in treeNode.Nodes) 
			{ 
				node.Checked = nodeChecked;
				if(node.Nodes.Count > 0) 
				{ 
					// 如果当前节点还有子节点，则递归,继续查找其子节点...
					this.CheckAllChildNodes(node, nodeChecked); 
				}
			} 
		}

		/// <summary>
		/// Only user clicks are handled. Checked changes made in code raise this event with Action
		/// Unknown and are ignored, which keeps the cascades below from re-entering this handler.
		/// </summary>
		private void tvData_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown)
			{
				//修改节点字型
				if(e.Node.Nodes.Count > 0) 
				{ 
					e.Node.ForeColor = SystemColors.WindowText; 
					//递归节点的子节点..
					this.CheckAllChildNodes(e.Node, e.Node.Checked); 
				}

				//调整父节点的状态
				if (e.Node.Parent != null)
				{
					// Walks from the clicked node up to the root, so each ancestor's state is
					// recomputed from its own children.
					for (TreeNode pn=e.Node; pn.Parent != null; pn=pn.Parent)
					{
						this.SetParentChecked(pn);
					}		
				}
			}
		}

		/// <summary>
		/// Makes the parent checked when tn is checked. When tn is cleared, the parent stays
		/// checked only if some sibling is still checked.
		/// </summary>
		private void SetParentChecked(TreeNode tn)
		{
			if (tn.Parent != null)
			{
				if ( tn.Checked )
				{
					tn.Parent.Checked = true;
				}
				else
				{
					tn.Parent.Checked = false;
					foreach (TreeNode ctn in tn.Parent.Nodes)
					{
						if ( ctn.Checked == true && ctn != tn)
						{
							tn.Parent.Checked = true;//如果还有其他子节点选中则设置父节点为选中状态
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds the card only to the list, not to the database. For example, input "1A2B" becomes
		/// "00001A2B". The row is written when Save is pressed.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmInputBox f = new IxroTia.Tools.frmInputBox();
			f.Caption = "新增胁迫卡";
			f.Prompt = "请输入新胁迫卡号：";
			f.MaxLength = 8;
			f.DefaultText = "";
			if ( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				this.lstDuressCard.Items.Add(f.InputText.Trim().PadLeft(8,'0'));
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.lstDuressCard.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择待删除的胁迫卡号！");
				return;
			}

			if ( MessageBox.Show("确定删除当前胁迫码吗？",
					"操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			
			// Deletes every mDuressCard row for the card, then removes it from the list and clears
			// all checks in the tree.
			dal.ExecSQL("Delete from mDuressCard Where CardID = '" + SqlQuote(this.lstDuressCard.SelectedItem.ToString()) + "'");
			this.lstDuressCard.Items.Remove(this.lstDuressCard.SelectedItem);
			UnSelect(this.tvData.Nodes[0]);
		}

		/// <summary>
		/// Wired to the list's Click event, so it runs on a single click. It reveals the tree,
		/// which starts hidden, clears all checks, then checks each reader tag listed in the card's
		/// MemberValue.
		/// </summary>
		private void lstDuressCard_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.lstDuressCard.SelectedItem == null)
				return;
			
			this.tvData.Visible = true;
			UnSelect(this.tvData.Nodes[0]);
			DataSet ds = dal.GetDataSet("Select * from mDuressCard Where CardID = '" + SqlQuote(this.lstDuressCard.SelectedItem.ToString()) + "'");
			for (int i=0; i < ds.Tables[0].Rows.Count; i++)
			{
				string sDoor = ds.Tables[0].Rows[i]["MemberValue"].ToString();
				for (int j=0; j < sDoor.Split(',').Length; j++)
				{
					SetSelect(this.tvData.Nodes[0],sDoor.Split(',')[j]);
				}
			}
			ds.Dispose();
		}
		/// <summary>
		/// 根据树节点中的Tag属性值设置为选中状态
		/// </summary>
		/// <param name="xNode">父节点</param>
		/// <param name="strNode">树节点Tag属性</param>
		private void SetSelect(TreeNode xNode,string strNode )
		{  
			foreach (TreeNode temp in xNode.Nodes)
			{
				// Controller and door nodes hold DataRow tags, so matches are expected on reader
				// string tags. Setting Checked here raises AfterCheck with Action Unknown, which
				// is ignored, so ancestors are updated by the loop that follows.
				if (temp.Tag.ToString().Equals(strNode))
				{	
					temp.Checked = true;
					for (TreeNode pn=temp; pn.Parent != null; pn=pn.Parent)
					{
						this.SetParentChecked(pn);
					}
					// Stops scanning this level after the first match. Enclosing levels keep
					// scanning their remaining nodes.
					break;
				}
				else if (temp.Nodes.Count>0)
				{
					SetSelect(temp,strNode);		
				}
			}
		}
		/// <summary>
		/// 将树节点设置为不选中状态
		/// </summary>
		/// <param name="xNode">父节点</param>
		private void UnSelect(TreeNode xNode )
		{  
			// Clears the root as well as every descendant.
			xNode.Checked = false;
			foreach (TreeNode temp in xNode.Nodes)
			{
				temp.Checked = false;
				UnSelect(temp);
			}
		}

		/// <summary>
		/// 获得选中状态的Tag属性值字串
		/// </summary>
		/// <param name="xNode">父节点</param>
		/// <returns>选中状态的Tag属性值字串,以,分割</returns>
		private string GetSelect(TreeNode xNode )
		{  
			string strSelect = "";
			foreach (TreeNode temp in xNode.Nodes)
			{
				// Only reader nodes (string tags) contribute. A door with no readers, or a
				// controller with no doors, adds nothing, and each entry ends with a comma.
				if (temp.Nodes.Count == 0 && temp.Checked && temp.Tag is string)
				{
					strSelect += temp.Tag + ",";
				}

				if (temp.Nodes.Count>0)
				{
					strSelect += GetSelect(temp);		
				}
			}

			return strSelect;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so the load runs once, after the form has been shown.
			this.timer1.Enabled = false;

			DataSet ds = dal.GetDataSet("Select * from mDuressCard Order by CardID");
			for (int i=0; i < ds.Tables[0].Rows.Count; i++)
			{
				this.lstDuressCard.Items.Add(ds.Tables[0].Rows[i]["CardID"]);
			}
			ds.Dispose();
			GetTerminal();
            tvData.ExpandAll();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (this.lstDuressCard.SelectedItem == null)
			{
				MessageBox.Show("请选择待下载的胁迫码！");
				return;
			}
			// Builds a list such as "20001-0,20001-1,"; the trailing comma is removed next.
			string device = GetSelect(this.tvData.Nodes[0]);
			if ( device.Length > 0)
			{
				device = device.Substring(0,device.Length-1);
			}

			if ( device.Length == 0)
			{
				MessageBox.Show("请选择胁迫码适用的读头！");
				return;
			}

			string sSQL = "Select * from mDuressCard Where CardID = '" + SqlQuote(this.lstDuressCard.SelectedItem.ToString()) + "'";
			DataSet ds = dal.GetDataSet(sSQL);
			if (ds.Tables[0].Rows.Count > 0 )
			{
				// An existing row gets its reader list replaced and dFlag reset to 0, marking it
				// as not yet downloaded.
				sSQL = "Update mDuressCard Set MemberValue = '" + SqlQuote(device) + "',dFlag = 0 where CardID = '" + SqlQuote(this.lstDuressCard.SelectedItem.ToString()) + "'";
			}
			else
			{
				sSQL = "Insert into mDuressCard(CardID,MemberValue) Values('" + SqlQuote(this.lstDuressCard.SelectedItem.ToString()) + "','" + SqlQuote(device) + "')";
			}

			// Download is offered only if the update or insert reported affected rows.
			if (dal.ExecSQL(sSQL) > 0)
			{
				//保存后下载到门禁机。
				if (MessageBox.Show("保存成功！需要立即下载胁迫卡设置吗？", "操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}				
				DownloadDuressCard(this.lstDuressCard.SelectedItem.ToString(),device);
			}

			ds.Dispose();
		}

		private void DownloadDuressCard(string xCardID,string xDevice)
		{
			int curTermNum = 0;
			int port_num = 20001;
			string tcp_ip = "203.0.113.78";
			string com_port = "9600,n,8,1";
			bool tcp_flag = false;
			byte[] bDoor = {0,0,0,0};
			// Card ID characters 2 to 7 are read as three hex bytes: "00123456" gives 0x12, 0x34,
			// 0x56. This needs an ID of at least 8 characters with hex digits in those positions,
			// otherwise Substring or Convert throws.
			bDoor[1] = System.Convert.ToByte(xCardID.Substring(2,2),16);
			bDoor[2] = System.Convert.ToByte(xCardID.Substring(4,2),16);
			bDoor[3] = System.Convert.ToByte(xCardID.Substring(6,2),16);

			bool isAllOK = true;
			for ( int i =0 ; i < xDevice.Split(',').Length; i++ )
			{
				this.tsInfo.Text = "下载：" + xDevice.Split(',')[i];

                // Each entry is "TerminalNum-k"; k becomes the first byte of the payload.
                int TermNum = int.Parse(xDevice.Split(',')[i].Split('-')[0]);
                int Door = int.Parse(xDevice.Split(',')[i].Split('-')[1]);
				bDoor[0] = System.Convert.ToByte(Door);
				// Entries come in tree order, so readers of one controller are adjacent.
				// Connection settings are read again only when the terminal number changes. If the
				// controller row is missing, the previous or default values are used.
				if ( TermNum != curTermNum )
				{ 
					//建立新的连接
					DataSet ds1 = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TermNum);
					if (ds1.Tables[0].Rows.Count > 0)
					{
						tcp_ip = ds1.Tables[0].Rows[0]["tComID"].ToString();
						// When tComID is not a valid IP address, the serial path is taken and
						// SendTrans2013 parses tComID as a COM port number.
						tcp_flag = gFunction.Match.IsValidIP(tcp_ip);
						if ( ds1.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
						{
							port_num = Convert.ToInt32(ds1.Tables[0].Rows[0]["PortNum"]);
						}
						com_port = ds1.Tables[0].Rows[0]["BaudRate"].ToString();
					}
					ds1.Dispose();
					curTermNum = TermNum;
				}
				// Uses the first five digits of the terminal number, so terminal numbers need at
				// least five digits.
				int iType = System.Convert.ToInt32(curTermNum.ToString().Substring(0,5));

				byte[] ret_data = SendTrans2013(tcp_flag,iType,tcp_ip,com_port,port_num,119,0,bDoor);
				if (ret_data!=null)
				{
					// A reply starting with 0x05, 0x33 counts as success. Any other reply, or no
					// reply, fails the whole download.
					if (ret_data[0] == 0x05 && ret_data[1] == 0x33)
					{
						this.tsInfo.Text += "：成功";
						
					}
					else
					{
						this.tsInfo.Text += "：失败";	
						isAllOK = false;
					}
					// Repaints the status strip so each reader's progress shows while this loop
					// still holds the UI thread.
					this.statusStrip1.Refresh();
				}
				else
				{
					// No reply: the controller was not reached or the port did not open.
					isAllOK = false;
				}
			}

			if ( isAllOK )
			{
				MessageBox.Show("下载完成！");
				dal.ExecSQL("Update mDuressCard Set dFlag = 1 Where CardID = '" + SqlQuote(xCardID) + "'");
			}
			else
			{
				MessageBox.Show("有下载失败的情况发生，请重新下载！");
			}

			this.tsInfo.Text = "";
		}

		/// <summary>
		/// Encodes the command with gFunction.Trade. When DataBuff is given, it is sent and TxData
		/// is replaced by 0. Returns the decoded reply, or null if the connection or port could not
		/// be opened or nothing came back.
		/// </summary>
		private byte[] SendTrans2013(bool isTcp,int xTerminalNum,string xIP,string xSetting,int xPortNum,byte Txcode, int TxData,byte[] DataBuff)
		{
			byte[] data = null;
			gFunction.Trade trade = new gFunction.Trade();
			int iType = System.Convert.ToInt32(xTerminalNum.ToString().Substring(0,5));
			byte[] inData = null;
			if ( DataBuff == null )
			{
				inData = trade.Encoder(iType,Txcode, TxData,null);
			}
			else
			{
				inData = trade.Encoder(iType,Txcode, 0,DataBuff);
			}
			if ( isTcp ) //网络通讯，需转换成TCP
			{  //建立连接
				MyTrans2013.ToSocket socket = new MyTrans2013.ToSocket();
				if(socket.csjConnectSocket( xIP, xPortNum))//构建TCP连接
				{
					data = socket.csjSendTrans(iType,inData,3);//发送数据
					// Disconnects only after a successful connect.
					socket.csjDisConnectSocket();
				}
			}   
			else
			{ 
				MyTrans2013.ToCom com = new MyTrans2013.ToCom();
				// On the serial path xIP holds the COM port number, and the baud rate is the first
				// field of xSetting: "9600,n,8,1" gives 9600.
				if (com.ComOpen(System.Convert.ToInt32(xIP), System.Convert.ToInt32(xSetting.Split(',')[0]), 1000))//构建串口
				{
					data = com.SendMsg(inData,3);
				}
			}
			if ( data != null )
			{
				// 解密
				trade.Decoder(data,iType,ref data);
			}
			return data;
		}
		/// <summary>
		/// Releases the designer's container, which owns the image list and the timer.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuress));
			this.tvData = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lstDuressCard = new System.Windows.Forms.ListBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvData
			// 
			this.tvData.BackColor = System.Drawing.SystemColors.Control;
			this.tvData.CheckBoxes = true;
			this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tvData.HideSelection = false;
			this.tvData.ImageIndex = 0;
			this.tvData.ImageList = this.imageList1;
			this.tvData.ItemHeight = 18;
			this.tvData.Location = new System.Drawing.Point(235, 12);
			this.tvData.Name = "tvData";
			this.tvData.SelectedImageIndex = 0;
			this.tvData.Size = new System.Drawing.Size(286, 328);
			this.tvData.TabIndex = 7;
			this.tvData.Visible = false;
			this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
			// 
			// imageList1
			// 
			// The resource holds no image stream: blank icons fill the slots that the key names below address.
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(48, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Terminal.gif");
			this.imageList1.Images.SetKeyName(1, "Door.gif");
			this.imageList1.Images.SetKeyName(2, "Reader.gif");
			// 
			// lstDuressCard
			// 
			this.lstDuressCard.FormattingEnabled = true;
			this.lstDuressCard.ItemHeight = 12;
			this.lstDuressCard.Location = new System.Drawing.Point(12, 12);
			this.lstDuressCard.Name = "lstDuressCard";
			this.lstDuressCard.Size = new System.Drawing.Size(217, 292);
			this.lstDuressCard.TabIndex = 8;
			this.lstDuressCard.Click += new System.EventHandler(this.lstDuressCard_DoubleClick);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(140, 315);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(89, 25);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "保存并下载";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(12, 315);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(58, 25);
			this.btnNew.TabIndex = 9;
			this.btnNew.Text = "新增";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(76, 315);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(58, 25);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
			this.statusStrip1.Location = new System.Drawing.Point(0, 347);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(533, 22);
			this.statusStrip1.TabIndex = 23;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsInfo
			// 
			this.tsInfo.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.tsInfo.Name = "tsInfo";
			this.tsInfo.Size = new System.Drawing.Size(518, 17);
			this.tsInfo.Spring = true;
			// 
			// frmDuress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(533, 369);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.lstDuressCard);
			this.Controls.Add(this.tvData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDuress";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "胁迫卡设置(点击胁迫卡可设置适用的读头)";
			this.Load += new System.EventHandler(this.frmDuress_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
