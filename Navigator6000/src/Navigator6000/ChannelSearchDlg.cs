/*
 * Collects a search kind and a from/to time range in a modal form. Each calendar's events keep the
 * date part of FromTime or ToTime current. OK joins that date with the time of day from the
 * matching picker, refuses a reversed range, and only then closes with OK; Cancel closes with
 * Cancel. Callers read the three public fields afterwards.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SearchDlg.
	/// </summary>
	public class ChannelSearchDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only the date part is used until OK, which replaces the time of day with the picker's,
		/// to the second.
		/// </summary>
		public DateTime FromTime;
		public DateTime ToTime;
		/// <summary>
		/// Index of the chosen search kind; "Point" at index 0 is the only item.
		/// </summary>
		public int Catalog;

		public System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DateTimePicker fromTimePicker;
		private System.Windows.Forms.DateTimePicker toTimePicker;
		public System.Windows.Forms.Label catalogLabel;
		private System.Windows.Forms.ComboBox catalogComboBox;
		public System.Windows.Forms.GroupBox fromTimeGroup;
		private System.Windows.Forms.MonthCalendar fromMonthCanlendar;
		public System.Windows.Forms.GroupBox toTimeGroup;
		private System.Windows.Forms.MonthCalendar toMonthCalendar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChannelSearchDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Custom overrides the designer's Time format, so the pickers show 24-hour HH:mm:ss on
			// every locale.
			fromTimePicker.Format = DateTimePickerFormat.Custom;
			fromTimePicker.CustomFormat = "HH:mm:ss";
			toTimePicker.Format = DateTimePickerFormat.Custom;
			toTimePicker.CustomFormat = "HH:mm:ss";
			// The date part starts as each calendar's initial selection and follows its events.
			FromTime = fromMonthCanlendar.SelectionStart;
			ToTime = toMonthCalendar.SelectionStart;
			// Setting index 0 needs at least one item; InitializeComponent adds only "Point".
			catalogComboBox.SelectedIndex = 0;
			Catalog = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fromTimePicker = new System.Windows.Forms.DateTimePicker();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toTimePicker = new System.Windows.Forms.DateTimePicker();
			this.catalogLabel = new System.Windows.Forms.Label();
			this.catalogComboBox = new System.Windows.Forms.ComboBox();
			this.fromTimeGroup = new System.Windows.Forms.GroupBox();
			this.fromMonthCanlendar = new System.Windows.Forms.MonthCalendar();
			this.toTimeGroup = new System.Windows.Forms.GroupBox();
			this.toMonthCalendar = new System.Windows.Forms.MonthCalendar();
			this.fromTimeGroup.SuspendLayout();
			this.toTimeGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// fromTimePicker
			// 
			this.fromTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.fromTimePicker.Location = new System.Drawing.Point(8, 184);
			this.fromTimePicker.Name = "fromTimePicker";
			this.fromTimePicker.ShowUpDown = true;
			this.fromTimePicker.Size = new System.Drawing.Size(178, 20);
			this.fromTimePicker.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(192, 288);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(288, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// toTimePicker
			// 
			this.toTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.toTimePicker.Location = new System.Drawing.Point(8, 184);
			this.toTimePicker.Name = "toTimePicker";
			this.toTimePicker.ShowUpDown = true;
			this.toTimePicker.Size = new System.Drawing.Size(178, 20);
			this.toTimePicker.TabIndex = 3;
			// 
			// catalogLabel
			// 
			this.catalogLabel.Location = new System.Drawing.Point(8, 18);
			this.catalogLabel.Name = "catalogLabel";
			this.catalogLabel.Size = new System.Drawing.Size(91, 24);
			this.catalogLabel.TabIndex = 6;
			this.catalogLabel.Text = "Search For:";
			// 
			// catalogComboBox
			// 
			this.catalogComboBox.Items.AddRange(new object[] {
																 "Point"});
			this.catalogComboBox.Location = new System.Drawing.Point(105, 16);
			this.catalogComboBox.Name = "catalogComboBox";
			this.catalogComboBox.Size = new System.Drawing.Size(295, 21);
			this.catalogComboBox.TabIndex = 1;
			// 
			// fromTimeGroup
			// 
			this.fromTimeGroup.Controls.Add(this.fromMonthCanlendar);
			this.fromTimeGroup.Controls.Add(this.fromTimePicker);
			this.fromTimeGroup.Location = new System.Drawing.Point(4, 50);
			this.fromTimeGroup.Name = "fromTimeGroup";
			this.fromTimeGroup.Size = new System.Drawing.Size(196, 224);
			this.fromTimeGroup.TabIndex = 2;
			this.fromTimeGroup.TabStop = false;
			this.fromTimeGroup.Text = "From";
			// 
			// fromMonthCanlendar
			// 
			this.fromMonthCanlendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fromMonthCanlendar.Location = new System.Drawing.Point(8, 16);
			this.fromMonthCanlendar.Name = "fromMonthCanlendar";
			this.fromMonthCanlendar.TabIndex = 2;
			this.fromMonthCanlendar.TabStop = false;
			this.fromMonthCanlendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.fromMonthCanlendar_DateSelected);
			this.fromMonthCanlendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.fromMonthCanlendar_DateChanged);
			// 
			// toTimeGroup
			// 
			this.toTimeGroup.Controls.Add(this.toMonthCalendar);
			this.toTimeGroup.Controls.Add(this.toTimePicker);
			this.toTimeGroup.Location = new System.Drawing.Point(208, 50);
			this.toTimeGroup.Name = "toTimeGroup";
			this.toTimeGroup.Size = new System.Drawing.Size(196, 224);
			this.toTimeGroup.TabIndex = 3;
			this.toTimeGroup.TabStop = false;
			this.toTimeGroup.Text = "To";
			// 
			// toMonthCalendar
			// 
			this.toMonthCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toMonthCalendar.Location = new System.Drawing.Point(8, 16);
			this.toMonthCalendar.Name = "toMonthCalendar";
			this.toMonthCalendar.TabIndex = 4;
			this.toMonthCalendar.TabStop = false;
			this.toMonthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.toMonthCalendar_DateSelected);
			this.toMonthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.toMonthCalendar_DateChanged);
			// 
			// ChannelSearchDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 326);
			this.Controls.Add(this.toTimeGroup);
			this.Controls.Add(this.fromTimeGroup);
			this.Controls.Add(this.catalogComboBox);
			this.Controls.Add(this.catalogLabel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "ChannelSearchDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search";
			this.fromTimeGroup.ResumeLayout(false);
			this.toTimeGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// These accessors hand out the inner controls so a caller can preset or read them
		/// directly.
		/// </summary>
		public System.Windows.Forms.DateTimePicker FromDateTimePicker()
		{
			return this.fromTimePicker; 
		}

		public System.Windows.Forms.DateTimePicker ToDateTimePicker()
		{
			return this.toTimePicker; 
		}


		public System.Windows.Forms.MonthCalendar FromMonthCalendar()
		{
			return this.fromMonthCanlendar;
		}

		public System.Windows.Forms.MonthCalendar ToMonthCalendar()
		{
			return this.toMonthCalendar;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Date comes from the calendar events, time of day from the picker; seconds are kept
			// and milliseconds dropped.
			FromTime = new DateTime(FromTime.Year, FromTime.Month, FromTime.Day, fromTimePicker.Value.Hour, 
				fromTimePicker.Value.Minute,fromTimePicker.Value.Second, 0);
			ToTime = new DateTime(ToTime.Year, ToTime.Month, ToTime.Day, toTimePicker.Value.Hour, 
				toTimePicker.Value.Minute,toTimePicker.Value.Second, 0);

			// Catalog is stored even when the range check below refuses.
			Catalog=catalogComboBox.SelectedIndex;
			// Equal start and end pass. On refusal DialogResult is left unset, so the dialog stays
			// open.
			if (FromTime > ToTime)
			{
				// Example: from 10:00:00 to 09:30:00 on the same day is refused here, but the same
				// times pass when the to date is a day later.
				MessageBox.Show("Search from time must be earlier than the to time. Try again.") ;
				return;
			}
			this.DialogResult=DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Calendar events may already have changed FromTime and ToTime, so only the returned
			// result tells a cancelled search from an accepted one.
			this.DialogResult=DialogResult.Cancel;
			Close();
		}

		private void fromMonthCanlendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// Only the first day of a selected range is kept.
			FromTime = e.Start;
		}

		private void toMonthCalendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			ToTime = e.Start;
		}

		/// <summary>
		/// DateSelected and DateChanged write the same field, so the last one raised sets the date.
		/// </summary>
		private void toMonthCalendar_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			ToTime = e.Start;
		}

		private void fromMonthCanlendar_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			FromTime = e.Start;
		}
	}
}
