/*
 * Prints and previews the main form's graphs, data table and config audit log, and also holds the
 * tab-change handler and the helpers for time formatting and tag-table CSV export. For graphs,
 * header text is built into the Iocomp plot's labels: data date, unit tag, an optional signature
 * block and the file name. The plot toolbar's print or preview is then triggered, and the labels
 * are hidden again. The config log is printed from ConfigDiffReport.txt by
 * configlogprintDocument_PrintPage, which is called once per page and shares printReader and
 * m_PrintConfigPageCount across those calls, so both callers reset the page count before starting.
 * The tab handler checks logout, login and access level before allowing a page, drops any open FTP
 * connection, sets which print buttons are enabled, and records the page in PreviouseTagPage for
 * the next check.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;

namespace Navigator6000 {
	public partial class MainForm : System.Windows.Forms.Form {

		#region methods
		/// <summary>
		/// Label 0 is shown only around the preview call and hidden again once
		/// DoButtonClickPrintPreview returns, so the header appears in the preview but not on the
		/// on-screen chart.
		/// </summary>
		private void PrintPreviewGraph() {
			// Set the print to only current page
			m_PlotPrintStuct.currentPage = true;
			// The shared plot print settings are limited to one page, the current one, before the
			// preview is built.
			m_PlotPrintStuct.totalPages = 1;

			// Fill in the print label
			this.dataChartPlot.Labels[0].Visible = true;
			string st="";
			// The runs of spaces line up the values in fixed columns, and the trailing double CRLF
			// leaves a blank line before any signature or file line appended below.
			st = "Data Date:          " + this.graphrealdatelabel.Text + "                       Unit Tag:               " + m_MaxMinChannelS.UnitTag+"\r\n\r\n";
			this.dataChartPlot.Labels[0].Text = st;

			// clear all extra user's print headers
			this.dataChartPlot.Labels[1].Text = "";

			// Print signature
			if(m_PrintSignature.NeedPrint == true)
			{
				st = "";
				// An empty first name prints "Admin" and ignores User_LastName entirely.
				if(m_PrintSignature.User_FirstName == "")
				{
					st = "Printed By:          Admin";
				}
				else
				{
					st = "Printed By:          " + m_PrintSignature.User_FirstName + " " + m_PrintSignature.User_LastName;
				}
				// Each time part is zero-padded with "D2", so 9 h 5 min 3 s prints as "09:05:03"
				// after the date text returned by ReturnCorrectDateFormat.
				st += "\r\nPrinted Date:      " + MainForm.ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " 
					+ m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + m_PrintSignature.PrintDT.Minute.ToString("D2") 
					+ ":" + m_PrintSignature.PrintDT.Second.ToString("D2") ;
				st += "\r\nReason:              " + m_PrintSignature.Reason;
				st += "\r\n";
				// The signature block is appended after the header on the same label, and Label 1
				// was cleared above, so user header lines left from an earlier individual-graph
				// print do not reach this preview.
				this.dataChartPlot.Labels[0].Text += st;
			}

			// information caused by Exhibitor file selected
			this.dataChartPlot.Labels[0].Text += "File:                     "+this.fileNameEditBox.Text.Trim();
			this.dataChartPlot.ToolBarAdapter.DoButtonClickPrintPreview();
			this.dataChartPlot.Labels[0].Visible = false;
		}


		/// <summary>
		/// GetTableSet fills the grid by ref. No preview opens when m_PrintSelectedRows is empty.
		/// </summary>
		private void PrintPreviewTable() {
			string str = "";
			DataGrid table = null;
			this.GetTableSet(ref str,ref table);
			if(m_PrintSelectedRows.Count == 0)
			{
				return;
			}

			// The client size is set to the full primary screen bounds so the preview window opens
			// large.
			PrintPreviewDialog PPreview = new PrintPreviewDialog(); 
			PPreview.Document=this.tableprintDocument;
			
			// enable maxmimize button
			PPreview.ClientSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

			// pass in a custom print class
            PrintC = new PrinterClass(this.tableprintDocument, table);
			
			// Show is modeless, so this method returns at once. The main form is sent back so the
			// preview stays on top.
			PPreview.Show();
			PPreview.BringToFront();
			this.SendToBack();
		}


		/// <summary>
		/// Two conditions must hold before a print dialog appears: configactivitytoppanel has at
		/// least one control, and ConfigDiffReport.txt exists. A missing file returns silently with
		/// no message.
		/// </summary>
		private void PrintConfigLog() {
            if (configactivitytoppanel.Controls.Count == 0)
            {
                string caption = "";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show("No config log to print.", caption, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
			// open the report file
            if (File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\ConfigDiffReport.txt"))
            {
				// prompt a printDialog box
				PrintDialog PPDlg = new PrintDialog();
				PPDlg.Document = this.configlogprintDocument;
				if(PPDlg.ShowDialog() == DialogResult.OK)
				{
					// The page counter is reset so configlogprintDocument_PrintPage treats the
					// next page as the first page, numbered "- 1 -" and without the BEFORE/AFTER
					// heading.
					this.m_PrintConfigPageCount =0;
					this.configlogprintDocument.Print();
					// The audit entry is written only after the user confirms with OK and Print
					// returns.
					string st="Config Audit Log Printed";
					WriteToLogFile(st);
				}
            }// file open end
		}

		/// <summary>
		/// Uses the same empty-panel and file-exists checks as PrintConfigLog, but opens a modeless
		/// preview of the same document instead of printing.
		/// </summary>
		private void PrintPreviewConfigLog() {
			if(configactivitytoppanel.Controls.Count == 0 )
			{
				string caption = "";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show("No config log to preview.", caption, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}

            if (File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\ConfigDiffReport.txt"))
            {
				PrintPreviewDialog PPreview = new PrintPreviewDialog(); 
				PPreview.Document=this.configlogprintDocument;
				// enable maxmimize button
				PPreview.ClientSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
				// The counter must be zero before the preview renders pages, for the same reason
				// as in PrintConfigLog.
				this.m_PrintConfigPageCount = 0;
				PPreview.Show();
				PPreview.BringToFront();
				this.SendToBack();
            }// file open end
		}

        
		/// <summary>
		/// The custom PrintDlg collects margins, orientation, printer, page choice and user header
		/// lines. These are copied onto the channel plot's PrintAdapter, the library's own dialog
		/// is turned off, the labels are built, and the plot is printed. Any exception inside the
		/// try is swallowed. The dialog is still disposed and NeedPrint is cleared afterwards, so a
		/// signature is printed once per request.
		/// </summary>
		private void PrintIndivitualGraph(int chan){
			int i;
			PrintDlg MyPrintDlg = new PrintDlg();	
			// chan indexes ChannelPages directly and sits outside the try, so an invalid index
			// throws to the caller.
			Plot w = this.ChannelPages[chan].channelPlot;		// attach the channel plot to PrintDLG
			MyPrintDlg.m_MainFormPlot = w;
			MyPrintDlg.PringDlgLanguageChange();
			try {		
                
                if (MyPrintDlg.ShowDialog() == DialogResult.OK)
                {
					// With no sizing style, the margins copied below take effect.
					w.PrintAdapter.SizingStyle = PlotPrintSizingStyle.None;

					w.PrintAdapter.MarginBottom = MyPrintDlg.m_MarginBottom;
					w.PrintAdapter.MarginTop = MyPrintDlg.m_MarginTop;
					w.PrintAdapter.MarginLeft = MyPrintDlg.m_MarginLeft;
					w.PrintAdapter.MarginRight = MyPrintDlg.m_MarginRight;

					// The orientation chosen in the dialog's default page settings goes to the
					// adapter and is also kept in m_PrinterOrientation.
					if(MyPrintDlg.m_PrinterSettings.DefaultPageSettings.Landscape == true) {
						w.PrintAdapter.Orientation = PrintOrientation.Landscape;
						m_PrinterOrientation = LANDSCAPE;
					}
					else
					{
						w.PrintAdapter.Orientation = PrintOrientation.Portrait;
						m_PrinterOrientation = PORTRAIT;
					}
					
					w.PrintAdapter.PrintDialog.PrinterSettings.PrinterName= MyPrintDlg.m_PrinterName;   
                    m_PrinterName = MyPrintDlg.m_PrinterName;
                    // With the adapter's dialog off, DoButtonClickPrint below prints straight to
                    // the printer named here, using these settings.
                    w.PrintAdapter.ShowPrintDialog = false;										// the actual print dialog box is disabled

					// Parameters pick up from printDLG
					ChannelTabPageWidget.S_IndivitualGraphPrint s = ChannelPages[chan].m_IndivitualGraphPrintStuct;
					s.currentPage = MyPrintDlg.currentpageradioButton.Checked;
					s.totalPages = MyPrintDlg.m_totalPages;

					// reinitialize the user's header to blank;
					for(i=0;i<m_PlotPrintHeader.Length;i++){
						m_PlotPrintHeader[i] = "";
					}
					// From here m_PlotPrintHeader refers to the dialog's m_UserHeader array, so
					// Label 1 below is built from the lines entered in the dialog.
					m_PlotPrintHeader = MyPrintDlg.m_UserHeader;					// user's print header

					// Assigning s back stores the current-page flag and page total on the channel
					// page.
					ChannelPages[chan].m_IndivitualGraphPrintStuct = s;

					// enable print label, one is printing header, another one is exhibitor file belong to information
					w.Labels[0].Visible = true;
					// Label 1 carries the user header lines, and Label 0 carries the data header,
					// signature and file name.
					w.Labels[1].Visible = true;
					string st="";

					// printing data header
					st = "Data Date:          " + this.graphrealdatelabel.Text + "                       Unit Tag:               " + m_MaxMinChannelS.UnitTag +  "\r\n\r\n";
					w.Labels[0].Text=st;

					// clear all extra user's print headers
					w.Labels[1].Text="";
					// Lines are joined with CRLF between them and none after the last, so
					// {"A","B","C"} becomes "A\r\nB\r\nC". An empty array leaves the label blank.
					for(i=0;i<m_PlotPrintHeader.Length;i++){
						w.Labels[1].Text += m_PlotPrintHeader[i];
						if(i < (m_PlotPrintHeader.Length - 1))
						{
							w.Labels[1].Text +="\r\n";
						}
					}

					// Print signature
					if(m_PrintSignature.NeedPrint == true)
					{
						st = "";
						if(m_PrintSignature.User_FirstName == "")
						{
							st = "Printed By:          Admin";
						}
						else
						{
							st = "Printed By:          " + m_PrintSignature.User_FirstName + " " + m_PrintSignature.User_LastName;
						}
						st += "\r\nPrinted Date:      " + MainForm.ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " 
							+ m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + m_PrintSignature.PrintDT.Minute.ToString("D2") 
							+ ":" + m_PrintSignature.PrintDT.Second.ToString("D2") ;
						st += "\r\nReason:              " + m_PrintSignature.Reason;
						st += "\r\n";
						w.Labels[0].Text += st;
					}

					// information caused by Exhibitor file selected
					w.Labels[0].Text += "File:                     "+this.fileNameEditBox.Text.Trim();

					// This prints with the adapter settings set above, then both labels are hidden
					// so the on-screen chart is unchanged.
					w.ToolBarAdapter.DoButtonClickPrint();								// the graph prints

					// remove print label
					w.Labels[0].Visible = false;
					w.Labels[1].Visible = false;

					// add a log to printing activity
					string EntryString = ((Control)this.fileNameEditBox).Text.Trim() + " Printed - Graph view";
					// The log entry is reached only when the dialog returned OK and printing did
					// not throw.
					WriteToLogFile(EntryString);
				}// 	if(MyPrintDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			}
			catch{
			}
			// Disposal runs after the empty catch, so it also happens when printing failed.
			MyPrintDlg.Dispose();
			MyPrintDlg = null;
			m_PrintSignature.NeedPrint = false;
        }
		
		/// <summary>
		/// Unlike PrintIndivitualGraph, this shows no dialog and leaves Label 1 and NeedPrint as
		/// they are. It uses whatever PrintAdapter settings the plot already has.
		/// </summary>
		private void PrintPreviewIndivitualGraph(int chan){
			Plot w = this.ChannelPages[chan].channelPlot;
			// enable print label
			w.Labels[0].Visible = true;
			string st="";
			
			st = "Data Date:          " + this.graphrealdatelabel.Text + "                       Unit Tag:               " + m_MaxMinChannelS.UnitTag + "\r\n\r\n";
			w.Labels[0].Text=st;

			// Print signature
			if(m_PrintSignature.NeedPrint == true)
			{
				st = "";
				if(m_PrintSignature.User_FirstName == "")
				{
					st = "Printed By:          Admin";
				}
				else
				{
					st = "Printed By:          " + m_PrintSignature.User_FirstName + " " + m_PrintSignature.User_LastName;
				}
				st += "\r\nPrinted Date:      " + MainForm.ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " 
					+ m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + m_PrintSignature.PrintDT.Minute.ToString("D2") 
					+ ":" + m_PrintSignature.PrintDT.Second.ToString("D2") ;
				st += "\r\nReason:              " + m_PrintSignature.Reason;
				st += "\r\n";
				w.Labels[0].Text += st;
			}
			// information caused by Exhibitor file selected
			w.Labels[0].Text += "File:                     "+this.fileNameEditBox.Text.Trim();

			w.ToolBarAdapter.DoButtonClickPrintPreview();

			// disable printing label
			w.Labels[0].Visible = false;
		}

		/// <summary>
		/// PrintDocument calls this once per page. printReader is a field opened on the first call
		/// and kept open between calls, so each page continues reading where the last one stopped.
		/// It is closed only when the file runs out. Page 0 prints file lines directly and places
		/// the signature block after the third line. Later pages start with the signature block and
		/// a BEFORE/AFTER heading, then continue the file.
		/// </summary>
		private void configlogprintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics graphicsPage = e.Graphics;
			float linesPerPage = 0;
			float yPos = 0;
			int count = 0;
			float leftMargin = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;
			String line = null;

			int xPos;
			Font pageCountFont ;
			Font printFont = new Font("Courier New", 9);
			System.Drawing.StringFormat HeaderstringFormat = new StringFormat();
			string reportLine ;
		
			// The try catch syntax won't work on this. Use an if else statement.
			if(printReader==null)
			    printReader = new System.IO.StreamReader(MainForm.APPLICATIONDATAFOLDER+"\\ConfigDiffReport.txt");
			
            // The division is in floats: with a margin height of 900 and a font height of 15,
            // linesPerPage is 60, so rows 0 to 59 are drawn.
            linesPerPage = e.MarginBounds.Height/(printFont.GetHeight(graphicsPage));
			reportLine = "";
			// Because && short-circuits, ReadLine runs only while there is room, so no line is
			// read and then dropped at a page break. The four-row signature block raises count
			// within one iteration, so a page can hold a few rows more than linesPerPage.
			while (count < linesPerPage && 
				((line=printReader.ReadLine()) != null)) 
			{
				// Each row's y position is derived from count, so every row drawn, header rows
				// included, moves the following rows down one font height.
				yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));

				// Print header if this is the first page
				if(this.m_PrintConfigPageCount == 0) 
				{
					// print the reading within one page
					graphicsPage.DrawString(line, printFont,
						System.Drawing.Brushes.Black, leftMargin, yPos, new StringFormat());
					count ++;
					// count reaches 3 only on the first page, after three file lines. The
					// signature rows are inserted there, and then the file continues.
					if(count == 3 && m_PrintSignature.NeedPrint == true)
					{
						yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
						reportLine = "";
						if(m_PrintSignature.User_FirstName == "")
						{
							reportLine = "Printed By:              Admin";
						}
						else
						{
							reportLine = "Printed By:              " + m_PrintSignature.User_FirstName + " " + m_PrintSignature.User_LastName;
						}
						graphicsPage.DrawString(reportLine, printFont,
							System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
						count ++;
						yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
						reportLine = "Printed Date:            " + MainForm.ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " 
							+ m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + m_PrintSignature.PrintDT.Minute.ToString("D2") 
							+ ":" + m_PrintSignature.PrintDT.Second.ToString("D2") ;
						graphicsPage.DrawString(reportLine, printFont,
							System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
						count ++;
						yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
						reportLine = "Reason:                  " + m_PrintSignature.Reason;
						graphicsPage.DrawString(reportLine, printFont,
							System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
						count ++;
						yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
						// Drawing an empty string only reserves a blank row, which the count
						// increment below accounts for.
						graphicsPage.DrawString("", printFont,
							System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
						count ++;
					}
				}
				else
				{
					// A count of 0 marks the top of a continuation page, before any file line has
					// been placed.
					if(count == 0)
					{
						if(m_PrintSignature.NeedPrint == true)
						{
							yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
							reportLine = "";
							if(m_PrintSignature.User_FirstName == "")
							{
								reportLine = "Printed By:              Admin";
							}
							else
							{
								reportLine = "Printed By:              " + m_PrintSignature.User_FirstName + " " + m_PrintSignature.User_LastName;
							}
							graphicsPage.DrawString(reportLine, printFont,
								System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
							count ++;
							yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
							reportLine = "Printed Date:            " + MainForm.ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " 
								+ m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + m_PrintSignature.PrintDT.Minute.ToString("D2") 
								+ ":" + m_PrintSignature.PrintDT.Second.ToString("D2") ;
							graphicsPage.DrawString(reportLine, printFont,
								System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
							count ++;
							yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
							reportLine = "Reason:                  " + m_PrintSignature.Reason;
							graphicsPage.DrawString(reportLine, printFont,
								System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
							count ++;
							yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));
							graphicsPage.DrawString("", printFont,
								System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
							count ++;
						}
						yPos   = topMargin + (count * printFont.GetHeight(graphicsPage));

                        // The spacing places BEFORE and AFTER over the report's two value columns
                        // in the fixed-width Courier font.
                        reportLine = "                         BEFORE                 AFTER";
                        graphicsPage.DrawString(reportLine, printFont,
                            System.Drawing.Brushes.Black, leftMargin, yPos, HeaderstringFormat);
                        count++;
					}// if(count == 0)
					
					// The file line read in this loop pass is drawn below any heading rows added
					// above.
					yPos = topMargin + (count * printFont.GetHeight(graphicsPage));
					graphicsPage.DrawString(line, printFont, System.Drawing.Brushes.Black, leftMargin, yPos, new StringFormat());
					count ++;

				}// end of if(this.m_PrintConfigPageCount == 0) else

				
			}// end of while

			//  set printing font for page number, font-size is decreased.
			xPos = e.PageBounds.Width - e.MarginBounds.Left;
			// The page number's x position is half of the page width minus the left margin: a
			// width of 850 and a left margin of 100 give 375.
			xPos = System.Convert.ToInt16(xPos/2);
			// The number sits 20 units below the last row drawn, not at a fixed page bottom. If no
			// row was drawn, yPos is still 0 and the number lands at 20.
			yPos = yPos + 20;
			pageCountFont = new Font("Courier New",7.75F);
			// The counter is zero-based, so the first page prints "- 1 -".
			reportLine = "- "+(this.m_PrintConfigPageCount+1).ToString()+" -";
			RectangleF rect;

			rect = new RectangleF(xPos,yPos, e.Graphics.MeasureString(reportLine, pageCountFont).Width, e.Graphics.MeasureString(reportLine, pageCountFont).Height);

			// A white box is painted behind the page number so it stays readable over anything
			// already drawn there.
			e.Graphics.FillRectangle(new SolidBrush(Color.White),rect);
			
			e.Graphics.DrawString(reportLine,pageCountFont,Brushes.Black,rect);	

            // A non-null line means the loop stopped because the page was full. If the file ends
            // exactly at a page boundary, the next call reads null at once and that page carries
            // only its number.
            if (line != null)
            {
                e.HasMorePages = true;
                this.m_PrintConfigPageCount++;
            }
            else
            {
                e.HasMorePages = false;

                // Resetting the counter and releasing the reader lets the next print or preview
                // start again from the top of the file.
                this.m_PrintConfigPageCount = 0;
                if (printReader != null)
                {
                    printReader.Close();
                    printReader.Dispose();
                    printReader = null;
                }
            } // if(line) else

		}
		#endregion // methods

		#region event handlers
		/// <summary>
		/// The checks run in a fixed order: logged-out handling, not-logged-in redirect,
		/// full-version check, then per-user level check. Only then are the print buttons set, FTP
		/// disconnected and the page recorded. Setting SelectedTab inside this handler changes the
		/// index, which raises this handler again for the page being restored.
		/// </summary>
		private void viewTabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(IsUserLoggedOut() == true) {  							// this case, the user has done "logout" 
				if(m_FTPClient.IsConnected) {
					this.ftpkeepalivetimer.Enabled = false;
					// This spins on the calling thread without yielding until m_FTPKeepAlive
					// becomes false. The keep-alive timer is disabled just before.
					do
					{
						// Before actually issuing ftp disconnect, we need to wait for keep alive to finish first
					}while(this.m_FTPKeepAlive == true) ;
					m_FTPClient.Disconnect();
					filetreeView.Nodes.Clear();
					devicefiletreeView.Nodes.Clear();
					logactivitylistBox.Items.Clear();
					m_FTPFileList.Clear();
					livedisplaytimer.Enabled = false;
					livedisplaystatustextBox.Text = LangCVT[49];//"Not Running";
					m_FTPManagerActivityTextBox.Clear();
					this.uploadbtn.Enabled = false;
					this.downloadbtn.Enabled = false;
					this.ftppasswordtextBox.Text = "";
					this.livedisplaypwtextBox.Text = "";
					this.devicepwdtextbox.Text = "";
					this.ftppswdtextBox.Text = "";
				}
				// While logged out, the login tab itself becomes the recorded page. Any other tab
				// is switched back to the recorded page and the re-login message is shown.
				if(viewTabControl.SelectedTab == logintabPage)
					MainForm.PreviouseTagPage = logintabPage;
				else if(viewTabControl.SelectedTab != MainForm.PreviouseTagPage)
				{
					viewTabControl.SelectedTab = MainForm.PreviouseTagPage;
					ShowReLoginMsg();
				}
                System.Windows.Forms.Application.DoEvents();
				ReinitializeLoginPanel();
				
				return;
			}

			// Before we let user to select any settings, we need to check whether the user is still logged in
			if(m_Loggedin == false) {
				// Right after the form starts there is no recorded page, so the login tab is
				// forced as the default.
				if(MainForm.PreviouseTagPage == null) {							// when the form has just initialized, there is no previos page. Then we need to set the default
					this.viewTabControl.SelectedIndex = 0;
					this.viewTabControl.SelectedTab = logintabPage;
				}
				else {
					this.viewTabControl.SelectedTab = MainForm.PreviouseTagPage;
				}
				return;
			}

			if(viewTabControl.SelectedTab == opctabPage || viewTabControl.SelectedTab == realtimeviewtabPage ||
				viewTabControl.SelectedTab == configtabPage || viewTabControl.SelectedTab == displaytabPage ||
				viewTabControl.SelectedTab == configactivitytabPage || viewTabControl.SelectedTab == ftptabPage) {

				// Access levels 0 and 1 are refused the six pages listed above. The tab switches
				// back before the message box appears.
				if(MainForm.AccessLevel == 0 || MainForm.AccessLevel == 1) { // the user is from the lite version. No access for this function
					viewTabControl.SelectedTab = MainForm.PreviouseTagPage;
					
					string caption = "Message";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show("Access is denied. Only full version software has access.", caption, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					return;
				}
			}

			// A non-negative m_userIndex selects an entry in PasswordList. The level checks below
			// apply only when that entry is active.
			if(m_userIndex >= 0) {
				if(viewTabControl.SelectedTab == opctabPage) {							// the individual user has no access for this function
					
					if(((S_Password)MainForm.PasswordList[m_userIndex]).Active == true &&
					   ((S_Password)MainForm.PasswordList[m_userIndex]).Level == 0) {
						  // An active level-0 user can still open the OPC page, but it is switched
						  // to its single-graph tab.
						  opctabControl.SelectedIndex = 1;								// set the tab to single graph display
					}
				}
				 
				if(viewTabControl.SelectedTab == configtabPage || viewTabControl.SelectedTab == displaytabPage ||
					viewTabControl.SelectedTab == configactivitytabPage || viewTabControl.SelectedTab == ftptabPage) {
					
					if(((S_Password)MainForm.PasswordList[m_userIndex]).Active == true) {
														// the individual user has no access for this function
						if(((S_Password)MainForm.PasswordList[m_userIndex]).Level == 0 ||
							((S_Password)MainForm.PasswordList[m_userIndex]).Level == 1) {			// only administrator has the access for these pages
							viewTabControl.SelectedTab = MainForm.PreviouseTagPage;
							
							string caption = "No Access";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							MessageBox.Show("User access is denied. Only Administrator have access.", caption, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							return;
						}
					}
				} //if(viewTabControl.SelectedTab == configtabPage || viewTabControl.SelectedTab == displaytabPage ...
			} // if(m_userIndex >= 0)

			// Before tab is switched, bring the progress bar dialog to the front
			if(this.ProgressBarDlg != null) {
				this.ProgressBarDlg.BringToFront();
			}
			
			if(((TabControl)sender).SelectedTab == logintabPage) {
				this.usertextBox.Focus();
			}

            // Note that changing tab makes us lose track of the tab. We need to add the  
            // selected tab back to the original tab format.
            if (((TabControl)sender).SelectedTab == dttabPage)
            {
                // Index 0 is the statistics view. Its three returns leave the handler early, so
                // they skip the FTP drive list, password clearing, disconnect and PreviouseTagPage
                // update further down.
                if (datatabControl.SelectedIndex == 0)
                {
                    if (statisticsTabControl.TabPages.Count > 0) { // Search button is available
                        searchButton.Enabled = true;
                    }
                    else
                        searchButton.Enabled = false;

                    // The summary page is present, Load up the current tab
                    if (statisticsTabControl.TabPages.Count == 0)
                        return;
                    string tagName = statisticsTabControl.SelectedTab.Name;
                    printtablebtn.Enabled = true;
                    printPreviewbtn.Enabled = true;
                    if (tagName == "Summary")
                        return;

                    // The channel number is the text after the last space of the tab name, so
                    // "Channel 3" gives 3 and selects ChannelsProperty[2] and ChannelTags[2]. A
                    // name without a trailing number makes Convert.ToInt16 throw.
                    string indx = tagName.Substring(tagName.LastIndexOf(' ') + 1);
                    int chan = Convert.ToInt16(indx);
                    this.chanEditbox.BackColor = ChannelsProperty[chan - 1].chanColor;
                    this.chanEditbox.Text = tagName + ": " + ChannelTags[chan - 1];
                    if (statisticsTabControl.TabPages.Count > 0)
                    {
                        synchronizecheckBox.Visible = true;
                    }
                    return;
                }
                else if (datatabControl.SelectedIndex == 1) // graph display, allow printing
                {
                    printtablebtn.Enabled = true;
                    printPreviewbtn.Enabled = true;
                    synchronizecheckBox.Visible = true;
                }
                else
                {
                    printtablebtn.Enabled = true;
                    printPreviewbtn.Enabled = true;
                }
            }// if(((TabControl)sender).SelectedTab == dttabPage)
            else if (((TabControl)sender).SelectedTab == configactivitytabPage)
            {     // printing is allowed here only
                printtablebtn.Enabled = true;
                printPreviewbtn.Enabled = true;
            }
            else
            {
                printtablebtn.Enabled = false;
                printPreviewbtn.Enabled = false;
                synchronizecheckBox.Visible = false;
            }

			// Each logical drive becomes one root node so the local tree can be browsed from the
			// top.
			if(((TabControl)sender).SelectedTab == ftptabPage) {
				localmachinetreeView.Nodes.Clear();
				string[] drives = Environment.GetLogicalDrives();
				TreeNode curTreeNode;

				foreach(string d in drives) {
					curTreeNode = new TreeNode();
					curTreeNode.Text = d;
					curTreeNode.ImageIndex = 0;
					curTreeNode.SelectedImageIndex = 0;
					localmachinetreeView.Nodes.Add(curTreeNode);
				}
			}

			// Password boxes are cleared on every tab change that reaches this point.
			ftppasswordtextBox.Text="";
			livedisplaypwtextBox.Text="";
			devicepwdtextbox.Text="";
			ftppswdtextBox.Text="";
			
			{
				int i;
				
				// Any open FTP connection is dropped on a tab change that gets this far. Clearing
				// configactivitytoppanel also empties the panel that PrintConfigLog and
				// PrintPreviewConfigLog check, so they report no log to print until it is filled
				// again.
				if(m_FTPClient.IsConnected) 
				{
					this.ftpkeepalivetimer.Enabled = false;
					do
					{
						// Before actually issuing ftp disconnect, we need to wait for keep alive to finish first
					}while(this.m_FTPKeepAlive == true) ;
					m_FTPClient.Disconnect();
					filetreeView.Nodes.Clear();
					devicefiletreeView.Nodes.Clear();
					logactivitylistBox.Items.Clear();
					m_FTPFileList.Clear();
					livedisplaytimer.Enabled = false;
					livedisplaystatustextBox.Text = LangCVT[49];//"Not Running";
					m_FTPManagerActivityTextBox.Clear();
					this.uploadbtn.Enabled = false;
					this.downloadbtn.Enabled = false;
					this.ftppasswordtextBox.Text = "";
					this.livedisplaypwtextBox.Text = "";
					this.devicepwdtextbox.Text = "";
					this.ftppswdtextBox.Text = "";
				
					for(i=0;i<this.configactivitytoppanel.Controls.Count;i++){
						if(this.configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
							this.configactivitytoppanel.Controls[i].Dispose();
					}
					this.configactivitytoppanel.Controls.Clear();
				}
				
				// The recorded page is what the access checks above switch back to on the next
				// refused selection.
				MainForm.PreviouseTagPage = viewTabControl.SelectedTab; 

				// Disable search button whenever tab changes
				this.searchButton.Enabled = false;

				// Clear the tag box and color whenever tab changes
				this.chanEditbox.Text = "";
				this.chanEditbox.BackColor = System.Drawing.Color.OldLace;

				// Force the context menu to be empty
				this.chanEditbox.ContextMenu = dummyContextMenu;
                System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// Export format 0 returns the text unchanged. Otherwise the text is split at its last
		/// space into date and time, then rebuilt. Format 1 keeps all three time fields, so
		/// "&lt;date&gt; 13:45:10" stays "&lt;date&gt; 13:45:10". Any other format keeps hour and
		/// minute, giving "&lt;date&gt; 13:45", with the hour text left as is. The input needs a
		/// space, and enough colon-separated parts for the chosen format, or indexing throws.
		/// </summary>
		private string GetDateTimeString(string dts) {
			string temp = dts;
			if(exportFormatcomboBox.SelectedIndex == 0)	// cvt date to normal style yyyy/mm/dd
				return temp;
			string DateString = dts.Substring(0,dts.LastIndexOf(' '));
			string TimeString = dts.Substring(dts.LastIndexOf(' ')+1);
			temp = DateString;
			string[] timestamparr = TimeString.Split(new Char[] {':'});
			if(exportFormatcomboBox.SelectedIndex == 1) // csv[24 h]
				temp = temp + " " + timestamparr[0] +":" + timestamparr[1] + ":" + timestamparr[2] ;
			else // 12 h
				temp = temp + " " + timestamparr[0] +":" + timestamparr[1] ;
			return temp;
		}

		/// <summary>
		/// FillChanTagGrid refreshes m_TagTable first, so the export reflects current tags. A
		/// header row of column names is written, then one row per table row. Each value is
		/// followed by a comma, including the last one, and each row ends with a single LF. Values
		/// containing a comma are wrapped in double quotes. A final row holding one space closes
		/// the block.
		/// </summary>
		private void ExportTagTable(FileStream csvFS,ASCIIEncoding encoding) {
			string str = "";
			int j,i;
			string t="";
			int a=-1;

			FillChanTagGrid();

			// table columname
			for(j=0;j<m_TagTable.Columns.Count;j++) {
				a=-1;
				System.Data.DataColumn column = m_TagTable.Columns[j];
				t = column.ColumnName;
				a = t.IndexOf(",");
				if(a != -1) {
					t = "\"" + t + "\"";
				}
				str += t  + ',';
			}
			str+=(char)10;
			byte[] byteArray = encoding.GetBytes(str);
			csvFS.Write(byteArray, 0, byteArray.Length);
			byteArray = null;
			str="";

			for(j=0;j<m_TagTable.Rows.Count;j++) {
				for(i=0;i<m_TagTable.Columns.Count;i++) {
					a=-1;
					t = m_TagTable.Rows[j][i].ToString();
					a = t.IndexOf(",");
					if(a != -1) {
						t = "\"" + t + "\"";
					}
					str += t + ',';
				}
                str += (char)10;
                byteArray = encoding.GetBytes(str); 
                // fix conversion problems
                System.Text.UnicodeEncoding ecoding = new System.Text.UnicodeEncoding();
                // The ASCII bytes and the UTF-16 little-endian bytes are compared one character at
                // a time. Casting orginal[i + 1] << 8 to Byte keeps only the low 8 bits, which are
                // zero, so inputByte is the low byte orginal[i]. Where the ASCII encoder wrote '?'
                // (0x3F) for a character such as 'é' (U+00E9), the byte is replaced with 0xE9.
                byte[] orginal = ecoding.GetBytes(str); 
                for (i = 0; i < orginal.Length; i += 2)
                {
                    Byte inputByte = (Byte)(orginal[i + 1] << 8);
                    inputByte += orginal[i];
                    if (byteArray[i / 2] != inputByte)
                    {
                        byteArray[i / 2] = inputByte;
                    }
                }
                // end where problems were
				csvFS.Write(byteArray, 0, byteArray.Length);
				byteArray = null;
				str="";
			}
			// A row holding a single space and LF is written after the data rows.
			str = " " + (char)10;
			byteArray = encoding.GetBytes(str);
			csvFS.Write(byteArray, 0, byteArray.Length);
			byteArray = null;
			str="";
		}
		#endregion // event handlers
	}// public class MainForm : System.Windows.Forms.Form
}
