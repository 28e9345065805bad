/*
 * Builds the display, view and record sections of a configuration difference tree by comparing
 * m_StartConfig against m_EndConfig field by field, and appends a top-level node to
 * cfgDifftreeView only when that section found at least one difference. Displays, controls,
 * channels and views are matched by a key (display Name, control Number, channel ChanNo, view
 * Name), and every field pair goes through CompairString, with AddChild called only when the
 * result is not NoChange. Side ArrayLists hold keys not yet matched, so after the matching pass
 * the leftovers are reported as missing, renamed or newly added entries. Entries whose key equals
 * NullString are skipped.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Navigator6000
{
	/// <summary>
	/// compare Display Settings using treeview control.
	/// </summary>
	public partial class ConfigCompareCtl : System.Windows.Forms.UserControl
	{
		//
		//  DISPLAY SETTINGS COMPARE
		//
		private void CompareDisplay()
		{
			// Walks each start display, finds the end display with the same Name, and inside a
			// matched pair walks controls by Number and channels by ChanNo, nesting Display,
			// Control and Channel nodes under one Displays node. The j indices declared here are
			// read after their search loops: each search breaks on a match, so while the matching
			// exist flag is true the j index still points at the matched end entry.
			int iDisplay, jDisplay, iControl, jControl, iChannel, jChannel;
			bool	existDisplay = false;
			bool	existControl = false;
			bool	existChannel = false;
			string	localComp = "";
			string	startStr, endStr;

			// Section root; it only gains children from differences and is added to the tree at
			// the end only if it has any.
			TreeNode DisplaysNode = new TreeNode("Displays");

			// Capacity equals the end display count, and the loop below uses Capacity as its
			// bound, so exactly one name per end display is copied, NullString names included.
			// Names are removed as start displays claim them and whatever stays is reported as
			// new; for example, end names A, B, C against start names A, C leave only B.
			ArrayList strEndDisplay = new ArrayList(m_EndConfig.Displays.Display.Length);
			//store original end Display string array for comparing all display string array item existed.

			ArrayList strStartControl    = new ArrayList(24);
			//store current start Control index string array to temporary because this index changed when control node removed.

			ArrayList strEndControl    = new ArrayList(24);
			//store current end Control index string array to temporary because this index changed when control node removed.

			ArrayList strChannelNo    = new ArrayList(18);
			//store current end Channel index string array to temporary because this index changed when channel node removed.

			int index;
			for(index = 0; index < strEndDisplay.Capacity; index++)
			{
				strEndDisplay.Add(m_EndConfig.Displays.Display[index].Name);
			}
			// AutoRotate is a single setting of the whole Displays block, so it is compared once
			// before any per-display work and its child sits directly under Displays.
			localComp = CompairString(m_StartConfig.Displays.AutoRotate, m_EndConfig.Displays.AutoRotate);
			if(localComp != NoChange)
			{
				AddChild(DisplaysNode.Nodes, "AutoRotate", localComp, m_StartConfig.Displays.AutoRotate, m_EndConfig.Displays.AutoRotate);
			}

			// The body of this for is the single if/else statement, so the leftover-display loop
			// further down runs only after every start display has been processed.
			for(iDisplay = 0; iDisplay < m_StartConfig.Displays.Display.Length; iDisplay++)
				if(m_StartConfig.Displays.Display[iDisplay].Name == NullString)
					continue;
				else
				{
					// Reset for each display; a stale true from the previous display would make an
					// unmatched one look matched and index the end array with an old jDisplay.
					existDisplay = false;

					// Linear search; with duplicate names the first end display wins, and Remove
					// takes only one copy of the name out of the work list.
					for(jDisplay = 0; jDisplay < m_EndConfig.Displays.Display.Length; jDisplay++)
					{
						if(m_EndConfig.Displays.Display[jDisplay].Name == m_StartConfig.Displays.Display[iDisplay].Name)
						{							
							existDisplay = true;
							strEndDisplay.Remove(m_EndConfig.Displays.Display[jDisplay].Name);
							break;
						}
					}
					// Created for every non-null start display but attached under Displays only if
					// something was added to it, so an unchanged display leaves no node.
					TreeNode DisplayNode = new TreeNode("Display");

					if(existDisplay)
					{
						// Both control work lists are rebuilt for each matched display pair and
						// hold every control Number of that pair, NullString ones included, which
						// the leftover passes skip.
						strStartControl.Clear();
						strEndControl.Clear();

						for(index = 0; index < m_StartConfig.Displays.Display[iDisplay].Control.Length; index++)
						{
							strStartControl.Add(m_StartConfig.Displays.Display[iDisplay].Control[index].Number);
						}

						for(index = 0; index < m_EndConfig.Displays.Display[jDisplay].Control.Length; index++)
						{
							strEndControl.Add(m_EndConfig.Displays.Display[jDisplay].Control[index].Number);
						}

						// First pass: compare controls present on both sides with the same Number.
						// An unmatched start control gets an empty ControlNode here that is never
						// attached; it is handled by the pairing pass after this loop.
						for(iControl = 0; iControl < m_StartConfig.Displays.Display[iDisplay].Control.Length; iControl++)
							if(m_StartConfig.Displays.Display[iDisplay].Control[iControl].Number == NullString)
								continue;
							else
							{
								existControl = false;
								
								for(jControl = 0; jControl < m_EndConfig.Displays.Display[jDisplay].Control.Length; jControl++)
								{
									// A match removes one copy of the number from each work list,
									// so after this pass strStartControl holds start-only numbers
									// and strEndControl holds end-only numbers.
									if(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Number == m_StartConfig.Displays.Display[iDisplay].Control[iControl].Number)
									{										
										existControl = true;

										strStartControl.Remove(m_StartConfig.Displays.Display[iDisplay].Control[iControl].Number);
										strEndControl.Remove(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Number); 
										
										break;
									}
								}
								TreeNode ControlNode = new TreeNode("Control");

								if(existControl)
								{

									// Every field below follows one pattern: read the start and
									// end values, ask CompairString for the change tag, and add a
									// labelled child only when the tag is not NoChange.
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Type;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Type;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Type", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Vertical;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Vertical;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Vertical", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Row;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Row;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Row", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Col;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Col;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Col", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Dwell;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Dwell;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Dwell", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Speed;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Speed;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Speed", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Index;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Index;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Index", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Name;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Name;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Name", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].DefaultLow;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].DefaultLow;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "DefaultLow", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].DefaultHigh;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].DefaultHigh;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "DefaultHigh", localComp, startStr, endStr);
									}


									localComp = "";
									startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Enable;
									endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Enable;
									localComp = CompairString(startStr, endStr);
									if(localComp != NoChange)
									{
										AddChild(ControlNode.Nodes, "Enable", localComp, startStr, endStr);
									}
									// The channel work list is refilled for each matched control
									// with the end control's channel numbers. Clear keeps the
									// capacity of 18 set at construction, and 18 adds never grow
									// it, so this loop copies exactly the first 18 end channel
									// numbers.
									strChannelNo.Clear();

									for(index = 0; index < strChannelNo.Capacity; index++)
									{
										strChannelNo.Add(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[index].ChanNo);
									}

									// Channel slots are walked by a fixed count of 18 on both
									// sides, so each control's Channel array needs at least 18
									// entries or the indexing throws.
									for(iChannel = 0; iChannel < 18; iChannel++)
									{
										existChannel = false;
										if(m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChanNo == NullString)
											continue;
										else
										{
											// Channels are matched by ChanNo, not by slot, so a
											// channel that moved to another slot with unchanged
											// settings still yields no node; the first end slot
											// with an equal ChanNo wins and one copy of it leaves
											// the work list.
											for(jChannel = 0; jChannel < 18; jChannel++)
											{
												if(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChanNo == m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChanNo)
												{													
													existChannel = true;
													strChannelNo.Remove(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChanNo);
													break;
												}
											}
											// The node text comes from the AlarmsAlarmChannel
											// member rather than a literal; both channel node
											// kinds built in this method use it.
											TreeNode ChannelNode = new TreeNode(AlarmsAlarmChannel);

											if(existChannel)
											{
												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChanUsed;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChanUsed;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "ChanUsed", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].PenColor;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].PenColor;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, ChannelsChannelPenColor, localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].BackColor;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].BackColor;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, ChannelsChannelBackColor, localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChartScaleLow;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChartScaleLow;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "ScaleLow", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChartScaleMid;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChartScaleMid;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "ScaleMid", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChartScaleHigh;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChartScaleHigh;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "ScaleHigh", localComp, startStr, endStr);
												}

												localComp = "";
												// The a and b fields are compared like the others
												// and labelled with their own names.
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].a;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].a;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "a", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].b;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].b;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "b", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].UnitTag;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].UnitTag;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "UnitTag", localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].EngUnits;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].EngUnits;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, ChannelsChannelEngUnits, localComp, startStr, endStr);
												}

												localComp = "";
												startStr = m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].DecPt;
												endStr = m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].DecPt;
												localComp = CompairString(startStr, endStr);
												if(localComp != NoChange)
												{
													AddChild(ChannelNode.Nodes, "DecPt", localComp, startStr, endStr);
												}
											}
											else 
											{
												// A start channel with no end counterpart gets a
												// single black ChanNo child marking it missing; that
												// child alone is enough for the node to be attached
												// below.
												AddOnlyID(ChannelNode.Nodes, "ChanNo", m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChanNo, "(Channel Missing)", System.Drawing.Color.Black);
											}

											// The ChanNo identifier is added through InsertChild
											// only for a matched channel, because only then does
											// jChannel point at a real end slot; for a missing
											// channel the AddOnlyID child already names it.
											if(ChannelNode.Nodes.Count > 0)
											{
												if(existChannel)
													InsertChild(ChannelNode.Nodes, "ChanNo", ChangedNode, m_StartConfig.Displays.Display[iDisplay].Control[iControl].Channel[iChannel].ChanNo, m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChanNo);
												ControlNode.Nodes.Add(ChannelNode);
											} 
									
										}
									}

									// Whatever stays in the channel work list had no start
									// counterpart. For example, start channels 1, 2, 3 against end
									// channels 1, 2, 4 leave 4 here, shown in blue as a new
									// channel. Since the list was filled from all 18 end slots,
									// NullString entries left by empty slots are skipped.
									for(iChannel = 0; iChannel < strChannelNo.Count; iChannel++)
									{
										string m_sChannelNo = (string)strChannelNo[iChannel];
										if(m_sChannelNo == NullString)
											continue;
										else
										{
											TreeNode ChannelNode = new TreeNode(AlarmsAlarmChannel);
											ChannelNode.ForeColor = Color.Blue;

											int m_sIndex = -1;

											// The number is looked up again among the end
											// control's channels; the blue node is attached either
											// way and gets its ChanNo child only when the lookup
											// succeeds.
											for(jChannel = 0; jChannel < m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel.Length; jChannel++)
												if(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[jChannel].ChanNo == m_sChannelNo)
												{
													m_sIndex = jChannel;
													break;
												}

											if(m_sIndex > -1)
											{
												AddOnlyID(ChannelNode.Nodes, "ChanNo", " ", m_EndConfig.Displays.Display[jDisplay].Control[jControl].Channel[m_sIndex].ChanNo + " (New Added Channel)", System.Drawing.Color.Blue);
											}
											ControlNode.Nodes.Add(ChannelNode);
										}
									}

									// A control node is attached only if a field or channel under
									// it changed. The Number child then gets both sides' numbers,
									// which are equal here because the pair was matched on Number.
									if(ControlNode.Nodes.Count > 0)
									{
										InsertChild(ControlNode.Nodes, "Number", ChangedNode, m_StartConfig.Displays.Display[iDisplay].Control[iControl].Number, m_EndConfig.Displays.Display[jDisplay].Control[jControl].Number);
										DisplayNode.Nodes.Add(ControlNode);
									}
								}
							}

						// Second pass: start-only controls are paired in list order with end-only
						// controls and treated as renumbered. For example, start-only 5 and
						// end-only 7 give one Control node showing Number 5 changed to 7, while a
						// further start-only 6 with no end-only number left is shown as missing.
						for(index = 0; index < strStartControl.Count; index++)
						{
							string m_sNumber = (string)strStartControl[index];
							if(m_sNumber == NullString)
								continue;
							else
							{
								int m_sIndex = -1;

								for(jControl = 0; jControl < m_StartConfig.Displays.Display[iDisplay].Control.Length; jControl++)
									if(m_StartConfig.Displays.Display[iDisplay].Control[jControl].Number == m_sNumber)
									{
										m_sIndex = jControl;
										break;
									}

								TreeNode ControlNode = new TreeNode("Control");
								string m_sEndNumber = "";

								// Takes the first end-only number that is not NullString; when
								// every remaining entry is NullString the loop ends holding
								// NullString and the control is reported as missing.
								for(int endIndex = 0; endIndex < strEndControl.Count; endIndex++)
								{
									m_sEndNumber = (string)strEndControl[endIndex];
									if(m_sEndNumber != NullString)
										break;
								}

								if(m_sIndex != -1)
								{
									// Removing the current entry shifts later entries down one
									// place, so index is stepped back to revisit this slot;
									// without it every other leftover start control would be
									// skipped.
									strStartControl.Remove(m_sNumber);
									index--;

									if(m_sEndNumber == NullString)
									{
										AddOnlyID(ControlNode.Nodes, "Number", m_sNumber, "(Control Missing)", System.Drawing.Color.Black);
									}
									else
									{
										// The paired end number leaves the work list so the
										// new-control pass below does not also report it as added.
										strEndControl.Remove(m_sEndNumber);
										AddChild(ControlNode.Nodes, "Number", ChangedNode, m_sNumber, m_sEndNumber);
									}
								}

								DisplayNode.Nodes.Add(ControlNode);
							}
						}

						// Third pass: end-only numbers that no start control claimed are shown as
						// blue new controls. It has to run after the pairing pass, which consumes
						// end numbers from the same list.
						for(index = 0; index < strEndControl.Count; index++)
						{
							string m_sNumber = (string)strEndControl[index];
							if(m_sNumber == NullString)
								continue;
							else
							{
								int m_sIndex = -1;

								for(jControl = 0; jControl < m_EndConfig.Displays.Display[jDisplay].Control.Length; jControl++)
									if(m_EndConfig.Displays.Display[jDisplay].Control[jControl].Number == m_sNumber)
									{
										m_sIndex = jControl;
										break;
									}

								TreeNode ControlNode = new TreeNode("Control");
								ControlNode.ForeColor = Color.Blue;

								if(m_sIndex > -1)
								{
									AddOnlyID(ControlNode.Nodes, "Number", "", m_sNumber + " (New Added Control)", System.Drawing.Color.Blue);
								}
								DisplayNode.Nodes.Add(ControlNode);
							}
						}
					}
					else
					{
						// An unmatched start display gets a black Name child marking it missing.
						// Displays are not paired the way controls are, so a renamed display shows
						// up as one missing display and one new display.
						AddOnlyID(DisplayNode.Nodes, "Name", m_StartConfig.Displays.Display[iDisplay].Name, "(Display Missing)", System.Drawing.Color.Black);
					}

						// jDisplay is read only when existDisplay is true, that is when the search
						// broke at the matched end entry.
						if(DisplayNode.Nodes.Count > 0)
						{
							if(existDisplay)
								InsertChild(DisplayNode.Nodes, "Name", ChangedNode, m_StartConfig.Displays.Display[iDisplay].Name, m_EndConfig.Displays.Display[jDisplay].Name);
							DisplaysNode.Nodes.Add(DisplayNode);
						}
				} // else not null string
				

				// Names left in strEndDisplay matched no start display and are shown in blue as
				// new. This loop reuses iDisplay and jDisplay after the main loop is done with
				// them.
				for(iDisplay = 0; iDisplay < strEndDisplay.Count; iDisplay++)
				{
					string m_sName = (string)strEndDisplay[iDisplay];
					if(m_sName == NullString)
						continue;
					else
					{
						TreeNode DisplayNode = new TreeNode("Display");
						DisplayNode.ForeColor = Color.Blue; 
						
						int m_sIndex = -1;
						
						for(jDisplay = 0; jDisplay < m_EndConfig.Displays.Display.Length; jDisplay++)
							if(m_EndConfig.Displays.Display[jDisplay].Name == m_sName)
							{	
								m_sIndex = jDisplay;
								break;
							}

						if(m_sIndex > -1)
						{
							AddOnlyID(DisplayNode.Nodes, "Name", " ", m_sName + " (New Added Display)", System.Drawing.Color.Blue);
						}
						DisplaysNode.Nodes.Add(DisplayNode);
					}

				}
	
					
				// The Displays section reaches the tree only when at least one display-level
				// difference was found.
				if(DisplaysNode.Nodes.Count > 0)
				{
					cfgDifftreeView.Nodes.Add(DisplaysNode);
				}
		}
		
		/// <summary>
		/// Compares the view lists by Name in the same three passes used for controls: matched
		/// names, then start-only names paired in order with end-only names as renames, then
		/// remaining end-only names as new views. Both work lists are filled by one loop bounded by
		/// the start view count, so the end configuration needs at least as many views as the start
		/// one.
		/// </summary>
		private void CompareViews()
		{

			byte iViews, jViews;
			bool existViews = false;
			string localComp = "";
			string startStr;
			string endStr;

			TreeNode cfgDiffViews = new TreeNode("Views");
			
			ArrayList strStartViews = new ArrayList(m_StartConfig.Views.View.Length);
			//store current start View name string array to temporary because this index changed when view node removed.

			ArrayList strEndViews = new ArrayList(m_EndConfig.Views.View.Length);
			//store current end View name string array to temporary because this index changed when view node removed.

			int index;
			for(index = 0; index < strStartViews.Capacity; index++)
			{
				strStartViews.Add(m_StartConfig.Views.View[index].Name);
				strEndViews.Add(m_EndConfig.Views.View[index].Name);
			}
			
			for(iViews = 0; iViews < m_StartConfig.Views.View.Length; iViews++)
				if(m_StartConfig.Views.View[iViews].Name == NullString)
					continue;
				else
				{
					existViews = false;

					for(jViews = 0; jViews < m_EndConfig.Views.View.Length; jViews++)
					{
						if(m_EndConfig.Views.View[jViews].Name == m_StartConfig.Views.View[iViews].Name)
						{				
							existViews = true;
							// A matched name leaves both work lists so neither leftover pass
							// reports it.
							strStartViews.Remove(m_StartConfig.Views.View[iViews].Name);
							strEndViews.Remove(m_EndConfig.Views.View[jViews].Name);
							break;
						}
					}

					TreeNode ViewNode = new TreeNode("View");

					if(existViews)
					{
						// The pair was matched on Name, so the two strings compared here are
						// equal.
						startStr = m_StartConfig.Views.View[iViews].Name;
						endStr = m_EndConfig.Views.View[jViews].Name;
						localComp = CompairString(startStr, endStr);
						if(localComp != NoChange)
						{
							AddChild(ViewNode.Nodes, "Name", localComp, startStr, endStr);
						}
					}
					// jViews is read only when existViews is true, when the search broke at the
					// matched end view.
					if(ViewNode.Nodes.Count > 0)
					{
						if(existViews)
							InsertChild(ViewNode.Nodes, "Name", ChangedNode, m_StartConfig.Views.View[iViews].Name, m_EndConfig.Views.View[jViews].Name);
						cfgDiffViews.Nodes.Add(ViewNode);
					}
				}

				// Each start-only name is paired with the first end-only name that is not
				// NullString and shown as a Name change between them, or as a missing view when
				// none is left. For example, start-only Trend with end-only Overview become one
				// View node changing Trend to Overview.
				for(iViews = 0; iViews < strStartViews.Count; iViews++)
				{
					string m_sName = (string)strStartViews[iViews];
					if(m_sName == NullString)
						continue;
					else
					{
						int m_sIndex = -1;
												
						for(jViews = 0; jViews < (int)m_StartConfig.Views.View.Length; jViews++)
							if(m_StartConfig.Views.View[jViews].Name == m_sName)
							{	
								m_sIndex = jViews;
								break;
							}

						TreeNode ViewNode = new TreeNode("View");
						// Holds the end-only view name chosen as the pairing partner.
						string m_sNumber = "";
								
						for(index = 0; index < strEndViews.Count; index++)
						{
							m_sNumber = (string)strEndViews[index];
							if(m_sNumber != NullString)
								break;
						}
								
						if(m_sIndex != -1)
						{
							strStartViews.Remove(m_sName);
							// Steps back to make up for the Remove above, which shifts the next
							// name into this slot.
							iViews--;

							if(m_sNumber == NullString)
							{
								AddOnlyID(ViewNode.Nodes, "Name", m_sName, "(View Missing)", System.Drawing.Color.Black);
							}
							else
							{
								// The partner leaves the end work list so the new-view pass below
								// does not report it as well.
								strEndViews.Remove(m_sNumber);
								AddChild(ViewNode.Nodes, "Name", ChangedNode, m_sName, m_sNumber);
							}

						}

						cfgDiffViews.Nodes.Add(ViewNode);
					}

				}

				// End names still unclaimed after pairing are new views and are shown in blue.
				for(iViews = 0; iViews < strEndViews.Count; iViews++)
				{
					string m_sName = (string)strEndViews[iViews];
					if(m_sName == NullString)
						continue;
					else
					{
						TreeNode ViewNode = new TreeNode("View");
						ViewNode.ForeColor = Color.Blue;
						
						int m_sIndex = -1;
						
						for(jViews = 0; jViews < m_EndConfig.Views.View.Length; jViews++)
							if(m_EndConfig.Views.View[jViews].Name == m_sName)
							{	
								m_sIndex = jViews;
								break;
							}

						if(m_sIndex > -1)
						{
							AddOnlyID(ViewNode.Nodes, "Name", " ", m_sName + " (New Added View)", System.Drawing.Color.Blue);
						}
						cfgDiffViews.Nodes.Add(ViewNode);
					}

				}
	
					
				// The Views section is added only when some view was changed, missing or new.
				if(cfgDiffViews.Nodes.Count > 0)
				{
					this.cfgDifftreeView.Nodes.Add(cfgDiffViews);
				}
		}

		/// <summary>
		/// Compares the fixed Record settings one field at a time, then the per-channel recording
		/// flags, and appends a Record node only if anything differs. Unlike displays and views
		/// there is no key matching: each field or channel slot is compared with the same field or
		/// slot on the other side.
		/// </summary>
		private void CompareRecord()
		{
			byte iRecordChan;
			string localComp = "";
			string startStr;
			string endStr;

			TreeNode cfgDiffRecord = new TreeNode("Record");


			startStr = m_StartConfig.Record.DataChartRecording;
			endStr = m_EndConfig.Record.DataChartRecording;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "DataChartRecording", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.DataChartArmed;
			endStr = m_EndConfig.Record.DataChartArmed;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "DataChartArmed", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.UseRecordStart;
			endStr = m_EndConfig.Record.UseRecordStart;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "UseRecordStart", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.UseRecordStop;
			endStr = m_EndConfig.Record.UseRecordStop;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "UseRecordStop", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordAlarms;
			endStr = m_EndConfig.Record.RecordAlarms;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordAlarms", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordEvents;
			endStr = m_EndConfig.Record.RecordEvents;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordEvents", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordData;
			endStr = m_EndConfig.Record.RecordData;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordData", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordStarted;
			endStr = m_EndConfig.Record.RecordStarted;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordStarted", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.ScheduleDaily;
			endStr = m_EndConfig.Record.ScheduleDaily;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "ScheduleDaily", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordFileName;
			endStr = m_EndConfig.Record.RecordFileName;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordFileName", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordDevName;
			endStr = m_EndConfig.Record.RecordDevName;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordDevName", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordFolder;
			endStr = m_EndConfig.Record.RecordFolder;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordFolder", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordHeaderStatus;
			endStr = m_EndConfig.Record.RecordHeaderStatus;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordHeaderStatus", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordDeviceIndex;
			endStr = m_EndConfig.Record.RecordDeviceIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordDeviceIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordStart;
			endStr = m_EndConfig.Record.RecordStart;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordStart", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordEnd;
			endStr = m_EndConfig.Record.RecordEnd;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordEnd", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordInterval;
			endStr = m_EndConfig.Record.RecordInterval;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordInterval", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordIntervalIndex;
			endStr = m_EndConfig.Record.RecordIntervalIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordIntervalIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordHourIndex;
			endStr = m_EndConfig.Record.RecordHourIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordHourIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordMinuteIndex;
			endStr = m_EndConfig.Record.RecordMinuteIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordMinuteIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordSecondIndex;
			endStr = m_EndConfig.Record.RecordSecondIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordSecondIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordPointIndex;
			endStr = m_EndConfig.Record.RecordPointIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordPointIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.AlarmTrigEnable;
			endStr = m_EndConfig.Record.AlarmTrigEnable;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				// The three trigger fields are labelled with the shorter Trg spelling, while the
				// properties themselves use Trig.
				AddChild(cfgDiffRecord.Nodes, "AlarmTrgEnable", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.ExtTrigEnable;
			endStr = m_EndConfig.Record.ExtTrigEnable;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "ExtTrgEnable", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.ExtTrigInputNo;
			endStr = m_EndConfig.Record.ExtTrigInputNo;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "ExtTrgInputNo", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmEnable;
			endStr = m_EndConfig.Record.MediaAlarmEnable;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmEnable", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmFullIndex;
			endStr = m_EndConfig.Record.MediaAlarmFullIndex;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmFullIndex", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmNotify;
			endStr = m_EndConfig.Record.MediaAlarmNotify;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmNotify", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmEventMsgEnable;
			endStr = m_EndConfig.Record.MediaAlarmEventMsgEnable;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmEventMsgEnable", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmEventMsg;
			endStr = m_EndConfig.Record.MediaAlarmEventMsg;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmEventMsg", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmAudioFile;
			endStr = m_EndConfig.Record.MediaAlarmAudioFile;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmAudioFile", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.MediaAlarmContact;
			endStr = m_EndConfig.Record.MediaAlarmContact;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "MediaAlarmContact", localComp, startStr, endStr);
			}
			localComp = "";

			startStr = m_StartConfig.Record.RecordFileBreakup;
			endStr = m_EndConfig.Record.RecordFileBreakup;
			localComp = CompairString(startStr, endStr);
			if(localComp != NoChange)
			{
				AddChild(cfgDiffRecord.Nodes, "RecordFileBreakup", localComp, startStr, endStr);
			}

			// The channel count comes from the start configuration's MaxLimits alone, and
			// RecordChannel is indexed up to it on both sides, so both arrays need at least that
			// many entries.
			for(iRecordChan = 0; iRecordChan < m_StartConfig.MaxLimits.maxTotalChannels; iRecordChan++)
			{
				// One ChanUsed node is made per channel slot and kept only if that slot's flag
				// differs; it receives an Enable child and then a Number child.
				TreeNode ChanUsedNode = new TreeNode("ChanUsed");
				localComp = "";

				startStr = m_StartConfig.Record.RecordChannel[iRecordChan];
				endStr = m_EndConfig.Record.RecordChannel[iRecordChan];
				localComp = CompairString(startStr, endStr);
				if(localComp != NoChange)
				{
					AddChild(ChanUsedNode.Nodes, "Enable", localComp, startStr, endStr);
				}

				if(ChanUsedNode.Nodes.Count > 0)
				{
					// The Number label is the 1-based slot number, the same on both sides because
					// slots are compared position by position: index 0 shows as 1, index 5 as 6.
					// The byte cast brings the int sum back to the counter's type before
					// formatting.
					InsertChild(ChanUsedNode.Nodes, "Number", ChangedNode, ((byte)(iRecordChan+1)).ToString(), ((byte)(iRecordChan+1)).ToString());
					cfgDiffRecord.Nodes.Add(ChanUsedNode);
				}
			}
				
			// The Record section is added only when a setting or a channel flag differed.
			if(cfgDiffRecord.Nodes.Count > 0)
			{
				this.cfgDifftreeView.Nodes.Add(cfgDiffRecord);
			}
		}

	}
}
