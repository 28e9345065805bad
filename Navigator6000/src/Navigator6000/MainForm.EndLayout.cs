/*
 * Finishes building the form: wires menu, timer and print handlers, builds the plot toolbar bound
 * to the chart, adds top-level controls, then resumes each suspended container's layout.
 */
#region Using directives

using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;

using Microsoft.Win32;
using System.Management;
using System.DirectoryServices;

#endregion
namespace Navigator6000 {
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Timer intervals are in milliseconds, so the live display ticks every 5 seconds and the
        /// FTP keep-alive every 30 seconds.
        /// </summary>
        private void InitializeComponentPart9() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.filetvcontextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { 	this.copytofoldermenuItem, 	this.propertymenuItem, 	this.uploadmenuItem });
            this.copytofoldermenuItem.Index = 0;
            this.copytofoldermenuItem.Text = "Copy to Folder";
            this.copytofoldermenuItem.Click += new System.EventHandler(this.copytofoldermenuItem_Click);
            //
            // propertymenuItem
            //
            this.propertymenuItem.Index = 1;
            this.propertymenuItem.Text = "Properties";
            this.propertymenuItem.Click += new System.EventHandler(this.propertymenuItem_Click);
            //
            // uploadmenuItem
            //
            this.uploadmenuItem.Index = 2;
            this.uploadmenuItem.Text = "Upload";
            this.uploadmenuItem.Click += new System.EventHandler(this.uploadmenuItem_Click);
            //
            // livedisplaytimer
            //
            this.livedisplaytimer.Interval = 5000;
            this.livedisplaytimer.Tick += new System.EventHandler(this.livedisplaytimer_Tick);
            //
            // tableprintDocument
            //
            this.tableprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.tableprintDocument_PrintPage);
            //
            // configlogprintDocument
            //
            this.configlogprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.configlogprintDocument_PrintPage);
            //
            // ftpkeepalivetimer
            //
            this.ftpkeepalivetimer.Interval = 30000;
            this.ftpkeepalivetimer.Tick += new System.EventHandler(this.ftpkeepalivetimer_Tick);
            //
            // plotToolBarStandard1
            //
            this.plotToolBarStandard1.LoadingBegin();
            this.plotToolBarStandard1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.plotToolBarStandard1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                     this.plotToolBarButton1,
                                                                                                     this.plotToolBarButton2,
                                                                                                     this.plotToolBarButton3,
                                                                                                     this.plotToolBarButton4,
                                                                                                     this.plotToolBarButton5,
                                                                                                     this.plotToolBarButton6,
                                                                                                     this.plotToolBarButton7,
                                                                                                     this.plotToolBarButton8,
                                                                                                     this.plotToolBarButton9,
                                                                                                     this.plotToolBarButton10,
                                                                                                     this.plotToolBarButton11,
                                                                                                     this.plotToolBarButton12,
                                                                                                     this.plotToolBarButton13,
                                                                                                     this.plotToolBarButton14,
                                                                                                     this.plotToolBarButton15,
                                                                                                     this.plotToolBarButton16,
                                                                                                     this.plotToolBarButton17,
                                                                                                     this.plotToolBarButton18,
                                                                                                     this.plotToolBarButton19,
                                                                                                     this.plotToolBarButton20,
                                                                                                     this.plotToolBarButton21});
            this.plotToolBarStandard1.DropDownArrows = true;
            this.plotToolBarStandard1.ImageList = this.imageList3;
            this.plotToolBarStandard1.Location = new System.Drawing.Point(0, 0);
            this.plotToolBarStandard1.Name = "plotToolBarStandard1";
            this.plotToolBarStandard1.Plot = this.dataChartPlot;
            this.plotToolBarStandard1.ShowToolTips = true;
            this.plotToolBarStandard1.Size = new System.Drawing.Size(908, 42);
            this.plotToolBarStandard1.TabIndex = 67;
            this.plotToolBarStandard1.LoadingEnd();
            //
            // plotToolBarButton1
            //
            this.plotToolBarButton1.LoadingBegin();
            this.plotToolBarButton1.Enabled = false;
            this.plotToolBarButton1.ImageIndex = 0;
            this.plotToolBarButton1.Name = "plotToolBarButton1";
            this.plotToolBarButton1.ToolTipText = "Tracking Resume";
            this.plotToolBarButton1.LoadingEnd();
            //
            // plotToolBarButton2
            //
            this.plotToolBarButton2.LoadingBegin();
            this.plotToolBarButton2.Command = Iocomp.Types.PlotToolBarCommandStyle.PauseTrackingCommand;
            this.plotToolBarButton2.Enabled = false;
            this.plotToolBarButton2.ImageIndex = 1;
            this.plotToolBarButton2.Name = "plotToolBarButton2";
            this.plotToolBarButton2.ToolTipText = "Tracking Pause";
            this.plotToolBarButton2.LoadingEnd();
            //
            // plotToolBarButton3
            //
            this.plotToolBarButton3.LoadingBegin();
            this.plotToolBarButton3.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton3.Enabled = false;
            this.plotToolBarButton3.Name = "plotToolBarButton3";
            this.plotToolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton3.LoadingEnd();
            //
            // plotToolBarButton4
            //
            this.plotToolBarButton4.LoadingBegin();
            this.plotToolBarButton4.Command = Iocomp.Types.PlotToolBarCommandStyle.ScrollAxesCommand;
            this.plotToolBarButton4.ImageIndex = 2;
            this.plotToolBarButton4.Name = "plotToolBarButton4";
            this.plotToolBarButton4.Pushed = true;
            this.plotToolBarButton4.ToolTipText = "Axes Scroll";
            this.plotToolBarButton4.LoadingEnd();
            //
            // plotToolBarButton5
            //
            this.plotToolBarButton5.LoadingBegin();
            this.plotToolBarButton5.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomAxesCommand;
            this.plotToolBarButton5.ImageIndex = 3;
            this.plotToolBarButton5.Name = "plotToolBarButton5";
            this.plotToolBarButton5.ToolTipText = "Axes Zoom";
            this.plotToolBarButton5.LoadingEnd();
            //
            // plotToolBarButton6
            //
            this.plotToolBarButton6.LoadingBegin();
            this.plotToolBarButton6.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton6.Enabled = false;
            this.plotToolBarButton6.Name = "plotToolBarButton6";
            this.plotToolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton6.LoadingEnd();
            //
            // plotToolBarButton7
            //
            this.plotToolBarButton7.LoadingBegin();
            this.plotToolBarButton7.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomOutCommand;
            this.plotToolBarButton7.ImageIndex = 4;
            this.plotToolBarButton7.Name = "plotToolBarButton7";
            this.plotToolBarButton7.ToolTipText = "Zoom-Out";
            this.plotToolBarButton7.LoadingEnd();
            //
            // plotToolBarButton8
            //
            this.plotToolBarButton8.LoadingBegin();
            this.plotToolBarButton8.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomInCommand;
            this.plotToolBarButton8.ImageIndex = 5;
            this.plotToolBarButton8.Name = "plotToolBarButton8";
            this.plotToolBarButton8.ToolTipText = "Zoom-In";
            this.plotToolBarButton8.LoadingEnd();
            //
            // plotToolBarButton9
            //
            this.plotToolBarButton9.LoadingBegin();
            this.plotToolBarButton9.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton9.Enabled = false;
            this.plotToolBarButton9.Name = "plotToolBarButton9";
            this.plotToolBarButton9.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton9.LoadingEnd();
            //
            // plotToolBarButton10
            //
            this.plotToolBarButton10.LoadingBegin();
            this.plotToolBarButton10.Command = Iocomp.Types.PlotToolBarCommandStyle.SelectCommand;
            this.plotToolBarButton10.ImageIndex = 6;
            this.plotToolBarButton10.Name = "plotToolBarButton10";
            this.plotToolBarButton10.Pushed = true;
            this.plotToolBarButton10.ToolTipText = "Select";
            this.plotToolBarButton10.LoadingEnd();
            //
            // plotToolBarButton11
            //
            this.plotToolBarButton11.LoadingBegin();
            this.plotToolBarButton11.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomBoxCommand;
            this.plotToolBarButton11.ImageIndex = 7;
            this.plotToolBarButton11.Name = "plotToolBarButton11";
            this.plotToolBarButton11.ToolTipText = "Zoom-Box";
            this.plotToolBarButton11.LoadingEnd();
            //
            // plotToolBarButton12
            //
            this.plotToolBarButton12.LoadingBegin();
            this.plotToolBarButton12.Command = Iocomp.Types.PlotToolBarCommandStyle.DataCursorCommand;
            this.plotToolBarButton12.ImageIndex = 8;
            this.plotToolBarButton12.Name = "plotToolBarButton12";
            this.plotToolBarButton12.ToolTipText = "Data-Cursor";
            this.plotToolBarButton12.LoadingEnd();
            //
            // plotToolBarButton13
            //
            this.plotToolBarButton13.LoadingBegin();
            this.plotToolBarButton13.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton13.Enabled = false;
            this.plotToolBarButton13.Name = "plotToolBarButton13";
            this.plotToolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton13.LoadingEnd();
            //
            // plotToolBarButton14
            //
            this.plotToolBarButton14.LoadingBegin();
            this.plotToolBarButton14.Command = Iocomp.Types.PlotToolBarCommandStyle.EditCommand;
            this.plotToolBarButton14.ImageIndex = 9;
            this.plotToolBarButton14.Name = "plotToolBarButton14";
            this.plotToolBarButton14.ToolTipText = "Edit";
            this.plotToolBarButton14.LoadingEnd();
            //
            // plotToolBarButton15
            //
            this.plotToolBarButton15.LoadingBegin();
            this.plotToolBarButton15.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton15.Enabled = false;
            this.plotToolBarButton15.Name = "plotToolBarButton15";
            this.plotToolBarButton15.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton15.LoadingEnd();
            //
            // plotToolBarButton16
            //
            this.plotToolBarButton16.LoadingBegin();
            this.plotToolBarButton16.Command = Iocomp.Types.PlotToolBarCommandStyle.CopyToClipboardCommand;
            this.plotToolBarButton16.ImageIndex = 10;
            this.plotToolBarButton16.Name = "plotToolBarButton16";
            this.plotToolBarButton16.ToolTipText = "Copy to Clipboard";
            this.plotToolBarButton16.LoadingEnd();
            //
            // plotToolBarButton17
            //
            this.plotToolBarButton17.LoadingBegin();
            this.plotToolBarButton17.Command = Iocomp.Types.PlotToolBarCommandStyle.SaveCommand;
            this.plotToolBarButton17.ImageIndex = 11;
            this.plotToolBarButton17.Name = "plotToolBarButton17";
            this.plotToolBarButton17.ToolTipText = "Save";
            this.plotToolBarButton17.LoadingEnd();
            //
            // plotToolBarButton18
            //
            this.plotToolBarButton18.LoadingBegin();
            this.plotToolBarButton18.Command = Iocomp.Types.PlotToolBarCommandStyle.NoneCommand;
            this.plotToolBarButton18.Enabled = false;
            this.plotToolBarButton18.Name = "plotToolBarButton18";
            this.plotToolBarButton18.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.plotToolBarButton18.LoadingEnd();
            //
            // plotToolBarButton19
            //
            this.plotToolBarButton19.LoadingBegin();
            this.plotToolBarButton19.Command = Iocomp.Types.PlotToolBarCommandStyle.PrintCommand;
            this.plotToolBarButton19.ImageIndex = 12;
            this.plotToolBarButton19.Name = "plotToolBarButton19";
            this.plotToolBarButton19.ToolTipText = "Print";
            this.plotToolBarButton19.LoadingEnd();
            //
            // plotToolBarButton20
            //
            this.plotToolBarButton20.LoadingBegin();
            this.plotToolBarButton20.Command = Iocomp.Types.PlotToolBarCommandStyle.PreviewCommand;
            this.plotToolBarButton20.ImageIndex = 13;
            this.plotToolBarButton20.Name = "plotToolBarButton20";
            this.plotToolBarButton20.ToolTipText = "Preview";
            this.plotToolBarButton20.LoadingEnd();
            //
            // plotToolBarButton21
            //
            this.plotToolBarButton21.LoadingBegin();
            this.plotToolBarButton21.Command = Iocomp.Types.PlotToolBarCommandStyle.PageSetupCommand;
            this.plotToolBarButton21.ImageIndex = 14;
            this.plotToolBarButton21.Name = "plotToolBarButton21";
            this.plotToolBarButton21.ToolTipText = "Page Setup";
            this.plotToolBarButton21.LoadingEnd();
            //
            // imageList3
            //
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "");
            this.imageList3.Images.SetKeyName(1, "");
            this.imageList3.Images.SetKeyName(2, "");
            this.imageList3.Images.SetKeyName(3, "");
            this.imageList3.Images.SetKeyName(4, "");
            this.imageList3.Images.SetKeyName(5, "");
            this.imageList3.Images.SetKeyName(6, "");
            this.imageList3.Images.SetKeyName(7, "");
            this.imageList3.Images.SetKeyName(8, "");
            this.imageList3.Images.SetKeyName(9, "");
            this.imageList3.Images.SetKeyName(10, "");
            this.imageList3.Images.SetKeyName(11, "");
            this.imageList3.Images.SetKeyName(12, "");
            this.imageList3.Images.SetKeyName(13, "");
            //
            // multicursortextdisplaylabel
            //
            this.multicursortextdisplaylabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.multicursortextdisplaylabel.AutoSize = true;
            this.multicursortextdisplaylabel.ForeColor = System.Drawing.Color.Black;
            this.multicursortextdisplaylabel.Location = new System.Drawing.Point(5, 580);
            this.multicursortextdisplaylabel.Name = "multicursortextdisplaylabel";
            this.multicursortextdisplaylabel.Size = new System.Drawing.Size(35, 13);
            this.multicursortextdisplaylabel.TabIndex = 65;
            this.multicursortextdisplaylabel.Text = "label1";
            this.multicursortextdisplaylabel.Visible = false;
            //
            // MainForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(942, 637);
            this.Controls.Add(this.multicursortextdisplaylabel);
            this.Controls.Add(this.synchronizecheckBox);
            this.Controls.Add(this.editEx9);
            this.Controls.Add(this.editEx8);
            this.Controls.Add(this.editEx7);
            this.Controls.Add(this.editEx6);
            this.Controls.Add(this.chanEditbox);
            this.Controls.Add(this.unittagbox);
            this.Controls.Add(this.fileNameEditBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.viewTabControl);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exhibitor";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.panel1.ResumeLayout(false);
            this.viewTabControl.ResumeLayout(false);
            this.logintabPage.ResumeLayout(false);
            this.loginpanel.ResumeLayout(false);
            this.loginpanel.PerformLayout();
            this.dttabPage.ResumeLayout(false);
            this.datatabControl.ResumeLayout(false);
            this.StatisticsTabPage.ResumeLayout(false);
            this.graphTabPage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dataTabPage.ResumeLayout(false);
            this.dataTabPage.PerformLayout();
            this.mktpanel.ResumeLayout(false);
            this.mktpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dataGrid)).EndInit();
            this.dataTablePanel.ResumeLayout(false);
            this.intervalgroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.timeGroup.ResumeLayout(false);
            this.fillTimeGroup.ResumeLayout(false);
            this.alarmtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.alarmGrid)).EndInit();
            this.eventtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.eventGrid)).EndInit();
            this.memotabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.memoGrid)).EndInit();
            this.opctabPage.ResumeLayout(false);
            this.opctabControl.ResumeLayout(false);
            this.serverTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.m_DeviceOPCServer)).EndInit();
            this.opcbtnPanel.ResumeLayout(false);
            this.tablebottomPanel.ResumeLayout(false);
            this.designtabPage.ResumeLayout(false);
            this.designpageBottomPanel.ResumeLayout(false);
            this.designpageToolboxpanel.ResumeLayout(false);
            this.bkimgpanel.ResumeLayout(false);
            this.bkimgpanel.PerformLayout();
            this.recordtabPage.ResumeLayout(false);
            this.recordPageBottomPanel.ResumeLayout(false);
            this.recordpageToolboxpanel.ResumeLayout(false);
            this.realtimeviewtabPage.ResumeLayout(false);
            this.realtiemviewbottompanel.ResumeLayout(false);
            this.realtimeviewtoolboxpanel.ResumeLayout(false);
            this.rtvbkimgpanel.ResumeLayout(false);
            this.rtvbkimgpanel.PerformLayout();
            this.configtabPage.ResumeLayout(false);
            this.configtabControl.ResumeLayout(false);
            this.configchanneltabPage.ResumeLayout(false);
            this.configchanneltabPage.PerformLayout();
            this.channelsetuppanel.ResumeLayout(false);
            this.channelsetuppanel.PerformLayout();
            this.energypanel.ResumeLayout(false);
            this.energypanel.PerformLayout();
            this.btureftemppanel.ResumeLayout(false);
            this.btureftemppanel.PerformLayout();
            this.btuperssurepanel.ResumeLayout(false);
            this.btuperssurepanel.PerformLayout();
            this.btudensitypanel.ResumeLayout(false);
            this.btudensitypanel.PerformLayout();
            this.btuenergyunitpanel.ResumeLayout(false);
            this.btuenergyunitpanel.PerformLayout();
            this.movingavgpanel.ResumeLayout(false);
            this.movingavgpanel.PerformLayout();
            this.movingavgresetpanel.ResumeLayout(false);
            this.movingavgresetpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.minuterollingnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.hourrollingnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.daysrollingnumericUpDown)).EndInit();
            this.channeltotagatedtimerpanel.ResumeLayout(false);
            this.channeltotagatedtimerpanel.PerformLayout();
            this.totalizeralmpanel.ResumeLayout(false);
            this.totalizeralmpanel.PerformLayout();
            this.totalgatedresetpanel.ResumeLayout(false);
            this.totalgatedresetpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.secondnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.minutenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.hournumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.daynumericUpDown)).EndInit();
            this.channelsetupnontotalgatepanel.ResumeLayout(false);
            this.filterpanel.ResumeLayout(false);
            this.filterpanel.PerformLayout();
            this.spanoffsetpanel.ResumeLayout(false);
            this.spanoffsetpanel.PerformLayout();
            this.chanscalepanel.ResumeLayout(false);
            this.chanscalepanel.PerformLayout();
            this.channeltypepanel.ResumeLayout(false);
            this.channeltypepanel.PerformLayout();
            this.scalepanel.ResumeLayout(false);
            this.scalepanel.PerformLayout();
            this.widgetpanel.ResumeLayout(false);
            this.widgetpanel.PerformLayout();
            this.backcolorpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.backcolorpictureBox)).EndInit();
            this.pencolorpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pencolorpictureBox)).EndInit();
            this.configsystemtabPage.ResumeLayout(false);
            this.configsystemtabPage.PerformLayout();
            this.modbuspanel.ResumeLayout(false);
            this.modbuspanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.modbusidnumericUpDown)).EndInit();
            this.userAdminpanel.ResumeLayout(false);
            this.userAdminpanel.PerformLayout();
            this.activesyncpanel.ResumeLayout(false);
            this.activesyncpanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.displayleveltrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.bklightleveltrackBar)).EndInit();
            this.mainbkcolorpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.mainbkcolorpictureBox)).EndInit();
            this.ambgroupBox.ResumeLayout(false);
            this.ambgroupBox.PerformLayout();
            this.networkpanel.ResumeLayout(false);
            this.networkpanel.PerformLayout();
            this.configalarmtabPage.ResumeLayout(false);
            this.contactsetupbottompanel.ResumeLayout(false);
            this.contactsetupbottompanel.PerformLayout();
            this.contactsetuptoppanel.ResumeLayout(false);
            this.contactsetuptoppanel.PerformLayout();
            this.masteralarmpanel.ResumeLayout(false);
            this.masteralarmpanel.PerformLayout();
            this.almspanel.ResumeLayout(false);
            this.almspanel.PerformLayout();
            this.configalarmpanel.ResumeLayout(false);
            this.configalarmpanel.PerformLayout();
            this.contactpanel.ResumeLayout(false);
            this.contactpanel.PerformLayout();
            this.eventpanel.ResumeLayout(false);
            this.eventpanel.PerformLayout();
            this.alarmsetptpanel.ResumeLayout(false);
            this.alarmsetptpanel.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.digitaliotabPage.ResumeLayout(false);
            this.digoutsetupbottompanel.ResumeLayout(false);
            this.digoutsetupbottompanel.PerformLayout();
            this.digoutsetuptoppanel.ResumeLayout(false);
            this.digoutsetuptoppanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.digoutpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.digialsetuppictureBox2)).EndInit();
            this.digitalinbottompanel.ResumeLayout(false);
            this.digitalinbottompanel.PerformLayout();
            this.digitalintoppanel.ResumeLayout(false);
            this.digitalintoppanel.PerformLayout();
            this.reportoncmdpanel.ResumeLayout(false);
            this.reportoncmdpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.diginpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.digialsetuppictureBox1)).EndInit();
            this.ftpgroupBox.ResumeLayout(false);
            this.ftpgroupBox.PerformLayout();
            this.btnpanel.ResumeLayout(false);
            this.displaytabPage.ResumeLayout(false);
            this.displaytabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.displaypictureBox)).EndInit();
            this.configactivitytabPage.ResumeLayout(false);
            this.cfgactivitylogpanel.ResumeLayout(false);
            this.cfgactivitylogpanel.PerformLayout();
            this.configactivitybottompanel.ResumeLayout(false);
            this.ftptabPage.ResumeLayout(false);
            this.ftptabPage.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pcpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.remotepictureBox)).EndInit();
            this.ftpdevicecontextMenuStrip.ResumeLayout(false);
            this.connectpanel.ResumeLayout(false);
            this.connectpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.datachartpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
