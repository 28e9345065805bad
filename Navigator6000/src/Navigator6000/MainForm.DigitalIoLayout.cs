/*
 * Lays out the digital I/O tab: alarm pickers, twelve output rows, six input rows and a hidden
 * per-channel report panel.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;



namespace Navigator6000
{
    public partial class MainForm : Form
    {




        /// <summary>
        /// Assigns properties and handlers only, so every control field must already be constructed
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart7()
        {
            
            alarmnotifycheckBox.Size = new System.Drawing.Size(Max_RecordOpcItems, 18);
            alarmnotifycheckBox.TabIndex = 22;
            alarmnotifycheckBox.Text = "Notify";
            alarmnotifycheckBox.UseVisualStyleBackColor = true;
            alarmnotifycheckBox.CheckedChanged += new System.EventHandler(this.alarmenablecheckBox_CheckedChanged);

            alarmenablecheckBox.AutoSize = true;
            alarmenablecheckBox.Location = new System.Drawing.Point(3, 17);
            alarmenablecheckBox.Name = "alarmenablecheckBox";
            alarmenablecheckBox.Size = new System.Drawing.Size(58, 18);
            alarmenablecheckBox.TabIndex = 21;
            alarmenablecheckBox.Text = "Enable";
            alarmenablecheckBox.UseVisualStyleBackColor = true;
            alarmenablecheckBox.CheckedChanged += new System.EventHandler(this.alarmenablecheckBox_CheckedChanged);
            //
            // alarmchancomboBox
            //
            alarmchancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            alarmchancomboBox.Enabled = false;
            alarmchancomboBox.FormattingEnabled = true;
            alarmchancomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
            alarmchancomboBox.Location = new System.Drawing.Point(3, 20);
            alarmchancomboBox.Name = "alarmchancomboBox";
            alarmchancomboBox.Size = new System.Drawing.Size(60, 22);
            alarmchancomboBox.TabIndex = 21;
            alarmchancomboBox.SelectedIndexChanged += new System.EventHandler(this.alarmcomboBox_SelectedIndexChanged);
            //
            // alarmchanlabel
            //
            alarmchanlabel.AutoSize = true;
            alarmchanlabel.Enabled = false;
            alarmchanlabel.Location = new System.Drawing.Point(2, 5);
            alarmchanlabel.Name = "alarmchanlabel";
            alarmchanlabel.Size = new System.Drawing.Size(46, 14);
            alarmchanlabel.TabIndex = 20;
            alarmchanlabel.Text = "Channel";
            //
            // alarmcomboBox
            //
            alarmcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            alarmcomboBox.Enabled = false;
            alarmcomboBox.FormattingEnabled = true;
            alarmcomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            alarmcomboBox.Location = new System.Drawing.Point(75, 20);
            alarmcomboBox.Name = "alarmcomboBox";
            alarmcomboBox.Size = new System.Drawing.Size(60, 22);
            alarmcomboBox.TabIndex = 19;
            alarmcomboBox.SelectedIndexChanged += new System.EventHandler(this.alarmcomboBox_SelectedIndexChanged);
            //
            // alarmlabel
            //
            alarmlabel.AutoSize = true;
            alarmlabel.Enabled = false;
            alarmlabel.Location = new System.Drawing.Point(87, 5);
            alarmlabel.Name = "alarmlabel";
            alarmlabel.Size = new System.Drawing.Size(35, 14);
            alarmlabel.TabIndex = 7;
            alarmlabel.Text = "Alarm";
            //
            // digitaliotabPage
            //
            digitaliotabPage.Controls.Add(this.digouthScrollBar);
            digitaliotabPage.Controls.Add(this.digoutsetupbottompanel);
            digitaliotabPage.Controls.Add(this.diginhScrollBar);
           digitaliotabPage.Controls.Add(this.digitalinbottompanel);
            digitaliotabPage.Location = new System.Drawing.Point(4, 23);
            digitaliotabPage.Name = "digitaliotabPage";
            digitaliotabPage.Size = new System.Drawing.Size(642, 465);
            digitaliotabPage.TabIndex = 3;
            digitaliotabPage.Text = "DigitalIO";
            digitaliotabPage.UseVisualStyleBackColor = true;
            //
            // digouthScrollBar
            //
            
            digouthScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            digouthScrollBar.Location = new System.Drawing.Point(351, 439);
            digouthScrollBar.Maximum = 150;
            digouthScrollBar.Name = "digouthScrollBar";
            digouthScrollBar.Size = new System.Drawing.Size(272, 17);
            digouthScrollBar.TabIndex = 26;
            digouthScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.digouthScrollBar_Scroll);
            //
            // digoutsetupbottompanel
            //
            digoutsetupbottompanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            digoutsetupbottompanel.Controls.Add(this.digoutsetuptoppanel);
            digoutsetupbottompanel.Controls.Add(this.digoutcancelbtn);
            digoutsetupbottompanel.Controls.Add(this.digoutapplybtn);
            digoutsetupbottompanel.Controls.Add(this.digoutmasterenablecheckBox);
            digoutsetupbottompanel.Controls.Add(this.digoutpictureBox);
            digoutsetupbottompanel.Controls.Add(this.digialsetuppictureBox2);
            digoutsetupbottompanel.Controls.Add(this.digoutsetuplabel);
            digoutsetupbottompanel.Location = new System.Drawing.Point(351, 3);
            digoutsetupbottompanel.Name = "digoutsetupbottompanel";
            digoutsetupbottompanel.Size = new System.Drawing.Size(272, 435);
            digoutsetupbottompanel.TabIndex = 2;
            digoutsetuptoppanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            digoutsetuptoppanel.BackColor = System.Drawing.Color.PaleTurquoise;
            digoutsetuptoppanel.Controls.Add(this.dig12outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig12outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig12outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig12outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig12outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig11outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig11outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig11outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig11outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig11outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig10outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig10outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig10outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig10outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig10outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig9outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig9outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig9outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig9outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig9outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig8outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig8outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig8outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig8outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig8outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig7outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig7outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig7outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig7outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig7outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig6outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig6outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig6outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig6outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig6outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig5outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig5outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig5outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig5outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig5outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig4outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig4outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig4outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig4outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig4outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig3outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig3outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig3outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig3outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig3outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig2outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig2outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig2outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig2outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig2outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig1outresetcheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig1outsafecheckBox);
            digoutsetuptoppanel.Controls.Add(this.dig1outtypecomboBox);
            digoutsetuptoppanel.Controls.Add(this.dig1outmanualbtn);
            digoutsetuptoppanel.Controls.Add(this.dig1outenablecheckBox);
            digoutsetuptoppanel.Controls.Add(this.digoutresetlabel);
            digoutsetuptoppanel.Controls.Add(this.digoutsafelabel);
            digoutsetuptoppanel.Controls.Add(this.digouttypelabel);
            digoutsetuptoppanel.Controls.Add(this.digoutmanuallabel);
            digoutsetuptoppanel.Controls.Add(this.digoutenablelabel);
            digoutsetuptoppanel.Location = new System.Drawing.Point(3, 49);
            digoutsetuptoppanel.Name = "digoutsetuptoppanel";
            digoutsetuptoppanel.Size = new System.Drawing.Size(400, 353);
            digoutsetuptoppanel.TabIndex = 7;
            dig12outresetcheckBox.AutoSize = true;
            dig12outresetcheckBox.Location = new System.Drawing.Point(326, 285);
            dig12outresetcheckBox.Name = "dig12outresetcheckBox";
            dig12outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig12outresetcheckBox.TabIndex = 82;
            dig12outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig12outsafecheckBox
            //
            dig12outsafecheckBox.AutoSize = true;
            dig12outsafecheckBox.Location = new System.Drawing.Point(245, 285);
            dig12outsafecheckBox.Name = "dig12outsafecheckBox";
            dig12outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig12outsafecheckBox.TabIndex = 81;
            dig12outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig12outtypecomboBox
            //
            dig12outtypecomboBox.FormattingEnabled = true;
            dig12outtypecomboBox.Location = new System.Drawing.Point(119, 280);
            dig12outtypecomboBox.Name = "dig12outtypecomboBox";
            dig12outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig12outtypecomboBox.TabIndex = 80;
            //
            // dig12outmanualbtn
            //
            dig12outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig12outmanualbtn.Location = new System.Drawing.Point(64, 280);
            dig12outmanualbtn.Name = "dig12outmanualbtn";
            dig12outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig12outmanualbtn.TabIndex = 79;
            dig12outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig12outenablecheckBox
            //
            dig12outenablecheckBox.AutoSize = true;
            dig12outenablecheckBox.Enabled = false;
            dig12outenablecheckBox.Location = new System.Drawing.Point(15, 283);
            dig12outenablecheckBox.Name = "dig12outenablecheckBox";
            dig12outenablecheckBox.Size = new System.Drawing.Size(38, 18);
            dig12outenablecheckBox.TabIndex = 78;
            dig12outenablecheckBox.Text = "12";
            dig12outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig11outresetcheckBox
            //
            dig11outresetcheckBox.AutoSize = true;
            dig11outresetcheckBox.Location = new System.Drawing.Point(326, 261);
            dig11outresetcheckBox.Name = "dig11outresetcheckBox";
            dig11outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig11outresetcheckBox.TabIndex = 77;
            dig11outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig11outsafecheckBox
            //
            dig11outsafecheckBox.AutoSize = true;
            dig11outsafecheckBox.Location = new System.Drawing.Point(245, 261);
            dig11outsafecheckBox.Name = "dig11outsafecheckBox";
            dig11outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig11outsafecheckBox.TabIndex = 76;
            dig11outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig11outtypecomboBox
            //
            dig11outtypecomboBox.FormattingEnabled = true;
            dig11outtypecomboBox.Location = new System.Drawing.Point(119, 256);
            dig11outtypecomboBox.Name = "dig11outtypecomboBox";
            dig11outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig11outtypecomboBox.TabIndex = 75;
            //
            // dig11outmanualbtn
            //
            dig11outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig11outmanualbtn.Location = new System.Drawing.Point(64, 256);
            dig11outmanualbtn.Name = "dig11outmanualbtn";
            dig11outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig11outmanualbtn.TabIndex = 74;
            dig11outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig11outenablecheckBox
            //
            dig11outenablecheckBox.AutoSize = true;
            dig11outenablecheckBox.Enabled = false;
            dig11outenablecheckBox.Location = new System.Drawing.Point(15, 257);
            dig11outenablecheckBox.Name = "dig11outenablecheckBox";
            dig11outenablecheckBox.Size = new System.Drawing.Size(37, 18);
            dig11outenablecheckBox.TabIndex = 73;
            dig11outenablecheckBox.Text = "11";
            dig11outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig10outresetcheckBox
            //
            dig10outresetcheckBox.AutoSize = true;
            dig10outresetcheckBox.Location = new System.Drawing.Point(326, 237);
            dig10outresetcheckBox.Name = "dig10outresetcheckBox";
            dig10outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig10outresetcheckBox.TabIndex = 72;
            dig10outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig10outsafecheckBox
            //
            dig10outsafecheckBox.AutoSize = true;
            dig10outsafecheckBox.Location = new System.Drawing.Point(245, 237);
            dig10outsafecheckBox.Name = "dig10outsafecheckBox";
            dig10outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig10outsafecheckBox.TabIndex = 71;
            dig10outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig10outtypecomboBox
            //
            dig10outtypecomboBox.FormattingEnabled = true;
            dig10outtypecomboBox.Location = new System.Drawing.Point(119, 232);
            dig10outtypecomboBox.Name = "dig10outtypecomboBox";
            dig10outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig10outtypecomboBox.TabIndex = 70;
            //
            // dig10outmanualbtn
            //
            dig10outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig10outmanualbtn.Location = new System.Drawing.Point(64, 232);
            dig10outmanualbtn.Name = "dig10outmanualbtn";
            dig10outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig10outmanualbtn.TabIndex = 69;
            dig10outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig10outenablecheckBox
            //
            dig10outenablecheckBox.AutoSize = true;
            dig10outenablecheckBox.Enabled = false;
            dig10outenablecheckBox.Location = new System.Drawing.Point(15, 233);
            dig10outenablecheckBox.Name = "dig10outenablecheckBox";
            dig10outenablecheckBox.Size = new System.Drawing.Size(38, 18);
            dig10outenablecheckBox.TabIndex = 68;
            dig10outenablecheckBox.Text = "10";
            dig10outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig9outresetcheckBox
            //
            dig9outresetcheckBox.AutoSize = true;
            dig9outresetcheckBox.Location = new System.Drawing.Point(326, 213);
            dig9outresetcheckBox.Name = "dig9outresetcheckBox";
            dig9outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig9outresetcheckBox.TabIndex = 67;
            dig9outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig9outsafecheckBox
            //
            dig9outsafecheckBox.AutoSize = true;
            dig9outsafecheckBox.Location = new System.Drawing.Point(245, 213);
            dig9outsafecheckBox.Name = "dig9outsafecheckBox";
            dig9outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig9outsafecheckBox.TabIndex = 66;
            dig9outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig9outtypecomboBox
            //
            dig9outtypecomboBox.FormattingEnabled = true;
            dig9outtypecomboBox.Location = new System.Drawing.Point(119, 207);
            dig9outtypecomboBox.Name = "dig9outtypecomboBox";
            dig9outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig9outtypecomboBox.TabIndex = 65;
            //
            // dig9outmanualbtn
            //
            dig9outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig9outmanualbtn.Location = new System.Drawing.Point(64, 207);
            dig9outmanualbtn.Name = "dig9outmanualbtn";
            dig9outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig9outmanualbtn.TabIndex = 64;
            dig9outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig9outenablecheckBox
            //
            dig9outenablecheckBox.AutoSize = true;
            dig9outenablecheckBox.Enabled = false;
            dig9outenablecheckBox.Location = new System.Drawing.Point(15, 211);
            dig9outenablecheckBox.Name = "dig9outenablecheckBox";
            dig9outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig9outenablecheckBox.TabIndex = 63;
            dig9outenablecheckBox.Text = "9";
            dig9outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig8outresetcheckBox
            //
            dig8outresetcheckBox.AutoSize = true;
            dig8outresetcheckBox.Location = new System.Drawing.Point(326, 190);
            dig8outresetcheckBox.Name = "dig8outresetcheckBox";
            dig8outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig8outresetcheckBox.TabIndex = 62;
            dig8outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig8outsafecheckBox
            //
            dig8outsafecheckBox.AutoSize = true;
            dig8outsafecheckBox.Location = new System.Drawing.Point(245, 189);
            dig8outsafecheckBox.Name = "dig8outsafecheckBox";
            dig8outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig8outsafecheckBox.TabIndex = 61;
            dig8outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig8outtypecomboBox
            //
            dig8outtypecomboBox.FormattingEnabled = true;
            dig8outtypecomboBox.Location = new System.Drawing.Point(119, 183);
            dig8outtypecomboBox.Name = "dig8outtypecomboBox";
            dig8outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig8outtypecomboBox.TabIndex = 60;
            //
            // dig8outmanualbtn
            //
            dig8outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig8outmanualbtn.Location = new System.Drawing.Point(64, 183);
            dig8outmanualbtn.Name = "dig8outmanualbtn";
            dig8outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig8outmanualbtn.TabIndex = 59;
            dig8outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig8outenablecheckBox
            //
            dig8outenablecheckBox.AutoSize = true;
            dig8outenablecheckBox.Enabled = false;
            dig8outenablecheckBox.Location = new System.Drawing.Point(15, 187);
            dig8outenablecheckBox.Name = "dig8outenablecheckBox";
            dig8outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig8outenablecheckBox.TabIndex = 58;
            dig8outenablecheckBox.Text = "8";
            dig8outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig7outresetcheckBox
            //
            dig7outresetcheckBox.AutoSize = true;
            dig7outresetcheckBox.Location = new System.Drawing.Point(326, 165);
            dig7outresetcheckBox.Name = "dig7outresetcheckBox";
            dig7outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig7outresetcheckBox.TabIndex = 57;
            dig7outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig7outsafecheckBox
            //
            dig7outsafecheckBox.AutoSize = true;
            dig7outsafecheckBox.Location = new System.Drawing.Point(245, 165);
            dig7outsafecheckBox.Name = "dig7outsafecheckBox";
            dig7outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig7outsafecheckBox.TabIndex = 56;
            dig7outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig7outtypecomboBox
            //
            dig7outtypecomboBox.FormattingEnabled = true;
            dig7outtypecomboBox.Location = new System.Drawing.Point(119, 159);
            dig7outtypecomboBox.Name = "dig7outtypecomboBox";
            dig7outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig7outtypecomboBox.TabIndex = 55;
            //
            // dig7outmanualbtn
            //
            dig7outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig7outmanualbtn.Location = new System.Drawing.Point(64, 159);
            dig7outmanualbtn.Name = "dig7outmanualbtn";
            dig7outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig7outmanualbtn.TabIndex = Max_RecordOpcItems;
            dig7outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig7outenablecheckBox
            //
            dig7outenablecheckBox.AutoSize = true;
            dig7outenablecheckBox.Enabled = false;
            dig7outenablecheckBox.Location = new System.Drawing.Point(15, 163);
            dig7outenablecheckBox.Name = "dig7outenablecheckBox";
            dig7outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig7outenablecheckBox.TabIndex = 53;
            dig7outenablecheckBox.Text = "7";
            dig7outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig6outresetcheckBox
            //
            dig6outresetcheckBox.AutoSize = true;
            dig6outresetcheckBox.Location = new System.Drawing.Point(326, 141);
            dig6outresetcheckBox.Name = "dig6outresetcheckBox";
            dig6outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig6outresetcheckBox.TabIndex = 52;
            dig6outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig6outsafecheckBox
            //
            dig6outsafecheckBox.AutoSize = true;
            dig6outsafecheckBox.Location = new System.Drawing.Point(245, 141);
            dig6outsafecheckBox.Name = "dig6outsafecheckBox";
            dig6outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig6outsafecheckBox.TabIndex = 51;
            dig6outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig6outtypecomboBox
            //
            dig6outtypecomboBox.FormattingEnabled = true;
            dig6outtypecomboBox.Location = new System.Drawing.Point(119, 135);
            dig6outtypecomboBox.Name = "dig6outtypecomboBox";
            dig6outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig6outtypecomboBox.TabIndex = 50;
            //
            // dig6outmanualbtn
            //
            dig6outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig6outmanualbtn.Location = new System.Drawing.Point(64, 135);
            dig6outmanualbtn.Name = "dig6outmanualbtn";
            dig6outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig6outmanualbtn.TabIndex = 49;
            dig6outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig6outenablecheckBox
            //
            dig6outenablecheckBox.AutoSize = true;
            dig6outenablecheckBox.Enabled = false;
            dig6outenablecheckBox.Location = new System.Drawing.Point(15, 139);
            dig6outenablecheckBox.Name = "dig6outenablecheckBox";
            dig6outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig6outenablecheckBox.TabIndex = 48;
            dig6outenablecheckBox.Text = "6";
            dig6outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig5outresetcheckBox
            //
            dig5outresetcheckBox.AutoSize = true;
            dig5outresetcheckBox.Location = new System.Drawing.Point(326, 117);
            dig5outresetcheckBox.Name = "dig5outresetcheckBox";
            dig5outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig5outresetcheckBox.TabIndex = 47;
            dig5outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig5outsafecheckBox
            //
            dig5outsafecheckBox.AutoSize = true;
            dig5outsafecheckBox.Location = new System.Drawing.Point(245, 117);
            dig5outsafecheckBox.Name = "dig5outsafecheckBox";
            dig5outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig5outsafecheckBox.TabIndex = 46;
            dig5outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig5outtypecomboBox
            //
            dig5outtypecomboBox.FormattingEnabled = true;
            dig5outtypecomboBox.Location = new System.Drawing.Point(119, 111);
            dig5outtypecomboBox.Name = "dig5outtypecomboBox";
            dig5outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig5outtypecomboBox.TabIndex = 45;
            //
            // dig5outmanualbtn
            //
            dig5outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig5outmanualbtn.Location = new System.Drawing.Point(64, 111);
            dig5outmanualbtn.Name = "dig5outmanualbtn";
            dig5outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig5outmanualbtn.TabIndex = 44;
            dig5outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig5outenablecheckBox
            //
            dig5outenablecheckBox.AutoSize = true;
            dig5outenablecheckBox.Enabled = false;
            dig5outenablecheckBox.Location = new System.Drawing.Point(15, 115);
            dig5outenablecheckBox.Name = "dig5outenablecheckBox";
            dig5outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig5outenablecheckBox.TabIndex = 43;
            dig5outenablecheckBox.Text = "5";
            dig5outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig4outresetcheckBox
            //
            dig4outresetcheckBox.AutoSize = true;
            dig4outresetcheckBox.Location = new System.Drawing.Point(326, 93);
            dig4outresetcheckBox.Name = "dig4outresetcheckBox";
            dig4outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig4outresetcheckBox.TabIndex = 42;
            dig4outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig4outsafecheckBox
            //
            dig4outsafecheckBox.AutoSize = true;
            dig4outsafecheckBox.Location = new System.Drawing.Point(245, 93);
            dig4outsafecheckBox.Name = "dig4outsafecheckBox";
            dig4outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig4outsafecheckBox.TabIndex = 41;
            dig4outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig4outtypecomboBox
            //
            dig4outtypecomboBox.FormattingEnabled = true;
            dig4outtypecomboBox.Location = new System.Drawing.Point(119, 87);
            dig4outtypecomboBox.Name = "dig4outtypecomboBox";
            dig4outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig4outtypecomboBox.TabIndex = 40;
            //
            // dig4outmanualbtn
            //
            dig4outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;

            dig4outmanualbtn.Location = new System.Drawing.Point(64, 87);
            dig4outmanualbtn.Name = "dig4outmanualbtn";
            dig4outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig4outmanualbtn.TabIndex = 39;
            dig4outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig4outenablecheckBox
            //
            dig4outenablecheckBox.AutoSize = true;
            dig4outenablecheckBox.Enabled = false;
            dig4outenablecheckBox.Location = new System.Drawing.Point(15, 91);
            dig4outenablecheckBox.Name = "dig4outenablecheckBox";
            dig4outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig4outenablecheckBox.TabIndex = 38;
            dig4outenablecheckBox.Text = "4";
            dig4outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig3outresetcheckBox
            //
            dig3outresetcheckBox.AutoSize = true;
            dig3outresetcheckBox.Location = new System.Drawing.Point(326, 69);
            dig3outresetcheckBox.Name = "dig3outresetcheckBox";
            dig3outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig3outresetcheckBox.TabIndex = 37;
            dig3outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig3outsafecheckBox
            //
            dig3outsafecheckBox.AutoSize = true;
            dig3outsafecheckBox.Location = new System.Drawing.Point(245, 69);
            dig3outsafecheckBox.Name = "dig3outsafecheckBox";
            dig3outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig3outsafecheckBox.TabIndex = 36;
            dig3outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig3outtypecomboBox
            //
            dig3outtypecomboBox.FormattingEnabled = true;
            dig3outtypecomboBox.Location = new System.Drawing.Point(119, 63);
            dig3outtypecomboBox.Name = "dig3outtypecomboBox";
            dig3outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig3outtypecomboBox.TabIndex = 35;
            //
            // dig3outmanualbtn
            //
            dig3outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig3outmanualbtn.Location = new System.Drawing.Point(64, 63);
            dig3outmanualbtn.Name = "dig3outmanualbtn";
            dig3outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig3outmanualbtn.TabIndex = 34;
            dig3outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig3outenablecheckBox
            //
            dig3outenablecheckBox.AutoSize = true;
            dig3outenablecheckBox.Enabled = false;
            dig3outenablecheckBox.Location = new System.Drawing.Point(15, 67);
            dig3outenablecheckBox.Name = "dig3outenablecheckBox";
            dig3outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig3outenablecheckBox.TabIndex = 33;
            dig3outenablecheckBox.Text = "3";
            dig3outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig2outresetcheckBox
            //
            dig2outresetcheckBox.AutoSize = true;
            dig2outresetcheckBox.Location = new System.Drawing.Point(326, 45);
            dig2outresetcheckBox.Name = "dig2outresetcheckBox";
            dig2outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig2outresetcheckBox.TabIndex = 32;
            dig2outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig2outsafecheckBox
            //
            dig2outsafecheckBox.AutoSize = true;
            dig2outsafecheckBox.Location = new System.Drawing.Point(245, 45);
            dig2outsafecheckBox.Name = "dig2outsafecheckBox";
            dig2outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig2outsafecheckBox.TabIndex = 31;
            dig2outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig2outtypecomboBox
            //
            dig2outtypecomboBox.FormattingEnabled = true;
            dig2outtypecomboBox.Location = new System.Drawing.Point(119, 39);
            dig2outtypecomboBox.Name = "dig2outtypecomboBox";
            dig2outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig2outtypecomboBox.TabIndex = 30;
            //
            // dig2outmanualbtn
            //
            dig2outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig2outmanualbtn.Location = new System.Drawing.Point(64, 39);
            dig2outmanualbtn.Name = "dig2outmanualbtn";
            dig2outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig2outmanualbtn.TabIndex = 29;
            dig2outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig2outenablecheckBox
            //
            dig2outenablecheckBox.AutoSize = true;
            dig2outenablecheckBox.Enabled = false;
            dig2outenablecheckBox.Location = new System.Drawing.Point(15, 43);
            dig2outenablecheckBox.Name = "dig2outenablecheckBox";
            dig2outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig2outenablecheckBox.TabIndex = 28;
            dig2outenablecheckBox.Text = "2";
            dig2outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // dig1outresetcheckBox
            //
            dig1outresetcheckBox.AutoSize = true;
            dig1outresetcheckBox.Location = new System.Drawing.Point(326, 21);
            dig1outresetcheckBox.Name = "dig1outresetcheckBox";
            dig1outresetcheckBox.Size = new System.Drawing.Size(15, 14);
            dig1outresetcheckBox.TabIndex = 27;
            dig1outresetcheckBox.UseVisualStyleBackColor = true;
            //
            // dig1outsafecheckBox
            //
            dig1outsafecheckBox.AutoSize = true;
            dig1outsafecheckBox.Location = new System.Drawing.Point(245, 21);
            dig1outsafecheckBox.Name = "dig1outsafecheckBox";
            dig1outsafecheckBox.Size = new System.Drawing.Size(15, 14);
            dig1outsafecheckBox.TabIndex = 26;
            dig1outsafecheckBox.UseVisualStyleBackColor = true;
            //
            // dig1outtypecomboBox
            //
            dig1outtypecomboBox.FormattingEnabled = true;
            dig1outtypecomboBox.Location = new System.Drawing.Point(119, 15);
            dig1outtypecomboBox.Name = "dig1outtypecomboBox";
            dig1outtypecomboBox.Size = new System.Drawing.Size(82, 22);
            dig1outtypecomboBox.TabIndex = Max_RecordDataChart;
            //
            // dig1outmanualbtn
            //
            dig1outmanualbtn.Image = global::Navigator6000.Properties.Resources.Button_DO_reset;
           
            dig1outmanualbtn.Location = new System.Drawing.Point(64, 17);
            dig1outmanualbtn.Name = "dig1outmanualbtn";
            dig1outmanualbtn.Size = new System.Drawing.Size(40, 20);
            dig1outmanualbtn.TabIndex = 22;
            dig1outmanualbtn.UseVisualStyleBackColor = true;
            //
            // dig1outenablecheckBox
            //
            dig1outenablecheckBox.AutoSize = true;
            dig1outenablecheckBox.Enabled = false;
            dig1outenablecheckBox.Location = new System.Drawing.Point(15, 19);
            dig1outenablecheckBox.Name = "dig1outenablecheckBox";
            dig1outenablecheckBox.Size = new System.Drawing.Size(32, 18);
            dig1outenablecheckBox.TabIndex = 21;
            dig1outenablecheckBox.Text = "1";
            dig1outenablecheckBox.UseVisualStyleBackColor = true;
            //
            // digoutresetlabel
            //
            digoutresetlabel.AutoSize = true;
            digoutresetlabel.Location = new System.Drawing.Point(304, 2);
            digoutresetlabel.Name = "digoutresetlabel";
            digoutresetlabel.Size = new System.Drawing.Size(79, 14);
            digoutresetlabel.TabIndex = 5;
            digoutresetlabel.Text = "Open on Reset";
            //
            // digoutsafelabel
            //
            digoutsafelabel.AutoSize = true;
            digoutsafelabel.Location = new System.Drawing.Point(228, 2);
            digoutsafelabel.Name = "digoutsafelabel";
            digoutsafelabel.Size = new System.Drawing.Size(49, 14);
            digoutsafelabel.TabIndex = 4;
            digoutsafelabel.Text = "Fail Safe";
            //
            // digouttypelabel
            //
            digouttypelabel.AutoSize = true;
            digouttypelabel.Location = new System.Drawing.Point(133, 2);
            digouttypelabel.Name = "digouttypelabel";
            digouttypelabel.Size = new System.Drawing.Size(60, 14);
            digouttypelabel.TabIndex = 3;
            digouttypelabel.Text = "Relay Type";
            //
            // digoutmanuallabel
            //
            digoutmanuallabel.AutoSize = true;
            digoutmanuallabel.Location = new System.Drawing.Point(63, 1);
            digoutmanuallabel.Name = "digoutmanuallabel";
            digoutmanuallabel.Size = new System.Drawing.Size(41, 14);
            digoutmanuallabel.TabIndex = 2;
            digoutmanuallabel.Text = "Manual";
            //
            // digoutenablelabel
            //
            digoutenablelabel.AutoSize = true;
            digoutenablelabel.Location = new System.Drawing.Point(8, 2);
            digoutenablelabel.Name = "digoutenablelabel";
            digoutenablelabel.Size = new System.Drawing.Size(39, 14);
            digoutenablelabel.TabIndex = 1;
            digoutenablelabel.Text = "Enable";
            //
            // digoutcancelbtn
            //
            digoutcancelbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            digoutcancelbtn.Location = new System.Drawing.Point(198, 408);
            digoutcancelbtn.Name = "digoutcancelbtn";
            digoutcancelbtn.Size = new System.Drawing.Size(75, 23);
            digoutcancelbtn.TabIndex = 6;
            digoutcancelbtn.Text = "Cancel";
            digoutcancelbtn.UseVisualStyleBackColor = true;
            digoutcancelbtn.Click += new System.EventHandler(this.digoutcancelbtn_Click);
            //
            // digoutapplybtn
            //
            digoutapplybtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            digoutapplybtn.Location = new System.Drawing.Point(122, 408);
            digoutapplybtn.Name = "digoutapplybtn";
            digoutapplybtn.Size = new System.Drawing.Size(75, 23);
            digoutapplybtn.TabIndex = 5;
            digoutapplybtn.Text = "Apply";
            digoutapplybtn.UseVisualStyleBackColor = true;
            digoutapplybtn.Click += new System.EventHandler(this.digoutapplybtn_Click);
            //
            // digoutmasterenablecheckBox
            //
            digoutmasterenablecheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            digoutmasterenablecheckBox.AutoSize = true;
            digoutmasterenablecheckBox.Location = new System.Drawing.Point(4, 411);
            digoutmasterenablecheckBox.Name = "digoutmasterenablecheckBox";
            digoutmasterenablecheckBox.Size = new System.Drawing.Size(91, 18);
            digoutmasterenablecheckBox.TabIndex = 4;
            digoutmasterenablecheckBox.Text = "MasterEnable";
            digoutmasterenablecheckBox.UseVisualStyleBackColor = true;
            //
            // digoutpictureBox
            //
            digoutpictureBox.Image = global::Navigator6000.Properties.Resources.button_digital_out_setup;
            digoutpictureBox.Location = new System.Drawing.Point(212, 3);
            digoutpictureBox.Name = "digoutpictureBox";
            digoutpictureBox.Size = new System.Drawing.Size(60, 40);
            digoutpictureBox.TabIndex = 3;
            digoutpictureBox.TabStop = false;
            //
            // digialsetuppictureBox2
            //
            digialsetuppictureBox2.Image = global::Navigator6000.Properties.Resources.digital_io_setup;
            digialsetuppictureBox2.Location = new System.Drawing.Point(3, 3);
            digialsetuppictureBox2.Name = "digialsetuppictureBox2";
            digialsetuppictureBox2.Size = new System.Drawing.Size(56, 40);
            digialsetuppictureBox2.TabIndex = 2;
            digialsetuppictureBox2.TabStop = false;
            //
            // digoutsetuplabel
            //
            digoutsetuplabel.AutoSize = true;
            digoutsetuplabel.Location = new System.Drawing.Point(75, 20);
            digoutsetuplabel.Name = "digoutsetuplabel";
            digoutsetuplabel.Size = new System.Drawing.Size(123, 14);
            digoutsetuplabel.TabIndex = 0;
            digoutsetuplabel.Text = "DIGITAL OUTPUT SETUP";
            //
            // diginhScrollBar
            //
            diginhScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            diginhScrollBar.Location = new System.Drawing.Point(0, 442);
            diginhScrollBar.Maximum = 40;
            diginhScrollBar.Name = "diginhScrollBar";
            diginhScrollBar.Size = new System.Drawing.Size(318, 17);
            diginhScrollBar.TabIndex = 1;
            diginhScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.diginhScrollBar_Scroll);
            //
            // digitalinbottompanel
            //
            digitalinbottompanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            digitalinbottompanel.Controls.Add(this.ReportOnCmdButton);
            digitalinbottompanel.Controls.Add(this.digincanclebtn);
            digitalinbottompanel.Controls.Add(this.diginapplybtn);
            digitalinbottompanel.Controls.Add(this.diginmasterenablecheckBox);
            digitalinbottompanel.Controls.Add(this.digitalintoppanel);
            digitalinbottompanel.Controls.Add(this.diginpictureBox);
            digitalinbottompanel.Controls.Add(this.digialsetuppictureBox1);
            digitalinbottompanel.Controls.Add(this.digitalinlabel);
            digitalinbottompanel.Location = new System.Drawing.Point(0, 3);
            digitalinbottompanel.Name = "digitalinbottompanel";
            digitalinbottompanel.Size = new System.Drawing.Size(318, 439);
            digitalinbottompanel.TabIndex = 0;
            //
            // ReportOnCmdButton
            //
            ReportOnCmdButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            ReportOnCmdButton.Location = new System.Drawing.Point(104, 412);
            ReportOnCmdButton.Name = "ReportOnCmdButton";
            ReportOnCmdButton.Size = new System.Drawing.Size(69, 23);
            ReportOnCmdButton.TabIndex = 7;
            ReportOnCmdButton.Text = "Report";
            ReportOnCmdButton.UseVisualStyleBackColor = true;
            ReportOnCmdButton.Click += new System.EventHandler(this.ReportOnCmdButton_Click);
            //
            // digincanclebtn
            //
            digincanclebtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            digincanclebtn.Location = new System.Drawing.Point(246, 412);
            digincanclebtn.Name = "digincanclebtn";
            digincanclebtn.Size = new System.Drawing.Size(69, 23);
            digincanclebtn.TabIndex = 6;
            digincanclebtn.Text = "Cancel";
            digincanclebtn.UseVisualStyleBackColor = true;
            digincanclebtn.Click += new System.EventHandler(this.digincanclebtn_Click);
            //
            // diginapplybtn
            //
            diginapplybtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            diginapplybtn.Location = new System.Drawing.Point(175, 412);
            diginapplybtn.Name = "diginapplybtn";
            diginapplybtn.Size = new System.Drawing.Size(69, 23);
            diginapplybtn.TabIndex = 5;
            diginapplybtn.Text = "Apply";
            diginapplybtn.UseVisualStyleBackColor = true;
            diginapplybtn.Click += new System.EventHandler(this.diginapplybtn_Click);
            //
            // diginmasterenablecheckBox
            //
            diginmasterenablecheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            diginmasterenablecheckBox.AutoSize = true;
            diginmasterenablecheckBox.Location = new System.Drawing.Point(0, 415);
            diginmasterenablecheckBox.Name = "diginmasterenablecheckBox";
            diginmasterenablecheckBox.Size = new System.Drawing.Size(91, 18);
            diginmasterenablecheckBox.TabIndex = 4;
            diginmasterenablecheckBox.Text = "MasterEnable";
            diginmasterenablecheckBox.UseVisualStyleBackColor = true;
            //
            // digitalintoppanel
            //
            digitalintoppanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            digitalintoppanel.BackColor = System.Drawing.Color.PaleGoldenrod;
            digitalintoppanel.Controls.Add(this.reportoncmdpanel);
            digitalintoppanel.Controls.Add(this.dig6eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig5eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig4eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig3eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig2eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig1eventmsgtextBox);
            digitalintoppanel.Controls.Add(this.dig6stpanel);
            digitalintoppanel.Controls.Add(this.dig5stpanel);
            digitalintoppanel.Controls.Add(this.dig4stpanel);
            digitalintoppanel.Controls.Add(this.dig3stpanel);
            digitalintoppanel.Controls.Add(this.dig2stpanel);
            digitalintoppanel.Controls.Add(this.dig1stpanel);
            digitalintoppanel.Controls.Add(this.dig6infunccomboBox);
            digitalintoppanel.Controls.Add(this.dig5infunccomboBox);
            digitalintoppanel.Controls.Add(this.dig4infunccomboBox);
            digitalintoppanel.Controls.Add(this.dig3infunccomboBox);
            digitalintoppanel.Controls.Add(this.dig2infunccomboBox);
            digitalintoppanel.Controls.Add(this.dig1infunccomboBox);
            digitalintoppanel.Controls.Add(this.digIn6enablecheckBox);
            digitalintoppanel.Controls.Add(this.digIn5enablecheckBox);
            digitalintoppanel.Controls.Add(this.digIn4enablecheckBox);
            digitalintoppanel.Controls.Add(this.digIn3enablecheckBox);
            digitalintoppanel.Controls.Add(this.digIn2enablecheckBox);
            digitalintoppanel.Controls.Add(this.digIn1enablecheckBox);
            digitalintoppanel.Controls.Add(this.digitalineventmsglabel);
            digitalintoppanel.Controls.Add(this.digitalinstatuslabel);
            digitalintoppanel.Controls.Add(this.digitalinInputlabel);
            digitalintoppanel.Controls.Add(this.digitalinenablelabel);
            digitalintoppanel.Location = new System.Drawing.Point(3, 50);
            digitalintoppanel.Name = "digitalintoppanel";
            digitalintoppanel.Size = new System.Drawing.Size(345, 360);
            digitalintoppanel.TabIndex = 1;
            //
            // reportoncmdpanel
            //
            reportoncmdpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            reportoncmdpanel.BackColor = System.Drawing.Color.DarkSeaGreen;
            reportoncmdpanel.Controls.Add(this.reportoncmdCancelBtn);
            reportoncmdpanel.Controls.Add(this.reportoncmdApplyBtn);
            reportoncmdpanel.Controls.Add(this.ch18oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch17oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch16oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch15oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch14oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch13oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch12oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch11oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch10oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch9oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch8oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch7oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch6oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch5oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch4oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch3oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch2oncmdcheckBox);
            reportoncmdpanel.Controls.Add(this.ch1oncmdcheckBox);
            reportoncmdpanel.Location = new System.Drawing.Point(0, 180);
            reportoncmdpanel.Name = "reportoncmdpanel";
            reportoncmdpanel.Size = new System.Drawing.Size(345, 162);
            reportoncmdpanel.TabIndex = 121;
            reportoncmdpanel.Visible = false;
            //
            // reportoncmdCancelBtn
            //
            reportoncmdCancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            reportoncmdCancelBtn.Location = new System.Drawing.Point(277, 81);
            reportoncmdCancelBtn.Name = "reportoncmdCancelBtn";
            reportoncmdCancelBtn.Size = new System.Drawing.Size(68, 23);
            reportoncmdCancelBtn.TabIndex = 19;
            reportoncmdCancelBtn.Text = "Cancel";
            reportoncmdCancelBtn.UseVisualStyleBackColor = true;
            reportoncmdCancelBtn.Click += new System.EventHandler(this.reportoncmdCancelBtn_Click);
            //
            // reportoncmdApplyBtn
            //
            reportoncmdApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            reportoncmdApplyBtn.Location = new System.Drawing.Point(277, 52);
            reportoncmdApplyBtn.Name = "reportoncmdApplyBtn";
            reportoncmdApplyBtn.Size = new System.Drawing.Size(68, 23);
            reportoncmdApplyBtn.TabIndex = 18;
            reportoncmdApplyBtn.Text = "Apply";
            reportoncmdApplyBtn.UseVisualStyleBackColor = true;
            reportoncmdApplyBtn.Click += new System.EventHandler(this.reportoncmdApplyBtn_Click);
            //
            // ch18oncmdcheckBox
            //
            ch18oncmdcheckBox.AutoSize = true;
            ch18oncmdcheckBox.Location = new System.Drawing.Point(181, 132);
            ch18oncmdcheckBox.Name = "ch18oncmdcheckBox";
            ch18oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch18oncmdcheckBox.TabIndex = 17;
            ch18oncmdcheckBox.Text = "Channel 18";
            ch18oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch17oncmdcheckBox
            //
            ch17oncmdcheckBox.AutoSize = true;
            ch17oncmdcheckBox.Location = new System.Drawing.Point(181, 108);
            ch17oncmdcheckBox.Name = "ch17oncmdcheckBox";
            ch17oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch17oncmdcheckBox.TabIndex = 16;
            ch17oncmdcheckBox.Text = "Channel 17";
            ch17oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch16oncmdcheckBox
            //
            ch16oncmdcheckBox.AutoSize = true;
            ch16oncmdcheckBox.Location = new System.Drawing.Point(181, 84);
            ch16oncmdcheckBox.Name = "ch16oncmdcheckBox";
            ch16oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch16oncmdcheckBox.TabIndex = 15;
            ch16oncmdcheckBox.Text = "Channel 16";
            ch16oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch15oncmdcheckBox
            //
            ch15oncmdcheckBox.AutoSize = true;
            ch15oncmdcheckBox.Location = new System.Drawing.Point(181, 60);
            ch15oncmdcheckBox.Name = "ch15oncmdcheckBox";
            ch15oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch15oncmdcheckBox.TabIndex = 14;
            ch15oncmdcheckBox.Text = "Channel 15";
            ch15oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch14oncmdcheckBox
            //
            ch14oncmdcheckBox.AutoSize = true;
            ch14oncmdcheckBox.Location = new System.Drawing.Point(181, 36);
            ch14oncmdcheckBox.Name = "ch14oncmdcheckBox";
            ch14oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch14oncmdcheckBox.TabIndex = 13;
            ch14oncmdcheckBox.Text = "Channel 14";
            ch14oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch13oncmdcheckBox
            //
            ch13oncmdcheckBox.AutoSize = true;
            ch13oncmdcheckBox.Location = new System.Drawing.Point(181, 12);
            ch13oncmdcheckBox.Name = "ch13oncmdcheckBox";
            ch13oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch13oncmdcheckBox.TabIndex = 12;
            ch13oncmdcheckBox.Text = "Channel 13";
            ch13oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch12oncmdcheckBox
            //
            ch12oncmdcheckBox.AutoSize = true;
            ch12oncmdcheckBox.Location = new System.Drawing.Point(92, 132);
            ch12oncmdcheckBox.Name = "ch12oncmdcheckBox";
            ch12oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch12oncmdcheckBox.TabIndex = 11;
            ch12oncmdcheckBox.Text = "Channel 12";
            ch12oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch11oncmdcheckBox
            //
            ch11oncmdcheckBox.AutoSize = true;
            ch11oncmdcheckBox.Location = new System.Drawing.Point(92, 108);
            ch11oncmdcheckBox.Name = "ch11oncmdcheckBox";
            ch11oncmdcheckBox.Size = new System.Drawing.Size(79, 18);
            ch11oncmdcheckBox.TabIndex = 10;
            ch11oncmdcheckBox.Text = "Channel 11";
            ch11oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch10oncmdcheckBox
            //
            ch10oncmdcheckBox.AutoSize = true;
            ch10oncmdcheckBox.Location = new System.Drawing.Point(92, 84);
            ch10oncmdcheckBox.Name = "ch10oncmdcheckBox";
            ch10oncmdcheckBox.Size = new System.Drawing.Size(80, 18);
            ch10oncmdcheckBox.TabIndex = 9;
            ch10oncmdcheckBox.Text = "Channel 10";
            ch10oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch9oncmdcheckBox
            //
            ch9oncmdcheckBox.AutoSize = true;
            ch9oncmdcheckBox.Location = new System.Drawing.Point(92, 60);
            ch9oncmdcheckBox.Name = "ch9oncmdcheckBox";
            ch9oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch9oncmdcheckBox.TabIndex = 8;
            ch9oncmdcheckBox.Text = "Channel 9";
            ch9oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch8oncmdcheckBox
            //
            ch8oncmdcheckBox.AutoSize = true;
            ch8oncmdcheckBox.Location = new System.Drawing.Point(92, 36);
            ch8oncmdcheckBox.Name = "ch8oncmdcheckBox";
            ch8oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch8oncmdcheckBox.TabIndex = 7;
            ch8oncmdcheckBox.Text = "Channel 8";
            ch8oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch7oncmdcheckBox
            //
            ch7oncmdcheckBox.AutoSize = true;
            ch7oncmdcheckBox.Location = new System.Drawing.Point(92, 12);
            ch7oncmdcheckBox.Name = "ch7oncmdcheckBox";
            ch7oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch7oncmdcheckBox.TabIndex = 6;
            ch7oncmdcheckBox.Text = "Channel 7";
            ch7oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch6oncmdcheckBox
            //
            ch6oncmdcheckBox.AutoSize = true;
            ch6oncmdcheckBox.Location = new System.Drawing.Point(6, 132);
            ch6oncmdcheckBox.Name = "ch6oncmdcheckBox";
            ch6oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch6oncmdcheckBox.TabIndex = 5;
            ch6oncmdcheckBox.Text = "Channel 6";
            ch6oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch5oncmdcheckBox
            //
            ch5oncmdcheckBox.AutoSize = true;
            ch5oncmdcheckBox.Location = new System.Drawing.Point(6, 108);
            ch5oncmdcheckBox.Name = "ch5oncmdcheckBox";
            ch5oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch5oncmdcheckBox.TabIndex = 4;
            ch5oncmdcheckBox.Text = "Channel 5";
            ch5oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch4oncmdcheckBox
            //
            ch4oncmdcheckBox.AutoSize = true;
            ch4oncmdcheckBox.Location = new System.Drawing.Point(6, 84);
            ch4oncmdcheckBox.Name = "ch4oncmdcheckBox";
            ch4oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch4oncmdcheckBox.TabIndex = 3;
            ch4oncmdcheckBox.Text = "Channel 4";
            ch4oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch3oncmdcheckBox
            //
            ch3oncmdcheckBox.AutoSize = true;
            ch3oncmdcheckBox.Location = new System.Drawing.Point(6, 60);
            ch3oncmdcheckBox.Name = "ch3oncmdcheckBox";
            ch3oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch3oncmdcheckBox.TabIndex = 2;
            ch3oncmdcheckBox.Text = "Channel 3";
            ch3oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch2oncmdcheckBox
            //
            ch2oncmdcheckBox.AutoSize = true;
            ch2oncmdcheckBox.Location = new System.Drawing.Point(6, 36);
            ch2oncmdcheckBox.Name = "ch2oncmdcheckBox";
            ch2oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch2oncmdcheckBox.TabIndex = 1;
            ch2oncmdcheckBox.Text = "Channel 2";
            ch2oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // ch1oncmdcheckBox
            //
            ch1oncmdcheckBox.AutoSize = true;
            ch1oncmdcheckBox.Location = new System.Drawing.Point(6, 12);
            ch1oncmdcheckBox.Name = "ch1oncmdcheckBox";
            ch1oncmdcheckBox.Size = new System.Drawing.Size(74, 18);
            ch1oncmdcheckBox.TabIndex = 0;
            ch1oncmdcheckBox.Text = "Channel 1";
            ch1oncmdcheckBox.UseVisualStyleBackColor = true;
            //
            // dig6eventmsgtextBox
            //
            dig6eventmsgtextBox.Location = new System.Drawing.Point(224, 146);
            dig6eventmsgtextBox.Name = "dig6eventmsgtextBox";
            dig6eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig6eventmsgtextBox.TabIndex = 120;
            //
            // dig5eventmsgtextBox
            //
            dig5eventmsgtextBox.Location = new System.Drawing.Point(224, 122);
            dig5eventmsgtextBox.Name = "dig5eventmsgtextBox";
            dig5eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig5eventmsgtextBox.TabIndex = 119;
            //
            // dig4eventmsgtextBox
            //
            dig4eventmsgtextBox.Location = new System.Drawing.Point(224, 98);
            dig4eventmsgtextBox.Name = "dig4eventmsgtextBox";
            dig4eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig4eventmsgtextBox.TabIndex = 118;
            //
            // dig3eventmsgtextBox
            //
            dig3eventmsgtextBox.Location = new System.Drawing.Point(224, 74);
            dig3eventmsgtextBox.Name = "dig3eventmsgtextBox";
            dig3eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig3eventmsgtextBox.TabIndex = 117;
            //
            // dig2eventmsgtextBox
            //
            dig2eventmsgtextBox.Location = new System.Drawing.Point(224, 50);
            dig2eventmsgtextBox.Name = "dig2eventmsgtextBox";
            dig2eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig2eventmsgtextBox.TabIndex = 116;
            //
            // dig1eventmsgtextBox
            //
            dig1eventmsgtextBox.Location = new System.Drawing.Point(224, 26);
            dig1eventmsgtextBox.Name = "dig1eventmsgtextBox";
            dig1eventmsgtextBox.Size = new System.Drawing.Size(100, 20);
            dig1eventmsgtextBox.TabIndex = 115;
            //
            // dig6stpanel
            //
            dig6stpanel.BackColor = System.Drawing.Color.Green;
            dig6stpanel.Location = new System.Drawing.Point(181, 150);
            dig6stpanel.Name = "dig6stpanel";
            dig6stpanel.Size = new System.Drawing.Size(12, 12);
            dig6stpanel.TabIndex = 108;
            //
            // dig5stpanel
            //
            dig5stpanel.BackColor = System.Drawing.Color.Green;
            dig5stpanel.Location = new System.Drawing.Point(181, 126);
            dig5stpanel.Name = "dig5stpanel";
            dig5stpanel.Size = new System.Drawing.Size(12, 12);
            dig5stpanel.TabIndex = 107;
            //
            // dig4stpanel
            //
            dig4stpanel.BackColor = System.Drawing.Color.Green;
            dig4stpanel.Location = new System.Drawing.Point(181, 102);
            dig4stpanel.Name = "dig4stpanel";
            dig4stpanel.Size = new System.Drawing.Size(12, 12);
            dig4stpanel.TabIndex = 106;
            //
            // dig3stpanel
            //
            dig3stpanel.BackColor = System.Drawing.Color.Green;
            dig3stpanel.Location = new System.Drawing.Point(181, 79);
            dig3stpanel.Name = "dig3stpanel";
            dig3stpanel.Size = new System.Drawing.Size(12, 12);
            dig3stpanel.TabIndex = 105;
            //
            // dig2stpanel
            //
            dig2stpanel.BackColor = System.Drawing.Color.Green;
            dig2stpanel.Location = new System.Drawing.Point(181, 55);
            dig2stpanel.Name = "dig2stpanel";
            dig2stpanel.Size = new System.Drawing.Size(12, 12);
            dig2stpanel.TabIndex = 104;
            //
            // dig1stpanel
            //
            dig1stpanel.BackColor = System.Drawing.Color.Green;
            dig1stpanel.Location = new System.Drawing.Point(181, 30);
            dig1stpanel.Name = "dig1stpanel";
            dig1stpanel.Size = new System.Drawing.Size(12, 12);
            dig1stpanel.TabIndex = 103;
            //
            // dig6infunccomboBox
            //
            dig6infunccomboBox.FormattingEnabled = true;
            dig6infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
			"Alm RST",
			"Alm Both",
            "Event",
			"Timer RST",
            "Total RST",
			"Record"});
            dig6infunccomboBox.Location = new System.Drawing.Point(53, 146);
            dig6infunccomboBox.Name = "dig6infunccomboBox";
            dig6infunccomboBox.Size = new System.Drawing.Size(82, 22);
            dig6infunccomboBox.TabIndex = 96;
            //
            // dig5infunccomboBox
            //
            dig5infunccomboBox.FormattingEnabled = true;
            dig5infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
			"Alm RST",
			"Alm Both",
            "Event",
			"Timer RST",
            "Total RST",
			"Record"});
            dig5infunccomboBox.Location = new System.Drawing.Point(53, 122);
            dig5infunccomboBox.Name = "dig5infunccomboBox";
            dig5infunccomboBox.Size = new System.Drawing.Size(82, 22);
            dig5infunccomboBox.TabIndex = 95;
            //
            // dig4infunccomboBox
            //
            dig4infunccomboBox.FormattingEnabled = true;
        }
    }
}
