/*
 * A small borderless dialog for editing a text annotation on a graph and choosing which channel it
 * belongs to. The caller fills m_Channels and can set m_SelectedChannel before showing the form.
 * Load copies those channels into the combo box and preselects one. The user can drag the form
 * anywhere by its background. OK writes the zero-based channel and the trimmed text back into the
 * public fields, Cancel leaves them alone, and Delete closes with DialogResult.No. The caller
 * reads the fields and m_AnnotationPosition after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Navigator6000
{
	/// <summary>
	/// Summary description for GraphTextAnnotationForm.
	/// </summary>
	public class GraphTextAnnotationForm : Form
	{		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Zero-based channel index, where -1 means none. On input it picks the combo entry to
		/// preselect, and on OK it receives the user's choice.
		/// </summary>
		public int m_SelectedChannel		= -1;
		public TextBox graphAnnotationtextBox;
        public Button okbtn;
        public Button cancelbtn;
        public ComboBox channelscomboBox;
        public Button deleteBtn;
		/// <summary>
		/// Drag state: whether the left area is held down, plus the screen cursor point and form
		/// location captured at MouseDown.
		/// </summary>
		private bool dragging;
		private Point dragCursorPoint;
		private Point dragFormPoint;
		/// <summary>
		/// Entries are cast to string on OK and matched against "CH n" on Load, so each should be a
		/// string made of a word, a space and a one-based number.
		/// </summary>
		public System.Collections.ArrayList m_Channels; 
		public string m_AnnotationText;
		/// <summary>
		/// Screen location of the form's top-left corner, recorded on Load and again after every
		/// drag ends.
		/// </summary>
		public Point m_AnnotationPosition;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.graphAnnotationtextBox = new System.Windows.Forms.TextBox();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.channelscomboBox = new System.Windows.Forms.ComboBox();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // graphAnnotationtextBox
            // 
            this.graphAnnotationtextBox.Location = new System.Drawing.Point(0, 0);
            this.graphAnnotationtextBox.Name = "graphAnnotationtextBox";
            this.graphAnnotationtextBox.Size = new System.Drawing.Size(100, 20);
            this.graphAnnotationtextBox.TabIndex = 2;
            this.graphAnnotationtextBox.Text = "annotation";
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(0, 26);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(40, 23);
            this.okbtn.TabIndex = 0;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(106, 26);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(54, 23);
            this.cancelbtn.TabIndex = 1;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // channelscomboBox
            // 
            this.channelscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelscomboBox.FormattingEnabled = true;
            this.channelscomboBox.Location = new System.Drawing.Point(106, 0);
            this.channelscomboBox.Name = "channelscomboBox";
            this.channelscomboBox.Size = new System.Drawing.Size(58, 21);
            this.channelscomboBox.TabIndex = 3;
            // 
            // deleteBtn
            // 
            this.deleteBtn.Location = new System.Drawing.Point(46, 26);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(54, 23);
            this.deleteBtn.TabIndex = 4;
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            // 
            // GraphTextAnnotationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(167, 50);
            this.Controls.Add(this.deleteBtn);
            this.Controls.Add(this.channelscomboBox);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.graphAnnotationtextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphTextAnnotationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.GraphTextAnnotationForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphTextAnnotationForm_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphTextAnnotationForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphTextAnnotationForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion 
		

		/********************************    CONSTRUCTOR      ******************/
		
		public GraphTextAnnotationForm()
		{
			InitializeComponent();
			m_Channels =  new System.Collections.ArrayList();
			m_SelectedChannel = -1;
			m_AnnotationText = "";
			m_AnnotationPosition = new Point();
		}


		/********************************	FORM EVENTS		**********************/


		private void GraphTextAnnotationForm_Load(object sender, System.EventArgs e)
		{
			// The hand cursor over the bare form shows it can be dragged, and the controls are set
			// back to an arrow.
			this.Cursor = Cursors.Hand;
			channelscomboBox.Cursor = Cursors.Arrow;
			okbtn.Cursor = Cursors.Arrow;
			cancelbtn.Cursor = Cursors.Arrow;

			channelscomboBox.Items.Clear();
			for (int x = 0; x < m_Channels.Count; x++)
				channelscomboBox.Items.Add(m_Channels[x]);
			if (channelscomboBox.Items.Count > 0)
			{
				// For example, m_SelectedChannel 2 selects the item "CH 3". If no item has exactly
				// that text, nothing is selected, and OK returns without closing until the user
				// picks one.
				if (m_SelectedChannel == -1) // not specified
				{
					channelscomboBox.SelectedIndex = 0;
				}
				else
				{
					channelscomboBox.SelectedItem = "CH " + (m_SelectedChannel + 1).ToString();
				}
			}
			m_AnnotationPosition.X = this.Location.X;
			m_AnnotationPosition.Y = this.Location.Y;
		}

		/// <summary>
		/// Replaces the button captions from LANGUAGE.csv, reading the column chosen by the
		/// selected language. The 102nd, 133rd and 143rd lines read give the Delete, Cancel and OK
		/// texts. Any exception leaves the captions not yet replaced at their current text.
		/// </summary>
		public void GraphTextAnnotationLanguageChange()
		{
			try
			{
				FileStream fs = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open,
					FileAccess.Read, FileShare.Read);
				StreamReader sr = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", Encoding.Default);
			
				int i = 0;
				char [] seps = {','};
				string[] parts;
				string line, word = "";
								
				while ((line = sr.ReadLine()) != null)
				{
					// The counter is raised before the empty-line check, so blank lines still
					// count toward the row positions.
					if (++i < 102)	continue;
					if (line.Equals("")) continue;
					parts = line.Split(seps);						
					word = parts [MainForm.m_LanguageS.LanguageSelected];
						
					switch (i)
					{						
						case 102:
                            this.deleteBtn.Text = word;
							break;                           
						case 133:
							this.cancelbtn.Text = word;
							break;                           
						case 143:
							this.okbtn.Text = word;
							break;                           
						default:
							break;
					}
					if (i >= 143) break;
				}

				if (fs != null) fs.Close();
				if (sr != null) sr.Close();
			}	
			catch
			{
				// fall back on default - do nothing
			}
		}

		private void GraphTextAnnotationForm_MouseDown(object sender, MouseEventArgs e)
		{
			dragging = true;
			// Screen coordinates are used because the form moves under the cursor, and
			// event-relative coordinates would shift with it.
			dragCursorPoint = Cursor.Position;
			dragFormPoint = this.Location;
		}

		private void GraphTextAnnotationForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragging) 
			{
				// Example: the form starts at (100,50) and the press is at (300,200). When the
				// cursor reaches (310,195), dif is (10,-5), so the form moves to (110,45).
				Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
				this.Location = Point.Add(dragFormPoint, new Size(dif));
			}
		}

		private void GraphTextAnnotationForm_MouseUp(object sender, MouseEventArgs e)
		{
			dragging = false;
			m_AnnotationPosition.X = this.Location.X;
			m_AnnotationPosition.Y = this.Location.Y;
		}


		/********************************	BUTTON EVENTS	******************/


		private void okbtn_Click(object sender, System.EventArgs e)
		{
			string ss = (string)channelscomboBox.SelectedItem;
			if (ss == null) return;
			// "CH 3" gives " 3". int.Parse accepts the leading space, so m_SelectedChannel becomes
			// 2.
			ss = ss.Substring(ss.IndexOf(" "));

			m_SelectedChannel = int.Parse(ss) - 1;
			m_AnnotationText = graphAnnotationtextBox.Text.Trim();

			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			// cancel without changing anything
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void deleteBtn_Click(object sender, System.EventArgs e)
		{
			// No signals to the caller that the annotation should be removed, as distinct from OK
			// and Cancel.
			this.DialogResult = DialogResult.No;
			Close();
		}
	}
}
