using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;

namespace Navigator6000
{
	/// <summary>
	/// Main window: opening recorded files, user graph annotations, main plot printing and axis
	/// events, device manager buttons, the real-time view page and its trend timer.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region open a recorded file
		/// <summary>
		/// Lets the user pick recorder data files and reads them the way the demo file is read:
		/// the first chunk goes to the tables, the plot and the channel statistics pages. Files
		/// that no longer exist are skipped; further chunks are read with the forward button.
		/// </summary>
		private void openButton_Click(object sender, System.EventArgs e)
		{
			if (IsUserLoggedOut())
			{
				ShowReLoginMsg();
				return;
			}
			AppOpenFileDlg dlg = new AppOpenFileDlg();
			dlg.ChangeLanguage();
			try
			{
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				ArrayList files = new ArrayList();
				foreach (string s in dlg.m_SelectedFiles)
				{
					if (File.Exists(s))
						files.Add(s);
				}
				if (files.Count == 0)
					return;
				SaveUserAnnotation();
				newButton_Click(sender, e);
				for (int i = 0; i < files.Count; i++)
				{
					string s = (string)files[i];
					m_SelectedFiles.FileNames.Add(s);
					m_SelectedFiles.FileSizes.Add(new FileInfo(s).Length);
					m_SelectedFiles.TotalSize += new FileInfo(s).Length;
				}
				if (MyDB == null)
				{
					MyDB = new DB();
					MyDB.Create();
				}
				GlobalMemoryStatus(ref MemoryStatus);
				m_MaximumMemoryLoad = (int)MemoryStatus.dwMemoryLoad + Max_RecordDataChart;
				if (m_MaximumMemoryLoad > 65)
					m_MaximumMemoryLoad = 65;
				m_FilePosition = 0;
				m_FileOpened = (string)files[0];
				string fileName = Path.GetFileName(m_FileOpened);
				fileNameEditBox.Text = fileName;
				m_MaxMinChannelS.FileName = fileName;
				Cursor = Cursors.WaitCursor;
				if (m_SelectedFiles.TotalSize > 100000)
				{
					ProgressBarDlg = new EndlessProgressBarDlg();
					ProgressBarDlg.Show();
					ProgressBarDlg.BringToFront();
					ProgressBarDlg.Location = new Point(Location.X + 100, Location.Y + 100);
					ProgressBarDlg.WaitLabel().Text = "Reading file. Please wait.....";
					Application.DoEvents();
				}
				LoadUserAnnotation();
				DecodeDemo(m_FileOpened);
				savebtn.Enabled = MyDB.MyDataSet.Tables["Point"].Rows.Count > 0;
				// DecodeDemo enables Forward while the first file has more to read; the next files
				// are read by Forward too.
				if (m_SelectedFiles.FileNames.Count > 1)
					forwardBtn.Enabled = true;
				MakeUserAnnotationVisible(true);
			}
			catch
			{
			}
			finally
			{
				if (ProgressBarDlg != null)
				{
					ProgressBarDlg.Close();
					ProgressBarDlg.Dispose();
					ProgressBarDlg = null;
				}
				dlg.Dispose();
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Modbus items
		/// <summary>
		/// Fills the fixed list of Modbus channel items, "Channel.Type_n" for every channel n
		/// (1-based) and every type that AddItemToChannelRequire knows, channel by channel.
		/// </summary>
		private void ModbusItemInit()
		{
			string[] types = { "Value", "Status", "Low", "Mid", "High",
				"Alarm1SetPoint", "Alarm2SetPoint", "Alarm3SetPoint", "Alarm4SetPoint", "Alarm5SetPoint",
				"Alarm1Type", "Alarm2Type", "Alarm3Type", "Alarm4Type", "Alarm5Type", "EngUnit", "PointTag" };
			m_ModbusItems = new string[MaxChannels * MAX_CHANNEL_ITEM];
			for (int c = 0; c < MaxChannels; c++)
			{
				for (int t = 0; t < MAX_CHANNEL_ITEM; t++)
				{
					m_ModbusItems[c * MAX_CHANNEL_ITEM + t] = "Channel." + types[t] + "_" + (c + 1).ToString("D2");
				}
			}
		}
		#endregion

		#region user annotations
		/// <summary>
		/// Opens the annotation dialog at the last right-click position on the plot and adds the
		/// text there, tied by a line to the nearest point of the chosen channel.
		/// </summary>
		private void datatextmenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				int slot = -1;
				for (int i = 0; i < m_GraphAnnotations.Length; i++)
				{
					if (m_GraphAnnotations[i].chanNum == -1)
					{
						slot = i;
						break;
					}
				}
				if (slot == -1)
					return;
				GraphTextAnnotationForm dlg = new GraphTextAnnotationForm();
				dlg.GraphTextAnnotationLanguageChange();
				for (int c = 0; c < MaxChannels; c++)
				{
					if (dataChartPlot.Channels.Trace[c].Count > 0 && dataChartPlot.Channels.Trace[c].Visible)
						dlg.m_Channels.Add("CH " + (c + 1).ToString());
				}
				dlg.deleteBtn.Enabled = false;
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = dataChartPlot.PointToScreen(new Point(PlotMouseDown_x, PlotMouseDown_y));
				if (dlg.ShowDialog(this) == DialogResult.OK && dlg.m_SelectedChannel >= 0 && dlg.m_AnnotationText != "")
				{
					int chan = dlg.m_SelectedChannel;
					double x = dataChartPlot.XAxes[0].PixelsToValue(PlotMouseDown_x);
					double y = dataChartPlot.YAxes[chan].PixelsToValue(PlotMouseDown_y);
					PlotChannelTrace trace = dataChartPlot.Channels.Trace[chan];
					int nearest = 0;
					for (int k = 1; k < trace.Count; k++)
					{
						if (Math.Abs(trace[k].X - x) < Math.Abs(trace[nearest].X - x))
							nearest = k;
					}
					SetUserAnnotation(slot, chan, x, y, trace[nearest].X, trace[nearest].Y, dlg.m_AnnotationText);
					MakeUserAnnotationVisible(true);
					// The file shown at start (the demo) was not opened through LoadUserAnnotation.
					if (m_GraphAnnotationFileName == "" && m_FileOpened != "")
						m_GraphAnnotationFileName = Path.ChangeExtension(m_FileOpened, null) + ANNOTATIONFILEEXT;
					SaveUserAnnotation();
				}
				dlg.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills annotation slot i: the text at (x, y) on the channel's axes and a line from the
		/// data point (px, py) to the text, both in the channel colour, and puts them on the plot.
		/// </summary>
		private void SetUserAnnotation(int i, int chan, double x, double y, double px, double py, string text)
		{
			PlotAnnotationText txt = m_GraphAnnotations[i].graphTextAnnotation;
			PlotAnnotationLine line = m_GraphAnnotations[i].graphLineAnnotation;
			m_GraphAnnotations[i].chanNum = chan;
			txt.XAxisName = dataChartPlot.XAxes[0].Name;
			txt.YAxisName = dataChartPlot.YAxes[chan].Name;
			txt.Text = text;
			txt.ForeColor = ChannelsProperty[chan].chanColor;
			txt.UserCanEdit = true;
			line.XAxisName = txt.XAxisName;
			line.YAxisName = txt.YAxisName;
			line.X = px;
			line.Y = py;
			line.Pen.Color = ChannelsProperty[chan].chanColor;
			line.UserCanEdit = false;
			txt.X = x;
			txt.Y = y;
			line.X2 = x;
			line.Y2 = y;
			if (!dataChartPlot.Annotations.Contains(line))
				dataChartPlot.Annotations.Add(line);
			if (!dataChartPlot.Annotations.Contains(txt))
				dataChartPlot.Annotations.Add(txt);
		}

		/// <summary>
		/// A moved text keeps its line: the line's free end follows the text position.
		/// </summary>
		private void graphTextAnnotation_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			for (int i = 0; i < m_GraphAnnotations.Length; i++)
			{
				if (m_GraphAnnotations[i].graphTextAnnotation == sender)
				{
					m_GraphAnnotations[i].graphLineAnnotation.X2 = m_GraphAnnotations[i].graphTextAnnotation.X;
					m_GraphAnnotations[i].graphLineAnnotation.Y2 = m_GraphAnnotations[i].graphTextAnnotation.Y;
					break;
				}
			}
		}

		/// <summary>
		/// Edits a user annotation: OK takes the new text, Delete frees the slot and removes the
		/// text and its line from the plot. The annotation file is written afterwards.
		/// </summary>
		private void graphTextAnnotation_DoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				int i;
				for (i = 0; i < m_GraphAnnotations.Length; i++)
				{
					if (m_GraphAnnotations[i].graphTextAnnotation == sender)
						break;
				}
				if (i == m_GraphAnnotations.Length || m_GraphAnnotations[i].chanNum == -1)
					return;
				GraphTextAnnotationForm dlg = new GraphTextAnnotationForm();
				dlg.GraphTextAnnotationLanguageChange();
				dlg.m_Channels.Add("CH " + (m_GraphAnnotations[i].chanNum + 1).ToString());
				dlg.m_SelectedChannel = m_GraphAnnotations[i].chanNum;
				dlg.graphAnnotationtextBox.Text = m_GraphAnnotations[i].graphTextAnnotation.Text;
				DialogResult result = dlg.ShowDialog(this);
				if (result == DialogResult.OK && dlg.m_AnnotationText != "")
				{
					m_GraphAnnotations[i].graphTextAnnotation.Text = dlg.m_AnnotationText;
				}
				else if (result == DialogResult.No)
				{
					dataChartPlot.Annotations.Remove(m_GraphAnnotations[i].graphTextAnnotation);
					dataChartPlot.Annotations.Remove(m_GraphAnnotations[i].graphLineAnnotation);
					m_GraphAnnotations[i].chanNum = -1;
				}
				dlg.Dispose();
				SaveUserAnnotation();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the used annotation slots to m_GraphAnnotationFileName, one line each:
		/// channel, text X, text Y, point X, point Y and the text, tab separated. With no
		/// annotation left the file is removed.
		/// </summary>
		private void SaveUserAnnotation()
		{
			if (m_GraphAnnotationFileName == "" || m_GraphAnnotations == null)
				return;
			try
			{
				ArrayList lines = new ArrayList();
				CultureInfo ci = CultureInfo.InvariantCulture;
				for (int i = 0; i < m_GraphAnnotations.Length; i++)
				{
					if (m_GraphAnnotations[i].chanNum == -1)
						continue;
					PlotAnnotationText txt = m_GraphAnnotations[i].graphTextAnnotation;
					PlotAnnotationLine line = m_GraphAnnotations[i].graphLineAnnotation;
					lines.Add(m_GraphAnnotations[i].chanNum.ToString(ci) + "\t" + txt.X.ToString("R", ci) + "\t" + txt.Y.ToString("R", ci)
						+ "\t" + line.X.ToString("R", ci) + "\t" + line.Y.ToString("R", ci) + "\t" + txt.Text.Replace('\t', ' ').Replace("\r", "").Replace('\n', ' '));
				}
				if (lines.Count == 0)
				{
					if (File.Exists(m_GraphAnnotationFileName))
						File.Delete(m_GraphAnnotationFileName);
					return;
				}
				File.WriteAllLines(m_GraphAnnotationFileName, (string[])lines.ToArray(typeof(string)));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Names the annotation file after the open data file and puts the annotations it holds
		/// on the plot, hidden until MakeUserAnnotationVisible. Slots not in the file are freed.
		/// </summary>
		private void LoadUserAnnotation()
		{
			if (m_GraphAnnotations == null)
				return;
			for (int i = 0; i < m_GraphAnnotations.Length; i++)
			{
				if (m_GraphAnnotations[i].chanNum != -1)
				{
					dataChartPlot.Annotations.Remove(m_GraphAnnotations[i].graphTextAnnotation);
					dataChartPlot.Annotations.Remove(m_GraphAnnotations[i].graphLineAnnotation);
				}
				m_GraphAnnotations[i].chanNum = -1;
			}
			if (m_FileOpened == "")
				return;
			m_GraphAnnotationFileName = Path.ChangeExtension(m_FileOpened, null) + ANNOTATIONFILEEXT;
			try
			{
				if (!File.Exists(m_GraphAnnotationFileName))
					return;
				CultureInfo ci = CultureInfo.InvariantCulture;
				int slot = 0;
				foreach (string l in File.ReadAllLines(m_GraphAnnotationFileName))
				{
					string[] f = l.Split(new char[] { '\t' }, 6);
					if (f.Length < 6 || slot >= m_GraphAnnotations.Length)
						continue;
					int chan = int.Parse(f[0], ci);
					if (chan < 0 || chan >= MaxChannels)
						continue;
					SetUserAnnotation(slot, chan, double.Parse(f[1], ci), double.Parse(f[2], ci),
						double.Parse(f[3], ci), double.Parse(f[4], ci), f[5]);
					m_GraphAnnotations[slot].graphTextAnnotation.Visible = false;
					m_GraphAnnotations[slot].graphLineAnnotation.Visible = false;
					slot++;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows or hides every used annotation; a shown one stays hidden while its trace is.
		/// </summary>
		private void MakeUserAnnotationVisible(bool visible)
		{
			if (m_GraphAnnotations == null)
				return;
			for (int i = 0; i < m_GraphAnnotations.Length; i++)
			{
				int chan = m_GraphAnnotations[i].chanNum;
				if (chan == -1)
					continue;
				bool show = visible && dataChartPlot.Channels.Trace[chan].Visible;
				m_GraphAnnotations[i].graphTextAnnotation.Visible = show;
				m_GraphAnnotations[i].graphLineAnnotation.Visible = show;
			}
		}
		#endregion

		#region main plot axes, cursor and printing
		/// <summary>
		/// Keeps the graph scroll bar at the view's first sample and, while synchronised, hands
		/// the X range to every channel page. Ignored while printing splits pages.
		/// </summary>
		private void XScaleRange_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			if (m_PlotPrintStuct.printPlot)
				return;
			try
			{
				if (m_MaxMinChannelS.chanIndex >= 0)
				{
					PlotChannelTrace trace = dataChartPlot.Channels.Trace[m_MaxMinChannelS.chanIndex];
					double min = dataChartPlot.XAxes[0].Min;
					if (trace.Count > 0)
					{
						if (min < trace[0].X)
							graphhScrollBar.Value = graphhScrollBar.Minimum;
						else if (min > trace[trace.Count - 1].X)
							graphhScrollBar.Value = graphhScrollBar.Maximum;
						else
						{
							int index = 0;
							while (index < trace.Count && trace[index].X < min)
								index++;
							graphhScrollBar.Value = (int)((float)index / (float)trace.Count * graphhScrollBar.Maximum);
						}
					}
				}
				if (!synchronizecheckBox.Checked)
					return;
				for (int i = 0; i < ChannelPages.Length; i++)
				{
					if (ChannelPages[i] == null)
						continue;
					Plot plot = ChannelPages[i].ChannelPlot();
					if (plot.XAxes[0].Min != dataChartPlot.XAxes[0].Min || plot.XAxes[0].Span != dataChartPlot.XAxes[0].Span)
					{
						plot.XAxes[0].Min = dataChartPlot.XAxes[0].Min;
						plot.XAxes[0].Span = dataChartPlot.XAxes[0].Span;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// While synchronised, hands each channel's Y range to its channel page.
		/// </summary>
		private void YScaleRange_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			if (m_PlotPrintStuct.printPlot || !synchronizecheckBox.Checked)
				return;
			try
			{
				for (int i = 0; i < ChannelPages.Length; i++)
				{
					if (ChannelPages[i] == null)
						continue;
					Plot plot = ChannelPages[i].ChannelPlot();
					if (plot.YAxes[0].Min != dataChartPlot.YAxes[i].Min || plot.YAxes[0].Span != dataChartPlot.YAxes[i].Span)
					{
						plot.YAxes[0].Min = dataChartPlot.YAxes[i].Min;
						plot.YAxes[0].Span = dataChartPlot.YAxes[i].Span;
					}
				}
			}
			catch
			{
			}
		}

		// The cursor values are shown by the CustomizeHintText handlers; as on the channel
		// pages, a moved pointer or a changed cursor needs nothing more.
		private void DataCursorPointer1_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
		}

		private void DataCursor_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// The first call saves the axis colours, the X range and the background, then prints
		/// white with black axes.
		/// </summary>
		private void PrintAdapter_PrintBefore(object sender, PrintEventArgs e)
		{
			try
			{
				if (m_PlotPrintStuct.printCount == 0)
				{
					m_PlotPrintStuct.y_AxesIndex = m_MaxMinChannelS.chanIndex >= 0 ? m_MaxMinChannelS.chanIndex : 0;
					m_PlotPrintStuct.y_AxesColor = dataChartPlot.YAxes[m_PlotPrintStuct.y_AxesIndex].Color;
					dataChartPlot.YAxes[m_PlotPrintStuct.y_AxesIndex].Color = Color.Black;
					m_PlotPrintStuct.x_AxesMin = dataChartPlot.XAxes[0].Min;
					m_PlotPrintStuct.x_AxesMax = dataChartPlot.XAxes[0].Max;
					m_PlotPrintStuct.x_AxesColor = dataChartPlot.XAxes[0].Color;
					dataChartPlot.XAxes[0].Color = Color.Black;
					m_PlotPrintStuct.plotBkColor = dataChartPlot.BackColor;
					m_PlotPrintStuct.printPlot = true;
				}
				m_PlotPrintStuct.printCount++;
				dataChartPlot.BackColor = Color.White;
				dataChartPlot.ForeColor = Color.Black;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Restores what PrintBefore saved and resets the page-split state.
		/// </summary>
		private void PrintAdapter_PrintAfter(object sender, PrintEventArgs e)
		{
			try
			{
				if (m_PlotPrintStuct.printCount != 0)
				{
					dataChartPlot.BackColor = m_PlotPrintStuct.plotBkColor;
					dataChartPlot.YAxes[m_PlotPrintStuct.y_AxesIndex].Color = m_PlotPrintStuct.y_AxesColor;
					dataChartPlot.XAxes[0].Color = m_PlotPrintStuct.x_AxesColor;
					dataChartPlot.XAxes[0].Min = m_PlotPrintStuct.x_AxesMin;
					dataChartPlot.XAxes[0].Span = m_PlotPrintStuct.x_AxesMax - m_PlotPrintStuct.x_AxesMin;
					m_PlotPrintStuct.printCount = 0;
					m_PlotPrintStuct.x_AxesMin = 0;
					m_PlotPrintStuct.x_AxesMax = 0;
					m_PlotPrintStuct.splitSpan = 0;
					m_PlotPrintStuct.prevPrintPage = 0;
				}
				m_PlotPrintStuct.printPlot = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// One page for the current view; otherwise the recorded range (XMinVal to XMaxVal) is
		/// cut into totalPages equal spans, each page starting where the last ended and carrying
		/// its own start date in the header.
		/// </summary>
		private void PrintAdapter_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				if (m_PlotPrintStuct.currentPage)
				{
					e.HasMorePages = false;
					return;
				}
				if (e.PageNumber == 1)
					m_PlotPrintStuct.splitSpan = (m_MaxMinChannelS.XMaxVal - m_MaxMinChannelS.XMinVal) / m_PlotPrintStuct.totalPages;
				if (m_PlotPrintStuct.prevPrintPage != e.PageNumber)
				{
					if (e.PageNumber == 1)
					{
						dataChartPlot.XAxes[0].Min = m_MaxMinChannelS.XMinVal;
					}
					else
					{
						dataChartPlot.XAxes[0].Min = dataChartPlot.XAxes[0].Max;
						string[] subText = dataChartPlot.Labels[0].Text.Split(m_LineSeperator, StringSplitOptions.RemoveEmptyEntries);
						dataChartPlot.Labels[0].Text = "Data Date:          " + ReturnCorrectDateFormat(DateTime.FromOADate(dataChartPlot.XAxes[0].Min))
							+ "                       Unit Tag:               " + m_MaxMinChannelS.UnitTag + "\r\n\r\n";
						for (int i = 1; i < subText.Length; i++)
							dataChartPlot.Labels[0].Text += subText[i] + "\r\n";
					}
					dataChartPlot.XAxes[0].Span = m_PlotPrintStuct.splitSpan;
					m_PlotPrintStuct.prevPrintPage = e.PageNumber;
				}
				e.HasMorePages = e.PageNumber < m_PlotPrintStuct.totalPages;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Can't print graph. " + ex.Message);
			}
		}

		/// <summary>
		/// Puts the main plot back to the X span and the Y scales recorded when the data was
		/// plotted. Jumping to the beginning then replaces the saved X minimum with the first
		/// sample's X, as on the channel pages.
		/// </summary>
		private void btnOrigScale_Click(object sender, EventArgs e)
		{
			try
			{
				dataChartPlot.SuspendLayout();
				dataChartPlot.XAxes[0].Min = OrigX_ScaleSet.min;
				dataChartPlot.XAxes[0].Span = OrigX_ScaleSet.span;
				for (int i = 0; i < MaxChannels; i++)
				{
					dataChartPlot.YAxes[i].Min = OrigY_ScaleSet[i].min;
					dataChartPlot.YAxes[i].Span = OrigY_ScaleSet[i].span;
				}
				toBeginningButton_Click(toBeginningButton, e);
				dataChartPlot.ResumeLayout();
			}
			catch
			{ }
		}
		#endregion

		#region device manager
		private void btnViewAll_Click(object sender, System.EventArgs e)
		{
			ViewAllServers();
			serverTV.ExpandAll();
		}

		/// <summary>
		/// Adds the OPC server (or, for Modbus, the recorder) chosen in OpcServerBrowser to the
		/// first free slot and to the server tree, named "id [description]".
		/// </summary>
		private void btnAddOpcServer_Click(object sender, System.EventArgs e)
		{
			OpcServerBrowser dlg = new OpcServerBrowser();
			OpcServerBrowsLanguageChange(dlg);
			try
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				if (m_ClientUsed == "NORDY")
				{
					for (int x = 0; x < OpcServers.Length; x++)
					{
						if (OpcServers[x].ServerID != 0xff)
							continue;
						OpcServers[x].Path = dlg.Machine;
						OpcServers[x].appID = dlg.SelectedServer;
						OpcServers[x].Description = dlg.Description;
						OpcServers[x].ServerID = (byte)x;
						OpcServers[x].UpdateRate = dlg.UpdateRate;
						serverTV.Nodes.Add(OpcServers[x].appID + " [" + OpcServers[x].Description + "]");
						return;
					}
					MessageBox.Show("No more OPC server can be added.");
				}
				else if (m_ClientUsed == "MODBUS")
				{
					for (int x = 0; x < m_ModbusDeviceMgrServer.Length; x++)
					{
						if (m_ModbusDeviceMgrServer[x].IP != "")
							continue;
						m_ModbusDeviceMgrServer[x].IP = dlg.Machine;
						m_ModbusDeviceMgrServer[x].Description = dlg.Description;
						m_ModbusDeviceMgrServer[x].UpdateRate = dlg.UpdateRate;
						m_ModbusDeviceMgrServer[x].IsDeviceManager = true;
						serverTV.Nodes.Add(dlg.Machine + " [" + dlg.Description + "]");
						return;
					}
					MessageBox.Show("No more device can be added.");
				}
			}
			catch
			{
			}
			finally
			{
				dlg.Dispose();
			}
		}
		#endregion

		#region real-time view page
		private void rtpjbkimagbtn_Click(object sender, System.EventArgs e)
		{
			if (m_userIndex >= 0 && ((S_Password)PasswordList[m_userIndex]).Active && ((S_Password)PasswordList[m_userIndex]).Level == 0)
			{
				MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", "No Access", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			OpenFileDialog fOpen = new OpenFileDialog();
			try
			{
				fOpen.Title = "Open File";
				fOpen.Filter = "All image files (*.bmp;*.jpg;*.jpeg;*.gif;*.png;*ico)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.ico";
				fOpen.InitialDirectory = AppPath;
				if (fOpen.ShowDialog() == DialogResult.OK)
					realtimeviewtoppanel.BackgroundImage = Image.FromFile(fOpen.FileName);
			}
			catch
			{
			}
			fOpen.Dispose();
		}

		private void clearrtbkimgbtn_Click(object sender, System.EventArgs e)
		{
			if (m_userIndex >= 0 && ((S_Password)PasswordList[m_userIndex]).Active && ((S_Password)PasswordList[m_userIndex]).Level == 0)
			{
				MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", "No Access", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			realtimeviewtoppanel.BackgroundImage = null;
		}

		private void realtimeviewvScrollBarV_Scroll(object sender, ScrollEventArgs e)
		{
			realtimeviewtoppanel.Location = new Point(realtimeviewtoppanel.Location.X, 32 - realtimeviewvScrollBarV.Value);
		}

		private void realtimevewHScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			realtimeviewtoppanel.Location = new Point(-realtimevewHScrollBar.Value, realtimeviewtoppanel.Location.Y);
		}

		/// <summary>
		/// Value text of a view OPC item id ("server.item" or "server.item.child"), or "" when
		/// the item's path no longer matches the name stored with the widget.
		/// </summary>
		private string GetOpcViewItemValue(string id, string name, out int server, out int tag, out object combATime)
		{
			string[] subs = id.Split('.');
			server = int.Parse(subs[0]);
			tag = int.Parse(subs[1]);
			combATime = null;
			string path = m_OpcRealTimeViewServers[server].appID + " [" + m_OpcRealTimeViewServers[server].Description + "]\\" + m_OpcRealTimeViewServers[server].OpcItem[tag].Alliance;
			object v = null;
			if (subs.Length == 2)
			{
				if (path == name)
					v = m_OpcRealTimeViewServers[server].OpcItem[tag].Value;
			}
			else
			{
				OPC_ChildItem.ChildItm child = (OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[server].OpcItem[tag].ChildrenItems[int.Parse(subs[2])];
				if (path + "\\" + child.Alliance == name)
				{
					v = child.Value;
					string[] parts = m_OpcRealTimeViewServers[server].OpcItem[tag].TagName.Split('.');
					if (parts.Length > 1 && parts[1].Length >= 5 && parts[1].Substring(0, 5) == "CombA" && child.TagName == "Value")
						combATime = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[server].OpcItem[tag].ChildrenItems[2]).Value;
				}
			}
			return v == null ? "" : v.ToString();
		}

		/// <summary>
		/// The real-time view's trend refresh, as trendUpdateTimer_Tick does for the design page:
		/// each active trend widget samples its channels once its update rate is reached.
		/// </summary>
		private void viewTrendUpdatetimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				viewTrendUpdatetimer.Enabled = false;
				if (m_ClientUsed == "NORDY")
				{
					int server, tag;
					object combATime;
					for (int i = 0; i < TheTrendViewWidgets.Count; i++)
					{
						TrendWidget thewidget = (TrendWidget)TheTrendViewWidgets[i];
						TrendWidget.Trend_Struct ws = thewidget.Trend_S;
						if (thewidget.IsDeleted)
						{
							ws.RotateTimer.Enabled = false;
							ws.RotateTimer.Dispose();
							thewidget.Trend_S = ws;
							TheTrendViewWidgets.RemoveAt(i);
							i--;
							continue;
						}
						if (!thewidget.IsActivated)
							continue;
						if (ws.CurrentTimer.Interval == ws.UpdateRate.Interval)
						{
							Plot trendplot = thewidget.trendplot;
							for (int j = 0; j < trendplot.Channels.Count; j++)
							{
								TrendWidget.Channel_Struct ch = (TrendWidget.Channel_Struct)ws.Channel_S[j];
								if (ch.id != "")
								{
									string val = GetOpcViewItemValue(ch.id, ch.name, out server, out tag, out combATime);
									DateTime dt = combATime != null ? (DateTime)combATime : DateTime.Now;
									try
									{
										double y = double.Parse(val);
										try
										{
											trendplot.Channels[j].AddXY(dt, y);
											thewidget.m_ShowTimeBkMsg = false;
										}
										catch
										{
											bool sameTime = combATime != null && dt.CompareTo(DateTime.FromOADate(trendplot.Channels.Trace[j][trendplot.Channels.Trace[j].Count - 1].X)) == 0;
											if (!thewidget.m_ShowTimeBkMsg && !sameTime)
											{
												if (MessageBox.Show("Times in next block earlier than prior block.\r\nContinue?\r\n\r\nNote: Continuing will erase prior data in graph.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
												{
													for (int k = 0; k < trendplot.Channels.Count; k++)
														trendplot.Channels.Trace[k].Clear();
												}
												else
												{
													thewidget.m_ShowTimeBkMsg = true;
												}
											}
										}
										double hval = ch.HAlarmSP, lval = ch.LAlarmSP;
										bool check = !ch.useInternalAlarm;
										if (ch.useInternalAlarm && combATime != null)
										{
											GetHighLowAlarmSP(m_OpcRealTimeViewServers, server, tag, out hval, out lval);
											if (hval == -999998) hval = 999998;
											if (lval == 999998) lval = -999998;
											check = true;
										}
										if (check && (y > hval || y < lval))
										{
											ch.PenAlarm.Color = ch.AlarmColor;
											trendplot.Channels.Trace[j][trendplot.Channels.Trace[j].Count - 1].Trace = ch.PenAlarm;
										}
									}
									catch
									{
									}
								}
								if (ch.useOPCItem)
								{
									try
									{
										double dval = double.Parse(GetOpcViewItemValue(ch.minId, ch.minName, out server, out tag, out combATime));
										if (ch.YMin != dval)
										{
											ch.YMin = dval;
											ws.Channel_S[j] = ch;
											thewidget.Trend_S = ws;
											if (!ws.RotateTimer.Enabled && ws.YAxesChannel == j)
												trendplot.YAxes[0].Min = dval;
										}
									}
									catch
									{
									}
									try
									{
										double dval = double.Parse(GetOpcViewItemValue(ch.maxId, ch.maxName, out server, out tag, out combATime));
										if (ch.YMax != dval)
										{
											ch.YMax = dval;
											ws.Channel_S[j] = ch;
											thewidget.Trend_S = ws;
											if (!ws.RotateTimer.Enabled && ws.YAxesChannel == j)
												trendplot.YAxes[0].Span = dval - trendplot.YAxes[0].Min;
										}
									}
									catch
									{
									}
								}
							}
							for (int j = 0; j < thewidget.Labels.Length; j++)
							{
								labelControl lbl = thewidget.Labels[j];
								if (lbl == null || lbl.m_Id == "")
									continue;
								string val = GetOpcViewItemValue(lbl.m_Id, lbl.m_Name, out server, out tag, out combATime);
								double dval;
								if (double.TryParse(val, out dval))
									val = dval <= OverRangeVal ? lbl.overangeMsg : dval.ToString("F" + lbl.m_Precision.ToString());
								if (lbl.label.Text != val)
									lbl.Size = GetResonableSize(val, lbl.label.Font);
								lbl.label.Text = val;
							}
							ws.CurrentTimer.Interval = 100;
						}
						else if (ws.CurrentTimer.Interval < ws.UpdateRate.Interval)
						{
							ws.CurrentTimer.Interval += Math.Min(100, ws.UpdateRate.Interval - ws.CurrentTimer.Interval);
						}
						else
						{
							ws.CurrentTimer.Interval = 100;
						}
						thewidget.Trend_S = ws;
					}
				}
				else if (m_ClientUsed == "MODBUS")
				{
					ModbusUpdateRealtimeTrendWidget();
				}
				if (TheTrendViewWidgets.Count > 0)
					viewTrendUpdatetimer.Enabled = true;
			}
			catch
			{
				if (TheTrendViewWidgets.Count > 0)
					viewTrendUpdatetimer.Enabled = true;
			}
		}
		#endregion

		#region recording and device logs
		/// <summary>
		/// True when the drive of a record file ("C:") has more free space for this user than
		/// one record file may take (the MaxFileSize option: 512KB, 1M or 2M).
		/// </summary>
		public static bool GetDriveSpaceAvailable(string drive)
		{
			try
			{
				// A record path without a drive letter comes whole ("/data/run.dat:"): its folder is asked.
				string dir = drive.Length > 2 ? Path.GetDirectoryName(drive.TrimEnd(':')) : drive + "\\";
				if (!GetDiskFreeSpaceEx(dir, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes))
					return false;
				ulong need = 1024 * 1024;
				if (m_MaxFileSize == "512KB")
					need = 512 * 1024;
				else if (m_MaxFileSize == "2M")
					need = 2 * 1024 * 1024;
				return FreeBytesAvailable > need;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Shows a recorder log file the user picks (one downloaded from the recorder's LOG
		/// folder) in DeviceLogFileDlg.
		/// </summary>
		private void devicelogmenuItem_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fOpen = new OpenFileDialog();
			try
			{
				fOpen.Title = "Open File";
				fOpen.Filter = "Log files (*.log;*.txt)|*.log;*.txt|All files (*.*)|*.*";
				fOpen.InitialDirectory = AppPath;
				if (fOpen.ShowDialog() == DialogResult.OK)
				{
					DeviceLogFileDlg dlg = new DeviceLogFileDlg();
					dlg.m_LogFile = fOpen.FileName;
					dlg.m_AppPath = AppPath;
					dlg.m_RememberDir = m_RememberDirectory;
					dlg.ShowDialog(this);
					dlg.Dispose();
				}
			}
			catch
			{
			}
			fOpen.Dispose();
		}
		#endregion
	}
}
