/*
 * Polls Modbus devices for every trend widget in TheTrendWidgets and feeds the values read into
 * each widget's plot, alarm colouring, Y-axis limits and numeric labels. Deleted widgets have
 * their rotate timer stopped and are removed from the list. Active widgets keep a step counter in
 * CurrentTimer.Interval and read data only on the call where that counter equals
 * UpdateRate.Interval. Each item name has two backslash-separated parts: a device IP, matched
 * against the 50 entries of m_ModbusDeviceMgrServer, and an item that GetModbusItemValue resolves
 * to text. Widget settings are read into the local Trend_Struct, changed there, and assigned back
 * to Trend_S.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using System.Diagnostics;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments. It works only on shared form state (TheTrendWidgets,
        /// m_ModbusDeviceMgrServer, OverRangeVal), so each call advances every active widget's
        /// counter by at most one step.
        /// </summary>
        private void ModbusUpdateTrendWidget()
        {
            for (int i = 0; i < TheTrendWidgets.Count; i++)
            {
                TrendWidget w = (TrendWidget)TheTrendWidgets[i];

                TrendWidget.Trend_Struct struc = w.Trend_S;


                if (w.IsDeleted == true)
                {
                    // The rotate timer is disabled before it is disposed, and the struct is stored
                    // back before the widget leaves the list.
                    struc.RotateTimer.Enabled = false;
                    struc.RotateTimer.Dispose();

                    ((TrendWidget)TheTrendWidgets[i]).Trend_S = struc;

                    // RemoveAt shifts the later widgets down one index, so i is decremented to
                    // visit the widget that now sits at i.
                    TheTrendWidgets.RemoveAt(i);
                    i--;
                }
                else
                {
                    if (w.IsActivated == true)
                    {
                        // Worked example with UpdateRate 250: the counter goes 100, 200, then 250
                        // (adding the remaining 50), matches here, and is reset to 100. A read
                        // happens on every third call.
                        if (struc.CurrentTimer.Interval == struc.UpdateRate.Interval)
                        {
                            // Channel_S is indexed in step with the plot's channels, so it needs
                            // at least as many entries as trendplot.Channels has.
                            for (int j = 0; j < w.trendplot.Channels.Count; j++)
                            {
                                string ItemName = ((TrendWidget.Channel_Struct)struc.Channel_S[j]).name;
                                // An empty name skips reading and plotting, but the min/max block
                                // below still runs for this channel.
                                if (ItemName != "")
                                {
                                    string Value = "";

                                    string[] ArryStr = ItemName.Split('\\');
                                    // The sample is stamped with the time of this call, taken
                                    // before the device lookup.
                                    DateTime DataTime = DateTime.Now;
                                    if(ArryStr.Length == 2)
                                    {
                                        string  strIp = ArryStr[0].Substring(0, ArryStr[0].IndexOf('[') - 1);
                                        string strItem = ArryStr[1];
                                            
                                        int Id = 0;
                                        // If no device matches the IP, the loop ends with Id equal
                                        // to 50, and the value read for it is empty.
                                        for(Id = 0; Id < 50; Id++)
                                        {
                                            if(m_ModbusDeviceMgrServer[Id].IP == strIp)
                                            {
                                                break;
                                            }
                                        }

                                        
                                        // The Id < 50 test keeps the index inside the device
                                        // table. The continue skips everything else for this
                                        // channel, including its min/max update.
                                        if (Id < 50 && m_ModbusDeviceMgrServer[Id].myModbus.m_MdbusTerminate)
                                        {
                                            continue;
                                        }

                                        Value = GetModbusItemValue(m_ModbusDeviceMgrServer, Id, strItem);

                                    }

                                    
                                    double my = 0;

                                    // Any parse failure, such as an empty Value, lands in the
                                    // empty catch below, so no point is plotted and no alarm
                                    // colour is set.
                                    try
                                    {
                                        my = double.Parse(Value);

                                        try
                                        {
                                            // If AddXY throws, the code treats it as a time-order
                                            // error: it asks whether to continue, per the message
                                            // text.
                                            w.trendplot.Channels[j].AddXY(DataTime, my);
                                            w.m_ShowTimeBkMsg = false;
                                        }
                                        catch
                                        {
                                            string aMessage = "";
                                            MessageBoxButtons aButtons = MessageBoxButtons.YesNo;
                                            // m_ShowTimeBkMsg stops the question from repeating
                                            // after the user answers No. A later successful AddXY
                                            // sets it back to false, which lets the question
                                            // appear again.
                                            if(w.m_ShowTimeBkMsg == false)
                                            {
                                                DialogResult a = MessageBox.Show("Times in next block earlier than prior block.\r\nContinue?\r\n\r\nNote: Continuing will erase prior data in graph.", aMessage, aButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );

                                                if(a == DialogResult.Yes)
                                                {
                                                    // Answering Yes clears the traces of every channel
                                                    // in the widget, not only channel j. The current
                                                    // sample is not added again afterwards.
                                                    for(int K = 0; K < w.trendplot.Channels.Count; K++)
                                                    {
                                                        w.trendplot.Channels.Trace[K].Clear();
                                                    }
                                                }
                                                else
                                                {
                                                    w.m_ShowTimeBkMsg = true;
                                                }
                                            }
                                        }

                                        // Setpoint colouring applies only when the channel does
                                        // not use the internal alarm. A value above HAlarmSP or
                                        // below LAlarmSP recolours the most recently added point
                                        // of trace j with the alarm pen.
                                        if (!((TrendWidget.Channel_Struct)struc.Channel_S[j]).useInternalAlarm)
                                        {
                                            if (my > ((TrendWidget.Channel_Struct)struc.Channel_S[j]).HAlarmSP)
                                            {
                                                TrendWidget.Channel_Struct str = (TrendWidget.Channel_Struct)struc.Channel_S[j];
                                                str.PenAlarm.Color = ((TrendWidget.Channel_Struct)struc.Channel_S[j]).AlarmColor;
                                                int x = w.trendplot.Channels.Trace[j].Count - 1;
                                                w.trendplot.Channels.Trace[j][x].Trace = str.PenAlarm;
                                            }
                                            if (my < ((TrendWidget.Channel_Struct)struc.Channel_S[j]).LAlarmSP)
                                            {
                                                TrendWidget.Channel_Struct str = (TrendWidget.Channel_Struct)struc.Channel_S[j];
                                                str.PenAlarm.Color = ((TrendWidget.Channel_Struct)struc.Channel_S[j]).AlarmColor;
                                                int x = w.trendplot.Channels.Trace[j].Count - 1;
                                                w.trendplot.Channels.Trace[j][x].Trace = str.PenAlarm;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }




                                // When useOPCItem is set, the Y range of this channel comes from
                                // two further items, minName and maxName. They are read here on
                                // every update, whether or not the channel's own name is empty.
                                if (((TrendWidget.Channel_Struct)struc.Channel_S[j]).useOPCItem)
                                {
                                    string[] aMinMaxArryStr;

                                    string ItemValue = "";

                                    string aMinName = ((TrendWidget.Channel_Struct)struc.Channel_S[j]).minName;
                                    aMinMaxArryStr = aMinName.Split('\\');
                                    if (aMinMaxArryStr.Length == 2)
                                    {
                                        // The device is looked up the same way as for the plotted
                                        // value, without the m_MdbusTerminate check.
                                        string strIp = aMinMaxArryStr[0].Substring(0, aMinMaxArryStr[0].IndexOf('[') - 1);
                                        string strItem = aMinMaxArryStr[1];

                                        int Id = 0;
                                        for (Id = 0; Id < 50; Id++)
                                        {
                                            if (m_ModbusDeviceMgrServer[Id].IP == strIp)
                                            {
                                                break;
                                            }
                                        }

                                        ItemValue = GetModbusItemValue(m_ModbusDeviceMgrServer, Id, strItem);
                                    }

                                    try
                                    {
                                        // The limit changes only when the parsed value differs
                                        // from the stored YMin.
                                        double my = double.Parse(ItemValue);
                                        if (((TrendWidget.Channel_Struct)struc.Channel_S[j]).YMin != my)
                                        {
                                            // The channel entry is cast out, changed and put back
                                            // into Channel_S[j]. The changed struc is also
                                            // assigned to Trend_S at once, so the new limit is
                                            // kept even before the write at the end of this
                                            // widget's update.
                                            TrendWidget.Channel_Struct strct = (TrendWidget.Channel_Struct)struc.Channel_S[j];
                                            strct.YMin = my;
                                            struc.Channel_S[j] = strct;

                                            w.Trend_S = struc;

                                            //waiting for rotate to finish before updating YMax and YMin
                                            if (!struc.RotateTimer.Enabled && struc.YAxesChannel == j)
                                            {
                                                // Only Y axis 0 is moved, and only when this channel
                                                // is the one chosen in YAxesChannel.
                                                w.trendplot.YAxes[0].Min = my;
                                            }
                                        }
                                    }
                                    catch (System.Exception excep)
                                    {
                                        // Bad or empty text is caught here; the message is kept
                                        // only in a local, so the stored YMin stays unchanged.
                                        string eMsg = excep.Message;
                                    }

                                    // Cleared so that a failed max lookup cannot reuse the text
                                    // read for the min.
                                    ItemValue = "";
                                    aMinMaxArryStr = (((TrendWidget.Channel_Struct)struc.Channel_S[j]).maxName.Split('\\'));
                                    if (aMinMaxArryStr.Length == 2)
                                    {
                                        string strIp = aMinMaxArryStr[0].Substring(0, aMinMaxArryStr[0].IndexOf('[') - 1);
                                        string strItem = aMinMaxArryStr[1];

                                        int Id = 0;
                                        for (Id = 0; Id < 50; Id++)
                                        {
                                            if (m_ModbusDeviceMgrServer[Id].IP == strIp)
                                            {
                                                break;
                                            }
                                        }

                                        ItemValue = GetModbusItemValue(m_ModbusDeviceMgrServer, Id, strItem);
                                    }

                                    try
                                    {
                                        double my = double.Parse(ItemValue);
                                        if (((TrendWidget.Channel_Struct)struc.Channel_S[j]).YMax != my)
                                        {
                                            TrendWidget.Channel_Struct strct = (TrendWidget.Channel_Struct)struc.Channel_S[j];
                                            strct.YMax = my;
                                            struc.Channel_S[j] = strct;
                                            w.Trend_S = struc;

                                            //waiting for rotate to finish before updating YMax and YMin
                                            if (!struc.RotateTimer.Enabled && struc.YAxesChannel == j)
                                            {
                                                // The axis takes a span, not a maximum, so it is
                                                // derived from the current axis Min. For example,
                                                // Min 10 and max 60 give a span of 50.
                                                w.trendplot.YAxes[0].Span = my - w.trendplot.YAxes[0].Min;
                                            }
                                        }
                                    }
                                    catch (System.Exception excep)
                                    {
                                        // As with the min, parse failures leave YMax and the axis
                                        // unchanged.
                                        string eMsg = excep.Message;
                                    }
                                }


                            }

                            //update number items
                            for (int j = 0; j < w.Labels.Length; j++)
                            {
                                // Label slots may be null or have an empty m_Id; both are skipped
                                // without any read.
                                if (w.Labels[j] == null)
                                {
                                }
                                else
                                {
                                    if (w.Labels[j].m_Id == "")
                                    {
                                    }
                                    else
                                    {
                                        string Value = "";
                                        // Label items use the same "IP part\item" name form and
                                        // device lookup as the channels.
                                        string[] ArryStr = w.Labels[j].m_Name.Split('\\');
                                        if (ArryStr.Length == 2)
                                        {
                                            string strIp = ArryStr[0].Substring(0, ArryStr[0].IndexOf('[') - 1);
                                            string strItem = ArryStr[1];

                                            int Id = 0;
                                            for (Id = 0; Id < 50; Id++)
                                            {
                                                if (m_ModbusDeviceMgrServer[Id].IP == strIp)
                                                {
                                                    break;
                                                }
                                            }

                                            if (Id < 50 && m_ModbusDeviceMgrServer[Id].myModbus.m_MdbusTerminate)
                                            {
                                                // Here continue moves on to the next label.
                                                continue;
                                            }

                                            Value = GetModbusItemValue(m_ModbusDeviceMgrServer, Id, strItem);
                                        }

                                        double my = 0;

                                        try
                                        {
                                            my = double.Parse(Value);

                                            // Values at or below OverRangeVal show the label's
                                            // overangeMsg instead of a number.
                                            if (my <= OverRangeVal)
                                            {
                                                if (w.Labels[j].label.Text != w.Labels[j].overangeMsg)
                                                {
                                                    // The size is recomputed only when the displayed
                                                    // text changes, avoiding a resize on every update.
                                                    w.Labels[j].Size = GetResonableSize(w.Labels[j].overangeMsg, w.Labels[j].label.Font);
                                                }
                                                w.Labels[j].label.Text = w.Labels[j].overangeMsg;
                                            }
                                            else
                                            {
                                                int a = w.Labels[j].m_Precision;
                                                // m_Precision sets the number of decimals. With
                                                // precision 2, the value 3.14159 is formatted with
                                                // "F2" as "3.14".
                                                string b = my.ToString("F" + a.ToString());
                                                if (w.Labels[j].label.Text != b)
                                                {
                                                    w.Labels[j].Size = GetResonableSize(b, w.Labels[j].label.Font);
                                                }
                                                w.Labels[j].label.Text = b;
                                            }
                                        }
                                        catch
                                        {
                                            // Text that does not parse is shown as it is, which is
                                            // an empty string when no device matched.
                                            if (w.Labels[j].label.Text != Value)
                                            {
                                                w.Labels[j].Size = GetResonableSize(Value, w.Labels[j].label.Font);
                                            }
                                            w.Labels[j].label.Text = Value;
                                        }
                                    }
                                }
                            }

                            // The counter restarts at 100 after each read, so the next read comes
                            // after the same number of steps.
                            struc.CurrentTimer.Interval = 100;
                        }
                        else if (struc.CurrentTimer.Interval < struc.UpdateRate.Interval)
                        {
                            // The counter advances by 100, or by the smaller remainder, so that it
                            // lands exactly on UpdateRate.Interval. For example, it goes from 200
                            // to 250 when the rate is 250.
                            int myTime = struc.UpdateRate.Interval - struc.CurrentTimer.Interval;
                            if (myTime < 100)
                            {
                                struc.CurrentTimer.Interval = struc.CurrentTimer.Interval + myTime;
                            }
                            else
                            {
                                struc.CurrentTimer.Interval = struc.CurrentTimer.Interval + 100;
                            }
                        }
                        else
                        {
                            // A counter already above the update rate, for example after the rate
                            // was lowered, restarts at 100 without reading.
                            struc.CurrentTimer.Interval = 100;
                        }

                        // Stores the advanced counter and any changed channel limits back into the
                        // widget.
                        w.Trend_S = struc;
                    }
                }
            }
        }
    }
}
