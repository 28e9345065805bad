/*
 * Edits the trace style of graph channels in a modal form. With the table constructor, choosing a
 * channel first saves the controls into the entry shown before, then loads the new one.
 * ChannelsProperty saves once more and returns the edited copy. Combo box indexes map to stored
 * values through Markers, Lines and a one-off size offset.
 */
namespace Navigator6000
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Trace style of a channel: visibility, marker type and size, line type and thickness,
	/// trace and alarm colours. Built empty for one channel page (the caller fills and reads the
	/// Trace* properties), or from the graph's table of "Channel n" -> ChannelsPropertyStruct,
	/// where the channel box picks the entry edited and ChannelsProperty returns the edited table.
	/// </summary>
	public class ChannelDialogBox : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label channelLabel;
		public System.Windows.Forms.ComboBox channelComboBox;
		public System.Windows.Forms.Label traceLabel;
		public System.Windows.Forms.Label visibleLable;
		public System.Windows.Forms.ComboBox visibleBox;
		public System.Windows.Forms.Label traceMarkerTypeLabel;
		public System.Windows.Forms.ComboBox traceMarkerType;
		public System.Windows.Forms.Label traceMarkerSizeLabel;
		public System.Windows.Forms.ComboBox traceMarkerSize;
		public System.Windows.Forms.Label traceLineTypeLabel;
		public System.Windows.Forms.ComboBox traceLineType;
		public System.Windows.Forms.Label traceLineThicknessLabel;
		public System.Windows.Forms.ComboBox traceLineThickness;
		public System.Windows.Forms.Label traceColorLabel;
		public System.Windows.Forms.Button traceColorButton;
		public System.Windows.Forms.Label alarmTraceLabel;
		public System.Windows.Forms.Button alarmColorButton;
		public System.Windows.Forms.Button applyButton;
		public System.Windows.Forms.Button cancelButton;

		// Marker box index 0 None, 1 Point, 2 Square, 3 Triangle; line box 0 Solid, 1 Dash, 2 Dot.
		private static readonly MarkerType[] Markers = { MarkerType.None, MarkerType.Diamond, MarkerType.Square, MarkerType.Triangle };
		/// <summary>
		/// Both arrays must keep the order of their box items: a box index picks the stored enum,
		/// and Array.IndexOf maps a stored enum back to an index.
		/// </summary>
		private static readonly LineType[] Lines = { LineType.Solid, LineType.Dashed, LineType.Dotted };

		/// <summary>
		/// Null when built with the parameterless constructor; editedKey names the entry the
		/// controls show, and stays null until a channel is chosen.
		/// </summary>
		private Hashtable channels;
		private string editedKey;

		public ChannelDialogBox()
		{
			InitializeComponent();
		}

		public ChannelDialogBox(Hashtable channelsSetup) : this()
		{
			// Edits replace entries in this copy, not in channelsSetup; a null table throws here.
			channels = new Hashtable(channelsSetup);
			// Hooked only here, so an empty-built dialog never loads or stores entries; this class
			// adds no items to the channel box.
			channelComboBox.SelectedIndexChanged += new EventHandler(channelComboBox_SelectedIndexChanged);
		}

		public ComboBox ChannelBox()
		{
			return channelComboBox;
		}

		public ComboBox VisibleBox()
		{
			return visibleBox;
		}

		/// <summary>
		/// Not clamped, unlike the size setters: -1 clears the selection and an index past the last
		/// item throws.
		/// </summary>
		public int TraceMarkerType
		{
			get { return traceMarkerType.SelectedIndex; }
			set { traceMarkerType.SelectedIndex = value; }
		}

		/// <summary>
		/// Index into the sizes 1..10.
		/// </summary>
		public int TraceMarkerSize
		{
			get { return traceMarkerSize.SelectedIndex; }
			// Clamped, so markerSize 0 gives index 0 ("1") and markerSize 15 gives index 9 ("10").
			set { traceMarkerSize.SelectedIndex = Math.Max(0, Math.Min(value, traceMarkerSize.Items.Count - 1)); }
		}

		public int TraceLineType
		{
			get { return traceLineType.SelectedIndex; }
			set { traceLineType.SelectedIndex = value; }
		}

		/// <summary>
		/// Index into the thicknesses 1..10.
		/// </summary>
		public int TraceLineThickness
		{
			get { return traceLineThickness.SelectedIndex; }
			set { traceLineThickness.SelectedIndex = Math.Max(0, Math.Min(value, traceLineThickness.Items.Count - 1)); }
		}

		public Color TraceColor
		{
			get { return traceColorButton.BackColor; }
			set { traceColorButton.BackColor = value; }
		}

		public Color AlarmColor
		{
			get { return alarmColorButton.BackColor; }
			set { alarmColorButton.BackColor = value; }
		}

		/// <summary>
		/// The channel table with the edits made in the dialog.
		/// </summary>
		public Hashtable ChannelsProperty
		{
			// Saves the shown channel first, so its edits count even if the user never switches
			// channel.
			get
			{
				StoreEdited();
				return channels;
			}
		}

		// The channel box lists the channels in ascending order under their translated names; the
		// table's keys are "Channel n".
		private string KeyAt(int index)
		{
			// Sorted by the integer after the last space, so "Channel 2" comes before "Channel
			// 10"; a tail that is not an integer makes int.Parse throw. Index -1 or past the end
			// gives null.
			ArrayList keys = new ArrayList(channels.Keys);
			keys.Sort(Comparer<string>.Create((a, b) =>
				int.Parse(a.Substring(a.LastIndexOf(' ') + 1)).CompareTo(int.Parse(b.Substring(b.LastIndexOf(' ') + 1)))));
			return index >= 0 && index < keys.Count ? (string)keys[index] : null;
		}

		private void channelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Must run before editedKey changes, or the edits to the channel just left are lost.
			StoreEdited();
			editedKey = KeyAt(channelComboBox.SelectedIndex);
			if (editedKey == null)
				return;
			ChannelsPropertyStruct p = (ChannelsPropertyStruct)channels[editedKey];
			// Stored 0 maps to index 0 ("Yes") and any other value to index 1 ("No").
			visibleBox.SelectedIndex = p.visible == 0 ? 0 : 1;
			// A type missing from Markers gives IndexOf -1, raised to 0 (None).
			TraceMarkerType = Math.Max(0, Array.IndexOf(Markers, p.markerType));
			// Sizes are stored 1-based: markerSize 3 selects index 2, item "3".
			TraceMarkerSize = p.markerSize - 1;
			TraceLineType = Math.Max(0, Array.IndexOf(Lines, p.lineType));
			TraceLineThickness = p.lineThickness - 1;
			TraceColor = p.chanColor;
			AlarmColor = p.alarmColor;
		}

		private void StoreEdited()
		{
			// Does nothing before the first channel choice or when the dialog was built empty.
			if (channels == null || editedKey == null || !channels.ContainsKey(editedKey))
				return;
			ChannelsPropertyStruct p = (ChannelsPropertyStruct)channels[editedKey];
			p.visible = visibleBox.SelectedIndex == 0 ? 0 : 1;
			p.markerType = Markers[Math.Max(0, TraceMarkerType)];
			p.markerSize = TraceMarkerSize + 1;
			p.lineType = Lines[Math.Max(0, TraceLineType)];
			p.lineThickness = TraceLineThickness + 1;
			p.chanColor = TraceColor;
			p.alarmColor = AlarmColor;
			channels[editedKey] = p;
		}

		private void colorButton_Click(object sender, EventArgs e)
		{
			// Both colour buttons share this handler; sender picks the one to recolour, and a
			// cancelled colour dialog changes nothing.
			Button button = (Button)sender;
			ColorDialog dlg = new ColorDialog();
			dlg.Color = button.BackColor;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				button.BackColor = dlg.Color;
			dlg.Dispose();
		}

		private void Row(Label label, Control field, int y, string text)
		{
			label.Location = new Point(16, y + 3);
			label.Size = new Size(120, 20);
			label.Text = text;
			field.Location = new Point(144, y);
			field.Size = new Size(128, 21);
			Controls.Add(label);
			Controls.Add(field);
		}

		private ComboBox List(params object[] items)
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Items.AddRange(items);
			box.SelectedIndex = 0;
			return box;
		}

		private void InitializeComponent()
		{
			object[] sizes = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
			this.SuspendLayout();
			this.channelLabel = new Label();
			this.channelComboBox = new ComboBox();
			this.channelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.traceLabel = new Label();
			this.traceLabel.Location = new Point(16, 44);
			this.traceLabel.Size = new Size(256, 20);
			this.traceLabel.Text = "Trace";
			this.traceLabel.Visible = false;
			this.Controls.Add(this.traceLabel);
			this.visibleLable = new Label();
			this.visibleBox = List("Yes", "No");
			this.traceMarkerTypeLabel = new Label();
			this.traceMarkerType = List("None", "Point", "Square", "Triangle");
			this.traceMarkerSizeLabel = new Label();
			this.traceMarkerSize = List(sizes);
			this.traceLineTypeLabel = new Label();
			this.traceLineType = List("Solid", "Dash", "Dot");
			this.traceLineThicknessLabel = new Label();
			this.traceLineThickness = List(sizes);
			this.traceColorLabel = new Label();
			this.traceColorButton = new Button();
			this.traceColorButton.Click += new EventHandler(this.colorButton_Click);
			this.alarmTraceLabel = new Label();
			this.alarmColorButton = new Button();
			this.alarmColorButton.Click += new EventHandler(this.colorButton_Click);
			Row(this.channelLabel, this.channelComboBox, 16, "Channel");
			Row(this.visibleLable, this.visibleBox, 72, "Visible");
			Row(this.traceMarkerTypeLabel, this.traceMarkerType, 100, "Marker Type");
			Row(this.traceMarkerSizeLabel, this.traceMarkerSize, 128, "Marker Size");
			Row(this.traceLineTypeLabel, this.traceLineType, 156, "Line Type");
			Row(this.traceLineThicknessLabel, this.traceLineThickness, 184, "Line Thickness");
			Row(this.traceColorLabel, this.traceColorButton, 212, "Trace Color");
			Row(this.alarmTraceLabel, this.alarmColorButton, 240, "Alarm Trace Color");
			// 
			// applyButton
			// 
			this.applyButton = new Button();
			this.applyButton.DialogResult = DialogResult.OK;
			this.applyButton.Location = new Point(56, 280);
			this.applyButton.Name = "applyButton";
			this.applyButton.Text = "Apply";
			// 
			// cancelButton
			// 
			this.cancelButton = new Button();
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(160, 280);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Cancel";
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			// 
			// ChannelDialogBox
			// 
			this.AcceptButton = this.applyButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(288, 316);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChannelDialogBox";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Channel Setup";
			this.ResumeLayout(false);
		}
	}
}
