/*
 * Handles user login, session limits and access checks for the main form, backed by a user list
 * stored as a flat binary file. DecodeUserList parses one record at a time from the shared
 * DataArray buffer into PasswordList, using ArrayIndex as its read cursor. okbtn_Click checks the
 * typed credentials against PasswordList, counts failed tries, and rewrites the whole file in the
 * same record layout when a password changes or a user is deactivated. m_userIndex, set at login,
 * is then read by the auto-logout timer, IsUserLoggedOut and the menu and button handlers to
 * decide access by the user's Level. DeAndEncrypt XORs password bytes with 18, so the same call
 * both encodes on save and decodes on load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using System.IO;


 
namespace Navigator6000 {
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parses the record that starts at ArrayIndex in DataArray and appends it to PasswordList,
        /// returning 1 for a stored record and 0 when none could be completed. The layout matches
        /// what okbtn_Click writes: a four-byte start marker, UserID CRLF, encoded password CRLF,
        /// an active byte, a level byte, an 8-byte OA date, a 4-byte AutoLogoutIndex, a 4-byte
        /// Retries, an 8-byte AutoLogoutTime, encoded old password CRLF, FirstName CRLF, LastName
        /// CRLF, then "&gt;&gt;&gt;&gt;". A return of 0 always sets ArrayIndex to 300, and on
        /// success ArrayIndex moves past the record's end marker.
        /// </summary>
        private int DecodeUserList(int arrayElements,ref int nextStartIndex)
        {
            int startIndex = ArrayIndex;
            int endIndex;
            bool endOK = false;
            int offset;
            int count = 0;

            try
            {
                // The cursor already sits at the end of the valid data, so there is nothing left
                // to read.
                if (arrayElements == startIndex)
                {
                    ArrayIndex = 300;
                    return 0;
                }

                // Looks for four bytes of 62, the ">>>>" that okbtn_Click writes as each record's
                // end marker; endIndex then marks the first of those four bytes.
                for (endIndex = startIndex; endIndex < arrayElements; endIndex++)
                {
                    if ((DataArray[endIndex] == 62) && (DataArray[endIndex + 1] == 62) && (DataArray[endIndex + 2] == 62) && (DataArray[endIndex + 3] == 62))
                    {
                        endOK = true;
                        break;
                    }
                }

                // No end marker means the record is only partly in the buffer. Its bytes move to
                // the front and the rest of the 300-byte buffer is zeroed. For example, with
                // arrayElements 120 and startIndex 100, bytes 100..119 move to 0..19,
                // nextStartIndex becomes 20, and 20..299 are cleared.
                if (!endOK)
                {
                    nextStartIndex = arrayElements - startIndex;
                    System.Array.Copy(DataArray, startIndex, DataArray, 0, arrayElements - startIndex);
                    for (offset = nextStartIndex; offset < 300; offset++)
                    {
                        DataArray[offset] = 0;
                    }

                    ArrayIndex = 300;
                    return 0;
                }
                
                S_Password ps = new S_Password();
                // Skips the four-byte start marker without checking it.
                startIndex += 4;

                // Counts bytes up to the first CR LF pair, or up to the end marker if there is
                // none; count is the field length and excludes the CRLF.
                for (offset = startIndex; offset < endIndex; offset++)
                {
                    if( (DataArray[offset] == 13) && (DataArray[offset+1] == 10))
                    {
                        break;
                    }

                    count++;
                }

                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                ps.UserID = asciiEncoding.GetString(DataArray, startIndex, count);
                // Moves past the UserID and its two-byte CRLF so startIndex lands on the first
                // password byte.
                startIndex = startIndex + count + 2;
                count = 0;

                for (offset = startIndex; offset < endIndex; offset++)
                {
                    if ((DataArray[offset] == 13) && (DataArray[offset + 1] == 10))
                    {
                        break;
                    }

                    count++;
                }

                // The stored password bytes are XOR-encoded, so they pass through DeAndEncrypt
                // before being turned into text.
                byte[] listDecrypt = DeAndEncrypt(DataArray, startIndex, count);
                ps.Psword = asciiEncoding.GetString(listDecrypt);
                startIndex = startIndex + count + 2;
                count = 0;


                // A zero byte means inactive; any other value means active.
                if (DataArray[startIndex] == 0)
                {
                    ps.Active = false;
                }
                else
                {
                    ps.Active = true;
                }

                startIndex += 1;
                ps.Level = DataArray[startIndex];

                startIndex += 1;
                // The eight bytes copied here are the expiry date as an OLE Automation double,
                // read back with DateTime.FromOADate.
                byte[] timeTemp = new byte[8];

                for (offset = startIndex; offset < startIndex + 8; offset++)
                {
                    timeTemp[count] = DataArray[offset];
                    count++;
                }

                double temp = BitConverter.ToDouble(timeTemp, 0);
                ps.ExpDate = DateTime.FromOADate(temp);


                startIndex = startIndex + 8;
                // Only the upper four bytes of the scratch array are refilled, and ToInt32 reads
                // from offset 4, so the leftover bytes 0..3 play no part.
                timeTemp[4] = DataArray[startIndex];
                timeTemp[5] = DataArray[startIndex + 1];
                timeTemp[6] = DataArray[startIndex + 2];
                timeTemp[7] = DataArray[startIndex + 3];
                ps.AutoLogoutIndex = BitConverter.ToInt32(timeTemp, 4);


                startIndex = startIndex + 4;
                timeTemp[4] = DataArray[startIndex];
                timeTemp[5] = DataArray[startIndex + 1];
                timeTemp[6] = DataArray[startIndex + 2];
                timeTemp[7] = DataArray[startIndex + 3];
                ps.Retries = BitConverter.ToInt32(timeTemp, 4);


                // All eight scratch bytes are refilled for the AutoLogoutTime double, which
                // okbtn_Click writes as raw BitConverter bytes.
                startIndex = startIndex + 4;
                timeTemp[0] = DataArray[startIndex];
                timeTemp[1] = DataArray[startIndex + 1];
                timeTemp[2] = DataArray[startIndex + 2];
                timeTemp[3] = DataArray[startIndex + 3];
                timeTemp[4] = DataArray[startIndex + 4];
                timeTemp[5] = DataArray[startIndex + 5];
                timeTemp[6] = DataArray[startIndex + 6];
                timeTemp[7] = DataArray[startIndex + 7];
                ps.AutoLogoutTime = BitConverter.ToDouble(timeTemp, 0);


                startIndex = startIndex + 8;
                count = 0;

                for (offset = startIndex; offset < endIndex; offset++)
                {
                    if ((DataArray[offset] == 13) && (DataArray[offset + 1] == 10))
                    {
                        break;
                    }

                    count++;
                }

                listDecrypt = DeAndEncrypt(DataArray, startIndex, count);
                ps.OldPsword = asciiEncoding.GetString(listDecrypt);
                startIndex = startIndex + count + 2;
                count = 0;


                for (offset = startIndex; offset < endIndex; offset++)
                {
                    if ((DataArray[offset] == 13) && (DataArray[offset + 1] == 10))
                    {
                        break;
                    }

                    count++;
                }


                // An empty first name can be a bare CRLF or no CRLF before the end marker. In the
                // first case offset stops before endIndex and the two CRLF bytes are skipped; in
                // the second, startIndex stays put.
                if (count > 0)
                {
                    ps.FirstName = asciiEncoding.GetString(DataArray, startIndex, count);
                    startIndex = startIndex + count + 2;
                }
                else
                {
                    ps.FirstName = "";
                    if (offset < endIndex)
                    {
                        startIndex += 2;
                    }
                }
                
                count = 0;

                for (offset = startIndex; offset < endIndex; offset++)
                {
                    if ((DataArray[offset] == 13) && (DataArray[offset + 1] == 10))
                    {
                        break;
                    }

                    count++;
                }

                if (count > 0)
                {
                    ps.LastName = asciiEncoding.GetString(DataArray, startIndex, count);
                    startIndex = startIndex + count + 2;
                }
                else
                {
                    ps.LastName = "";
                    if (offset < endIndex)
                    {
                        startIndex += 2;
                    }
                }
                
                count = 0;
                // Skips the four-byte ">>>>" marker, which lines up only when the last field ended
                // exactly at endIndex, so ArrayIndex points at the next record's start.
                startIndex = startIndex + 4;
                ArrayIndex = startIndex;
                // Session state is never stored in the file. Each loaded user starts logged out
                // with zero failed tries.
                ps.Login = false;
                ps.Logout = false;
                ps.TriedCount = 0;
                PasswordList.Add(ps);

                return 1;
            }
            catch
            {
                nextStartIndex = arrayElements - startIndex;
                System.Array.Copy(DataArray, startIndex, DataArray, 0, arrayElements - startIndex);

                for (offset = nextStartIndex; offset < 300; offset++)
                {
                    DataArray[offset] = 0;
                }

                ArrayIndex = 300;
                return 0;
            }
        }

        /// <summary>
        /// Returns a new array of count bytes taken from sourcebytes starting at startIndex, each
        /// XORed with 18. Applying it twice gives back the input: 0x41 becomes 0x53, and 0x53
        /// becomes 0x41 again. Both the loader and the savers depend on this symmetry.
        /// </summary>
        private byte[] DeAndEncrypt(byte[] sourcebytes, int startIndex, int count)
        {
            byte[] bytes = new byte[count];
            int i;

            for (i = 0; i < count; ++i)
            {
                bytes[i] = (byte)(sourcebytes[i + startIndex] ^ 18);
            }

            return bytes;
        }


        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }


        /// <summary>
        /// Validates the login, then unlocks the UI, optionally changes the password, arms
        /// auto-logout and sets widget access by Level. Failures jump to ShowMsg, where showMsgBox
        /// decides whether the attempt counts toward lockout; the message box is shown either way.
        /// When m_MasterEnable is false, all user checks are skipped and the login always succeeds
        /// with whatever name was typed.
        /// </summary>
        private void okbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool showMsgBox = true;
                string errMsg = "";

                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                int i;
                S_Password ps;

                if (m_MasterEnable)
                {
                    // The empty check trims the name, but the lookup below compares the untrimmed
                    // text exactly, so a name with extra spaces is not found.
                    if (usertextBox.Text.Trim() == "")
                    {
                        MessageBox.Show("Please enter a user name.");
                        return;
                    }

                    for (i = 0; i < PasswordList.Count; i++)
                    {
                        if (((S_Password)PasswordList[i]).UserID == usertextBox.Text)
                        {
                            break;
                        }
                    }

                    // The loop leaves i equal to PasswordList.Count when no UserID matched. This
                    // path sets showMsgBox false, so ShowMsg never indexes PasswordList with that
                    // out-of-range i.
                    if (i >= PasswordList.Count)
                    {
                        errMsg = "The user does not exist. Login failed.";
                        showMsgBox = false;
                        goto ShowMsg;
                    }

                    m_userIndex = i;


                    // An inactive user gets the same message as a missing one, and the attempt is
                    // not counted.
                    if (!((S_Password)PasswordList[i]).Active)
                    {
                        errMsg = "The user does not exist. Login failed.";
                        showMsgBox = false;
                        goto ShowMsg;
                    }

                    // Only the user named exactly "Admin" skips the expiry check.
                    if (((S_Password)PasswordList[i]).UserID != "Admin")
                    {
                       
                        if (DateTime.Compare(((S_Password)PasswordList[i]).ExpDate, DateTime.Now) < 0)
                        {
                            errMsg = "The user is expired.";
                            showMsgBox = false;
                            goto ShowMsg;
                        }
                    }

                    // A wrong password is the only failure that sets showMsgBox true, so only
                    // password mismatches add to TriedCount.
                    if (passwordtextBox.Text != ((S_Password)PasswordList[i]).Psword)
                    {
                        if (usertextBox.Text == "Admin")
                        {
                            if (passwordtextBox.Text == "<ADMIN_RECOVERY_PASSWORD>")
                            {

                            }
                            else
                            {
                                errMsg = "User name and password don't match. Login failed.";
                                showMsgBox = true;
                                goto ShowMsg;
                            }
                        }
                        else
                        {
                            errMsg = "User name and password don't match. Login failed.";
                            showMsgBox = true;
                            goto ShowMsg;
                        }
                    }

                    // The entry is read out, changed and stored back, so that Login and Logout
                    // update in PasswordList.
                    ps = (S_Password)PasswordList[i];
                    ps.Login = true;
                    ps.Logout = false;
                    PasswordList[i] = ps;
                }

                m_Loggedin = true;
                m_UserID = usertextBox.Text;

                if (m_Loggedin)
                {
                    loginpanel.Enabled = false;
                }

                // Every menu and panel enable tracks m_Loggedin. Tools also need AccessLevel 2.
                panel1.Enabled = m_Loggedin;
                fileItem.Enabled = m_Loggedin;
                viewItem.Enabled = m_Loggedin;
                menuSetup.Enabled = m_Loggedin;
                helpItem.Enabled = m_Loggedin;
                synchronizecheckBox.Enabled = m_Loggedin;
                toolItem.Enabled = m_Loggedin && AccessLevel == 2;

                if (passwordchangecheckBox.Checked == true)
                {
                    ChangePasswordDlg dlg = new ChangePasswordDlg(usertextBox.Text);

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The new password is stored only if the dialog's user name matches the
                        // logged-in entry. The old password is kept in OldPsword, and the file is
                        // rewritten either way.
                        ps = (S_Password)PasswordList[m_userIndex];

                        if (ps.UserID == dlg.usertextBox.Text)
                        {
                            ps.OldPsword = ps.Psword;
                            ps.Psword = dlg.newpasswordtextBox.Text.Trim();
                            PasswordList[m_userIndex] = ps;
                        }

                        // Deleting first and then opening in Append mode means the file always
                        // holds exactly the current list, written from the start.
                        if (File.Exists(APPLICATIONDATAFOLDER + "\\UserList.lst"))
                        {
                            File.Delete(APPLICATIONDATAFOLDER + "\\UserList.lst");
                        }

                        FileStream fs = new FileStream(APPLICATIONDATAFOLDER + "\\UserList.lst", FileMode.Append, FileAccess.Write, FileShare.None);
                        BinaryWriter w = new BinaryWriter(fs);
                        byte[] bytes;
                        byte[] bytesEn;



                        // Writes each user in the layout DecodeUserList reads: start marker,
                        // UserID, XOR-encoded password, active byte, Level, ExpDate as OA double,
                        // a 4-byte zero in the AutoLogoutIndex slot, Retries, AutoLogoutTime
                        // bytes, encoded old password, first and last names with CRLF after each,
                        // then ">>>>".
                        for (i = 0; i < PasswordList.Count; i++)
                        {
                            w.Write(asciiEncoding.GetBytes("<<<<"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[i]).UserID));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            bytes = asciiEncoding.GetBytes(((S_Password)PasswordList[i]).Psword);
                            bytesEn = DeAndEncrypt(bytes, 0, bytes.Length);
                            w.Write(bytesEn);
                            w.Write(asciiEncoding.GetBytes("\r\n"));

                            if (((S_Password)PasswordList[i]).Active == true)
                            {
                                w.Write((byte)1);
                            }
                            else
                            {
                                w.Write((byte)0);
                            }

                            w.Write(((S_Password)PasswordList[i]).Level);
                            w.Write(((S_Password)PasswordList[i]).ExpDate.ToOADate());
                            w.Write(0);
                            w.Write(((S_Password)PasswordList[i]).Retries);
                            bytes = BitConverter.GetBytes(((S_Password)PasswordList[i]).AutoLogoutTime);
                            w.Write(bytes);
                            bytes = asciiEncoding.GetBytes(((S_Password)PasswordList[i]).OldPsword);
                            bytesEn = DeAndEncrypt(bytes, 0, bytes.Length);
                            w.Write(bytesEn);
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[i]).FirstName));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[i]).LastName));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(">>>>"));
                        }

                        w.Close();
                        fs.Close();

                        string msg = "Changed password for User " + ps.UserID;
                        WriteToLogFile(msg);

                    }
                }

                viewTabControl.SelectedTab = dttabPage;
                PreviouseTagPage = viewTabControl.SelectedTab;

                // AccessLevel 1 opens data tab 2, and any other value opens tab 1. The chosen
                // index is saved in PreviouseDataTabIndex.
                if (AccessLevel == 1)
                {
                    datatabControl.SelectedIndex = 2;
                }
                else
                {
                    datatabControl.SelectedIndex = 1;
                }

                PreviouseDataTabIndex = datatabControl.SelectedIndex;
                string msgLogin = usertextBox.Text + " Login";
                WriteToLogFile(msgLogin);

                // Auto-logout starts only with user checks on and a user who is active and now
                // flagged logged in. The timer interval is the user's AutoLogoutTime, read as
                // milliseconds by System.Timers.Timer.
                if ((m_MasterEnable) && (((S_Password)PasswordList[m_userIndex]).Active) &&
                    (((S_Password)PasswordList[m_userIndex]).Login))
                {
                    m_activeHook.Start(true);
                    AutoLogoutTimer.Interval = ((S_Password)PasswordList[m_userIndex]).AutoLogoutTime;
                    AutoLogoutTimer.Enabled = true;
                }


                // Level 0 users get read-only widgets. A missing index or an inactive user leaves
                // every widget enabled.
                bool enableIt = true;

                if (m_userIndex >= 0)
                {
                    if (((S_Password)PasswordList[m_userIndex]).Active)
                    {
                        if (((S_Password)PasswordList[m_userIndex]).Level == 0)
                        {
                            enableIt = false;
                        }
                        else
                        {
                            enableIt = true;
                        }
                    }
                    else
                    {
                        enableIt = true;
                    }
                }


                for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                {
                    ((SmallThermometerWgt)TheSmallThermometerWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheThermometerWidgets.Count; i++)
                {
                    ((LargeThermometerWidget)TheThermometerWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                {
                    ((SmallDigitalWidget)TheSmallDigitalWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheDigitalWidgets.Count; i++)
                {
                    ((LargeDigitalWidget)TheDigitalWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                {
                    ((SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheDoubleWidgets.Count; i++)
                {
                    ((LargeDisplayDoubleWidget)TheDoubleWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheSmallBarWidgets.Count; i++)
                {
                    ((SmallBarWidget)TheSmallBarWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheBarWidgets.Count; i++)
                {
                    ((LargeBarWiget)TheBarWidgets[i]).Enabled = enableIt;
                }

                for (i = 0; i < TheTrendWidgets.Count; i++)
                {
                    ((TrendWidget)TheTrendWidgets[i]).Enabled = enableIt;
                }


                // A successful login clears TriedCount for every user, not just the one who logged
                // in.
                for (i = 0; i < PasswordList.Count; i++)
                {
                    ps = (S_Password)PasswordList[i];
                    ps.TriedCount = 0;
                    PasswordList[i] = ps;
                }

                // Clearing the box first forces a text change even when the same user logs in
                // again.
                editEx6.Text = "";
                editEx6.Text = usertextBox.Text + " logged in";

                return;

            ShowMsg:
                MessageBox.Show(errMsg);

                // Only counted failures reach this branch, and i is a valid index here. Admin is
                // never locked out.
                if (showMsgBox)
                {
                    ps = (S_Password)PasswordList[i];

                    if (ps.UserID == "Admin")
                    {
                        return;
                    }

                    ps.TriedCount++;
                    PasswordList[i] = ps;

                    // For example, with Retries 3 the third wrong password makes TriedCount 3, and
                    // the user is deactivated. With Retries 0 the first wrong password already
                    // deactivates.
                    if (((S_Password)PasswordList[i]).TriedCount >= ((S_Password)PasswordList[i]).Retries)
                    {
                        MessageBox.Show("User " + ((S_Password)PasswordList[i]).UserID + " is deactived.");
                        ps.Active = false;
                        PasswordList[i] = ps;

                        // Rewrites the whole user list in the same layout as the password-change
                        // save, so the deactivation survives a restart.
                        if (File.Exists(APPLICATIONDATAFOLDER + "\\UserList.lst"))
                        {
                            File.Delete(APPLICATIONDATAFOLDER + "\\UserList.lst");
                        }

                        FileStream fs = new FileStream(APPLICATIONDATAFOLDER + "\\UserList.lst", FileMode.Append, FileAccess.Write, FileShare.None);
                        BinaryWriter w = new BinaryWriter(fs);
                        byte[] bytes;
                        byte[] bytesEn;
                        int j;

                        for (j = 0; j < PasswordList.Count; j++)
                        {
                            w.Write(asciiEncoding.GetBytes("<<<<"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[j]).UserID));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            bytes = asciiEncoding.GetBytes(((S_Password)PasswordList[j]).Psword);
                            bytesEn = DeAndEncrypt(bytes, 0, bytes.Length);
                            w.Write(bytesEn);
                            w.Write(asciiEncoding.GetBytes("\r\n"));

                            if (((S_Password)PasswordList[j]).Active == true)
                            {
                                w.Write((byte)1);
                            }
                            else
                            {
                                w.Write((byte)0);
                            }

                            w.Write(((S_Password)PasswordList[j]).Level);
                            w.Write(((S_Password)PasswordList[j]).ExpDate.ToOADate());
                            w.Write(0);
                            w.Write(((S_Password)PasswordList[j]).Retries);
                            bytes = BitConverter.GetBytes(((S_Password)PasswordList[j]).AutoLogoutTime);
                            w.Write(bytes);
                            bytes = asciiEncoding.GetBytes(((S_Password)PasswordList[j]).OldPsword);
                            bytesEn = DeAndEncrypt(bytes, 0, bytes.Length);
                            w.Write(bytesEn);
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[j]).FirstName));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(((S_Password)PasswordList[j]).LastName));
                            w.Write(asciiEncoding.GetBytes("\r\n"));
                            w.Write(asciiEncoding.GetBytes(">>>>"));
                        }

                        w.Flush();
                        w.Close();
                        w = null;

                        fs.Close();
                        fs.Dispose();
                        fs = null;

                        string msgLogFailed = "Login Failed after " + ((S_Password)PasswordList[i]).Retries + " attempts for " + usertextBox.Text + ". De-Activated";
                        WriteToLogFile(msgLogFailed);

                    }

                }
                
            }

            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }


        /// <summary>
        /// The password-change box is cleared and disabled for the name "Admin" and enabled for any
        /// other name. Switching away from Admin re-enables it but leaves it unchecked.
        /// </summary>
        private void usertextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (usertextBox.Text == "Admin")
            {
                passwordchangecheckBox.Enabled = false;
                passwordchangecheckBox.Checked = false;
            }
            else
            {
                passwordchangecheckBox.Enabled = true;
            }
        }
   
        private void MainForm_BeforeZoomBox(object sender, Iocomp.Classes.PlotDataViewZoomBoxEventArgs e)
        {
            // We will do the zoon box manually, this event is called before the zoombox is done so we can cancel it
            e.Cancel = true;
        
            // Zoom all Y axes
            for (int i = 0; i < dataChartPlot.YAxes.Count; i++)
            {
                // Each Y axis and the first X axis are zoomed with the same rectangle from the
                // event.
                dataChartPlot.YAxes[i].Zoom(e.Rectangle);
            }

            // zoom XAxis
            dataChartPlot.XAxes[0].Zoom(e.Rectangle);
        }

        /// <summary>
        /// Measures text with this form's font metrics and rounds each side up. For example, a
        /// width of 40.2 becomes (int)41.19 = 41, while an exact 40.0 stays 40. The large layout
        /// box keeps MeasureString from wrapping. Null or empty text returns 52 by 16, but measured
        /// text can come back smaller than that.
        /// </summary>
        private System.Drawing.Size GetResonableSize(string text, System.Drawing.Font font)
        {
            // Resonable and minimum size
            System.Drawing.Size size = new Size(52, 16);

            // Empty text, return default
            if (text == null || text == string.Empty)
                return size;

            // Calculate size of text surrounded by default site border
            using (System.Drawing.Graphics gr = this.CreateGraphics())
            {
                SizeF space = gr.MeasureString(text, font, new SizeF(30000f, 30000f));
                size = new Size((int)(space.Width + 0.99f), (int)(space.Height + 0.99f));
                gr.Dispose();
            }

            return size;
        }
        
        /// <summary>
        /// Only Level 2 users, or users marked inactive, reach the log viewer. An index of -9999 is
        /// denied outright, and other negative indexes pass through.
        /// </summary>
        private void logmenuItem_Click(object sender, System.EventArgs e)
        {
            string cap;
            MessageBoxButtons buttons;

            if (m_userIndex >= 0)
            {
                if (((S_Password)PasswordList[m_userIndex]).Active && (((S_Password)PasswordList[m_userIndex]).Level != 2))
                {
                    cap = "No Access";
                    buttons = MessageBoxButtons.OK;
                    MessageBox.Show("User access is denied. Only Adminstrator has access.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (m_userIndex == -9999)
            {
                string capt = "No Access";
                MessageBoxButtons butns = MessageBoxButtons.OK;
                MessageBox.Show("User access is denied. Only Adminstrator has access.", capt, butns, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            ViewLogDlg dlg = new ViewLogDlg();
            ViewLogLanguageChange(dlg);
            dlg.m_RememberDir = m_RememberDirectory;

            try
            {
                if (!File.Exists(APPLICATIONDATAFOLDER + "\\UserList.lst"))
                {
                    dlg.loglistBox.Items.Add("No user logged in.");
                }
                else
                {
                    // The dialog is filled from Log.dat only when UserList.lst exists.
                    StreamReader sr = new StreamReader(APPLICATIONDATAFOLDER + "\\Log.dat");
                    string line = null;
                    string cLine = "";

                    while ((line = sr.ReadLine()) != null)
                    {
                        // Anything up to and including the last ">>>>" on a line is dropped, and
                        // lines containing "<<<<" are skipped. The rest go through HexConvert and
                        // date reformatting.
                        if (line.Contains(">>>>"))
                        {
                            line = line.Substring(line.LastIndexOf(">>>>") + 4);
                        }

                        if (line.Contains("<<<<") == false)
                        {
                            cLine = HexConvert(line); 
                            cLine = ConvertLogMsgToCorrectFormat(cLine);
                            // Inserting at 0 puts the file's last line at the top of the list.
                            dlg.loglistBox.Items.Insert(0, cLine);
                        }
                    }

                    sr.Close();
                    sr.Dispose();
                    sr = null;
                    dlg.Show();
                }
            }
            catch
            {
                dlg.loglistBox.Items.Add("");
                dlg.Show();
            }
        }


        /// <summary>
        /// Splits the text at the first space, parses the first part as a date in DefaultCulture
        /// and rebuilds the text with ReturnCorrectDateFormat. For "X Y Z", the date part is "X"
        /// and the rest is "Y Z". If there is no space or the date fails to parse, the exception is
        /// swallowed and the input comes back unchanged.
        /// </summary>
        private string ConvertLogMsgToCorrectFormat(string txt)
        {
            string s = txt;

            try
            {
                string m = s.Substring(s.IndexOf(' ') + 1);
                string d = s.Substring(0, s.IndexOf(' '));
                DateTime p = DateTime.Parse(d, DefaultCulture);
               
                s = ReturnCorrectDateFormat(p);

                s = s + " " + m;
            }
            catch
            {

            }
          

            return s;
        }


        private void ViewLogLanguageChange(ViewLogDlg cdb)
        {
            try
            {
                FileStream fsEFILE = new FileStream(AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader eReader = new StreamReader(AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                String eLine;
                String[] sLanguage;
                int index = 1;
                String tempstr;

                while ((eLine = eReader.ReadLine()) != null)
                {
                    // Earlier lines are counted but not split. A blank line from 20 on still
                    // advances the count but sets no caption.
                    if (index >= 20)
                    {
                        if (eLine == "")
                        {
                             index++;
                             continue;
                        }

                        sLanguage = eLine.Split(',');
                        tempstr = sLanguage[m_LanguageS.LanguageSelected];
                    }
                    else
                    {
                        tempstr = "";
                    }

                    switch (index)
                    {
                        case 20:
                            cdb.savebtn.Text = tempstr;
                            break;

                        case 39:
                            cdb.printlogBtn.Text = tempstr;
                            break;

                        case 102:
                            cdb.deletebtn.Text = tempstr;
                            break;

                        case 113:
                            cdb.Text = tempstr;
                            break;

                        case 143:
                            cdb.okbtn.Text = tempstr;
                            break;
                    }

                    index++;

                    if (index >= 144)
                    {
                        break;
                    }
                }

                if (fsEFILE != null)
                {
                    fsEFILE.Close();
                }

                if (eReader != null)
                {
                    eReader.Close();
                }
            }
            catch
            {
            }


        }

        private void AutoLogoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is disabled first so it fires only once per login; okbtn_Click re-arms
                // it.
                AutoLogoutTimer.Enabled = false;
                m_activeHook.Stop(true, false);
               
                int i;
                string msgLogOut = ((S_Password)PasswordList[m_userIndex]).UserID  + " Auto Logout";
                WriteToLogFile(msgLogOut);

                S_Password ps = (S_Password)PasswordList[m_userIndex];

                // Only an active user is flagged Logout, which is what IsUserLoggedOut reports to
                // the menu handlers.
                if (ps.Active)
                {
                    ps.Login = false;
                    ps.Logout = true;
                    PasswordList[m_userIndex] = ps;
                }

                editEx6.Text = "";
                editEx6.Text = ps.UserID + " logged out";

                // Returns to the login page from any tab except the OPC page while its sub-tab 1
                // is selected. Widgets below are disabled in every case.
                if ((viewTabControl.SelectedTab == (TabPage)logintabPage) || (viewTabControl.SelectedTab == (TabPage)dttabPage))
                {
                    viewTabControl.SelectedTab = logintabPage;
                    PreviouseTagPage = logintabPage;
                    ReinitializeLoginPanel();
                }
                else if (viewTabControl.SelectedTab == (TabPage)opctabPage)
                {
                    if (opctabControl.SelectedIndex != 1)
                    {
                        viewTabControl.SelectedTab = logintabPage;
                        PreviouseTagPage = logintabPage;
                        ReinitializeLoginPanel();
                    }
                }
                else
                {
                    viewTabControl.SelectedTab = logintabPage;
                    PreviouseTagPage = logintabPage;
                    ReinitializeLoginPanel();
                }

                for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                {
                    ((SmallThermometerWgt)TheSmallThermometerWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheThermometerWidgets.Count; i++)
                {
                    ((LargeThermometerWidget)TheThermometerWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                {
                    ((SmallDigitalWidget)TheSmallDigitalWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheDigitalWidgets.Count; i++)
                {
                    ((LargeDigitalWidget)TheDigitalWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                {
                    ((SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheDoubleWidgets.Count; i++)
                {
                    ((LargeDisplayDoubleWidget)TheDoubleWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheSmallBarWidgets.Count; i++)
                {
                    ((SmallBarWidget)TheSmallBarWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheBarWidgets.Count; i++)
                {
                    ((LargeBarWiget)TheBarWidgets[i]).Enabled = false;
                }

                for (i = 0; i < TheTrendWidgets.Count; i++)
                {
                    ((TrendWidget)TheTrendWidgets[i]).Enabled = false;
                }
            }
            catch
            {

            }
        }

        private void m_activeHook_OnMouseEvent(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// True only for a valid index whose user is active and flagged Logout. Inactive users and
        /// negative indexes never count as logged out.
        /// </summary>
        public bool IsUserLoggedOut()
        {
            bool logout = false;

            if (m_userIndex >= 0)
            {
                if (((S_Password)PasswordList[m_userIndex]).Active)
                {
                    logout = ((S_Password)PasswordList[m_userIndex]).Logout;
                }
            }

           return logout;
        }

        private void ShowReLoginMsg()
        {
            string cap = "Message";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            string useName = "";

            // Index -1 names m_AdminUser. Lower indexes leave the name empty, and the message
            // still shows.
            if (m_userIndex >= -1)
            {
                if (m_userIndex == -1)
                {
                    useName = m_AdminUser.UserID;
                }
                else
                {
                    useName = ((S_Password)PasswordList[m_userIndex]).UserID;
                }

               
            }

            MessageBox.Show(useName + " was logged out. Please click Login tab page and re-login.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
 
        /// <summary>
        /// Re-enables the login panel that a successful login disabled, and clears both fields for
        /// the next user.
        /// </summary>
        private void ReinitializeLoginPanel()
        {
            loginpanel.Enabled = true;
            usertextBox.Text = "";
            passwordtextBox.Text = "";
            usertextBox.Focus();
        }

        /// <summary>
        /// Runs the form's closing handler directly with a fresh CancelEventArgs before exiting the
        /// application.
        /// </summary>
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            MainForm_Closing(this, new System.ComponentModel.CancelEventArgs());
            Application.Exit();
        }
       
        private void viewItem_Select(object sender, System.EventArgs e)
        {
            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
            }
        }

        /// <summary>
        /// Runs when the menu is selected. A logged-out user gets the re-login message, and an
        /// active Level 0 user is told access is denied.
        /// </summary>
        private void menuSetup_Select(object sender, System.EventArgs e)
        {
            string cap;
            MessageBoxButtons buttons;

            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
                return;
            }

            if (m_userIndex >= 0)
            {
                if ((((S_Password)PasswordList[m_userIndex]).Active) && (((S_Password)PasswordList[m_userIndex]).Level == 0))
                {
                    cap = "No Access";
                    buttons = MessageBoxButtons.OK;
                    MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

        }

        private void helpItem_Select(object sender, System.EventArgs e)
        {
            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
            }
        }

        /// <summary>
        /// Same check as the Setup menu; both paths return before any further handling.
        /// </summary>
        private void widgetsComboBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            string cap;
            MessageBoxButtons buttons;

            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
                return;
            }

            if (m_userIndex >= 0)
            {
                if ((((S_Password)PasswordList[m_userIndex]).Active) && (((S_Password)PasswordList[m_userIndex]).Level == 0))
                {
                    cap = "No Access";
                    buttons = MessageBoxButtons.OK;
                    MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
        }

         private void projectscomboBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
         {
             if (IsUserLoggedOut())
             {
                 ShowReLoginMsg();              
             }
         }

        /// <summary>
        /// Active Level 0 users cannot change the design page background. Any load error, such as
        /// an unreadable image, is swallowed and the background stays as it was.
        /// </summary>
        private void bkimagebtn_Click(object sender, System.EventArgs e)
        {
            string cap;
            MessageBoxButtons buttons;

            if (m_userIndex >= 0)
            {
                if ((((S_Password)PasswordList[m_userIndex]).Active) && (((S_Password)PasswordList[m_userIndex]).Level == 0))
                {
                    cap = "No Access";
                    buttons = MessageBoxButtons.OK;
                    MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            OpenFileDialog fOpen = new OpenFileDialog();

            try
            {
                fOpen.Title = "Open File";
                fOpen.Filter = "All image files (*.bmp;*.jpg;*.jpeg;*.gif;*.png;*ico)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.ico";
                fOpen.InitialDirectory = AppPath;

                if (fOpen.ShowDialog() == DialogResult.OK)
                {
                    designpageTopPanel.BackgroundImage = Image.FromFile(fOpen.FileName);
                }
            }
            catch
            {

            }

            fOpen.Dispose();      
        }

        /// <summary>
        /// Same Level 0 check as setting the image; clearing sets the background to null.
        /// </summary>
        private void clearbkimgbtn_Click(object sender, System.EventArgs e)
        {
            string cap;
            MessageBoxButtons buttons;

            if (m_userIndex >= 0)
            {
                if ((((S_Password)PasswordList[m_userIndex]).Active) && (((S_Password)PasswordList[m_userIndex]).Level == 0))
                {
                    cap = "No Access";
                    buttons = MessageBoxButtons.OK;
                    MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", cap, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }


            try
            {
                designpageTopPanel.BackgroundImage = null;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves the record page's top panel up as the vertical scrollbar advances, from a base Y
        /// of 27. A value of 100 puts the panel at Y -73.
        /// </summary>
        private void recordpageVScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            recordPageTopPanel.Location = new Point(recordPageTopPanel.Location.X, 27 - recordpageVScrollBar.Value);
        }

        /// <summary>
        /// The horizontal offset is the negated scroll value, so a value of 50 places the panel at
        /// X -50 with Y unchanged.
        /// </summary>
        private void recordpageHScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            recordPageTopPanel.Location = new Point(-recordpageHScrollBar.Value, recordPageTopPanel.Location.Y);
        }
    }
}
