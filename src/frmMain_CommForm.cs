/*
 * Downloads access data from the database to one door controller, either over TCP or through the
 * default local port 1001, and reports progress in txtResult and sPbNum. InstepWarrant sends
 * first-card records and then one permission record per card. It gets the card list from
 * GetDownloadCardID and the door rows from GetData, and SetDataBuff packs each card into a 16- or
 * 32-byte record. DownloadDoorInfo sends per-door and per-reader settings as single commands; most
 * of them carry the zero-based door or reader index in the second byte of their int argument. Most
 * failed sends end a method with false, and permission rows are marked synced only after a
 * complete run.
 */
#region --命名空间引用
using System;
using System.Text;
using System.Windows.Forms;

using gFunction;
using System.Data;
using System.Data.Common;

#endregion

namespace IxroTia
{
    public partial class frmMain : Form
    {
        #region --同步权限及时间信息
        /// <summary>
        /// 同步权限信息到控制器
        /// </summary>
        /// <param name="xTerminalNum">控制器编号</param>
        private bool InstepWarrant(int xTerminalNum, bool IsTcp)
        {
            // These defaults stay in force for serial runs and for a terminal with no sTerminal
            // row. InnerVersion later decides, through inTheHW32List, whether permission records
            // are 16 or 32 bytes wide.
            int xPortNum = 1001; // 默认本地
            string IP = "127.0.0.1";
            string InnerVersion = "";
            if (IsTcp)
            {
                // Only the first matching row is read. PortNum and tComID give the TCP endpoint
                // that SendTrans and csjNetTrans use.
                DataSet dsTerminalNum = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum.ToString());
                if (dsTerminalNum.Tables[0].Rows.Count > 0)
                {
                    xPortNum = Convert.ToInt32(dsTerminalNum.Tables[0].Rows[0]["PortNum"]);
                    IP = dsTerminalNum.Tables[0].Rows[0]["tComID"].ToString();
                    InnerVersion = dsTerminalNum.Tables[0].Rows[0]["InnerVersion"].ToString();
                }
                dsTerminalNum.Dispose();
            }
            gFunction.Trade enCT = new gFunction.Trade();

            txtResult.SelectedText = "".PadLeft(25, '-') + "【同步权限：" + xTerminalNum + "】" + "".PadLeft(25, '-') + "\r\n";

            // The first-card pass reuses this 16-byte buffer, so its records always use the short
            // layout. The permission pass below replaces it with a buffer sized to the record
            // width.
            byte[] DataBuff = new byte[16];
            // Loaded once and handed to SetDataBuff and the 7373 branch, which look up each card
            // in memory by CardID instead of querying once per card.
            DataTable dtEID = dal.GetDataSet("Select CardID,OpenPwd,ActiveDate,Status,EmployeeName,Remark,Account,CardType,DepartmentID from sEmployee").Tables[0];

