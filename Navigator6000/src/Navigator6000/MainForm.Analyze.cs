/*
 * Handles the analysis toolbar of the main form: zooming the Y axes of chart channels, jumping the
 * X axis to either end of the data, and switching the chart's data cursors between per-channel
 * cursors and a single value or period cursor. The zoom handlers fill a modal dialog's channel
 * check boxes from the visibility of the 18 items in channelsScalelistBox, apply the result to
 * dataChartPlot.YAxes, and then clear the chart mode held in Selected. The cursor handlers share
 * one pattern: return when no entry in ChannelsScaleBox is visible, then branch on which cursors
 * are visible now. ShowCursorInfor re-lays out the plot, the previous-block button and the scroll
 * bar around the cursor value list box. ResizeColumnToContent rebuilds a DataGrid's table style
 * with columns sized to their measured text.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

using Iocomp.Classes;
using Iocomp.Types;

namespace Navigator6000 {
	public partial class MainForm : System.Windows.Forms.Form {
		#region Private Functions

		/// <summary>
		/// Lets the user type a Y range and applies it to the chosen channels. Indexes 0 to 17 of
		/// channelsScalelistBox are read directly, so the list box must hold at least 18 CheckBox
		/// items or this handler throws.
		/// </summary>
		private void manualzoombtn_Click(object sender, System.EventArgs e)
		{			
			ManualZoomDlg dlg = new ManualZoomDlg();

			// Runs before the check boxes are set and before the dialog is shown.
			dlg.LanguageChange();

			// A channel can be picked in the dialog only while its scale check box is visible on
			// the form.
			dlg.chan1checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[0]).Visible; 
			dlg.chan2checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[1]).Visible;
			dlg.chan3checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[2]).Visible;
			dlg.chan4checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[3]).Visible;
			dlg.chan5checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[4]).Visible;
			dlg.chan6checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[5]).Visible;
			dlg.chan7checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[6]).Visible;
			dlg.chan8checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[7]).Visible;
			dlg.chan9checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[8]).Visible;
			dlg.chan10checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[9]).Visible;
			dlg.chan11checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[10]).Visible;
			dlg.chan12checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[11]).Visible;
			dlg.chan13checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[12]).Visible;
			dlg.chan14checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[13]).Visible;
			dlg.chan15checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[14]).Visible;
			dlg.chan16checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[15]).Visible;
			dlg.chan17checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[16]).Visible;
			dlg.chan18checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[17]).Visible;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Each entry of m_Chans is used as a Y axis index. Span is the range width, so
				// with m_Min -2 and m_Max 8 every chosen axis gets Min -2 and Span 10.
				for (int i = 0; i < dlg.m_Chans.Count; i++)
				{
					((PlotAxis)this.dataChartPlot.YAxes[(int)(dlg.m_Chans[i])]).Min = dlg.m_Min;
					((PlotAxis)this.dataChartPlot.YAxes[(int)(dlg.m_Chans[i])]).Span = (dlg.m_Max - dlg.m_Min);
				}
			}					

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// once its values have been read.
			dlg.Dispose();
			dlg = null;

			// Runs whether the dialog was accepted or cancelled, and leaves the chart out of any
			// mode held in Selected.
			selectButton.Enabled = true;
			if (Selected != 0)
			{
				penButton.Enabled = true;
				zoomWindowButton.Enabled = true;
				// For mode 1 the toolbar adapter's axes-scroll click is invoked again, and for
				// mode 4 its select click, before Selected goes back to 0 and the cursor returns
				// to the default arrow.
				if (Selected == 1)
				{
					this.dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
				}
				if (Selected == 4)
				{
					this.dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
				}
				Selected = 0;
				this.dataChartPlot.Focus();
				this.dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Zooms the chosen channels to one shared range that covers all of their original scales
		/// from OrigY_ScaleSet, so the traces can be compared on the same Y scale.
		/// </summary>
		private void zoomscalebtn_Click(object sender, System.EventArgs e)
		{			
			// Start values for the running minimum and maximum. Each chosen channel's original
			// minimum can lower min, and its original minimum plus span can raise max.
			double min = 99999;
			double max = -99999;
			
			ZoomScalesDlg dlg = new ZoomScalesDlg();

			dlg.LanguageChange();

			dlg.chan1checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[0]).Visible; 
			dlg.chan2checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[1]).Visible;
			dlg.chan3checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[2]).Visible;
			dlg.chan4checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[3]).Visible;
			dlg.chan5checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[4]).Visible;
			dlg.chan6checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[5]).Visible;
			dlg.chan7checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[6]).Visible;
			dlg.chan8checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[7]).Visible;
			dlg.chan9checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[8]).Visible;
			dlg.chan10checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[9]).Visible;
			dlg.chan11checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[10]).Visible;
			dlg.chan12checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[11]).Visible;
			dlg.chan13checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[12]).Visible;
			dlg.chan14checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[13]).Visible;
			dlg.chan15checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[14]).Visible;
			dlg.chan16checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[15]).Visible;
			dlg.chan17checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[16]).Visible;
			dlg.chan18checkBox.Enabled = ((CheckBox)channelsScalelistBox.Items[17]).Visible;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// First pass finds the union of the original ranges. Example: one channel with min
				// 0 and span 10, another with min -5 and span 20, give min -5 and max 15.
				for (int i = 0; i < dlg.m_Chans.Count; i++)
				{
					if (OrigY_ScaleSet[(int)(dlg.m_Chans[i])].min < min)
					{
						min = OrigY_ScaleSet[(int)(dlg.m_Chans[i])].min;
					}
					double newmax = OrigY_ScaleSet[(int)(dlg.m_Chans[i])].min + OrigY_ScaleSet[(int)(dlg.m_Chans[i])].span;
					if (newmax > max)
					{
						max = newmax;
					}
				}

				// Second pass gives every chosen axis that union, so in the example each gets Min
				// -5 and Span 20. If m_Chans is empty, neither loop runs and no axis changes.
				for (int i = 0; i < dlg.m_Chans.Count; i++)
				{
					((PlotAxis)this.dataChartPlot.YAxes[(int)(dlg.m_Chans[i])]).Min = min;
					((PlotAxis)this.dataChartPlot.YAxes[(int)(dlg.m_Chans[i])]).Span = (max - min);
				}
			}			

			// The dialog is disposed and the mode is reset in the same way as after the manual
			// zoom.
			dlg.Dispose();
			dlg = null;

			selectButton.Enabled = true;
			if (Selected != 0)
			{
				penButton.Enabled = true;
				zoomWindowButton.Enabled = true;
				if (Selected == 1)
				{
					this.dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
				}
				if (Selected == 4)
				{
					this.dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
				}
				Selected = 0;
				this.dataChartPlot.Focus();
				this.dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Moves the first X axis so that it starts at the smallest X value in m_MaxMinChannelS.
		/// The span is left as it is, so the width of the visible window stays the same.
		/// </summary>
		private void toBeginningButton_Click(object sender, System.EventArgs e)
		{		
			((PlotAxis)this.dataChartPlot.XAxes[0]).Min = m_MaxMinChannelS.XMinVal;
			// Both time-block buttons become usable again after the jump.
			prevtimeblockBtn.Enabled = true;
			nexttimeblockBtn.Enabled = true;
		}

		/// <summary>
		/// Places the X window so that its right edge is the largest X value. Example: XMaxVal 100
		/// with a span of 20 sets Min to 80.
		/// </summary>
		private void toEndButton_Click(object sender, System.EventArgs e)
		{					
			// Nothing moves when XMaxVal holds -999998.
			if (m_MaxMinChannelS.XMaxVal != -999998)
			{
				((PlotAxis)this.dataChartPlot.XAxes[0]).Min = m_MaxMinChannelS.XMaxVal - ((PlotAxis)this.dataChartPlot.XAxes[0]).Span;
			}
		}

		/// <summary>
		/// Toggles the per-channel data cursors and the cursor value panel. With per-channel
		/// cursors on, it turns them off through the toolbar and hides the panel. Otherwise it
		/// shows one cursor per channel and shows the panel.
		/// </summary>
		private void dataCursorButton_Click(object sender, System.EventArgs e)
		{
            try
            {
                bool IsAnyChansVisible = false;
                bool b;
                int i;

                // Does nothing unless at least one entry in ChannelsScaleBox is visible.
                for (i = 0; i < ChannelsScaleBox.Length; i++)
                {
                    if (ChannelsScaleBox[i].Visible == true)
                    {
                        IsAnyChansVisible = true;
                        break;
                    }
                }
                if (IsAnyChansVisible == false)
                {
                    return;
                }

                // True when any of the 18 per-channel cursors is showing.
                b = dataChartPlot.DataCursors.Channels[0].Visible ||
                   dataChartPlot.DataCursors.Channels[1].Visible ||
                   dataChartPlot.DataCursors.Channels[2].Visible ||
                   dataChartPlot.DataCursors.Channels[3].Visible ||
                   dataChartPlot.DataCursors.Channels[4].Visible ||
                   dataChartPlot.DataCursors.Channels[5].Visible ||
                   dataChartPlot.DataCursors.Channels[6].Visible ||
                   dataChartPlot.DataCursors.Channels[7].Visible ||
                   dataChartPlot.DataCursors.Channels[8].Visible ||
                   dataChartPlot.DataCursors.Channels[9].Visible ||
                   dataChartPlot.DataCursors.Channels[10].Visible ||
                   dataChartPlot.DataCursors.Channels[11].Visible ||
                   dataChartPlot.DataCursors.Channels[12].Visible ||
                   dataChartPlot.DataCursors.Channels[13].Visible ||
                   dataChartPlot.DataCursors.Channels[14].Visible ||
                   dataChartPlot.DataCursors.Channels[15].Visible ||
                   dataChartPlot.DataCursors.Channels[16].Visible ||
                   dataChartPlot.DataCursors.Channels[17].Visible;

                if (b == true)
                {
                    // Invokes the chart toolbar's data-cursor action. The panel is hidden only if
                    // it is showing, because ShowCursorInfor changes widths by adding or
                    // subtracting the list box width and must not run twice in the same direction.
                    this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
                    //turn off cursor info
                    if (this.cursorvalslistBox.Visible == true)
                    {
                        SetVisible(this.cursorlabel, false);
                        SetVisible(this.cursorvalslistBox, false);
                        ShowCursorInfor(false);
                    }
                }
                else
                {
                    // The single cursor at m_SingleCursorIndex is showing. It is hidden and
                    // swapped for per-channel cursors, with no toolbar action.
                    b = dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible;
                    if (b == true)
                    {
                        dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = false;
                        // A channel's cursor follows the visibility of that channel's check box in
                        // channelstracelistBox, so hidden traces get no cursor.
                        for (i = 0; i < MaxChannels; i++)
                        {
                            if (((CheckBox)channelstracelistBox.Items[i]).Visible == true)
                            {
                                dataChartPlot.DataCursors.Channels[i].Visible = true;
                            }
                            else
                            {
                                dataChartPlot.DataCursors.Channels[i].Visible = false;
                            }
                        }

                        //turn on cursor info
                        if (this.cursorvalslistBox.Visible == false)
                        {
                            SetVisible(this.cursorlabel, true);
                            SetVisible(this.cursorvalslistBox, true);

                            ShowCursorInfor(true);
                        }

                    }
                    else
                    {
                        // No cursor of either kind is showing. The toolbar's data-cursor action is
                        // invoked first, and then the same channel setup as in the previous branch
                        // is applied.
                        this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
                        this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = false;
                        for (i = 0; i < MaxChannels; i++)
                        {
                            if (((CheckBox)channelstracelistBox.Items[i]).Visible == true)
                            {
                                dataChartPlot.DataCursors.Channels[i].Visible = true;
                            }
                            else
                            {
                                dataChartPlot.DataCursors.Channels[i].Visible = false;
                            }
                        }
                        //turn on cursor info
                        if (this.cursorvalslistBox.Visible == false)
                        {
                            SetVisible(this.cursorlabel, true);
                            SetVisible(this.cursorvalslistBox, true);

                            ShowCursorInfor(true);

                        }
                    }
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// Toggles the single cursor at m_SingleCursorIndex in the CursorValue style and shows or
		/// hides the cursor value panel with it.
		/// </summary>
		private void cursorpeakbtn_Click(object sender, System.EventArgs e)
		{
			bool b;
			bool IsAnyChansVisible = false;
			int i;
			try
			{
				for (i = 0; i < ChannelsScaleBox.Length; i++)
				{
					if (ChannelsScaleBox[i].Visible == true)
					{
						IsAnyChansVisible = true;
						break;
					}
				}
				if (IsAnyChansVisible == false)
				{
					return;
				}

				// The single cursor is showing. If it is already a value cursor, the toolbar
				// action is invoked and the panel is hidden. If it is in another style, it only
				// changes to CursorValue and the panel is shown.
				b = dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible;
				if (b == true)
				{
					if (dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style == 
						PlotDataCursorMultipleStyle.CursorValue)
					{
						this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
						//turn off cursor info
						if (this.cursorvalslistBox.Visible == true)
						{
							SetVisible(this.cursorlabel, false);
							SetVisible(this.cursorvalslistBox, false);

							ShowCursorInfor(false);
						}
					}
					else
					{
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = 
							PlotDataCursorMultipleStyle.CursorValue;
						//turn on cursor info
						if (this.cursorvalslistBox.Visible == false)
						{
							SetVisible(this.cursorlabel, true);
							SetVisible(this.cursorvalslistBox, true);

							ShowCursorInfor(true);
						}
					}	 
				}
				else
				{
					// Channels[0] is checked here, as in the value-cursor button.
					b = dataChartPlot.DataCursors.Channels[0].Visible ||
						dataChartPlot.DataCursors.Channels[1].Visible ||
						dataChartPlot.DataCursors.Channels[2].Visible ||
						dataChartPlot.DataCursors.Channels[3].Visible ||
						dataChartPlot.DataCursors.Channels[4].Visible ||
						dataChartPlot.DataCursors.Channels[5].Visible ||
						dataChartPlot.DataCursors.Channels[6].Visible ||
						dataChartPlot.DataCursors.Channels[7].Visible ||
						dataChartPlot.DataCursors.Channels[8].Visible ||
						dataChartPlot.DataCursors.Channels[9].Visible ||
						dataChartPlot.DataCursors.Channels[10].Visible ||
						dataChartPlot.DataCursors.Channels[11].Visible ||
						dataChartPlot.DataCursors.Channels[12].Visible ||
						dataChartPlot.DataCursors.Channels[13].Visible ||
						dataChartPlot.DataCursors.Channels[14].Visible ||
						dataChartPlot.DataCursors.Channels[15].Visible ||
						dataChartPlot.DataCursors.Channels[16].Visible ||
						dataChartPlot.DataCursors.Channels[17].Visible;
					// Per-channel cursors are showing. All of them are hidden and replaced with
					// the single value cursor, without the toolbar action.
					if (b == true)
					{
						for (i = 0; i < MaxChannels; i++)
						{
							dataChartPlot.DataCursors.Channels[i].Visible = false;
						}
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = 
							Iocomp.Types.PlotDataCursorMultipleStyle.CursorValue;

						//turn on cursor info
						if (this.cursorvalslistBox.Visible == false)
						{
							SetVisible(this.cursorlabel, true);
							SetVisible(this.cursorvalslistBox, true);
							ShowCursorInfor(true);
						}
					}
					else
					{
						// No cursors are showing. The toolbar action is invoked first, then only
						// the single cursor is made visible in the value style.
						dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
						for (i = 0; i < MaxChannels; i++)
						{
							dataChartPlot.DataCursors.Channels[i].Visible = false;
						}
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = 
							Iocomp.Types.PlotDataCursorMultipleStyle.CursorValue;
						//turn on cursor info
						if (this.cursorvalslistBox.Visible == false)
						{
							SetVisible(this.cursorlabel, true);
							SetVisible(this.cursorvalslistBox, true);
							ShowCursorInfor(true);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like the value-cursor button but uses the CursorPeriod style. It never shows the
		/// cursor value panel.
		/// </summary>
		private void cursorperiodbtn_Click(object sender, System.EventArgs e)
		{
			bool b;
			bool IsAnyChansVisible = false;
			int i;

			//turn off cursor info
			if (this.cursorvalslistBox.Visible == true)
			{
				// The panel is hidden before any check, so it disappears even when no channel is
				// visible and the handler returns early.
				SetVisible(this.cursorlabel, false);
				SetVisible(this.cursorvalslistBox, false);

				ShowCursorInfor(false);
			}
			try
			{
				for (i = 0; i < ChannelsScaleBox.Length; i++)
				{
					if (ChannelsScaleBox[i].Visible == true)
					{
						IsAnyChansVisible = true;
						break;
					}
				}
				if (IsAnyChansVisible == false)
				{
					return;
				}

				// If the single cursor is already a period cursor, the toolbar action is invoked.
				// Otherwise its style changes to CursorPeriod in place.
				b = dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible;
				if (b == true)
				{
					if (dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style == PlotDataCursorMultipleStyle.CursorPeriod)
					{
						this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
					}
					else
					{
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = PlotDataCursorMultipleStyle.CursorPeriod;
					}	 
				}
				else
				{
					b = dataChartPlot.DataCursors.Channels[0].Visible ||
						dataChartPlot.DataCursors.Channels[1].Visible ||
						dataChartPlot.DataCursors.Channels[2].Visible ||
						dataChartPlot.DataCursors.Channels[3].Visible ||
						dataChartPlot.DataCursors.Channels[4].Visible ||
						dataChartPlot.DataCursors.Channels[5].Visible ||
						dataChartPlot.DataCursors.Channels[6].Visible ||
						dataChartPlot.DataCursors.Channels[7].Visible ||
						dataChartPlot.DataCursors.Channels[8].Visible ||
						dataChartPlot.DataCursors.Channels[9].Visible ||
						dataChartPlot.DataCursors.Channels[10].Visible ||
						dataChartPlot.DataCursors.Channels[11].Visible ||
						dataChartPlot.DataCursors.Channels[12].Visible ||
						dataChartPlot.DataCursors.Channels[13].Visible ||
						dataChartPlot.DataCursors.Channels[14].Visible ||
						dataChartPlot.DataCursors.Channels[15].Visible ||
						dataChartPlot.DataCursors.Channels[16].Visible ||
						dataChartPlot.DataCursors.Channels[17].Visible;
					// Per-channel cursors are showing. They give way to the single period cursor.
					if (b == true)
					{
						for (i = 0; i < MaxChannels; i++)
						{
							dataChartPlot.DataCursors.Channels[i].Visible = false;
						}
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = 
							Iocomp.Types.PlotDataCursorMultipleStyle.CursorPeriod;
					}
					else
					{
						// Nothing is showing. The toolbar action runs, then the single period
						// cursor is set up.
						this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
						for (i = 0; i < MaxChannels; i++)
						{
							dataChartPlot.DataCursors.Channels[i].Visible = false;
						}
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
						dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = 
							Iocomp.Types.PlotDataCursorMultipleStyle.CursorPeriod;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// With show set to true, narrows the plot by the width of cursorvalslistBox and moves it
		/// to m_PlotWithCursorPostion. With false, widens it by the same amount and moves it to
		/// m_PlotWithoutCursorPosition. Then it lays out the controls below the plot.
		/// </summary>
		private void ShowCursorInfor(bool show)
		{
			if (show == true)
			{
				System.Drawing.Size newsize = new Size();
				// The width is computed from the current width. Calling with the same flag twice
				// would narrow or widen the plot twice, so callers check cursorvalslistBox.Visible
				// first.
				newsize.Width = dataChartPlot.Width - cursorvalslistBox.Width;
				newsize.Height = dataChartPlot.Height;
				SetLocation(this.dataChartPlot, this.m_PlotWithCursorPostion);
				SetSize(this.dataChartPlot, newsize);
				// In this branch the plot, the button and the scroll bar are sent to the back. The
				// other branch brings them to the front.
				dataChartPlot.SendToBack();

				// Each position is read back from the control placed just before it, so the order
				// of these steps matters. Example: plot at (10,40) with height 300 puts the button
				// at (10,340). A button width of 24 puts the scroll bar at (34,340), and with the
				// next button at X 600 the bar's width becomes 566.
				System.Drawing.Point prevtimeblocksp=new Point();
				prevtimeblocksp.X = dataChartPlot.Location.X;
				prevtimeblocksp.Y = dataChartPlot.Location.Y + dataChartPlot.Height;
				SetLocation(this.prevtimeblockBtn, prevtimeblocksp);
				prevtimeblockBtn.SendToBack();

				System.Drawing.Point hscrollsp=new Point();
				hscrollsp.X = prevtimeblockBtn.Location.X + prevtimeblockBtn.Width;
				hscrollsp.Y = prevtimeblocksp.Y;
				SetLocation(this.graphhScrollBar, hscrollsp);

				newsize.Height = graphhScrollBar.Height;
				// The scroll bar fills the gap up to the next-block button. That button is never
				// moved here.
				newsize.Width = nexttimeblockBtn.Location.X - graphhScrollBar.Location.X;
				SetSize(this.graphhScrollBar, newsize);
                graphhScrollBar.SendToBack();
			}
			else
			{
				System.Drawing.Size newsize = new Size();
				newsize.Width = dataChartPlot.Width + cursorvalslistBox.Width;
				newsize.Height = dataChartPlot.Height;
				SetLocation(this.dataChartPlot, this.m_PlotWithoutCursorPosition);
				SetSize(this.dataChartPlot, newsize);
				dataChartPlot.BringToFront();

				System.Drawing.Point prevtimeblocksp=new Point();
				prevtimeblocksp.X = dataChartPlot.Location.X;
				prevtimeblocksp.Y = dataChartPlot.Location.Y + dataChartPlot.Height;
				SetLocation(prevtimeblockBtn, prevtimeblocksp);
				prevtimeblockBtn.BringToFront();

				System.Drawing.Point hscrollsp=new Point();
				hscrollsp.X = prevtimeblockBtn.Location.X + prevtimeblockBtn.Width;
				hscrollsp.Y = prevtimeblocksp.Y;
				SetLocation(this.graphhScrollBar, hscrollsp);

				newsize.Height = graphhScrollBar.Height;
				newsize.Width = nexttimeblockBtn.Location.X - graphhScrollBar.Location.X;
				SetSize(this.graphhScrollBar, newsize);
				graphhScrollBar.BringToFront();
			}
		}

		//Sets the width of a column to the maximum size of its contents.
		private void ResizeColumnToContent(DataGrid datagrid)
		{
			// Column widths are measured with this Graphics from the grid, which is disposed after
			// the try block.
			int rows=0;
			Graphics gr = datagrid.CreateGraphics();
			try
			{
				// The grid's DataSource must be a DataTable. Any exception is swallowed by the
				// empty catch. Because the old styles are cleared before the new style is added, a
				// failure part way through leaves the grid with no table style.
				DataTable table = (DataTable)datagrid.DataSource;
				rows = table.Rows.Count;
				if (rows >18) //limit maximum rows of column width check to prevent long precessing time
				{
					rows = 18;
				}
				// Replaces every existing table style with one mapped to this table's name.
				DataGridTableStyle ts = new DataGridTableStyle();
				datagrid.TableStyles.Clear();					
				ts.MappingName = table.TableName;
				for (int colnum=0; colnum < table.Columns.Count; colnum++)
				{
					// Columns whose ColumnMapping is Hidden get no column style.
					if (table.Columns[colnum].ColumnMapping != System.Data.MappingType.Hidden)
					{
						DataColumn thiscol = table.Columns[colnum];
						DataGridTextBoxColumn textcol = new DataGridTextBoxColumn();
						textcol.TextBox.Enabled = true;
						textcol.HeaderText = thiscol.ColumnName;
						textcol.MappingName = thiscol.ColumnName;
						// Each rebuilt text box column has its MouseDown event wired to
						// ColumnTextBox_MouseDown.
						textcol.TextBox.MouseDown+=new MouseEventHandler(this.ColumnTextBox_MouseDown);
						if (datagrid.Name == "dataGrid" ||datagrid.Name =="summaryGrid")
						{
							// Only the grids named dataGrid and summaryGrid show their values with
							// a fixed number of decimals, set by Decimals.
							textcol.Format = "F" + Decimals.ToString();							
						}
						//If the cell has a single value, it is measured with the configured number of decimal places
						SizeF szf = gr.MeasureString(textcol.HeaderText, datagrid.Font);
						// The width starts as the width of the header text. It grows to the widest
						// cell among the first rows (at most 18), and later rows are not measured.
						int w = (int)szf.Width;
						for(int rownum=0; rownum < rows; rownum++)
						{
							DataRow row = table.Rows[rownum];
							if (row[thiscol] !=null)
							{
								int w2=0;
								// A float cell is measured as the text "F"+Decimals gives under
								// DefaultCulture. Example: with Decimals 3, the value 1.5 is
								// measured as "1.500". Cells of any other type are measured using
								// their ToString text.
								if (row.ItemArray[colnum].GetType().ToString() != "System.Single")
								{
									szf = gr.MeasureString(row.ItemArray[colnum].ToString(), datagrid.Font);
									w2 = (int)szf.Width;
								}
								else
								{
									szf = gr.MeasureString(((float)(row.ItemArray[colnum])).ToString("F" + Decimals.ToString(),MainForm.DefaultCulture), datagrid.Font);
									w2 = (int)szf.Width;
								}
								w = System.Math.Max(w, w2);
							}
						}
						// Adds 8 pixels of padding to the widest measured text.
						textcol.Width = w + 8;		
						ts.GridColumnStyles.Add(textcol);
					}

				}				
				ts.AllowSorting = false; //turn off sorting due to perfomrance isssues when large rows are displayed
				datagrid.TableStyles.Add(ts);
			}
			catch
			{
			}
			gr.Dispose();
		}
		#endregion
	}
}
