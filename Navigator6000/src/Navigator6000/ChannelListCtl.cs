using System;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;

namespace Navigator6000
{
	/// <summary>
	/// Pop-up list of trend channel names. On the trend setup's channel tab a click adds the
	/// channel to the trend; on a trend (right click with the cursor shown) a click sets the
	/// channel the data cursor reads. Either way the list then closes.
	/// </summary>
	public class ChannelListCtl : UserControl
	{
		public ListBox availableChannelsList;

		public ChannelListCtl()
		{
			availableChannelsList = new ListBox();
			availableChannelsList.Dock = DockStyle.Fill;
			for (int i = 1; i <= MainForm.MaxChannels; i++)
				availableChannelsList.Items.Add("Channel " + i.ToString());
			availableChannelsList.Click += new EventHandler(availableChannelsList_Click);
			this.Controls.Add(availableChannelsList);
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Size = new Size(100, 120);
		}

		private void availableChannelsList_Click(object sender, EventArgs e)
		{
			if (availableChannelsList.SelectedItem == null) return;
			string name = availableChannelsList.SelectedItem.ToString();
			Control owner = this.Parent;
			while (owner != null && !(owner is TrendSetupTabCtl) && !(owner is TrendWidget)) owner = owner.Parent;

			if (owner is TrendSetupTabCtl)
				AddChannel((TrendSetupTabCtl)owner, name);
			else if (owner is TrendWidget)
				((TrendWidget)owner).trendplot.DataCursors.Channel[0].ChannelName = name;
			this.Dispose();
		}

		// A new trend channel with the defaults WidgetConfigDlg gives each channel of a new trend.
		private static void AddChannel(TrendSetupTabCtl setup, string name)
		{
			TrendWidget trend = setup.m_trendWidget;
			trend.trendplot.Channels.Add(new PlotChannelTrace());
			int n = trend.trendplot.Channels.Count - 1;
			trend.trendplot.Channels[n].TitleText = name;
			trend.trendplot.Channels[n].Name = name;
			trend.trendplot.Channels[n].UserCanEdit = false;
			trend.trendplot.Channels[n].XAxisName = trend.trendplot.XAxes[0].Name;
			trend.trendplot.Channels[n].YAxisName = trend.trendplot.YAxes[0].Name;
			trend.trendplot.Channels[n].RingBufferCount = trend.ChannelBufferSize;

			TrendWidget.Channel_Struct channel = new TrendWidget.Channel_Struct();
			channel.id = "";
			channel.name = "";
			channel.HAlarmSP = 255f;
			channel.LAlarmSP = -255f;
			channel.AlarmColor = trend.trendplot.Channels.Trace[n].Color;
			channel.YMin = 0.0;
			channel.YMax = 100.0;
			channel.PenAlarm = new PlotPen();
			TrendWidget.Trend_Struct trend_S = trend.Trend_S;
			trend_S.Channel_S.Add(channel);
			trend.Trend_S = trend_S;

			setup.ChanneklistBox.Items.Add(name);
			setup.ChannelscomboBox.Items.Add(name);
			foreach (Control c in setup.channelstabPage.Controls)
				c.Enabled = true;
			setup.ChanneklistBox.SelectedIndex = n;
		}
	}
}