            NormalFunction cFun = new NormalFunction();
            #region --首卡信息(设置，删除)
            // Command 231 is sent first and 233 then clears the controller's first-card list. If
            // either fails, the failure is only reported and the first-card download still goes
            // ahead.
            if (cFun.enFirstCard())
            {
                if (!SendTrans(IsTcp, xTerminalNum, 231, 0, null, xPortNum))
                {
                    txtResult.SelectedText = "> 无法读取 [" + xTerminalNum.ToString() + "] 首卡总数！\r\n";
                }
                else
                {
                    txtResult.SelectedText = "> 清空 [" + xTerminalNum.ToString() + "] 控制器内所有首卡信息：";
                    if (!SendTrans(IsTcp, xTerminalNum, 233, 0, null, xPortNum))
                    {
                        txtResult.SelectedText = "×\r\n";
                    }
                }
                // dtFC holds every door row of every first card, while dsFC supplies at most 100
                // distinct card IDs; the dtFC rows of each ID then fill the door bytes. Only IDs
                // starting with "00" are taken, because the 16-byte layout keeps only card digits
                // 3–8.
                DataTable dtFC = dal.GetDataSet("Select * from mWarrant Where TerminalNum = " + xTerminalNum + " and FirstCard <> 0 and CardID Like '00%' Order by CardID").Tables[0];
                if (dtFC.Rows.Count == 0)
                {
                    txtResult.SelectedText = "> 没有可同步的首卡信息！\r\n";
                }
                else
                {
                    DataSet dsFC = dal.GetDataSet("Select Distinct Top 100 CardID from mWarrant Where TerminalNum = " + xTerminalNum + " and FirstCard <> 0 and CardID Like '00%' Order by CardID");
                    txtResult.SelectedText = "> 共有 " + dsFC.Tables[0].Rows.Count.ToString() + " 条首卡信息需要下载（按卡号排序，下载前100条）↓\r\n";
                    for (int i = 0; i < dsFC.Tables[0].Rows.Count; i++)
                    {
                        string CardID = dsFC.Tables[0].Rows[i]["CardID"].ToString();
                        SetDataBuff(ref DataBuff, CardID, dtEID);
                        DataRow[] drsFC = dtFC.Select("CardID = '" + CardID + "'");
                        foreach (DataRow drFC in drsFC)
                        {
                            // In the 16-byte layout doors 1–4 map to bytes 11–14 for TimeNum, and
                            // byte 15 holds two Warrant bits per door. Door 3 with Warrant 1 ORs
                            // in 1 << 4 = 16.
                            DataBuff[10 + System.Convert.ToInt32(drFC["DoorNum"])] = enCT.String2Byte(drFC["TimeNum"].ToString());
                            DataBuff[15] = Convert.ToByte(DataBuff[15] | (Convert.ToInt32(drFC["Warrant"]) << ((Convert.ToInt32(drFC["DoorNum"]) - 1) * 2)));
                        }
                        txtResult.SelectedText = "·同步第 " + (i + 1).ToString() + " 条首卡开门信息：";
                        // A failed first-card send aborts the whole sync with false before any
                        // permission is touched.
                        if (!SendTrans(IsTcp, xTerminalNum, 234, 0, DataBuff, xPortNum))
                        {
                            return false;
                        }
                    }
                    dsFC.Dispose();
                }
                dtFC.Dispose();
            }
            #endregion
            // Flag 0 selects the cards whose rows for this terminal are still pending, including
            // members of groups that were granted access.
            DataTable dtWarrant = GetDownloadCardID(xTerminalNum, 0);
            int nCount = dtWarrant.Rows.Count;
            #region --无权限需同步
            if (nCount == 0)
            {
                txtResult.SelectedText = "> 没有可同步的权限信息！\r\n";
                return true;
            }
            #endregion
            #region --读取控制器内权限总数
            // Command 59 asks the controller for its stored permission count. The reply is copied
            // out of ReceiveBuf, up to ReceiveBufLen, right after the call and then decoded for
            // this terminal.
            if (!SendTrans(IsTcp, xTerminalNum, 59, 0, null, xPortNum))
            {
                return false;
            }
            byte[] RcvBuff = new byte[ReceiveBufLen];
            for (int i = 0; i < ReceiveBufLen; i++)
            {
                RcvBuff[i] = ReceiveBuf[i];
            }
            byte[] RcvBuffNeed = null;
            enCT.Decoder(RcvBuff, xTerminalNum, ref RcvBuffNeed);
            // Two big-endian 16-bit values from the decoded reply are added together: bytes 00 0A
            // 00 05 give 10 + 5 = 15.
            int nCountTemp = (RcvBuffNeed[0] << 8) + RcvBuffNeed[1] + (RcvBuffNeed[2] << 8) + RcvBuffNeed[3];
            #endregion
            #region --更新所有删除为无效
            // When the pending count reaches a tenth of what the controller holds (integer
            // division), the controller is cleared with command 18 and everything is rewritten
            // with command 16. Otherwise only the changes are sent with command 17. With 500
            // stored, 40 pending gives 40 < 50 and uses 17, while 60 pending triggers a full
            // rewrite.
            byte Command = 16;
            if (nCount >= nCountTemp / 10)
            {
                if (nCountTemp > 0)
                {
                    txtResult.SelectedText = "> 清除控制器内所有权限：";
                    if (!SendTrans(IsTcp, xTerminalNum, 18, 0, null, xPortNum)) { return false; }
                }
                //更新与删除一起完成
                dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum = " + xTerminalNum);
                // Resetting dFlag to 0 for the whole terminal makes every row pending, so the card
                // list is fetched again and nCount grows to the full set. nCountTemp becomes 0
                // because the controller has just been emptied.
                dtWarrant.Clear();
                dtWarrant = GetDownloadCardID(xTerminalNum, 0);
                nCount = dtWarrant.Rows.Count;
                nCountTemp = 0;
            }
            else
            {
                Command = 17;
            }
            #endregion
            txtResult.SelectedText = "·共有 " + nCount.ToString() + " 条权限设置需要同步↓\r\n";
            sPbNum.Maximum = nCount;
            // Tag starts at the controller's current count and grows by one for each card that is
            // sent or batched, so it tracks the total the controller is expected to hold.
            sPbNum.Value = 0; sPbNum.Tag = nCountTemp;
            txtResult.SelectedText = "·正在获取待同步的权限信息，请稍候……\r\n"; Application.DoEvents();
            // An empty CardID makes GetData return every pending door row of the terminal, both
            // direct and group-derived. These rows are searched per card in the loop rather than
            // queried again.
            DataTable dtData = GetData(xTerminalNum, "");
            DataRow[] drsData = dtData.Select("", "CardID");
            DataRow[] drsWarrant = dtWarrant.Select("", "CardID");
            #region --下载
            DateTime timeStart = DateTime.Now;
            txtResult.SelectedText = "开始时间：" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            // With TCP and chkOften, the loop only collects records into RealBytes and they are
            // sent in one batch afterwards. In every other case each record is sent as soon as it
            // is built.
            if (IsTcp && chkOften.Checked)
            {
                txtResult.SelectedText = "·正在组合权限信息，请稍候……\r\n";
            }
            else
            {
                txtResult.SelectedText = "·开始组合并同步权限信息，请稍候……\r\n";
            }

