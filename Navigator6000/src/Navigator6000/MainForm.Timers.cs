/*
 * Reads live Modbus values for the dashboard and writes them into thermometers, digital readouts,
 * double displays, bars and the text labels attached to each widget.
 * ModbusUpdateRealtimeViewWidget walks eight widget lists in a fixed order and removes deleted
 * widgets from them in place. For every tag it takes an IP from the device part of the name, finds
 * the matching slot among the first 50 entries of m_ModbusDeviceMgrServer, gets the item's reading
 * as a string from GetModbusItemValue and parses it as a double. Readings at or below the shared
 * OverRangeVal field put a widget into its over-range display; other readings are shown and
 * compared with the widget's alarm set points. Within one widget the main tag is handled first,
 * then any live scale limits, then the labels, and each stage catches its own parse errors so one
 * bad tag does not stop the others.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Sockets;
using Iocomp.Classes;

namespace Navigator6000
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Update realtime widget

		/// <summary>
		/// Refreshes every widget list on the dashboard in turn: small and large thermometers,
		/// digital readouts, double displays and bars. Each pass drops widgets flagged as deleted
		/// and updates only activated ones. A tag name is expected as "&lt;IP&gt;
		/// [..]\&lt;item&gt;"; any other shape leaves the read value empty, so parsing fails and
		/// that gauge keeps its previous reading.
		/// </summary>
		private void ModbusUpdateRealtimeViewWidget()
		{
			// The loop uses an index rather than foreach because the list shrinks during the walk,
			// and a foreach throws once an element is removed from the collection it is
			// enumerating.
			for(int i = 0; i < TheSmallThermometerViewWidgets.Count; i++)
			{
				// The list is read through a cast, so it must hold only SmallThermometerWgt
				// objects; any other type throws InvalidCastException here.
				SmallThermometerWgt thermo = (SmallThermometerWgt)TheSmallThermometerViewWidgets[i];
				
					if(thermo.IsDeleted)
					{
						// Removing by index shifts later widgets down one place, so i is stepped
						// back to avoid skipping the widget that moved into this slot.
						TheSmallThermometerViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				// Widgets that are neither deleted nor activated stay in the list untouched, so
				// their gauge, alarm label and labels keep whatever they showed last.
				if(thermo.IsActivated)
				{
					// The struct is read once per pass, so all checks below in this pass see the
					// same configuration values.
					SmallThermometerWgt.Thermometer_struct t_s = thermo.Thermometer_S;
					
					// Update defualt tag
					if(t_s.name != "")
					{
						// devIndex is a byte; the search below stops at 50, so it never wraps.
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						// Splitting on a backslash must yield exactly two parts, device and item.
						// A name with no backslash, or more than one, is ignored for this pass.
						string[] names = t_s.name.Split('\\');
						if(names.Length == 2)
						{
							// The IP is everything before the '[' except the one character just
							// ahead of it, normally a separating space. For "dev [3]\Temp",
							// names[0] is "dev [3]", IndexOf('[') is 4 and Substring(0, 3) yields
							// "dev". The device part must contain a '[' with at least one
							// character before it so that the length is not negative.
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							// The item part is used as it stands, with no trimming or change of
							// case.
							iName = names[1];
							// This is a linear search over the 50 device slots. When nothing
							// matches, devIndex ends at 50, one past the last slot searched.
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								// The comparison is exact and case-sensitive, and the first
								// matching slot wins, so if two slots carry the same IP the
								// lower-numbered one is used.
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							// A terminated device aborts this whole widget for the pass (continue
							// on the outer loop). Its scale range and labels are then also left
							// untouched.
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							// The slot index and item name go to GetModbusItemValue, and its
							// string result is what the parse below reads; every tag in this
							// method is fetched the same way.
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							// A blank or non-numeric reply throws here. The empty catch below then
							// leaves the gauge value and alarm label as they were.
							double Value = double.Parse(iValue);
							
							// Readings at or below OverRangeVal are treated as over-range rather
							// than as real values.
							if(Value <= OverRangeVal)
							{
								// The pointer is parked 10 units under the scale minimum so it
								// shows below the scale. With a range of 0 to 100 it is set to
								// -10. The alarm is hidden because the reading is not real.
								thermo.chanthermometer.Value = thermo.chanthermometer.ScaleRange.Min - 10.0;
								
								// The alarm label is hidden even when useInternalAlarm is set,
								// because this over-range branch does not test that flag.
								thermo.alarmLabel.Visible = false;
							}
							else
							{
								// The reading is passed to the gauge as it is, with no clamping to
								// the scale range here.
								thermo.chanthermometer.Value = Value;
								
								// When the internal alarm is in use, the alarm label is left to
								// that mechanism and this code does not touch its visibility.
								// Otherwise the label shows whenever the value is strictly above
								// HAlarmSP or strictly below LAlarmSP.
								if(!t_s.useInternalAlarm)
								{
									// Both comparisons are strict. With HAlarmSP 80 and LAlarmSP
									// 20, readings of exactly 20 or 80 show no alarm, while 80.5
									// or 19.5 make the label visible.
									if(Value > t_s.HAlarmSP || Value < t_s.LAlarmSP)
									{
										thermo.alarmLabel.Visible = true;
									}
									else
									{
										thermo.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					
					// With useOPCItem set, the scale limits come live from two more device items,
					// minName and maxName. These lookups do not check m_MdbusTerminate.
					if(t_s.useOPCItem)
					{
						// iValue starts empty, so if minName does not split into two parts the
						// parse below throws and the scale minimum is left unchanged.
						string iValue= "";
						string[] minname = t_s.minName.Split('\\');
						if(minname.Length == 2)
						{
							string IP = minname[0].Substring(0,minname[0].IndexOf('[')-1);
							string iName = minname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							// The min step runs before the max step. The Span computed further
							// down is therefore measured from the new minimum when both limits
							// change in one pass.
							double min = double.Parse(iValue);
							// Min is written only when it differs, which avoids setting the scale
							// again on every tick.
							if(thermo.chanthermometer.ScaleRange.Min != min)
							{
								thermo.chanthermometer.ScaleRange.Min = min;
							}
						}
						catch
						{
						}
						
						// iValue is cleared so that a malformed maxName cannot reuse the min
						// reading as the max.
						iValue= "";
						string[] maxname = t_s.maxName.Split('\\');
						if(maxname.Length == 2)
						{
							string IP = maxname[0].Substring(0,maxname[0].IndexOf('[')-1);
							string iName = maxname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double max = double.Parse(iValue);
							// Comparing against Max skips the Span write when the top of the scale
							// already equals the live value.
							if(thermo.chanthermometer.ScaleRange.Max != max)
							{
								// Max is applied through Span measured from the current Min. This
								// makes the min step above a required predecessor. For example,
								// with Min 20 and max 120 the span is 100.
								thermo.chanthermometer.ScaleRange.Span = max - thermo.chanthermometer.ScaleRange.Min;
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					// Label slots may be null or have an empty m_Id; both mark unused entries and
					// are skipped.
					for(int j = 0; j < thermo.Labels.Length; j++)
					{
						if(thermo.Labels[j] == null)
						{
							continue;
						}
						// Only an m_Id equal to the empty string is skipped; a null m_Id is not
						// equal to "" and so the label counts as used.
						if(thermo.Labels[j].m_Id == "")
						{
							continue;
						}
						
						// tValue is reset for every label, so a label whose name does not split
						// into two parts shows empty text rather than the reading of the previous
						// label.
						tValue = "";
						// Each label carries its own tag in m_Name and is resolved to a device
						// separately from the widget's main tag.
						string[] names = thermo.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							// A terminated device skips only this label. The remaining labels are
							// still processed.
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							// A successful parse leads to either the label's overangeMsg or a
							// fixed-decimal number; a failed one goes to the catch below.
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								// The label is resized only when its text actually changes, so an
								// unchanged value costs no text measurement.
								if(thermo.Labels[j].label.Text != thermo.Labels[j].overangeMsg)
								{
									// GetResonableSize receives the new text and the label font,
									// and its result is applied to the label's Size before the
									// text itself changes.
									thermo.Labels[j].Size = GetResonableSize(thermo.Labels[j].overangeMsg, thermo.Labels[j].label.Font);
								}
								// The text is assigned on every pass even when unchanged; only the
								// resize is skipped.
								thermo.Labels[j].label.Text = thermo.Labels[j].overangeMsg;
							}
							else
							{
								// Precision comes from each label's own m_Precision and does not
								// depend on any precision used by the widget itself.
								int precision = thermo.Labels[j].m_Precision;
								// A format of "F" plus the precision gives fixed decimals. With
								// m_Precision 2, 3.14159 becomes "3.14".
								string value = Value.ToString("F"+precision.ToString());
								if(thermo.Labels[j].label.Text != value)
								{
									thermo.Labels[j].Size = GetResonableSize(value, thermo.Labels[j].label.Font);
								}
								thermo.Labels[j].label.Text = value;
							}
						}
						catch
						{
							// Text that does not parse, including empty text, is shown as raw
							// text. An unresolvable tag therefore blanks the label.
							if(thermo.Labels[j].label.Text != tValue)
							{
								thermo.Labels[j].Size = GetResonableSize(tValue, thermo.Labels[j].label.Font);
							}
							// Any non-numeric text returned for the tag is shown verbatim and
							// sized the same way as a number.
							thermo.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			// Large thermometers follow the same rules as the small ones above.
			for(int i = 0; i < TheThermometerViewWidgets.Count; i++)
			{
				// As with the small thermometers, the list must hold only LargeThermometerWidget
				// objects or the cast throws.
				LargeThermometerWidget thermo = (LargeThermometerWidget)TheThermometerViewWidgets[i];
				
					if(thermo.IsDeleted)
					{
						TheThermometerViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(thermo.IsActivated)
				{
					LargeThermometerWidget.Thermometer_struct t_s = thermo.Thermometer_S;
					
					// Update defualt tag
					if(t_s.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = t_s.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							
							if(Value <= OverRangeVal)
							{
								// The parked value depends on the current scale minimum, so after
								// a live min update the parked position moves with it.
								thermo.chanthermometer.Value = thermo.chanthermometer.ScaleRange.Min - 10.0;
								
								thermo.alarmLabel.Visible = false;
							}
							else
							{
								thermo.chanthermometer.Value = Value;
								
								if(!t_s.useInternalAlarm)
								{
									if(Value > t_s.HAlarmSP || Value < t_s.LAlarmSP)
									{
										thermo.alarmLabel.Visible = true;
									}
									else
									{
										thermo.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					
					// Scale limits are read on every pass while useOPCItem is set, whether or not
					// the main tag name is empty.
					if(t_s.useOPCItem)
					{
						string iValue= "";
						string[] minname = t_s.minName.Split('\\');
						if(minname.Length == 2)
						{
							string IP = minname[0].Substring(0,minname[0].IndexOf('[')-1);
							string iName = minname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double min = double.Parse(iValue);
							if(thermo.chanthermometer.ScaleRange.Min != min)
							{
								thermo.chanthermometer.ScaleRange.Min = min;
							}
						}
						catch
						{
						}
						
						iValue= "";
						string[] maxname = t_s.maxName.Split('\\');
						if(maxname.Length == 2)
						{
							string IP = maxname[0].Substring(0,maxname[0].IndexOf('[')-1);
							string iName = maxname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double max = double.Parse(iValue);
							if(thermo.chanthermometer.ScaleRange.Max != max)
							{
								// Span is measured from Min as it stands after the min step above,
								// or from the old Min if that parse failed.
								thermo.chanthermometer.ScaleRange.Span = max - thermo.chanthermometer.ScaleRange.Min;
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					for(int j = 0; j < thermo.Labels.Length; j++)
					{
						if(thermo.Labels[j] == null)
						{
							continue;
						}
						if(thermo.Labels[j].m_Id == "")
						{
							continue;
						}
						
						// Clearing tValue here matters because a single tValue is declared for all
						// labels of this widget.
						tValue = "";
						string[] names = thermo.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(thermo.Labels[j].label.Text != thermo.Labels[j].overangeMsg)
								{
									thermo.Labels[j].Size = GetResonableSize(thermo.Labels[j].overangeMsg, thermo.Labels[j].label.Font);
								}
								thermo.Labels[j].label.Text = thermo.Labels[j].overangeMsg;
							}
							else
							{
								int precision = thermo.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(thermo.Labels[j].label.Text != value)
								{
									thermo.Labels[j].Size = GetResonableSize(value, thermo.Labels[j].label.Font);
								}
								thermo.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(thermo.Labels[j].label.Text != tValue)
							{
								thermo.Labels[j].Size = GetResonableSize(tValue, thermo.Labels[j].label.Font);
							}
							thermo.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			//---------------------------------------------------------------------------------------
			for(int i = 0; i < TheSmallDigitalViewWidgets.Count; i++)
			{
				// Digital readouts add auto precision and use an overrange label in place of
				// parking the pointer.
				SmallDigitalWidget digital = (SmallDigitalWidget)TheSmallDigitalViewWidgets[i];
				
					// Deleted readouts are removed the same way as the thermometers, with i
					// stepped back after each RemoveAt.
					if(digital.IsDeleted)
					{
						TheSmallDigitalViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(digital.IsActivated)
				{
					// Digital_S is read once here, so the name, alarm set points and overangeMsg
					// used below all come from the same copy.
					SmallDigitalWidget.Digital_Struct D_S = digital.Digital_S;
					
					// Update defualt tag
					if(D_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = D_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							double v = Value;
							// The magnitude v is used so that negative readings get the same
							// decimals as positive ones of equal size.
							if(Value < 0.0)
							{
								v = (0.0 - Value);
							}
							// With AutoPrecision off, the readout keeps whatever Precision it
							// already has, and this code does not write it.
							if(digital.AutoPrecision)
							{
								// Each factor of ten drops one decimal, keeping the digit count
								// about constant. For example 3.2 gets 4 decimals, 45.6 gets 3,
								// and 12345 gets 0.
								if(v < 10.0)
								{
									// Each band includes its lower bound and excludes its upper
									// one: exactly 10.0 gets 3 decimals and 9.99 still gets 4. A
									// reading of -250 uses v of 250 and gets 2.
									digital.digitalAnalogWgt.Precision = 4;
								}
								else if(v < 100.0)
								{
									digital.digitalAnalogWgt.Precision = 3;
								}
								else if(v < 1000.0)
								{
									digital.digitalAnalogWgt.Precision = 2;
								}
								else if(v < 10000.0)
								{
									digital.digitalAnalogWgt.Precision = 1;
								}
								else
								{
									// Every magnitude of 10000 or more shows no decimals, however
									// large it is.
									digital.digitalAnalogWgt.Precision = 0;
								}
							}
							
							// When over-range, the overrange label is raised above the readout
							// instead of hiding the readout. The numeric value is left as it was.
							if(Value <= OverRangeVal)
							{
								// Precision was still updated above from the over-range reading;
								// only the value and the alarm are held back.
								digital.overrangeLabel.BringToFront();
								// overangeMsg comes from the widget's struct, not from a label,
								// and is written on every over-range pass.
								digital.overrangeLabel.Text = D_S.overangeMsg;
								digital.alarmLabel.Visible = false;
							}
							else
							{
								// The readout is brought back to the front so it covers the
								// overrange label left from an earlier over-range pass.
								digital.digitalAnalogWgt.BringToFront();
								digital.digitalAnalogWgt.Value = Value;
								
								if(!D_S.useInternalAlarm)
								{
									if(Value > D_S.HAlarmSP || Value < D_S.LAlarmSP)
									{
										digital.alarmLabel.Visible = true;
									}
									else
									{
										digital.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					// Update Labels
					string tValue;
					// Digital readouts use the same label loop as the thermometers: null slots and
					// empty m_Id are skipped, and each label resolves its own tag.
					for(int j = 0; j < digital.Labels.Length; j++)
					{
						if(digital.Labels[j] == null)
						{
							continue;
						}
						if(digital.Labels[j].m_Id == "")
						{
							continue;
						}
						
						tValue = "";
						string[] names = digital.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							// A terminated device skips only this label and leaves its previous
							// text in place.
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(digital.Labels[j].label.Text != digital.Labels[j].overangeMsg)
								{
									digital.Labels[j].Size = GetResonableSize(digital.Labels[j].overangeMsg, digital.Labels[j].label.Font);
								}
								digital.Labels[j].label.Text = digital.Labels[j].overangeMsg;
							}
							else
							{
								int precision = digital.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(digital.Labels[j].label.Text != value)
								{
									digital.Labels[j].Size = GetResonableSize(value, digital.Labels[j].label.Font);
								}
								digital.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(digital.Labels[j].label.Text != tValue)
							{
								digital.Labels[j].Size = GetResonableSize(tValue, digital.Labels[j].label.Font);
							}
							digital.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			for(int i = 0; i < TheDigitalViewWidgets.Count; i++)
			{
				// The large readout list goes through the same steps as the small one, with the
				// cast to LargeDigitalWidget.
				LargeDigitalWidget digital = (LargeDigitalWidget)TheDigitalViewWidgets[i];
				
					if(digital.IsDeleted)
					{
						TheDigitalViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(digital.IsActivated)
				{
					LargeDigitalWidget.Digital_Struct D_S = digital.Digital_S;
					
					// Update defualt tag
					if(D_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = D_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							// A parse failure here leaves precision, value and alarm untouched,
							// because the throw comes before any of them is written.
							double Value = double.Parse(iValue);
							
							double v = Value;
							if(Value < 0.0)
							{
								v = (0.0 - Value);
							}
							
							if(digital.AutoPrecision)
							{
								if(v < 10.0)
								{
									digital.digitalAnalogWgt.Precision = 4;
								}
								else if(v < 100.0)
								{
									digital.digitalAnalogWgt.Precision = 3;
								}
								else if(v < 1000.0)
								{
									digital.digitalAnalogWgt.Precision = 2;
								}
								else if(v < 10000.0)
								{
									digital.digitalAnalogWgt.Precision = 1;
								}
								else
								{
									digital.digitalAnalogWgt.Precision = 0;
								}
							}
							// Over-range is tested on the raw value here, while the double
							// displays below test a rounded one.
							if(Value <= OverRangeVal)
							{
								digital.overrangeLabel.BringToFront();
								digital.overrangeLabel.Text = D_S.overangeMsg;
								digital.alarmLabel.Visible = false;
							}
							else
							{
								digital.digitalAnalogWgt.BringToFront();
								digital.digitalAnalogWgt.Value = Value;
								
								if(!D_S.useInternalAlarm)
								{
									if(Value > D_S.HAlarmSP || Value < D_S.LAlarmSP)
									{
										digital.alarmLabel.Visible = true;
									}
									else
									{
										digital.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					
					for(int j = 0; j < digital.Labels.Length; j++)
					{
						if(digital.Labels[j] == null)
						{
							continue;
						}
						if(digital.Labels[j].m_Id == "")
						{
							continue;
						}
						
						tValue = "";
						string[] names = digital.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(digital.Labels[j].label.Text != digital.Labels[j].overangeMsg)
								{
									digital.Labels[j].Size = GetResonableSize(digital.Labels[j].overangeMsg, digital.Labels[j].label.Font);
								}
								digital.Labels[j].label.Text = digital.Labels[j].overangeMsg;
							}
							else
							{
								int precision = digital.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(digital.Labels[j].label.Text != value)
								{
									digital.Labels[j].Size = GetResonableSize(value, digital.Labels[j].label.Font);
								}
								digital.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(digital.Labels[j].label.Text != tValue)
							{
								digital.Labels[j].Size = GetResonableSize(tValue, digital.Labels[j].label.Font);
							}
							digital.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			//---------------------------------------------------------------------------------------
			for(int i = 0; i < TheSmallDoubleViewWidgets.Count; i++)
			{
				// Double displays add one step to the readout logic: the reading is rounded to the
				// shown precision before it is tested or displayed.
				SmallDisplayDoubleWidget doubleD = (SmallDisplayDoubleWidget)TheSmallDoubleViewWidgets[i];
				
					if(doubleD.IsDeleted)
					{
						TheSmallDoubleViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(doubleD.IsActivated)
				{
					SmallDisplayDoubleWidget.Digital_Struct D_S = doubleD.Digital_S;
					
					// Update defualt tag
					if(D_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = D_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							
							double v = Value;
							if(Value < 0.0)
							{
								v = (0.0 - Value);
							}
							
							// Here precision lives in displayDoubleCtl.TextFormatting, and it also
							// drives the rounding step below whether or not AutoPrecision set it.
							if(doubleD.AutoPrecision)
							{
								if(v < 10.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 4;
								}
								else if(v < 100.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 3;
								}
								else if(v < 1000.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 2;
								}
								else if(v < 10000.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 1;
								}
								else
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 0;
								}
							}
							// The value is rounded to the display precision before the range and
							// alarm checks. The checks then match the digits shown. For example,
							// with precision 0, a reading of 99.6 is tested as 100.
							string display = Value.ToString("F"+doubleD.displayDoubleCtl.TextFormatting.Precision.ToString());
							// The rounded text is parsed back under the same culture that
							// formatted it, so this round trip agrees on the separator. A reading
							// a little above OverRangeVal can round onto it and then count as
							// over-range.
							Value = double.Parse(display);
							
							if(Value <= OverRangeVal)
							{
								doubleD.overrangeLabel.BringToFront();
								doubleD.overrangeLabel.Text = D_S.overangeMsg;
								doubleD.alarmLabel.Visible = false;
							}
							else
							{
								doubleD.displayDoubleCtl.BringToFront();
								// The control receives the rounded value, so what it shows and the
								// alarm test below use the same number.
								doubleD.displayDoubleCtl.Value = Value;
								
								if(!D_S.useInternalAlarm)
								{
									// With precision 1, a reading of 80.04 rounds to 80.0. With
									// HAlarmSP 80 and a lower LAlarmSP it raises no alarm, though
									// the raw reading is above the set point.
									if(Value > D_S.HAlarmSP || Value < D_S.LAlarmSP)
									{
										doubleD.alarmLabel.Visible = true;
									}
									else
									{
										doubleD.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					
					for(int j = 0; j < doubleD.Labels.Length; j++)
					{
						if(doubleD.Labels[j] == null)
						{
							continue;
						}
						
							// This check repeats the null test just above, so it is always true
							// when reached.
							if(doubleD.Labels[j] != null)
							{
								if(doubleD.Labels[j].m_Id == "")
								{
									continue;
								}
							}
						
						tValue = "";
						string[] names = doubleD.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(doubleD.Labels[j].label.Text != doubleD.Labels[j].overangeMsg)
								{
									doubleD.Labels[j].Size = GetResonableSize(doubleD.Labels[j].overangeMsg, doubleD.Labels[j].label.Font);
								}
								doubleD.Labels[j].label.Text = doubleD.Labels[j].overangeMsg;
							}
							else
							{
								int precision = doubleD.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(doubleD.Labels[j].label.Text != value)
								{
									doubleD.Labels[j].Size = GetResonableSize(value, doubleD.Labels[j].label.Font);
								}
								doubleD.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(doubleD.Labels[j].label.Text != tValue)
							{
								doubleD.Labels[j].Size = GetResonableSize(tValue, doubleD.Labels[j].label.Font);
							}
							doubleD.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			for(int i = 0; i < TheDoubleViewWidgets.Count; i++)
			{
				// This follows the same steps as the small double display, with the cast to
				// LargeDisplayDoubleWidget.
				LargeDisplayDoubleWidget doubleD = (LargeDisplayDoubleWidget)TheDoubleViewWidgets[i];
				
					if(doubleD.IsDeleted)
					{
						TheDoubleViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(doubleD.IsActivated)
				{
					LargeDisplayDoubleWidget.Digital_Struct D_S = doubleD.Digital_S;
					
					// Update defualt tag
					if(D_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = D_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							
							double v = Value;
							if(Value < 0.0)
							{
								v = (0.0 - Value);
							}
							
							if(doubleD.AutoPrecision)
							{
								if(v < 10.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 4;
								}
								else if(v < 100.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 3;
								}
								else if(v < 1000.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 2;
								}
								else if(v < 10000.0)
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 1;
								}
								else
								{
									doubleD.displayDoubleCtl.TextFormatting.Precision = 0;
								}
							}
							
							// With precision 4, a reading of 3.14159 is held as 3.1416 for all
							// checks that follow.
							string display = Value.ToString("F"+doubleD.displayDoubleCtl.TextFormatting.Precision.ToString());
							Value = double.Parse(display);
							
							if(Value <= OverRangeVal)
							{
								doubleD.overrangeLabel.BringToFront();
								doubleD.overrangeLabel.Text = D_S.overangeMsg;
								doubleD.alarmLabel.Visible = false;
							}
							else
							{
								doubleD.displayDoubleCtl.BringToFront();
								doubleD.displayDoubleCtl.Value = Value;
								
								if(!D_S.useInternalAlarm)
								{
									if(Value > D_S.HAlarmSP || Value < D_S.LAlarmSP)
									{
										doubleD.alarmLabel.Visible = true;
									}
									else
									{
										doubleD.alarmLabel.Visible = false;
									}
								}
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					
					for(int j = 0; j < doubleD.Labels.Length; j++)
					{
						if(doubleD.Labels[j] == null)
						{
							continue;
						}
						if(doubleD.Labels[j].m_Id == "")
						{
							continue;
						}
						
						tValue = "";
						string[] names = doubleD.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(doubleD.Labels[j].label.Text != doubleD.Labels[j].overangeMsg)
								{
									doubleD.Labels[j].Size = GetResonableSize(doubleD.Labels[j].overangeMsg, doubleD.Labels[j].label.Font);
								}
								doubleD.Labels[j].label.Text = doubleD.Labels[j].overangeMsg;
							}
							else
							{
								int precision = doubleD.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(doubleD.Labels[j].label.Text != value)
								{
									doubleD.Labels[j].Size = GetResonableSize(value, doubleD.Labels[j].label.Font);
								}
								doubleD.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(doubleD.Labels[j].label.Text != tValue)
							{
								doubleD.Labels[j].Size = GetResonableSize(tValue, doubleD.Labels[j].label.Font);
							}
							doubleD.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			//---------------------------------------------------------------------------------------
			for(int i = 0; i < TheSmallBarViewWidgets.Count; i++)
			{
				// For the main tag, bars only update a pointer; this method runs no alarm
				// set-point test for them.
				SmallBarWidget bar = (SmallBarWidget)TheSmallBarViewWidgets[i];
				
					if(bar.IsDeleted)
					{
						TheSmallBarViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(bar.IsActivated)
				{
					SmallBarWidget.Bar_struct B_S = bar.Bar_S;
					
					// Update defualt tag
					if(B_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = B_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							
							if(Value <= OverRangeVal)
							{
								// Bars have no alarm label. Over-range readings only park the
								// pointer 10 units below the scale minimum.
								bar.gaugeLinear.Pointers[0].Value = bar.gaugeLinear.ScaleRange.Min - 10.0;
							}
							else
							{
								// Only the first pointer is driven; any further pointers on the
								// gauge are not touched here.
								bar.gaugeLinear.Pointers[0].Value = Value;
							}
						}
						catch
						{
						}
					}
					
					// For bars the live limits also move the edges of the colour band, not only
					// the scale range.
					if(B_S.useOPCItem)
					{
						string iValue= "";
						string[] minname = B_S.minName.Split('\\');
						if(minname.Length == 2)
						{
							string IP = minname[0].Substring(0,minname[0].IndexOf('[')-1);
							string iName = minname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double min = double.Parse(iValue);
							// Color section 0 starts at the live minimum and section 2 stops at
							// the live maximum. The colored band then spans the scale. The code
							// assumes at least three sections exist; if there are fewer, the catch
							// swallows the index error.
							bar.gaugeLinear.ColorSections[0].Start = min;
							// The colour section start is written on every successful parse, while
							// the scale minimum is written only when it changes.
							if(bar.gaugeLinear.ScaleRange.Min != min)
							{
								bar.gaugeLinear.ScaleRange.Min = min;
							}
						}
						catch
						{
						}
						
						iValue= "";
						string[] maxname = B_S.maxName.Split('\\');
						if(maxname.Length == 2)
						{
							string IP = maxname[0].Substring(0,maxname[0].IndexOf('[')-1);
							string iName = maxname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							// An empty or non-numeric max text throws here and leaves both the
							// colour section and the top of the scale unchanged.
							double max = double.Parse(iValue);
							// The Stop of section 2 is written before the span, on every
							// successful parse of max.
							bar.gaugeLinear.ColorSections[2].Stop = max;
							if(bar.gaugeLinear.ScaleRange.Max != max)
							{
								// Min 0 and a live max of 50 give a Span of 50; if Min was raised
								// to 10 earlier in the same pass, the Span becomes 40.
								bar.gaugeLinear.ScaleRange.Span = max - bar.gaugeLinear.ScaleRange.Min;
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					
					// Bars handle labels the same way as the other widget kinds, including the
					// per-label skip for a terminated device.
					for(int j = 0; j < bar.Labels.Length; j++)
					{
						if(bar.Labels[j] == null)
						{
							continue;
						}
						if(bar.Labels[j].m_Id == "")
						{
							continue;
						}
						
						tValue = "";
						string[] names = bar.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(bar.Labels[j].label.Text != bar.Labels[j].overangeMsg)
								{
									bar.Labels[j].Size = GetResonableSize(bar.Labels[j].overangeMsg, bar.Labels[j].label.Font);
								}
								bar.Labels[j].label.Text = bar.Labels[j].overangeMsg;
							}
							else
							{
								int precision = bar.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(bar.Labels[j].label.Text != value)
								{
									bar.Labels[j].Size = GetResonableSize(value, bar.Labels[j].label.Font);
								}
								bar.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(bar.Labels[j].label.Text != tValue)
							{
								bar.Labels[j].Size = GetResonableSize(tValue, bar.Labels[j].label.Font);
							}
							bar.Labels[j].label.Text = tValue;
						}
					}
				}
			}
			
			// Large bars follow the same rules as the small bars above.
			for(int i = 0; i < TheBarViewWidgets.Count; i++)
			{
				// Large bars are cast to LargeBarWiget, so the list must hold only that type.
				LargeBarWiget bar = (LargeBarWiget)TheBarViewWidgets[i];
				
					if(bar.IsDeleted)
					{
						TheBarViewWidgets.RemoveAt(i);
						i--;
						continue;
					}
				
				if(bar.IsActivated)
				{
					LargeBarWiget.Bar_struct B_S = bar.Bar_S;
					
					// Update defualt tag
					if(B_S.name != "")
					{
						byte devIndex = 0;
						string iName = "";
						string iValue = "";
						string[] names = B_S.name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							iName = names[1];
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(iValue);
							
							if(Value <= OverRangeVal)
							{
								// The parked position uses the gauge's current minimum, so with a
								// live min of 5 an over-range pointer is parked at -5.
								bar.gaugeLinear.Pointers[0].Value = bar.gaugeLinear.ScaleRange.Min - 10.0;
							}
							else
							{
								// In-range readings go to the first pointer unclamped, so a value
								// above the scale maximum is passed on as it is.
								bar.gaugeLinear.Pointers[0].Value = Value;
							}
						}
						catch
						{
						}
					}
					
					if(B_S.useOPCItem)
					{
						string iValue= "";
						string[] minname = B_S.minName.Split('\\');
						if(minname.Length == 2)
						{
							string IP = minname[0].Substring(0,minname[0].IndexOf('[')-1);
							string iName = minname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double min = double.Parse(iValue);
							// If ColorSections is empty, this index throws before ScaleRange.Min
							// is reached, so the scale minimum also stays unchanged.
							bar.gaugeLinear.ColorSections[0].Start = min;
							if(bar.gaugeLinear.ScaleRange.Min != min)
							{
								bar.gaugeLinear.ScaleRange.Min = min;
							}
						}
						catch
						{
						}
						
						iValue= "";
						string[] maxname = B_S.maxName.Split('\\');
						if(maxname.Length == 2)
						{
							string IP = maxname[0].Substring(0,maxname[0].IndexOf('[')-1);
							string iName = maxname[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							iValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double max = double.Parse(iValue);
							// In the same way, when section 2 does not exist the throw comes
							// before the Span write, so the top of the scale is not updated
							// either.
							bar.gaugeLinear.ColorSections[2].Stop = max;
							if(bar.gaugeLinear.ScaleRange.Max != max)
							{
								bar.gaugeLinear.ScaleRange.Span = max - bar.gaugeLinear.ScaleRange.Min;
							}
						}
						catch
						{
						}
					}
					
					// Update Labels
					string tValue;
					
					for(int j = 0; j < bar.Labels.Length; j++)
					{
						if(bar.Labels[j] == null)
						{
							continue;
						}
						if(bar.Labels[j].m_Id == "")
						{
							continue;
						}
						
						tValue = "";
						string[] names = bar.Labels[j].m_Name.Split('\\');
						if(names.Length == 2)
						{
							string IP = names[0].Substring(0,names[0].IndexOf('[')-1);
							string iName = names[1];
							byte devIndex = 0;
							for(devIndex = 0; devIndex < 50; devIndex++)
							{
								if(m_ModbusDeviceMgrServer[devIndex].IP == IP)
								{
									break;
								}
							}
							if(devIndex < 50 && m_ModbusDeviceMgrServer[devIndex].myModbus.m_MdbusTerminate)
							{
								continue;
							}
							tValue = GetModbusItemValue(m_ModbusDeviceMgrServer, devIndex, iName);
						}
						try
						{
							double Value = double.Parse(tValue);
							if(Value <= OverRangeVal)
							{
								if(bar.Labels[j].label.Text != bar.Labels[j].overangeMsg)
								{
									bar.Labels[j].Size = GetResonableSize(bar.Labels[j].overangeMsg, bar.Labels[j].label.Font);
								}
								bar.Labels[j].label.Text = bar.Labels[j].overangeMsg;
							}
							else
							{
								int precision = bar.Labels[j].m_Precision;
								string value = Value.ToString("F"+precision.ToString());
								if(bar.Labels[j].label.Text != value)
								{
									bar.Labels[j].Size = GetResonableSize(value, bar.Labels[j].label.Font);
								}
								bar.Labels[j].label.Text = value;
							}
						}
						catch
						{
							if(bar.Labels[j].label.Text != tValue)
							{
								bar.Labels[j].Size = GetResonableSize(tValue, bar.Labels[j].label.Font);
							}
							// After the last label of the last large bar the method returns.
							// Nothing is reset, so the next call starts again from the stored
							// widget state.
							bar.Labels[j].label.Text = tValue;
						}
					}
				}
				
			}
		}
		#endregion
	}

}
