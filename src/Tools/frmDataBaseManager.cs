/*
 * Provides compact, backup, restore and switch operations for the Access (.mdb) database whose
 * path is the Data Source of the Access connection string. Compacting and backing up both
 * late-bind to the COM class JRO.JetEngine and call CompactDatabase from the live connection
 * string to a new file. Compacting then swaps the new file in for the live one, while backing up
 * just leaves the copy at the chosen path. Restoring overwrites the live file with a chosen .mdb,
 * and switching only records a path in Setup.ini. A separate helper backs up a SQL Server database
 * through a dump device.
 */
using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;

namespace IxroTia.Tools
{
	/// <summary>
	/// Maintenance dialog for the local Access database file in use, the one that the connection
	/// string names.
	/// </summary>
	public class frmDataBaseManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Display only. The buttons act on the path from LiveDbName, not on this text.
		/// </summary>
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Button btnCompressDB;
		private System.Windows.Forms.Button btnBackupDB;
		private System.Windows.Forms.Button btnRestoreDB;
		private System.Windows.Forms.Button btnSwitchDB;
		/// <summary>
		/// Read-only help text, loaded from the form's resources.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Clickable image that opens the initialization dialog; its Tag holds a prompt text.
		/// </summary>
		private System.Windows.Forms.PictureBox picInitDatabase;

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True only when called through Dispose() rather than the finalizer, so only then are
			// the managed designer components released.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataBaseManager));
			this.label1 = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnCompressDB = new System.Windows.Forms.Button();
			this.btnBackupDB = new System.Windows.Forms.Button();
			this.btnRestoreDB = new System.Windows.Forms.Button();
			this.btnSwitchDB = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.picInitDatabase = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picInitDatabase)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "数据库：";
			// 
			// txtFileName
			// 
			this.txtFileName.Enabled = false;
			this.txtFileName.Location = new System.Drawing.Point(63, 13);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(411, 21);
			this.txtFileName.TabIndex = 1;
			// 
			// btnCompressDB
			// 
			this.btnCompressDB.Location = new System.Drawing.Point(78, 41);
			this.btnCompressDB.Name = "btnCompressDB";
			this.btnCompressDB.Size = new System.Drawing.Size(89, 23);
			this.btnCompressDB.TabIndex = 2;
			this.btnCompressDB.Text = "压缩数据库";
			this.btnCompressDB.UseVisualStyleBackColor = true;
			this.btnCompressDB.Click += new System.EventHandler(this.btnCompressDB_Click);
			// 
			// btnBackupDB
			// 
			this.btnBackupDB.Location = new System.Drawing.Point(173, 41);
			this.btnBackupDB.Name = "btnBackupDB";
			this.btnBackupDB.Size = new System.Drawing.Size(89, 23);
			this.btnBackupDB.TabIndex = 3;
			this.btnBackupDB.Text = "备份数据库";
			this.btnBackupDB.UseVisualStyleBackColor = true;
			this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
			// 
			// btnRestoreDB
			// 
			this.btnRestoreDB.Location = new System.Drawing.Point(268, 41);
			this.btnRestoreDB.Name = "btnRestoreDB";
			this.btnRestoreDB.Size = new System.Drawing.Size(89, 23);
			this.btnRestoreDB.TabIndex = 4;
			this.btnRestoreDB.Text = "恢复数据库";
			this.btnRestoreDB.UseVisualStyleBackColor = true;
			this.btnRestoreDB.Click += new System.EventHandler(this.btnRestoreDB_Click);
			// 
			// btnSwitchDB
			// 
			this.btnSwitchDB.Location = new System.Drawing.Point(363, 41);
			this.btnSwitchDB.Name = "btnSwitchDB";
			this.btnSwitchDB.Size = new System.Drawing.Size(111, 23);
			this.btnSwitchDB.TabIndex = 5;
			this.btnSwitchDB.Text = "使用指定数据库";
			this.btnSwitchDB.UseVisualStyleBackColor = true;
			this.btnSwitchDB.Click += new System.EventHandler(this.btnSwitchDB_Click);
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.Control;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.textBox2.Location = new System.Drawing.Point(16, 79);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(458, 241);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = resources.GetString("textBox2.Text");
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// picInitDatabase
			// 
			this.picInitDatabase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitDatabase.BackgroundImage")));
			this.picInitDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picInitDatabase.Location = new System.Drawing.Point(445, 298);
			this.picInitDatabase.Name = "picInitDatabase";
			this.picInitDatabase.Size = new System.Drawing.Size(29, 22);
			this.picInitDatabase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picInitDatabase.TabIndex = 7;
			this.picInitDatabase.TabStop = false;
			this.picInitDatabase.Tag = "需要初始化数据吗？点击，进入操作……";
			this.picInitDatabase.Click += new System.EventHandler(this.picInitDatabase_Click);
			// 
			// frmDataBaseManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(493, 332);
			this.Controls.Add(this.picInitDatabase);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.btnSwitchDB);
			this.Controls.Add(this.btnRestoreDB);
			this.Controls.Add(this.btnBackupDB);
			this.Controls.Add(this.btnCompressDB);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDataBaseManager";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据库操作";
			this.Load += new System.EventHandler(this.frmDataBaseManager_Load);
			((System.ComponentModel.ISupportInitialize)(this.picInitDatabase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public frmDataBaseManager()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void frmDataBaseManager_Load(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it once Load returns, so a SQL Server
			// user never reaches the Access buttons; the name below is still filled first.
			if(gFunction.Reg.isNet_DataBase())
			{
				MessageBox.Show("您在正在使用SQLSERVER数据库，请联系数据库管理员进行操作。","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.DialogResult = DialogResult.OK;
			}

			txtFileName.Text = ADODAL.ADOHelper.GetDbName();
		}

		private void btnCompressDB_Click(object sender, System.EventArgs e)
		{
			// The whole connection string is the compaction source, and the parsed path decides
			// where the temporary copy goes and which file it replaces.
			CompressDB(ADODAL.ADOHelper.CONN_ACCESS, LiveDbName());
		}

		/// <summary>
		/// 正在使用的数据库文件：连接串的Data Source，与工作目录无关；Setup.ini切换的数据库重新启动后才使用
		/// </summary>
		private static string LiveDbName()
		{
			// DbConnectionStringBuilder parses the key=value pairs, so "Provider=...;Data
			// Source=C:\app\db.mdb" yields "C:\app\db.mdb"; its indexer throws if there is no Data
			// Source key.
			System.Data.Common.DbConnectionStringBuilder conn = new System.Data.Common.DbConnectionStringBuilder();
			conn.ConnectionString = ADODAL.ADOHelper.CONN_ACCESS;
			return conn["Data Source"].ToString();
		}

		#region CompressDB
		/// <summary>
		/// CompressDb
		/// Compacts a Jet Database into a new file
		/// </summary>
		/// <param name="connectionString">正在使用的数据库连接字符串</param>
		/// <param name="mdwfilename">文件名</param>
		private void CompressDB(string connectionString, string mdwfilename)
		{
			// Shows a wait cursor while the synchronous COM call blocks the UI; the finally block
			// puts it back on both the success and the failure path.
			Cursor.Current = Cursors.WaitCursor;

			try 
			{
				// For C:\app\db.mdb this gives C:\app\TempDB.mdb, in the same folder as the live
				// file.
				string tempName = Path.Combine(Path.GetDirectoryName(mdwfilename), "TempDB.mdb");
				// From the live database to a compacted copy in tempName, with the same password
				object [] oParams = new object[2]{connectionString, 
													 "Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;" + 
													 "Provider=Microsoft.Jet.OLEDB.4.0;" +
													 "Data Source=" + tempName + ";" + 
													 "Jet OLEDB:Engine Type=5"};
        
				//Create an instance of the JRO.
				object objJRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));

				//Call the CompactDatabase method to perform the database compaction.
				//The first parameter is the source, and second parameter specifies the destination.
				//Both are connection string values.
				objJRO.GetType().InvokeMember("CompactDatabase", 
					BindingFlags.InvokeMethod,null,objJRO,oParams);
                
				// The compacted copy is written first and the live file is deleted only after that
				// succeeds, so a failed compaction leaves the original intact. File.Move cannot
				// overwrite, so the delete must come before the move. The copy is made beside the
				// database file.
				File.Delete ( mdwfilename ) ;
				File.Move ( tempName, mdwfilename ) ;

				//Release the JRO object.
				Marshal.ReleaseComObject(objJRO);
				objJRO = null;

				MessageBox.Show("数据库压缩完毕！", "压缩数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);

				return;
			}
			catch(Exception error)
			{
				// Any exception from COM creation, compaction, deletion or the move lands here; it
				// is only shown to the user and is not rethrown.
				MessageBox.Show(error.Message + "\r\n\r\n请检查数据库是否已被打开！", "压缩数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		private void btnBackupDB_Click(object sender, System.EventArgs e)
		{
			if(gFunction.Reg.isNet_DataBase())
			{
				return;
			}

			saveFileDialog1.Filter = "Access文件 (*.mdb)|*.mdb";
			// The 14-digit timestamp gives a name like ElbeNix_<yyyyMMddHHmmss>.mdb, so backups
			// made in different seconds never share a default name.
			saveFileDialog1.FileName = "ElbeNix_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb";
			// RestoreDirectory puts the process's current directory back after the dialog closes.
			saveFileDialog1.RestoreDirectory = true;
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// BackupDB deletes the chosen file first, so the live file itself is refused.
				if(saveFileDialog1.FileName.Equals(LiveDbName()) == true)
				{
					MessageBox.Show("源文件与目标文件相同，不可备份！", "备份数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The source is the live connection string and the destination is the chosen path.
				BackupDB(ADODAL.ADOHelper.CONN_ACCESS, saveFileDialog1.FileName);
			}
		}

		/// <summary>
		/// 备份SQL SERVER数据库
		/// </summary>
		/// <param name="DbName"></param>
		/// <param name="BackuptoDbName"></param>
		private bool BackupSqlDB(string DbName,string BackuptoDbName)
		{

			// Connects with the SQL Server connection string, not the Access one; the using block
			// closes the connection on every return path.
			using(SqlConnection objConnection = new SqlConnection(SQLDAL.SQLHelper.GetConnectionString()))
			{
				objConnection.Open();
				//删除备份用逻辑设备
				string SQLStr = "sp_dropdevice";
				// Drops any earlier device with this logical name. Errors are swallowed, so a
				// device that does not yet exist does not stop the backup.
				SqlCommand logDevice=new SqlCommand (SQLStr,objConnection);
				logDevice.CommandType =CommandType.StoredProcedure ;
				SqlParameter myParm;
				myParm  = new SqlParameter();
				myParm = logDevice.Parameters.Add("@logicalname", SqlDbType.VarChar,20);
				myParm.Direction = ParameterDirection.Input;
				myParm.Value = DbName;
				try
				{
					logDevice.ExecuteNonQuery();
				}
				catch
				{}
		
				//创建备份用逻辑设备
				SQLStr = "sp_addumpdevice";
				logDevice=new SqlCommand (SQLStr,objConnection);
				logDevice.CommandType =CommandType.StoredProcedure ;
				myParm = logDevice.Parameters.Add("@devtype", SqlDbType.VarChar,20);
				myParm.Direction = ParameterDirection.Input;
				myParm.Value = "disk";
				myParm = logDevice.Parameters.Add("@logicalname", SqlDbType.VarChar,20);
				myParm.Direction = ParameterDirection.Input;
				myParm.Value = DbName;
				myParm = logDevice.Parameters.Add("@physicalname", SqlDbType.NVarChar,260);
				myParm.Direction = ParameterDirection.Input;
				// The file name gets a 12-digit minute stamp, so "D:\bak\shop" becomes
				// "D:\bak\shop" + yyyyMMddHHmm + ".bak", and backups made within the same minute
				// share one file.
				myParm.Value = BackuptoDbName + DateTime.Now.ToString("yyyyMMddHHmm")  + ".bak";
				try
				{
					logDevice.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message);
					// A failure to create the device ends the backup with false after the message.
					return false;
				}
		
				//备份数据库
				string backupStr="BACKUP DATABASE "+QuoteSqlName(DbName) +  " TO " + QuoteSqlName(DbName) + " WITH INIT";
				SqlCommand myCommand =new SqlCommand(backupStr,objConnection);
				myCommand.CommandType =CommandType.Text ;
				try
				{
					myCommand.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message);
					return false;
				}
				return true;
			}
		}

		private static string QuoteSqlName(string name)
		{
			// Brackets the name and doubles each closing bracket, so a]b becomes [a]b]] and null
			// becomes [].
			return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
		}

		#region BackupDB
		/// <summary>
		/// BackupDB
		/// </summary>
		/// <param name="connectionString">正在使用的数据库连接字符串</param>
		private void BackupDB(string connectionString, string NewFileName)
		{
			Cursor.Current = Cursors.WaitCursor;

			try 
			{
				// Clears whatever is already at the chosen path. File.Delete does not throw for a
				// file that is absent, so a fresh name passes through.
				File.Delete(NewFileName);

				// From the live database to a compacted copy in NewFileName, with the same password
				object [] oParams = new object[2]{connectionString, 
													 "Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;" + 
													 "Provider=Microsoft.Jet.OLEDB.4.0;" +
													 "Data Source=" + NewFileName + ";" + 
													 "Jet OLEDB:Engine Type=5"};
        
				// GetTypeFromProgID returns null if JRO is not registered, and CreateInstance then
				// throws into the catch below.
				object objJRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));

				//Call the CompactDatabase method to perform the database compaction.
				//The first parameter is the source, and second parameter specifies the destination.
				//Both are connection string values.
				objJRO.GetType().InvokeMember("CompactDatabase", 
					BindingFlags.InvokeMethod,null,objJRO,oParams);
                
				//Release the JRO object.
				Marshal.ReleaseComObject(objJRO);
				objJRO = null;

				MessageBox.Show("数据库备份完毕！", "备份数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message + "\r\n\r\n请检查数据库是否已被打开！", "备份数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		private void btnRestoreDB_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.Filter = "数据库文件(*.mdb)|*.mdb";
			openFileDialog1.InitialDirectory = Application.StartupPath;
			// Clears the "openFileDialog1" default name set by the designer.
			openFileDialog1.FileName = "";
			DialogResult dResult = openFileDialog1.ShowDialog();

			if(dResult == DialogResult.OK)
			{
				// The check is an ordinal, case-sensitive string match, so it refuses only a path
				// identical to the live one.
				if(openFileDialog1.FileName.Equals(LiveDbName()) == true)
				{
					MessageBox.Show("源文件与目标文件相同，不可恢复！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if(MessageBox.Show("确定将数据库：\r\n" + openFileDialog1.FileName + "\r\n\r\n恢复为当前数据库吗？", 
					"恢复数据库……", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					try
					{
						// Overwrites the live file in place with the chosen backup, under the path
						// taken from the connection string.
						File.Copy(openFileDialog1.FileName, LiveDbName(), true);
						MessageBox.Show("数据库恢复成功！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message + "\r\n\r\n请检查数据库是否已被打开！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnSwitchDB_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.Filter = "数据库文件(*.mdb)|*.mdb";
			openFileDialog1.InitialDirectory = Application.StartupPath;
			openFileDialog1.FileName = "";
			DialogResult dResult = openFileDialog1.ShowDialog();

			if(dResult == DialogResult.OK)
			{
				if(MessageBox.Show("确定将当前数据库切换到：\r\n" + openFileDialog1.FileName + "吗？", 
					"切换数据库", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					try 
					{
						// Setup.ini is read from the application's startup folder.
						RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
						// Only the INI entry changes. The connection string in use stays the same
						// for this session, which is why the message asks for a restart.
						ini.WriteString("Database", "DatabaseName", openFileDialog1.FileName);

						MessageBox.Show("切换数据库成功！\r\n\r\n重新启动应用程序后生效！", "切换数据库", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message + "\r\n\r\n请检查指定数据库是否已被其它用户/程序独占打开！", "切换数据库", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// 初始化数据库
		/// </summary>
		private void picInitDatabase_Click(object sender, EventArgs e)
		{
			// Modal, so this form waits until the initialization dialog closes.
			frmInitDatabase frm = new frmInitDatabase();
			frm.ShowDialog();
		}

	}
}