            // Holds one row per pending card. Its column count, 16 or 32, also fixes DataBuff's
            // length, which SetDataBuff uses to choose its layout.
            byte[,] RealBytes = new byte[nCount, 16];
            if (NormalFunction.inTheHW32List(InnerVersion))
            { RealBytes = new byte[nCount, 32]; }

            DataBuff = new byte[RealBytes.GetLength(1)];
            NormalFunction Fun = new NormalFunction();
            for (int i = 0; i < nCount; i++)
            {
                // A stop request ends the loop early. sPbNum.Value then stays below Maximum, which
                // leaves the database flags unchanged after the loop.
                if (StopComm) { break; }
                string strCardID = dtWarrant.Rows[i]["CardID"].ToString().PadLeft(8, '0');
                // Cards are processed in CardID order, because the value from the sorted
                // drsWarrant replaces the one read from dtWarrant at the same position.
                strCardID = drsWarrant[i]["CardID"].ToString().PadLeft(8, '0');
                // Layout for "7373" versions: bytes 0–10 hold the card ID digits padded with F.
                // Bytes 11–15 start at zero for each card and are written only when it has an
                // sEmployee row: byte 11 is the staff type (0 for department "002"), bytes 12–14
                // the active date, and byte 15 is TimeNum << 2 plus Warrant of the lowest door, if
                // any. TimeNum 3 and Warrant 1 give 13.
                if (Fun.GetVersion().StartsWith("7373"))
                {
                    Array.Clear(DataBuff, 0, DataBuff.Length);
                    DataRow[] drsEmployee = dtEID.Select("CardID = '" + strCardID + "'");
                    if (drsEmployee.Length > 0)
                    {
                        if (drsEmployee[0]["DepartmentID"].ToString().Equals("002"))
                        {
                            DataBuff[11] = 0; //职员类型
                        }
                        else
                        {
                            DataBuff[11] = 1; //职员类型
                        }
                        DateTime ActiveBeginDate = Convert.ToDateTime(drsEmployee[0]["ActiveDate"]);
                        // Here the year is reduced with % 1000, while SetDataBuff uses % 100.
                        DataBuff[12] = enCT.String2Byte(ActiveBeginDate.Year % 1000);
                        DataBuff[13] = enCT.String2Byte(ActiveBeginDate.Month);
                        DataBuff[14] = enCT.String2Byte(ActiveBeginDate.Day);

                        DataRow[] drsData2 = dtData.Select("CardID = '" + strCardID + "'", "DoorNum");
                        if (drsData2.Length > 0)
                        {
                            DataBuff[15] = Convert.ToByte((Convert.ToInt32(drsData2[0]["TimeNum"]) << 2) + Convert.ToInt32(drsData2[0]["Warrant"]));
                        }
                    }
                    // An 8-digit ID padded with F to 22 characters gives 11 two-character pairs.
                    // String2Byte turns these into bytes 0–10.
                    strCardID = strCardID.PadRight(22, 'F');
                    for (int j = 0; j < strCardID.Length; j += 2)
                    {
                        DataBuff[j / 2] = enCT.String2Byte(strCardID.Substring(j, 2));
                    }
                    for (int k = strCardID.Length / 2; k < 11; k++)
                    {
                        DataBuff[k] = 0xFF;
                    }
                }
                else  //普通
                {
                    // The 16-byte layout keeps only card digits 3–8. Cards not starting with "00"
                    // are therefore skipped before any send; only the progress moves on.
                    if (RealBytes.GetLength(1) == 16)
                    { if (!strCardID.StartsWith("00")) { sPbNum.Value = i + 1; continue; } }

                    SetDataBuff(ref DataBuff, strCardID, dtEID);
                    DataRow[] drsData2 = dtData.Select("CardID = '" + strCardID + "'", "DoorNum");
                    foreach (DataRow drData2 in drsData2)
                    {
                        // The door bytes sit just before the last byte. Length - 6 + DoorNum puts
                        // doors 1–4 at bytes 11–14 in a 16-byte record and at bytes 27–30 in a
                        // 32-byte one, where SetDataBuff left them zero. The last byte gathers two
                        // Warrant bits per door: door 2 with Warrant 1 adds 1 << 2 = 4.
                        DataBuff[DataBuff.Length - 6 + Convert.ToInt32(drData2["DoorNum"])] = Convert.ToByte(drData2["TimeNum"].ToString());
                        DataBuff[DataBuff.Length - 1] = Convert.ToByte(DataBuff[DataBuff.Length - 1] | (Convert.ToInt32(drData2["Warrant"]) << ((Convert.ToInt32(drData2["DoorNum"]) - 1) * 2)));
                    }
                }

                // Serial runs always send per record. TCP runs do the same unless chkOften is
                // checked, in which case the record is copied into row i of RealBytes.
                if (!IsTcp)
                {
                    if (!SendTrans(IsTcp, xTerminalNum, Command, 0, DataBuff, xPortNum)) { return false; }
                }
                else
                {
                    if (!chkOften.Checked)
                    {
                        if (!SendTrans(IsTcp, xTerminalNum, Command, 0, DataBuff, xPortNum)) { return false; }
                    }
                    else
                    {
                        for (int j = 0; j < DataBuff.Length; j++)
                        {
                            RealBytes[i, j] = DataBuff[j];
                        }
                    }
                }
                // Progress is set from the loop index, so cards skipped by the continue above
                // still move it on.
                sPbNum.Value = i + 1;
                if (chkDot.Checked) { txtResult.SelectedText = "."; }
                sPbNum.Tag = Convert.ToInt32(sPbNum.Tag) + 1;
            }
            // The batch goes out through csjNetTrans with the whole RealBytes matrix. For versions
            // not starting with 7373, a full rewrite with chkBatch checked uses command 209
            // instead of 16.
            if (chkOften.Checked)
            {
                if (IsTcp)
                {
                    if (Fun.GetVersion().StartsWith("7373"))
                    {
                        csjNetTrans(xTerminalNum, IP, xPortNum, Command, RealBytes);
                    }
                    else
                    {
                        if (chkBatch.Checked && Command == 16)
                        {
                            csjNetTrans(xTerminalNum, IP, xPortNum, 209, RealBytes);   //批量发16
                        }
                        else
                        {
                            csjNetTrans(xTerminalNum, IP, xPortNum, Command, RealBytes);
                        }
                    }
                }
            }
            // sPbNum.Value is set from the loop index, so it reaches Maximum only if the last
            // record was processed. A stop request leaves the database
            // pending. Order matters here: rows must get dFlag = 1 before the last delete, which
            // selects dFlag <> 0 and has no terminal filter.
            if (sPbNum.Value == sPbNum.Maximum)
            {
                // Rows marked enDelete are removed first, then every remaining row of this
                // terminal is marked synced with dFlag 1.
                dal.UpdateRecordset("Delete from mWarrant Where enDelete <> 0 and TerminalNum = " + xTerminalNum);
                dal.UpdateRecordset("Update mWarrant Set dFlag = 1 Where TerminalNum = " + xTerminalNum);
                dal.UpdateRecordset("Delete from mWarrant where dFlag <> 0 and Warrant = 0");
            }
            DateTime timeEnd = DateTime.Now;
            txtResult.SelectedText = "\r\n结束时间：" + timeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            txtResult.SelectedText = "\r\n总耗时：" + timeEnd.Subtract(timeStart).TotalSeconds + "秒";
            #endregion
            // The progress bar is reset only on this path. Every earlier return leaves it where it
            // stopped.
            sPbNum.Value = 0;
            return true;
        }

