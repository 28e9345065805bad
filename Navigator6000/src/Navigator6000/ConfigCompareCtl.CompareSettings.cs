/*
 * Builds the configuration-difference tree in cfgDifftreeView by comparing m_StartConfig with
 * m_EndConfig section by section: alarms, digital I/O, network, languages and passwords. Each
 * Compare method creates a root TreeNode. It adds a child through AddChild for every field whose
 * CompairString result is not NoChange, and attaches the root to the view only when the root has
 * children, so a section with no differences leaves nothing in the view. List sections pair start
 * and end entries by a key, remember which end entries are still unmatched, report start-only
 * entries as missing and leftover end entries as newly added. Every call appends a fresh root, so
 * calling a method twice adds its section twice.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
//------------------------------------
using DCconfigCompare;

namespace Navigator6000
{
	/// <summary>
	/// Summary description for ConfigCompareCtl.
	/// </summary>
	public partial class ConfigCompareCtl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Summary for CompareAlarms
		/// </summary>
		private void CompareAlarms()
		{
			// loc walks the start array and copy walks the end array; after the inner search copy
			// holds the matched end index, and it is read only when Found is true.
			byte loc = 0, copy = 0;
			bool Found = false;
			string temp = "";
			string sTemp1, sTemp2;
			TreeNode rootNode = new TreeNode("Alarms");
			// EndList starts as every end index and loses each index a start alarm matches, so
			// whatever remains afterwards exists only in the end config.
			ArrayList EndList = new ArrayList(m_EndConfig.Alarms.Alarm.Length);
			
			// Right after construction Capacity equals the length passed in, so this adds exactly
			// one boxed byte per end alarm, for example 0, 1, 2 for three alarms; an empty end
			// array yields an empty list.
			for (int i=0; i<EndList.Capacity; ++i)
				EndList.Add((byte)i);

			// get master enable and alarm mute string compair and add to node
			temp = CompairString(m_StartConfig.Alarms.MasterEnable, m_EndConfig.Alarms.MasterEnable);
			// The top-level switches are compared before the per-alarm loop, so they appear first
			// under the Alarms root.
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "MasterEnable", temp, m_StartConfig.Alarms.MasterEnable, m_EndConfig.Alarms.MasterEnable);

			temp = CompairString(m_StartConfig.Alarms.AlarmMute, m_EndConfig.Alarms.AlarmMute);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "AlarmMute", temp, m_StartConfig.Alarms.AlarmMute, m_EndConfig.Alarms.AlarmMute);

			// get alarm string compair and add to node
			for (loc=0; loc<m_StartConfig.Alarms.Alarm.Length; ++loc)
			{
				Found = false;
				// Start slots whose Number equals NullString are skipped entirely and are never
				// reported as changed or missing.
				if (m_StartConfig.Alarms.Alarm[loc].Number == NullString)
					continue;

				// Linear search for the first end alarm with the same Number; with n start and m
				// end alarms this makes up to n times m comparisons, and pairing works even when
				// an alarm sits in a different slot.
				for (copy=0; copy<m_EndConfig.Alarms.Alarm.Length; ++copy)
				{
					if (m_EndConfig.Alarms.Alarm[copy].Number == m_StartConfig.Alarms.Alarm[loc].Number)
					{
						Found = true;
						// Remove compares boxed byte values, so it drops the index value itself
						// rather than the item at that position. If two start alarms share a
						// Number, both pair with the same end alarm and the second Remove finds
						// nothing to drop.
						EndList.Remove(copy);
						break;
					}
				}

				// Collects one child per differing field of this alarm; it reaches the root only
				// if at least one child was added.
				TreeNode alarmNode = new TreeNode("Alarm");

				if (Found)
				{
					// Each block below has the same shape: read the start and end value, ask
					// CompairString for a result, and add a child labelled with the field name
					// only when the result is not NoChange. Labels are either literals or members
					// such as AlarmsAlarmNotify.
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Enable;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Enable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "Enable", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Notify;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Notify;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmNotify, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Channel;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Channel;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmChannel, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Type;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Type;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "Type", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].SetPoint;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].SetPoint;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmSetPoint, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].DeadBand;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].DeadBand;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmDeadBand, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Delay;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Delay;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmDelay, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].Contact;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].Contact;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, AlarmsAlarmContact, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].RateOfChange;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].RateOfChange;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "RateOfChange", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].StartRecord;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].StartRecord;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "StartRecord", temp , sTemp1, sTemp2);

					temp = "";
					// WavFile values are shown under the label AudioFile.
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].WavFile;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].WavFile;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "AudioFile", temp , sTemp1, sTemp2);

					// The two event message fields are grouped in their own subnode, which is
					// attached to the alarm only when at least one of them differs.
					TreeNode evntmsgNode = new TreeNode("EvntMsg");

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].EventMsg.Enable;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].EventMsg.Enable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(evntmsgNode.Nodes, "Enable", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Alarms.Alarm[loc].EventMsg.Message;
					sTemp2 = m_EndConfig.Alarms.Alarm[copy].EventMsg.Message;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(evntmsgNode.Nodes, "Message", temp , sTemp1, sTemp2);

					if (evntmsgNode.Nodes.Count > 0)
						alarmNode.Nodes.Add(evntmsgNode);
				}
				else
				{
					// An alarm with no end counterpart gets one black entry with its Number and
					// the text (Alarm Missing), which also makes the Count check below succeed.
					AddOnlyID(alarmNode.Nodes, "Number", m_StartConfig.Alarms.Alarm[loc].Number, 
						"(Alarm Missing)", System.Drawing.Color.Black);
				}

				if (alarmNode.Nodes.Count > 0)
				{
					// The Number entry is added only for matched alarms that have differing
					// fields; both values passed are equal because pairing was by Number, so it
					// identifies the alarm rather than showing a change.
					if (Found)
						InsertChild(alarmNode.Nodes, "Number", ChangedNode, m_StartConfig.Alarms.Alarm[loc].Number, 
							m_EndConfig.Alarms.Alarm[copy].Number);
					rootNode.Nodes.Add(alarmNode);	
				}
			}

			// Indices left in EndList belong to end alarms that no start alarm matched. Example:
			// end indices 0, 1, 2 with 0 and 2 matched leave only 1, which is listed here.
			for (loc=0; loc<EndList.Count; ++loc)
			{
				copy = (byte)EndList[loc];

				// Unused end slots are skipped just as unused start slots were.
				if (m_EndConfig.Alarms.Alarm[copy].Number == NullString)
					continue;

				TreeNode alarmNode = new TreeNode("Alarm");
				alarmNode.ForeColor = System.Drawing.Color.Blue;
				// New alarms are shown in blue with a blank start value and the end Number tagged
				// (New Added Alarm).
				AddOnlyID(alarmNode.Nodes, "Number", " ", 
					m_EndConfig.Alarms.Alarm[copy].Number + " (New Added Alarm)",  
					System.Drawing.Color.Blue);
				rootNode.Nodes.Add(alarmNode);
			}
			
			// A section with no differences adds no root to the view.
			if (rootNode.Nodes.Count > 0)
				cfgDifftreeView.Nodes.Add(rootNode);
		}

		/// <summary> 
		/// Summary for CompareDigitalIO
		/// </summary>
		private void CompareDigitalIO()
		{
			byte loc = 0, copy = 0;
			bool Found = false;
			string temp = "";
			string sTemp1, sTemp2;
			TreeNode rootNode = new TreeNode("DigitalIO");
			// Same pairing scheme as CompareAlarms, keyed on RelayNo: EndList holds end indices
			// that are removed as they are matched.
			ArrayList EndList = new ArrayList(m_EndConfig.DigitalIO.DigIO.Length);
			for (int i=0; i<EndList.Capacity; ++i)
				EndList.Add((byte)i);

			// get master enable string compair and add to node
			temp = CompairString(m_StartConfig.DigitalIO.InMasterEnable, m_EndConfig.DigitalIO.InMasterEnable);
			// The input and output master switches are compared separately and listed before the
			// individual relays.
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "MasterEnableIn", temp, m_StartConfig.DigitalIO.InMasterEnable, m_EndConfig.DigitalIO.InMasterEnable);

			temp = CompairString(m_StartConfig.DigitalIO.OutMasterEnable, m_EndConfig.DigitalIO.OutMasterEnable);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "MasterEnableOut", temp, m_StartConfig.DigitalIO.OutMasterEnable, m_EndConfig.DigitalIO.OutMasterEnable);

			// get DigIO string compair and add to node
			for (loc=0; loc<m_StartConfig.DigitalIO.DigIO.Length; ++loc)
			{
				Found = false;
				if (m_StartConfig.DigitalIO.DigIO[loc].RelayNo == NullString)
					continue;

				for (copy=0; copy<m_EndConfig.DigitalIO.DigIO.Length; ++copy)
				{
					// Pairing is by RelayNo, not by slot, so a relay moved to another slot still
					// compares against its own settings.
					if (m_EndConfig.DigitalIO.DigIO[copy].RelayNo == m_StartConfig.DigitalIO.DigIO[loc].RelayNo)
					{
						Found = true;
						EndList.Remove(copy);
						break;
					}
				}

				TreeNode digioNode = new TreeNode("Digital");

				if (Found)
				{
					// OutEnable is labelled through DigitalIODigitalEnable while InEnable uses a
					// literal label.
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].OutEnable;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].OutEnable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, DigitalIODigitalEnable, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].InEnable;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].InEnable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, "InEnable", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].RelayType;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].RelayType;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, "Type", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].InputFunction;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].InputFunction;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, DigitalIODigitalFunction, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].Resettable;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].Resettable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, DigitalIODigitalResettable, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].EventMessage;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].EventMessage;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, "EventMessage", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.DigitalIO.DigIO[loc].Inverse;
					sTemp2 = m_EndConfig.DigitalIO.DigIO[copy].Inverse;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(digioNode.Nodes, "Inverse", temp , sTemp1, sTemp2);
				}
				else
				{
					// A relay missing from the end config is listed under the label Number with
					// its RelayNo.
					AddOnlyID(digioNode.Nodes, "Number", m_StartConfig.DigitalIO.DigIO[loc].RelayNo, 
						"(Digital Missing)", System.Drawing.Color.Black);
				}

				if (digioNode.Nodes.Count > 0)
				{
					// The identifying RelayNo entry is added only for matched relays that have at
					// least one differing field.
					if (Found)
						InsertChild(digioNode.Nodes, "Number", ChangedNode, m_StartConfig.DigitalIO.DigIO[loc].RelayNo, 
							m_EndConfig.DigitalIO.DigIO[copy].RelayNo);
					rootNode.Nodes.Add(digioNode);	
				}
			}

			// Remaining indices are relays present only in the end config; they are shown in blue
			// and tagged (New Added Digital), skipping NullString slots.
			for (loc=0; loc<EndList.Count; ++loc)
			{
				copy = (byte)EndList[loc];

				if (m_EndConfig.DigitalIO.DigIO[copy].RelayNo == NullString)
					continue;

				TreeNode digioNode = new TreeNode("Digital");
				digioNode.ForeColor = System.Drawing.Color.Blue;
				AddOnlyID(digioNode.Nodes, "Number", " ", 
					m_EndConfig.DigitalIO.DigIO[copy].RelayNo + " (New Added Digital)",  
					System.Drawing.Color.Blue);
				rootNode.Nodes.Add(digioNode);
			}
			
			if (rootNode.Nodes.Count > 0)
				cfgDifftreeView.Nodes.Add(rootNode);
		}

		/// <summary> 
		/// Summary for CompareNetwork
		/// </summary>
		private void CompareNetwork()
		{
			// Network settings are single values, so each field is compared directly with no
			// pairing and no missing or new handling.
			string temp = "";
			TreeNode rootNode = new TreeNode("Network");

			// get network string compair and add to node
			temp = CompairString(m_StartConfig.Network.EmailTo, m_EndConfig.Network.EmailTo);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "EmailTo", temp, m_StartConfig.Network.EmailTo, m_EndConfig.Network.EmailTo);

			temp = "";
			temp = CompairString(m_StartConfig.Network.EmailFrom, m_EndConfig.Network.EmailFrom);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "EmailFrom", temp, m_StartConfig.Network.EmailFrom, m_EndConfig.Network.EmailFrom);

			temp = "";
			temp = CompairString(m_StartConfig.Network.SMTPip, m_EndConfig.Network.SMTPip);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "SMTPip", temp, m_StartConfig.Network.SMTPip, m_EndConfig.Network.SMTPip);

			temp = "";
			temp = CompairString(m_StartConfig.Network.SMTPid, m_EndConfig.Network.SMTPid);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "SMTPid", temp, m_StartConfig.Network.SMTPid, m_EndConfig.Network.SMTPid);

			temp = "";
			// When the SMTPpw values differ, both are passed to AddChild exactly as read from the
			// configs.
			temp = CompairString(m_StartConfig.Network.SMTPpw, m_EndConfig.Network.SMTPpw);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "SMTPpw", temp, m_StartConfig.Network.SMTPpw, m_EndConfig.Network.SMTPpw);

			temp = "";
			temp = CompairString(m_StartConfig.Network.NTPip, m_EndConfig.Network.NTPip);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "NTPip", temp, m_StartConfig.Network.NTPip, m_EndConfig.Network.NTPip);

			temp = "";
			temp = CompairString(m_StartConfig.Network.NtpEnable, m_EndConfig.Network.NtpEnable);
			// NtpEnable is displayed under the label NTPenable.
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "NTPenable", temp, m_StartConfig.Network.NtpEnable, m_EndConfig.Network.NtpEnable);

			// The Network root reaches the view only if some setting differs.
			if (rootNode.Nodes.Count > 0)
				cfgDifftreeView.Nodes.Add(rootNode);
		}

		/// <summary> 
		/// Summary for CompareLanguage
		/// </summary>
		private void CompareLanguage()
		{
			byte loc = 0, copy = 0;
			bool Found = false;
			string temp = "";
			string sTemp1, sTemp2;
			TreeNode rootNode = new TreeNode("Languages");
			// Same pairing scheme as CompareAlarms, keyed on the language Name, with EndList
			// tracking unmatched end indices.
			ArrayList EndList = new ArrayList(m_EndConfig.Languages.Language.Length);
			for (int i=0; i<EndList.Capacity; ++i)
				EndList.Add((byte)i);

			// get Language string compair and add to node
			for (loc=0; loc<m_StartConfig.Languages.Language.Length; ++loc)
			{
				Found = false;
				if (m_StartConfig.Languages.Language[loc].Name == NullString)
					continue;

				for (copy=0; copy<m_EndConfig.Languages.Language.Length; ++copy)
				{
					if (m_EndConfig.Languages.Language[copy].Name == m_StartConfig.Languages.Language[loc].Name)
					{
						Found = true;
						EndList.Remove(copy);
						break;
					}
				}

				TreeNode alarmNode = new TreeNode("Language");

				if (Found)
				{
					// The pair was matched on Name, so sTemp1 and sTemp2 are equal strings and
					// this compares a value with itself.
					sTemp1 = m_StartConfig.Languages.Language[loc].Name;
					sTemp2 = m_EndConfig.Languages.Language[copy].Name;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "Name", temp , sTemp1, sTemp2);
				}
				else
				{
					// A language present only in the start config is listed by Name with the text
					// (Language Missing).
					AddOnlyID(alarmNode.Nodes, "Name", m_StartConfig.Languages.Language[loc].Name, 
						"(Language Missing)", System.Drawing.Color.Black);
				}

				if (alarmNode.Nodes.Count > 0)
				{
					if (Found)
						InsertChild(alarmNode.Nodes, "Name", ChangedNode, m_StartConfig.Languages.Language[loc].Name, 
							m_EndConfig.Languages.Language[copy].Name);
					rootNode.Nodes.Add(alarmNode);	
				}
			}

			// Leftover indices are languages present only in the end config; each gets a blue node
			// tagged (New Added Language).
			for (loc=0; loc<EndList.Count; ++loc)
			{
				copy = (byte)EndList[loc];

				if (m_EndConfig.Languages.Language[copy].Name == NullString)
					continue;

				TreeNode alarmNode = new TreeNode("Language");
				alarmNode.ForeColor = System.Drawing.Color.Blue;
				AddOnlyID(alarmNode.Nodes, "Name", " ", 
					m_EndConfig.Languages.Language[copy].Name + " (New Added Language)",  
					System.Drawing.Color.Blue);
				rootNode.Nodes.Add(alarmNode);
			}
			
			if (rootNode.Nodes.Count > 0)
				cfgDifftreeView.Nodes.Add(rootNode);
		}

		/// <summary> 
		/// Summary for ComparePasswords
		/// </summary>
		private void ComparePasswords()
		{
			byte loc = 0, copy = 0;
			bool Found = false;
			string temp = "";
			string sTemp1, sTemp2;
			TreeNode rootNode = new TreeNode("Passwords");
			// Unlike the other sections, EndList holds the end UserId strings themselves rather
			// than indices, so matches are later removed by value.
			ArrayList EndList = new ArrayList(m_EndConfig.Passwords.Password.Length);
			for (int i=0; i<EndList.Capacity; ++i)
				EndList.Add(m_EndConfig.Passwords.Password[i].UserId);

			// Retries and the password master switch are compared before the per-user loop and
			// listed first.
			temp = CompairString(m_StartConfig.Passwords.Retries, m_EndConfig.Passwords.Retries);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "Retries", temp, m_StartConfig.Passwords.Retries, m_EndConfig.Passwords.Retries);

			// MasterEnable is a nested object here; only its Enable field is compared.
			temp = CompairString(m_StartConfig.Passwords.MasterEnable.Enable, m_EndConfig.Passwords.MasterEnable.Enable);
			if (temp != this.NoChange)
				AddChild(rootNode.Nodes, "MasterEnable", temp, m_StartConfig.Passwords.MasterEnable.Enable, 
					m_EndConfig.Passwords.MasterEnable.Enable);

			// get Password string compair and add to node
			for (loc=0; loc<m_StartConfig.Passwords.Password.Length; ++loc)
			{
				Found = false;
				if (m_StartConfig.Passwords.Password[loc].UserId == NullString)
					continue;

				for (copy=0; copy<m_EndConfig.Passwords.Password.Length; ++copy)
				{
					if (m_EndConfig.Passwords.Password[copy].UserId == m_StartConfig.Passwords.Password[loc].UserId)
					{
						Found = true;
						// ArrayList.Remove drops only the first equal string, so if the end config
						// holds the same UserId twice, the other copy stays in EndList and is
						// later listed as new.
						EndList.Remove(m_EndConfig.Passwords.Password[copy].UserId);
						break;
					}
				}

				TreeNode alarmNode = new TreeNode("Password");

				if (Found)
				{
					sTemp1 = m_StartConfig.Passwords.Password[loc].Enable;
					sTemp2 = m_EndConfig.Passwords.Password[copy].Enable;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "Enable", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Passwords.Password[loc].Name;
					sTemp2 = m_EndConfig.Passwords.Password[copy].Name;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "Name", temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Passwords.Password[loc].Level;
					sTemp2 = m_EndConfig.Passwords.Password[copy].Level;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, PasswordsPasswordLevel, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Passwords.Password[loc].ExpDate;
					sTemp2 = m_EndConfig.Passwords.Password[copy].ExpDate;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, PasswordsPasswordExpDate, temp , sTemp1, sTemp2);

					temp = "";
					sTemp1 = m_StartConfig.Passwords.Password[loc].AutoLogoutIndex;
					sTemp2 = m_EndConfig.Passwords.Password[copy].AutoLogoutIndex;
					temp = CompairString(sTemp1, sTemp2);
					if (temp != this.NoChange)
						AddChild(alarmNode.Nodes, "AutoLogIndex", temp , sTemp1, sTemp2);
				}
				else
				{
					// A user missing from the end config is listed under PasswordsPasswordUserId
					// with the text (Password Missing).
					AddOnlyID(alarmNode.Nodes, PasswordsPasswordUserId, 
						m_StartConfig.Passwords.Password[loc].UserId, 
						"(Password Missing)", System.Drawing.Color.Black);
				}

				if (alarmNode.Nodes.Count > 0)
				{
					// For matched users with differing fields, the UserId entry is added with
					// equal start and end values to identify the user.
					if (Found)
						InsertChild(alarmNode.Nodes, PasswordsPasswordUserId, ChangedNode, 
							m_StartConfig.Passwords.Password[loc].UserId, m_EndConfig.Passwords.Password[copy].UserId);
					rootNode.Nodes.Add(alarmNode);	
				}
			}

			for (loc=0; loc<EndList.Count; ++loc)
			{
				// Leftover items are strings, so the NullString check is made on the list item
				// itself rather than on an array slot.
				if ((string)EndList[loc] == NullString)
					continue;

				TreeNode alarmNode = new TreeNode("Password");
				alarmNode.ForeColor = System.Drawing.Color.Blue;

				// The leftover UserId is looked up again to find an index, and the first end entry
				// with that UserId is used.
				int index = -1;
				for (int i=0; i<m_EndConfig.Passwords.Password.Length; ++i)
				{
					if (m_EndConfig.Passwords.Password[i].UserId == (string)EndList[loc])
					{
						index = i;
						break;
					}
				}

				if (index != -1)
				{
					AddOnlyID(alarmNode.Nodes, PasswordsPasswordUserId, " ", 
						m_EndConfig.Passwords.Password[index].UserId + " (New Added Password)",  
						System.Drawing.Color.Blue);
				}
				// The blue Password node is added whether or not the lookup set index, so it
				// reaches the root even without a child.
				rootNode.Nodes.Add(alarmNode);
			}
			
			// The Passwords root reaches the view only if it holds at least one entry.
			if (rootNode.Nodes.Count > 0)
				cfgDifftreeView.Nodes.Add(rootNode);
		}
	}
}