        /// <summary>
        /// Packs one card into xDataBuff, choosing the layout from its length. A 32-byte buffer
        /// gets three zero bytes, four ID bytes, status, three password bytes, 13 name bytes and
        /// three date bytes. Any other length gets three ID bytes from digits 3–8, status, three
        /// password bytes, one zero byte and the date. The door bytes after that are left zero for
        /// the caller to fill.
        /// </summary>
        private void SetDataBuff(ref byte[] xDataBuff, string xCardID, DataTable dtEmployee)
        {
            Trade enCT = new Trade();
            // The whole buffer is zeroed because callers reuse one buffer across cards and OR door
            // bits into its last byte afterwards.
            for (int i = 0; i < xDataBuff.Length; i++)
            {
                xDataBuff[i] = 0;
            }
            int m = 0;
            // Padding to 8 digits keeps the Substring calls in range for short IDs. The padded ID
            // is also the key looked up in dtEmployee.
            xCardID = xCardID.PadLeft(8, '0');

            if (xDataBuff.Length == 32)
            {
                xDataBuff[m++] = 0;
                xDataBuff[m++] = 0;
                xDataBuff[m++] = 0;
                xDataBuff[m++] = enCT.String2Byte(xCardID.Substring(0, 2));
            }

            xDataBuff[m++] = enCT.String2Byte(xCardID.Substring(2, 2));
            xDataBuff[m++] = enCT.String2Byte(xCardID.Substring(4, 2));
            xDataBuff[m++] = enCT.String2Byte(xCardID.Substring(6, 2));
            // The status byte defaults to 1. A card without an sEmployee row keeps that value, and
            // its password, name and date bytes stay zero.
            xDataBuff[m++] = 1;
            DataRow[] drsEmployee = dtEmployee.Select("CardID = '" + xCardID + "'");
            if (drsEmployee.Length > 0)
            {
                string Status = drsEmployee[0]["Status"].ToString();
                // Status "G" or "X" writes 0 into the status byte; any other status writes 1.
                if (Status.Equals("G") || Status.Equals("X"))
                {
                    xDataBuff[m - 1] = 0;
                }
                else
                {
                    xDataBuff[m - 1] = 1;
                }
                // The stored password is decrypted, left-padded to 6 digits and packed as three
                // two-character pairs.
                string strOpenPwd = EncryptDecrypt.Decrypt(drsEmployee[0]["OpenPwd"].ToString()).PadLeft(6, '0');
                xDataBuff[m++] = enCT.String2Byte(strOpenPwd.Substring(0, 2));
                xDataBuff[m++] = enCT.String2Byte(strOpenPwd.Substring(2, 2));
                xDataBuff[m++] = enCT.String2Byte(strOpenPwd.Substring(4, 2));
                if (xDataBuff.Length == 32)
                {
                    string EmployeeName = drsEmployee[0]["EmployeeName"].ToString().Trim();
                    // The name is encoded with Encoding.Default, where a character may take one or
                    // two bytes. pos follows a byte offset while the loop walks the characters.
                    byte[] bytTemp = Encoding.Default.GetBytes(EmployeeName);

                    int pos = 0;
                    for (int i = 0; i < EmployeeName.Length; i++)
                    {
                        // When a one-byte character follows a two-byte one, the bytes from pos
                        // onward move two places left, the last two array bytes become 0xFF and
                        // pos drops by 2. The array length never changes.
                        if (Encoding.Default.GetBytes(EmployeeName.Substring(i, 1)).Length == 1)
                        {
                            if (i > 0)
                            {
                                if (Encoding.Default.GetBytes(EmployeeName.Substring(i - 1, 1)).Length == 2)
                                {
                                    for (int k = pos; k < bytTemp.Length; k++)
                                    {
                                        bytTemp[k - 2] = bytTemp[k];
                                    }
                                    bytTemp[bytTemp.Length - 1] = 0xFF;
                                    bytTemp[bytTemp.Length - 2] = 0xFF;
                                    pos -= 2;
                                }
                            }
                            else
                            {
                                pos++;
                            }
                        }
                        else
                        {
                            pos += 2;
                        }
                    }
                    // At most 13 name bytes are copied, and a shorter name is padded with 0xFF up
                    // to 13 bytes. A name that encodes to 5 bytes is therefore followed by 8 bytes
                    // of 0xFF.
                    for (int k = 0; k < bytTemp.Length && k < 13; k++)
                    {
                        xDataBuff[m++] = bytTemp[k];
                    }
                    for (int k = 0; k < 13 - bytTemp.Length; k++)
                    {
                        xDataBuff[m++] = 0xFF;
                    }
                }
                else
                {
                    // The short layout has no name field, and this single zero byte keeps the date
                    // at bytes 8–10.
                    xDataBuff[m++] = 0;
                }
                DateTime ActiveBeginDate = Convert.ToDateTime(drsEmployee[0]["ActiveDate"]);
                // The year keeps only its last two digits, followed by the month and the day.
                xDataBuff[m++] = enCT.String2Byte(ActiveBeginDate.Year % 100);
                xDataBuff[m++] = enCT.String2Byte(ActiveBeginDate.Month);
                xDataBuff[m++] = enCT.String2Byte(ActiveBeginDate.Day);
            }
        }

        /// <summary>
        /// Lists the card IDs of the terminal whose rows carry dFlag = xFlag. It takes the direct
        /// rows from vWarrant with Account &gt; 0, plus the cards of all members of granted groups,
        /// which mWarrant stores with Account 0 and the group ID in CardID.
        /// </summary>
        private DataTable GetDownloadCardID(int xTerminalNum, int xFlag)
        {
            //由sEmployee和sGroup产生数据集
            string strSql = "Select Distinct(CardID) from vWarrant Where Account > 0 and dFlag = " + xFlag + " and TerminalNum = " + xTerminalNum;
            DataSet ds1 = dal.GetDataSet(strSql);

            strSql = "Select Distinct(CardID) from mWarrant Where Account = 0 and TerminalNum = " + xTerminalNum + " and dFlag = " + xFlag;
            // cstr turns the numeric GroupID into text so it can match the CardID column. When
            // Reg.isNet_DataBase() is true, the same function is called through the dbo schema.
            strSql = "Select GroupMember from sGroup where cstr(GroupID) in (" + strSql + ")";
            if (Reg.isNet_DataBase())
            {
                strSql = strSql.Replace("cstr", "dbo.cstr");
            }
            DataSet ds2 = dal.GetDataSet(strSql);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                string strGroupMember = "";
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    strGroupMember += ds2.Tables[0].Rows[i]["GroupMember"] + ",";
                }
                // The GroupMember values are joined with commas and the trailing comma is cut, so
                // the result serves directly as an IN list of accounts. Groups with members "1,2"
                // and "3" give "1,2,3".
                strGroupMember = strGroupMember.Substring(0, strGroupMember.Length - 1);
                ds2.Dispose();
                strSql = "Select CardID from sEmployee Where cstr(Account) in (" + strGroupMember + ")";
                if (Reg.isNet_DataBase())
                {
                    strSql = strSql.Replace("cstr", "dbo.cstr");
                }
                ds2 = dal.GetDataSet(strSql);
                // A member's card is added only if ds1 does not hold it yet. Because imported rows
                // join ds1, a card that belongs to two groups is also added only once. The search
                // is linear for each member.
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    bool IsFind = false;
                    string strCardID = ds2.Tables[0].Rows[i]["CardID"].ToString();
                    for (int j = 0; j < ds1.Tables[0].Rows.Count; j++)
                    {
                        if (ds1.Tables[0].Rows[j]["CardID"].ToString().Equals(strCardID))
                        {
                            IsFind = true; break;
                        }
                    }
                    if (!IsFind) { ds1.Tables[0].ImportRow(ds2.Tables[0].Rows[i]); }
                }
            }
            ds2.Dispose();
            return ds1.Tables[0];
        }

        /// <summary>
        /// Returns the pending (dFlag 0) permission rows of the terminal, one per card and door,
        /// optionally for a single CardID. Direct rows come from vWarrant, and rows for group
        /// members are built from vGroupWarrant.
        /// </summary>
        private DataTable GetData(int xTerminalNum, string CardID)
        {
            //由sEmployee和sGroup产生数据集
            string strSql = "Select * from vWarrant Where dFlag = 0 and Account > 0 and TerminalNum = " + xTerminalNum;
            // Quotes are doubled so the CardID fits inside the SQL string literal.
            if (CardID.Length != 0) { strSql += " and CardID = '" + CardID.Replace("'", "''") + "'"; }
            DataSet ds1 = dal.GetDataSet(strSql);
            DataSet ds = ds1.Copy();
            ds1.Dispose();

            // The group query is made by text replacement on strSql. The base query must keep the
            // exact text "and Account > 0", or the group rows are loaded with that filter still in
            // place.
            ds1 = dal.GetDataSet(strSql.Replace("vWarrant", "vGroupWarrant").Replace("and Account > 0", ""));
            if (ds1.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drWarrant in ds1.Tables[0].Rows)
                {
                    // In vGroupWarrant rows the CardID column holds the group ID, which selects
                    // the sGroup row. Its GroupMember text then becomes the IN list of accounts.
                    DataSet ds2 = dal.GetDataSet("Select * from sGroup Where GroupID = " + drWarrant["CardID"]);
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        string strGroupMember = ds2.Tables[0].Rows[0]["GroupMember"].ToString();
                        DataSet ds3 = dal.GetDataSet("Select Account,CardID,EmployeeID,EmployeeName,DepartmentID from sEmployee Where Account in (" + strGroupMember + ")");
                        if (ds3.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drEmployee in ds3.Tables[0].Rows)
                            {
                                // IsNew stays true when the account has no row yet for this
                                // door, so a group row never replaces a row of the same door.
                                bool IsNew = true;
                                foreach (DataRow drData in ds.Tables[0].Rows)
                                {
                                    if (drData["Account"].Equals(drEmployee["Account"]) && drData["DoorNum"].Equals(drWarrant["DoorNum"]))
                                    {
                                        IsNew = false;
                                        break;
                                    }
                                }
                                if (IsNew)
                                {
                                    // A new row takes its door, TimeNum, Warrant and dFlag from
                                    // the group row and its identity fields from sEmployee.
                                    // DepartmentName is left empty because sEmployee is not
                                    // queried for it.
                                    DataRow drNew = ds.Tables[0].NewRow();
                                    drNew["Account"] = drEmployee["Account"];
                                    drNew["CardID"] = drEmployee["CardID"];
                                    drNew["EmployeeID"] = drEmployee["EmployeeID"];
                                    drNew["EmployeeName"] = drEmployee["EmployeeName"];
                                    drNew["DepartmentID"] = drEmployee["DepartmentID"];
                                    drNew["DepartmentName"] = "";
                                    drNew["TerminalNum"] = drWarrant["TerminalNum"];
                                    drNew["TerminalName"] = drWarrant["TerminalName"];
                                    drNew["DoorNum"] = drWarrant["DoorNum"];
                                    drNew["DoorName"] = drWarrant["DoorName"];
                                    drNew["TimeNum"] = drWarrant["TimeNum"];
                                    drNew["Warrant"] = drWarrant["Warrant"];
                                    drNew["dFlag"] = drWarrant["dFlag"];

                                    ds.Tables[0].Rows.Add(drNew);
                                }
                            }
                        }
                        ds3.Dispose();
                    }
                    ds2.Dispose();
                }
            }
            // Rows without a card number are dropped, including members that have no card. The
            // loop walks backwards so RemoveAt never shifts rows that are still unvisited.
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                if (ds.Tables[0].Rows[i]["CardID"].ToString().Length == 0)
                {
                    ds.Tables[0].Rows.RemoveAt(i);
                }
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Sends each door's settings for the terminal in DoorNum order. Apart from versions
        /// starting with 1111 or 9999, it also sends ForcePwd, AntiBack and per-reader settings,
        /// plus three alarm settings when Extend_WarnFlag is set. Any failed SendTrans returns
        /// false at once, so later doors keep their old settings.
        /// </summary>
        private bool DownloadDoorInfo(int xTerminalNum, bool IsTcp)
        {
            Trade enCT = new Trade();
            txtResult.SelectedText = "".PadLeft(25, '-') + "【同步门信息】" + "".PadLeft(25, '-') + "\r\n";
            #region --基本参数
            bool Extend_WarnFlag = false;
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first sSystemPara row is read, and the value is cast straight to bool.
                Extend_WarnFlag = (bool)ds.Tables[0].Rows[0]["Extend_WarnFlag"];
            }
            ds.Dispose();

            int xPortNum = 1001; // 默认本地
            if (IsTcp)
            {
                DataSet dsTerminalNum = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum.ToString());
                if (dsTerminalNum.Tables[0].Rows.Count > 0)
                {
                    xPortNum = Convert.ToInt32(dsTerminalNum.Tables[0].Rows[0]["PortNum"]);
                }
                dsTerminalNum.Dispose();
            }

            NormalFunction cFun = new NormalFunction();
            ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + xTerminalNum.ToString() + " Order by DoorNum");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                #region --门标志位
                // DoorNum becomes a zero-based index. Most commands below place it in the high
                // byte of their argument, as index * 256 + value.
                int DoorNum = (int)dr["DoorNum"] - 1;
                txtResult.SelectedText = "> 同步开门延时：";
                // DoorDelay is divided by 10 before packing, so door 2 with a delay of 500 gives 1
                // * 256 + 50 = 306.
                if (!SendTrans(IsTcp, xTerminalNum, 34, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorDelay"]) / 10, null, xPortNum))
                { return false; }
                txtResult.SelectedText = "> 同步出门按钮记录开关：";
                if (!SendTrans(IsTcp, xTerminalNum, 43, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["BtnOutRecord"]), null, xPortNum))
                { return false; }
                if (!cFun.GetVersion().StartsWith("1111") && !cFun.GetVersion().StartsWith("9999"))
                {
                    #region --门禁控制器权限类参数
                    // The decrypted ForcePwd is padded to 8 digits and its first two digits are
                    // dropped. The remaining six become three byte pairs.
                    string strForcePwd = EncryptDecrypt.Decrypt(dr["ForcePwd"].ToString()).PadLeft(8, '0').Substring(2);
                    int xBtnNum;
                    // For terminal numbers of 40000 and above, the door index is shifted above the
                    // three password bytes and the code is sent once per door.
                    if (xTerminalNum >= 40000)
                    {
                        xBtnNum = DoorNum;
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            xBtnNum = (xBtnNum << 8) + enCT.String2Byte(strForcePwd.Substring(i2 * 2, 2));
                        }
                        txtResult.SelectedText = "> 同步胁迫码：";
                        if (!SendTrans(IsTcp, xTerminalNum, 37, xBtnNum, null, xPortNum))
                        { return false; }

                        txtResult.SelectedText = "> 同步胁迫码工作模式：";
                        if (!SendTrans(IsTcp, xTerminalNum, 46, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["ForceWarnType"]), null, xPortNum))
                        { return false; }
                    }
                    else
                    {
                        for (int j = 0; j <= 1; j++)
                        {
                            txtResult.SelectedText += "> 同步" + (j + 1) + "号读头：\r\n";
                            // Below 40000 the code is sent for two readers per door, j = 0 and 1.
                            // The index is the first digit of the terminal number times the door
                            // index plus j, so terminal 20001 with door index 1 and j = 1 gives 3.
                            xBtnNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * DoorNum + j;
                            for (int i2 = 0; i2 < 3; i2++)
                            {
                                xBtnNum = (xBtnNum << 8) + enCT.String2Byte(strForcePwd.Substring(i2 * 2, 2));
                            }
                            txtResult.SelectedText = "·胁迫码：";
                            if (!SendTrans(IsTcp, xTerminalNum, 37, xBtnNum, null, xPortNum))
                            { return false; }

                            txtResult.SelectedText = "·胁迫码工作模式：";
                            if (!SendTrans(IsTcp, xTerminalNum, 46, (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * DoorNum + j) * 256 + Convert.ToInt32(dr["ForceWarnType"]), null, xPortNum))
                            { return false; }
                        }
                    }
                    txtResult.SelectedText = "> 同步防反潜启用开关：";
                    if (!SendTrans(IsTcp, xTerminalNum, 40, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["AntiBack"]), null, xPortNum))
                    { return false; }
                    // Readers are matched by a ReaderNum prefix such as "R2-" and handled in name
                    // order. j is the reader's position in that list, while the label shown comes
                    // from the "A" suffix.
                    string strSql = "Select * from sReader Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R" + (DoorNum + 1) + "-%' Order by ReaderNum";
                    DataSet dsReader = dal.GetDataSet(strSql);
                    for (int j = 0; j < dsReader.Tables[0].Rows.Count; j++)
                    {
                        txtResult.SelectedText = "> 同步" + (dsReader.Tables[0].Rows[j]["ReaderNum"].ToString().EndsWith("A") ? "1" : "2") + "号读头 防拆报警启用开关：";
                        int iReaderFlag = ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["BreachWarn"]);
                        if (xTerminalNum >= 40000)
                        {
                            if (!SendTrans(IsTcp, xTerminalNum, 39, iReaderFlag, null, xPortNum))
                            { return false; }
                        }
                        else
                        {
                            // Below 40000 the reader is addressed as door index * 2 + j. The
                            // second reader of door 2 gives (1 * 2 + 1) * 256 = 768, plus
                            // BreachWarn.
                            iReaderFlag = (((int)dr["DoorNum"] - 1) * 2 + j) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["BreachWarn"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 39, iReaderFlag, null, xPortNum))
                            { return false; }
                        }

                        txtResult.SelectedText = "> 同步" + (dsReader.Tables[0].Rows[j]["ReaderNum"].ToString().EndsWith("A") ? "1" : "2") + "号读头 工作模式：";
                        if (xTerminalNum >= 40000)
                        {
                            iReaderFlag = ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["DoorOpenStyle"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 38, iReaderFlag, null, xPortNum))
                            { return false; }
                        }
                        else
                        {
                            iReaderFlag = (((int)dr["DoorNum"] - 1) * 2 + j) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["DoorOpenStyle"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 38, iReaderFlag, null, xPortNum))
                            { return false; }
                        }

                        // The reader's FirstCard flag is sent only when first-card support is
                        // enabled, the same check that gates the first-card pass in InstepWarrant.
                        if (cFun.enFirstCard())
                        {
                            txtResult.SelectedText = "> 同步" + (dsReader.Tables[0].Rows[j]["ReaderNum"].ToString().EndsWith("A") ? "1" : "2") + "号读头 首卡开门启用开关：";
                            if (xTerminalNum >= 40000)
                            {
                                iReaderFlag = ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["FirstCard"]);
                                if (!SendTrans(IsTcp, xTerminalNum, 232, iReaderFlag, null, xPortNum))
                                { return false; }
                            }
                            else
                            {
                                iReaderFlag = (((int)dr["DoorNum"] - 1) * 2 + j) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[j]["FirstCard"]);
                                if (!SendTrans(IsTcp, xTerminalNum, 232, iReaderFlag, null, xPortNum))
                                { return false; }
                            }
                        }
                    }
                    dsReader.Dispose();
                    #endregion
                    #region --门禁控制器安全类参数
                    // The open-too-long and invalid-open settings go out only when the system-wide
                    // Extend_WarnFlag is set.
                    if (Extend_WarnFlag)
                    {
                        txtResult.SelectedText = "> 同步开门超时报警：";
                        if (!SendTrans(IsTcp, xTerminalNum, 224, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorOpenTooLongFlag"]), null, xPortNum))
                        { return false; }
                        txtResult.SelectedText = "> 同步开门超时时间：";
                        if (!SendTrans(IsTcp, xTerminalNum, 225, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorOpenTooLong"]), null, xPortNum))
                        { return false; }
                        txtResult.SelectedText = "> 同步非法开门报警：";
                        if (!SendTrans(IsTcp, xTerminalNum, 226, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorInvalidOpen"]), null, xPortNum))
                        { return false; }
                    }
                    #endregion
                }
                txtResult.SelectedText = "-------------> № " + xTerminalNum + " - " + dr["DoorNum"] + "号门 -----\r\n";
                txtResult.SelectedText = "\r\n";
                #endregion
            }
            ds.Dispose();
            #endregion
            return true;
        }
        #endregion
    }
}
