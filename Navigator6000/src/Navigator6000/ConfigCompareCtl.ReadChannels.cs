/*
 * Fills a ConfigCompair object's channel and alarm tables from the XML nodes of a data chart
 * configuration. ReadChannels walks the channel elements, turns each one's 1-based Number into a
 * slot in Channels.Channel, and copies several dozen settings into that slot and its nested Point
 * groups. ReadAlarms first reads two global alarm flags, then turns each alarm element's channel
 * and alarm numbers into a flat slot in Alarms.Alarm, five slots per channel. Both methods find
 * child nodes with GetNodeList and read their text with GetStringValue, passing the field's
 * current value as the default. Both fill a slot only while its Number still equals NullString, so
 * the first element naming a slot wins. The two methods write separate parts of configCompair, so
 * neither depends on the other running first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DCconfigCompare;

namespace Navigator6000
{
    public partial class ConfigCompareCtl : UserControl
    {
        /// <summary>
        /// Copies every channel element under dataChartNodes into configCompair.Channels.Channel.
        /// The arrays must already be allocated to at least maxChannels + maxVirtualChannels
        /// entries, with each unused slot's Number set to NullString. Only the slot's Number is
        /// used to tell filled slots from empty ones. The method returns nothing; all its results
        /// are writes into configCompair.
        /// </summary>
        private void ReadChannels(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            // Declared outside the loop, so each element's Number lookup gets the value left by
            // the previous element as its default. For the first element that default is
            // NullString.
            string firstStr = NullString;
            byte firstByte;
            int index;

            // If GetNodeList finds no channel elements and returns null, the method leaves
            // configCompair untouched.
            XmlNodeList channelNodes = GetNodeList(dataChartNodes, ChannelsChannel);
            if (channelNodes == null)
                return;

            // The foreach casts each node to XmlElement, so a node of any other kind in the list
            // throws InvalidCastException before its settings are read.
            foreach (XmlElement child in channelNodes)
            {
                // The Number text is kept as a string because it is stored unchanged in the slot
                // and compared against NullString.
                firstStr = GetStringValue(GetNodeList(child, "Number"), firstStr);
                // Elements whose Number resolves to NullString are skipped, along with all their
                // other settings.
                if (firstStr != NullString)
                {
                    // byte.Parse throws FormatException for non-numeric text and OverflowException
                    // for values above 255 or below 0. Nothing here catches them, so they reach
                    // the caller and stop the remaining channels from being read.
                    firstByte = byte.Parse(firstStr);
                    // Converts the 1-based channel number to a 0-based array index: Number "1"
                    // gives index 0, and Number "0" gives -1, which the next check rejects.
                    index = firstByte - 1;
                    // Physical and virtual channels share one index range whose size is the sum of
                    // the two limits. For example, with 40 physical and 20 virtual channels,
                    // Numbers 1 to 60 map to indexes 0 to 59, and Number 61 is ignored without
                    // error.
                    if (index > -1 && index < configCompair.MaxLimits.maxChannels + configCompair.MaxLimits.maxVirtualChannels)
                    {
                        // The first element with a given Number fills the slot. Any later element
                        // with the same Number finds the slot's Number already set and is dropped
                        // whole, not merged.
                        if (configCompair.Channels.Channel[index].Number == NullString)
                        {
                            // Number is written before anything else so that a repeated Number in
                            // a later element finds this slot occupied.
                            configCompair.Channels.Channel[index].Number = firstStr;
                            // Each setting passes the slot's current value as GetStringValue's
                            // default. When the element lacks that child, the value already in the
                            // slot is written back.
                            configCompair.Channels.Channel[index].Enable = GetStringValue(GetNodeList(child, "Enable"),
                                configCompair.Channels.Channel[index].Enable);
                            configCompair.Channels.Channel[index].Type = GetStringValue(GetNodeList(child, "Type"),
                                configCompair.Channels.Channel[index].Type);
                            // Some tag names come from named constants and others from string
                            // literals. The tag read for each field is whatever appears in that
                            // call, so renaming a field never changes which XML child it reads.
                            configCompair.Channels.Channel[index].EngUnits = GetStringValue(GetNodeList(child, ChannelsChannelEngUnits),
                                configCompair.Channels.Channel[index].EngUnits);
                            configCompair.Channels.Channel[index].Tag = GetStringValue(GetNodeList(child, ChannelsChannelTag),
                                configCompair.Channels.Channel[index].Tag);
                            configCompair.Channels.Channel[index].Format = GetStringValue(GetNodeList(child, ChannelsChannelFormat),
                                configCompair.Channels.Channel[index].Format);
                            configCompair.Channels.Channel[index].OutFmt = GetStringValue(GetNodeList(child, ChannelsChannelOutFmt),
                                configCompair.Channels.Channel[index].OutFmt);
                            configCompair.Channels.Channel[index].AlarmEnable = GetStringValue(GetNodeList(child, ChannelsChannelAlarmEnable),
                                configCompair.Channels.Channel[index].AlarmEnable);
                            configCompair.Channels.Channel[index].PenColor = GetStringValue(GetNodeList(child, ChannelsChannelPenColor),
                                configCompair.Channels.Channel[index].PenColor);
                            configCompair.Channels.Channel[index].BackColor = GetStringValue(GetNodeList(child, ChannelsChannelBackColor),
                                configCompair.Channels.Channel[index].BackColor);
                            configCompair.Channels.Channel[index].Low = GetStringValue(GetNodeList(child, ChannelsChannelLow),
                                configCompair.Channels.Channel[index].Low);
                            configCompair.Channels.Channel[index].Mid = GetStringValue(GetNodeList(child, ChannelsChannelMid),
                                configCompair.Channels.Channel[index].Mid);
                            configCompair.Channels.Channel[index].Hi = GetStringValue(GetNodeList(child, ChannelsChannelHigh),
                                configCompair.Channels.Channel[index].Hi);
                            configCompair.Channels.Channel[index].TcompType = GetStringValue(GetNodeList(child, "TcompType"),
                                configCompair.Channels.Channel[index].TcompType);
                            // The XML tag here is "TcRefChan", while the field is TcompRefChan;
                            // the two names differ.
                            configCompair.Channels.Channel[index].TcompRefChan = GetStringValue(GetNodeList(child, "TcRefChan"),
                                configCompair.Channels.Channel[index].TcompRefChan);
                            configCompair.Channels.Channel[index].ReportOnCmd = GetStringValue(GetNodeList(child, "ReportOnCmd"),
                                configCompair.Channels.Channel[index].ReportOnCmd);

                            // The Point settings are read from tags named relative to the channel
                            // element, using dotted paths such as "Point.Cx" further down.
                            // GetNodeList is given these paths exactly as written.
                            configCompair.Channels.Channel[index].Point.Type = GetStringValue(GetNodeList(child, ChannelsChannelPointType),
                                configCompair.Channels.Channel[index].Point.Type);
                            configCompair.Channels.Channel[index].Point.FieldSize = GetStringValue(GetNodeList(child, ChannelsChannelPointFieldSize),
                                configCompair.Channels.Channel[index].Point.FieldSize);

                            // The source, condition and final true/false entries are read as plain
                            // strings. Nothing here parses or checks the equations they may hold.
                            configCompair.Channels.Channel[index].Point.SourceEquation = GetStringValue(GetNodeList(child, ChannelsChannelPointSourceEquation),
                                configCompair.Channels.Channel[index].Point.SourceEquation);
                            configCompair.Channels.Channel[index].Point.Equation = GetStringValue(GetNodeList(child, ChannelsChannelPointEquation),
                                configCompair.Channels.Channel[index].Point.Equation);
                            configCompair.Channels.Channel[index].Point.SourceCondition = GetStringValue(GetNodeList(child, ChannelsChannelPointSourceCondition),
                                configCompair.Channels.Channel[index].Point.SourceCondition);
                            configCompair.Channels.Channel[index].Point.SourceFalse = GetStringValue(GetNodeList(child, ChannelsChannelPointSourceFalse),
                                configCompair.Channels.Channel[index].Point.SourceFalse);
                            configCompair.Channels.Channel[index].Point.SourceTrue = GetStringValue(GetNodeList(child, ChannelsChannelPointSourceTrue),
                                configCompair.Channels.Channel[index].Point.SourceTrue);
                            configCompair.Channels.Channel[index].Point.FinalCondition = GetStringValue(GetNodeList(child, ChannelsChannelPointFinalCondition),
                                configCompair.Channels.Channel[index].Point.FinalCondition);
                            configCompair.Channels.Channel[index].Point.FinalFalse = GetStringValue(GetNodeList(child, ChannelsChannelPointFinalFalse),
                                configCompair.Channels.Channel[index].Point.FinalFalse);
                            configCompair.Channels.Channel[index].Point.FinalTrue = GetStringValue(GetNodeList(child, ChannelsChannelPointFinalTrue),
                                configCompair.Channels.Channel[index].Point.FinalTrue);
                            // F1 to F6 are six separate tags, each read into its own field of the
                            // same name. Adding a seventh needs both a field and another call
                            // here.
                            configCompair.Channels.Channel[index].Point.F1 = GetStringValue(GetNodeList(child, ChannelsChannelPointF1),
                                configCompair.Channels.Channel[index].Point.F1);
                            configCompair.Channels.Channel[index].Point.F2 = GetStringValue(GetNodeList(child, ChannelsChannelPointF2),
                                configCompair.Channels.Channel[index].Point.F2);
                            configCompair.Channels.Channel[index].Point.F3 = GetStringValue(GetNodeList(child, ChannelsChannelPointF3),
                                configCompair.Channels.Channel[index].Point.F3);
                            configCompair.Channels.Channel[index].Point.F4 = GetStringValue(GetNodeList(child, ChannelsChannelPointF4),
                                configCompair.Channels.Channel[index].Point.F4);
                            configCompair.Channels.Channel[index].Point.F5 = GetStringValue(GetNodeList(child, ChannelsChannelPointF5),
                                configCompair.Channels.Channel[index].Point.F5);
                            configCompair.Channels.Channel[index].Point.F6 = GetStringValue(GetNodeList(child, ChannelsChannelPointF6),
                                configCompair.Channels.Channel[index].Point.F6);
                            // Cx, Cy, Cz, Ci, Cj and Ck use literal tag paths. The F1 to F6 fields
                            // above use named constants instead.
                            configCompair.Channels.Channel[index].Point.Cx = GetStringValue(GetNodeList(child, "Point.Cx"),
                                configCompair.Channels.Channel[index].Point.Cx);
                            configCompair.Channels.Channel[index].Point.Cy = GetStringValue(GetNodeList(child, "Point.Cy"),
                                configCompair.Channels.Channel[index].Point.Cy);
                            configCompair.Channels.Channel[index].Point.Cz = GetStringValue(GetNodeList(child, "Point.Cz"),
                                configCompair.Channels.Channel[index].Point.Cz);
                            configCompair.Channels.Channel[index].Point.Ci = GetStringValue(GetNodeList(child, "Point.Ci"),
                                configCompair.Channels.Channel[index].Point.Ci);
                            configCompair.Channels.Channel[index].Point.Cj = GetStringValue(GetNodeList(child, "Point.Cj"),
                                configCompair.Channels.Channel[index].Point.Cj);
                            configCompair.Channels.Channel[index].Point.Ck = GetStringValue(GetNodeList(child, "Point.Ck"),
                                configCompair.Channels.Channel[index].Point.Ck);
                            configCompair.Channels.Channel[index].Point.ExcCurrent = GetStringValue(GetNodeList(child, ChannelsChannelPointExcCurrent),
                                configCompair.Channels.Channel[index].Point.ExcCurrent);
                            // The DegC field is filled from the tag held in
                            // ChannelsChannelPointDegTypeC; the field name and the constant name
                            // differ.
                            configCompair.Channels.Channel[index].Point.DegC = GetStringValue(GetNodeList(child, ChannelsChannelPointDegTypeC),
                                configCompair.Channels.Channel[index].Point.DegC);

                            // The four Scale fields are named Offset/Scale, but they read the tags
                            // held in constants named Lo/Hi. InputOffset pairs with InputLo and
                            // InputScale with InputHi, and the Output pair follows the same
                            // pattern.
                            configCompair.Channels.Channel[index].Point.Scale.InputOffset = GetStringValue(GetNodeList(child, ChannelsChannelPointScaleInputLo),
                                configCompair.Channels.Channel[index].Point.Scale.InputOffset);
                            configCompair.Channels.Channel[index].Point.Scale.InputScale = GetStringValue(GetNodeList(child, ChannelsChannelPointScaleInputHi),
                                configCompair.Channels.Channel[index].Point.Scale.InputScale);
                            configCompair.Channels.Channel[index].Point.Scale.OutputOffset = GetStringValue(GetNodeList(child, ChannelsChannelPointScaleOutputLo),
                                configCompair.Channels.Channel[index].Point.Scale.OutputOffset);
                            configCompair.Channels.Channel[index].Point.Scale.OutputScale = GetStringValue(GetNodeList(child, ChannelsChannelPointScaleOutputHi),
                                configCompair.Channels.Channel[index].Point.Scale.OutputScale);

                            // Filter, Span and Offset are small nested groups, each read with the
                            // same current-value default as the rest.
                            configCompair.Channels.Channel[index].Point.Filter.Enable = GetStringValue(GetNodeList(child, ChannelsChannelPointFilterEnable),
                                configCompair.Channels.Channel[index].Point.Filter.Enable);
                            configCompair.Channels.Channel[index].Point.Filter.Value = GetStringValue(GetNodeList(child, ChannelsChannelPointFilterValue),
                                configCompair.Channels.Channel[index].Point.Filter.Value);

                            configCompair.Channels.Channel[index].Point.Span.Value = GetStringValue(GetNodeList(child, ChannelsChannelPointSpanValue),
                                configCompair.Channels.Channel[index].Point.Span.Value);
                            configCompair.Channels.Channel[index].Point.Offset.Value = GetStringValue(GetNodeList(child, ChannelsChannelPointOffsetValue),
                                configCompair.Channels.Channel[index].Point.Offset.Value);

                            // The GatedTimer group reads a reset period in days, hours, minutes
                            // and seconds plus its reset options. Every tag here is a literal
                            // "Point.GatedTimer." path.
                            configCompair.Channels.Channel[index].Point.GatedTimer.BasePoint = GetStringValue(GetNodeList(child, "Point.GatedTimer.BasePoint"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.BasePoint);
                            configCompair.Channels.Channel[index].Point.GatedTimer.AutoReset = GetStringValue(GetNodeList(child, "Point.GatedTimer.AutoReset"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.AutoReset);
                            configCompair.Channels.Channel[index].Point.GatedTimer.ExtReset = GetStringValue(GetNodeList(child, "Point.GatedTimer.ExtReset"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.ExtReset);
                            configCompair.Channels.Channel[index].Point.GatedTimer.ResetPrint = GetStringValue(GetNodeList(child, "Point.GatedTimer.ResetPrint"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.ResetPrint);
                            configCompair.Channels.Channel[index].Point.GatedTimer.Days = GetStringValue(GetNodeList(child, "Point.GatedTimer.Days"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.Days);
                            configCompair.Channels.Channel[index].Point.GatedTimer.Hours = GetStringValue(GetNodeList(child, "Point.GatedTimer.Hours"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.Hours);
                            configCompair.Channels.Channel[index].Point.GatedTimer.Minutes = GetStringValue(GetNodeList(child, "Point.GatedTimer.Minutes"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.Minutes);
                            configCompair.Channels.Channel[index].Point.GatedTimer.Seconds = GetStringValue(GetNodeList(child, "Point.GatedTimer.Seconds"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.Seconds);
                            // GatedTimer reads both ResetStartEnable and ResetStart. Not every
                            // group below reads both: MovingAvg and MinMaxAvg read only
                            // ResetStartEnable.
                            configCompair.Channels.Channel[index].Point.GatedTimer.ResetStartEnable = GetStringValue(GetNodeList(child, "Point.GatedTimer.ResetStartEnable"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.ResetStartEnable);
                            configCompair.Channels.Channel[index].Point.GatedTimer.ResetStart = GetStringValue(GetNodeList(child, "Point.GatedTimer.ResetStart"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.ResetStart);
                            // The tag is "ResetPoint" but the field is ResetPointIndex. The same
                            // pairing is used in the MovingAvg, Totalize and MinMaxAvg groups.
                            configCompair.Channels.Channel[index].Point.GatedTimer.ResetPointIndex = GetStringValue(GetNodeList(child, "Point.GatedTimer.ResetPoint"),
                                configCompair.Channels.Channel[index].Point.GatedTimer.ResetPointIndex);
                            // MovingAvg.BasePoint takes its tag from a named constant, while the
                            // rest of the MovingAvg group uses literal paths.
                            configCompair.Channels.Channel[index].Point.MovingAvg.BasePoint = GetStringValue(GetNodeList(child, ChannelsChannelPointMovingAvgBasePoint),
                                configCompair.Channels.Channel[index].Point.MovingAvg.BasePoint);
                            // The tag is spelled "PowUpReset" but the field is PwrUpReset.
                            // MinMaxAvg reads its power-up reset from a tag spelled the same way.
                            configCompair.Channels.Channel[index].Point.MovingAvg.PwrUpReset = GetStringValue(GetNodeList(child, "Point.MovingAvg.PowUpReset"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.PwrUpReset);
                            configCompair.Channels.Channel[index].Point.MovingAvg.ExtReset = GetStringValue(GetNodeList(child, "Point.MovingAvg.ExtReset"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.ExtReset);
                            configCompair.Channels.Channel[index].Point.MovingAvg.ResetPrint = GetStringValue(GetNodeList(child, "Point.MovingAvg.ResetPrint"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.ResetPrint);
                            configCompair.Channels.Channel[index].Point.MovingAvg.Days = GetStringValue(GetNodeList(child, "Point.MovingAvg.Days"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.Days);
                            configCompair.Channels.Channel[index].Point.MovingAvg.Hours = GetStringValue(GetNodeList(child, "Point.MovingAvg.Hours"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.Hours);
                            configCompair.Channels.Channel[index].Point.MovingAvg.Minutes = GetStringValue(GetNodeList(child, "Point.MovingAvg.Minutes"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.Minutes);
                            configCompair.Channels.Channel[index].Point.MovingAvg.Seconds = GetStringValue(GetNodeList(child, "Point.MovingAvg.Seconds"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.Seconds);
                            configCompair.Channels.Channel[index].Point.MovingAvg.ResetStartEnable = GetStringValue(GetNodeList(child, "Point.MovingAvg.ResetStartEnable"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.ResetStartEnable);
                            configCompair.Channels.Channel[index].Point.MovingAvg.ResetPointIndex = GetStringValue(GetNodeList(child, "Point.MovingAvg.ResetPoint"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.ResetPointIndex);
                            // The rolling-average settings are separate from the reset period
                            // above. They have their own enable flag, a sample interval, and a
                            // window in days, hours and minutes, with no seconds field.
                            configCompair.Channels.Channel[index].Point.MovingAvg.RollingAverageEnable = GetStringValue(GetNodeList(child, "Point.MovingAvg.RollingAverageEnable"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.RollingAverageEnable);
                            configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgSampleIntvl = GetStringValue(GetNodeList(child, "Point.MovingAvg.RollAvgSampleIntvl"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgSampleIntvl);
                            configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgDays = GetStringValue(GetNodeList(child, "Point.MovingAvg.RollAvgDays"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgDays);
                            configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgHours = GetStringValue(GetNodeList(child, "Point.MovingAvg.RollAvgHours"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgHours);
                            configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgMinutes = GetStringValue(GetNodeList(child, "Point.MovingAvg.RollAvgMinutes"),
                                configCompair.Channels.Channel[index].Point.MovingAvg.RollAvgMinutes);
                            // BasePoint, FlowRate and LowCutoff take their tags from named
                            // constants. The reset settings after them use literal
                            // "Point.Totalize." paths.
                            configCompair.Channels.Channel[index].Point.Totalize.BasePoint = GetStringValue(GetNodeList(child, ChannelsChannelPointTotalizeBasePoint),
                                configCompair.Channels.Channel[index].Point.Totalize.BasePoint);
                            configCompair.Channels.Channel[index].Point.Totalize.FlowRate = GetStringValue(GetNodeList(child, ChannelsChannelPointTotalizeFlow),
                                configCompair.Channels.Channel[index].Point.Totalize.FlowRate);
                            configCompair.Channels.Channel[index].Point.Totalize.LowCutoff = GetStringValue(GetNodeList(child, ChannelsChannelPointTotalizeLowCuttoff),
                                configCompair.Channels.Channel[index].Point.Totalize.LowCutoff);
                            configCompair.Channels.Channel[index].Point.Totalize.AutoReset = GetStringValue(GetNodeList(child, "Point.Totalize.AutoReset"),
                                configCompair.Channels.Channel[index].Point.Totalize.AutoReset);
                            configCompair.Channels.Channel[index].Point.Totalize.ExtReset = GetStringValue(GetNodeList(child, "Point.Totalize.ExtReset"),
                                configCompair.Channels.Channel[index].Point.Totalize.ExtReset);
                            configCompair.Channels.Channel[index].Point.Totalize.ResetPrint = GetStringValue(GetNodeList(child, "Point.Totalize.ResetPrint"),
                                configCompair.Channels.Channel[index].Point.Totalize.ResetPrint);
                            configCompair.Channels.Channel[index].Point.Totalize.Days = GetStringValue(GetNodeList(child, "Point.Totalize.Days"),
                                configCompair.Channels.Channel[index].Point.Totalize.Days);
                            configCompair.Channels.Channel[index].Point.Totalize.Hours = GetStringValue(GetNodeList(child, "Point.Totalize.Hours"),
                                configCompair.Channels.Channel[index].Point.Totalize.Hours);
                            configCompair.Channels.Channel[index].Point.Totalize.Minutes = GetStringValue(GetNodeList(child, "Point.Totalize.Minutes"),
                                configCompair.Channels.Channel[index].Point.Totalize.Minutes);
                            configCompair.Channels.Channel[index].Point.Totalize.Seconds = GetStringValue(GetNodeList(child, "Point.Totalize.Seconds"),
                                configCompair.Channels.Channel[index].Point.Totalize.Seconds);
                            configCompair.Channels.Channel[index].Point.Totalize.ResetStartEnable = GetStringValue(GetNodeList(child, "Point.Totalize.ResetStartEnable"),
                                configCompair.Channels.Channel[index].Point.Totalize.ResetStartEnable);
                            configCompair.Channels.Channel[index].Point.Totalize.ResetStart = GetStringValue(GetNodeList(child, "Point.Totalize.ResetStart"),
                                configCompair.Channels.Channel[index].Point.Totalize.ResetStart);
                            // Totalize has an alarm-driven reset made of an enable flag, a channel
                            // and an alarm index. MinMaxAvg reads the same three settings further
                            // down.
                            configCompair.Channels.Channel[index].Point.Totalize.AlarmResetEnable = GetStringValue(GetNodeList(child, "Point.Totalize.AlarmResetEnable"),
                                configCompair.Channels.Channel[index].Point.Totalize.AlarmResetEnable);
                            configCompair.Channels.Channel[index].Point.Totalize.AlarmResetChan = GetStringValue(GetNodeList(child, "Point.Totalize.AlarmResetChan"),
                                configCompair.Channels.Channel[index].Point.Totalize.AlarmResetChan);
                            // The tag is "AlarmIdx" but the field is AlarmResetIndex. MinMaxAvg
                            // uses the same pairing.
                            configCompair.Channels.Channel[index].Point.Totalize.AlarmResetIndex = GetStringValue(GetNodeList(child, "Point.Totalize.AlarmIdx"),
                                configCompair.Channels.Channel[index].Point.Totalize.AlarmResetIndex);
                            configCompair.Channels.Channel[index].Point.Totalize.ResetPointIndex = GetStringValue(GetNodeList(child, "Point.Totalize.ResetPoint"),
                                configCompair.Channels.Channel[index].Point.Totalize.ResetPointIndex);
                            // MinMaxAvg reuses the reset-period tag names of the groups above
                            // under its own "Point.MinMaxAvg." prefix. It reads no ResetStart
                            // value.
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.AutoReset = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.AutoReset"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.AutoReset);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.ExtReset = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.ExtReset"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.ExtReset);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetPrint = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.ResetPrint"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetPrint);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.Days = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.Days"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.Days);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.Hours = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.Hours"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.Hours);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.Minutes = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.Minutes"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.Minutes);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.Seconds = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.Seconds"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.Seconds);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetStartEnable = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.ResetStartEnable"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetStartEnable);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.PwrUpReset = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.PowUpReset"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.PwrUpReset);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetPointIndex = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.ResetPoint"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.ResetPointIndex);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetEnable = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.AlarmResetEnable"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetEnable);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetChan = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.AlarmResetChan"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetChan);
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetIndex = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.AlarmIdx"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.AlarmResetIndex);
                            // The tag is "ResetMonthly" but the field is Monthly.
                            configCompair.Channels.Channel[index].Point.MinMaxAvg.Monthly = GetStringValue(GetNodeList(child, "Point.MinMaxAvg.ResetMonthly"),
                                configCompair.Channels.Channel[index].Point.MinMaxAvg.Monthly);
                            // The BTU group reads flow and temperature channel references,
                            // density, unit choices and reference conditions. All are stored as
                            // raw strings, with no unit conversion here.
                            configCompair.Channels.Channel[index].Point.BTU.Evap = GetStringValue(GetNodeList(child, "Point.BTU.Evap"),
                                configCompair.Channels.Channel[index].Point.BTU.Evap);
                            configCompair.Channels.Channel[index].Point.BTU.SatLiquid = GetStringValue(GetNodeList(child, "Point.BTU.SatLiquid"),
                                configCompair.Channels.Channel[index].Point.BTU.SatLiquid);
                            configCompair.Channels.Channel[index].Point.BTU.SatVapor = GetStringValue(GetNodeList(child, "Point.BTU.SatVapor"),
                                configCompair.Channels.Channel[index].Point.BTU.SatVapor);
                            configCompair.Channels.Channel[index].Point.BTU.FlowChan = GetStringValue(GetNodeList(child, "Point.BTU.FlowChan"),
                                configCompair.Channels.Channel[index].Point.BTU.FlowChan);
                            // InputTempChan and OutputTempChan are read from the abbreviated tags
                            // "InTchan" and "OutTchan".
                            configCompair.Channels.Channel[index].Point.BTU.InputTempChan = GetStringValue(GetNodeList(child, "Point.BTU.InTchan"),
                                configCompair.Channels.Channel[index].Point.BTU.InputTempChan);
                            configCompair.Channels.Channel[index].Point.BTU.OutputTempChan = GetStringValue(GetNodeList(child, "Point.BTU.OutTchan"),
                                configCompair.Channels.Channel[index].Point.BTU.OutputTempChan);
                            configCompair.Channels.Channel[index].Point.BTU.Density = GetStringValue(GetNodeList(child, "Point.BTU.Density"),
                                configCompair.Channels.Channel[index].Point.BTU.Density);
                            configCompair.Channels.Channel[index].Point.BTU.Metric = GetStringValue(GetNodeList(child, "Point.BTU.Metric"),
                                configCompair.Channels.Channel[index].Point.BTU.Metric);
                            configCompair.Channels.Channel[index].Point.BTU.Imperial = GetStringValue(GetNodeList(child, "Point.BTU.Imperial"),
                                configCompair.Channels.Channel[index].Point.BTU.Imperial);
                            configCompair.Channels.Channel[index].Point.BTU.Units = GetStringValue(GetNodeList(child, "Point.BTU.Units"),
                                configCompair.Channels.Channel[index].Point.BTU.Units);
                            configCompair.Channels.Channel[index].Point.BTU.FlowUnits = GetStringValue(GetNodeList(child, "Point.BTU.FlowUnits"),
                                configCompair.Channels.Channel[index].Point.BTU.FlowUnits);
                            configCompair.Channels.Channel[index].Point.BTU.RefPressure = GetStringValue(GetNodeList(child, "Point.BTU.RefPressure"),
                                configCompair.Channels.Channel[index].Point.BTU.RefPressure);
                            configCompair.Channels.Channel[index].Point.BTU.RefTemp = GetStringValue(GetNodeList(child, "Point.BTU.RefTemp"),
                                configCompair.Channels.Channel[index].Point.BTU.RefTemp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the global alarm flags, then copies each alarm element into
        /// configCompair.Alarms.Alarm. Each element is placed by its channel and alarm numbers into
        /// a flat array holding five slots per channel. As with channels, the array must already
        /// exist and each unused slot's Number must equal NullString.
        /// </summary>
        private void ReadAlarms(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            // i and j are 0-based channel and alarm indexes, and index is their combined slot in
            // the flat array.
            int i, j, index;
            byte channelNumber, alarmNumber;
            // channel and alarm persist across loop iterations, so each element's lookups default
            // to the values read from the previous element. For the first element the default is
            // NullString.
            string channel = NullString;
            string alarm = NullString;
            // Reset to false for every element, so a slot is written only when the current element
            // passes both range checks.
            bool valid;

            // The two global flags are read before the null check below, so they are updated even
            // when the configuration has no alarm elements.
            configCompair.Alarms.MasterEnable = GetStringValue(GetNodeList(dataChartNodes, "Alarms.MasterEnable"),
                configCompair.Alarms.MasterEnable);
            configCompair.Alarms.AlarmMute = GetStringValue(GetNodeList(dataChartNodes, "Alarms.AlarmMute"),
                configCompair.Alarms.AlarmMute);

            // When there are no alarm elements, the method stops after updating the two global
            // flags.
            XmlNodeList alarmNodes = GetNodeList(dataChartNodes, AlarmsAlarm);
            if (alarmNodes == null)
                return;

            // As in ReadChannels, any node that is not an XmlElement throws InvalidCastException
            // in the foreach.
            foreach (XmlElement child in alarmNodes)
            {
                valid = false;
                channel = GetStringValue(GetNodeList(child, AlarmsAlarmChannel), channel);
                alarm = GetStringValue(GetNodeList(child, "Number"), alarm);
                // An element is skipped unless both its channel and its alarm number resolve to
                // something other than NullString.
                if (channel != NullString && alarm != NullString)
                {
                    // Both numbers go through byte.Parse, so text that is non-numeric or outside 0
                    // to 255 throws. That exception stops the loop and reaches the caller.
                    channelNumber = byte.Parse(channel);
                    alarmNumber = byte.Parse(alarm);
                    i = channelNumber - 1;
                    j = alarmNumber - 1;
                    // The channel index is checked against the same combined physical-plus-virtual
                    // range that ReadChannels uses.
                    if (i > -1 && i < configCompair.MaxLimits.maxChannels + configCompair.MaxLimits.maxVirtualChannels)
                    {
                        j = alarmNumber - 1;
                        // The alarm index must be non-negative, and the flat position i * 5 + j
                        // must be below maxAlarms. For example, with maxAlarms 300, channel 60
                        // alarm 1 gives 59 * 5 + 0 = 295 and is accepted.
                        if (j > -1 && (j + (i * 5)) < configCompair.MaxLimits.maxAlarms)
                            valid=true;
                    }
                    if (valid)
                    {
                        // Five slots per channel: channel 3 alarm 2 gives i = 2, j = 1, so index =
                        // 2 * 5 + 1 = 11.
                        index = i * 5 + j;
                        // The first element to reach a slot fills it, and later elements that
                        // resolve to the same slot are dropped whole.
                        if (configCompair.Alarms.Alarm[index].Number == NullString)
                        {
                            // Channel and Number are stored as the original strings, not the
                            // parsed bytes. Text such as "03" is therefore kept as written.
                            configCompair.Alarms.Alarm[index].Channel = channel;
                            configCompair.Alarms.Alarm[index].Number = alarm;
                            // Each remaining field passes the slot's current value as
                            // GetStringValue's default, so a missing child tag writes the existing
                            // value back.
                            configCompair.Alarms.Alarm[index].Enable = GetStringValue(GetNodeList(child, "Enable"),
                                configCompair.Alarms.Alarm[index].Enable);
                            configCompair.Alarms.Alarm[index].Notify = GetStringValue(GetNodeList(child, AlarmsAlarmNotify),
                                configCompair.Alarms.Alarm[index].Notify);
                            configCompair.Alarms.Alarm[index].Type = GetStringValue(GetNodeList(child, "Type"),
                                configCompair.Alarms.Alarm[index].Type);
                            configCompair.Alarms.Alarm[index].SetPoint = GetStringValue(GetNodeList(child, AlarmsAlarmSetPoint),
                                configCompair.Alarms.Alarm[index].SetPoint);
                            configCompair.Alarms.Alarm[index].DeadBand = GetStringValue(GetNodeList(child, AlarmsAlarmDeadBand),
                                configCompair.Alarms.Alarm[index].DeadBand);
                            configCompair.Alarms.Alarm[index].RateOfChange = GetStringValue(GetNodeList(child, "RateOfChange"),
                                configCompair.Alarms.Alarm[index].RateOfChange);
                            configCompair.Alarms.Alarm[index].StartRecord = GetStringValue(GetNodeList(child, "StartRecord"),
                                configCompair.Alarms.Alarm[index].StartRecord);
                            // The XML tag is "AudioFile" while the field is WavFile.
                            configCompair.Alarms.Alarm[index].WavFile = GetStringValue(GetNodeList(child, "AudioFile"),
                                configCompair.Alarms.Alarm[index].WavFile);
                            configCompair.Alarms.Alarm[index].Delay = GetStringValue(GetNodeList(child, AlarmsAlarmDelay),
                                configCompair.Alarms.Alarm[index].Delay);
                            configCompair.Alarms.Alarm[index].Contact = GetStringValue(GetNodeList(child, AlarmsAlarmContact),
                                configCompair.Alarms.Alarm[index].Contact);

                            // The event message enable flag and text form a nested group, read
                            // with the same current-value default as the other fields.
                            configCompair.Alarms.Alarm[index].EventMsg.Enable = GetStringValue(GetNodeList(child, AlarmsAlarmEvntMsgEnable),
                                configCompair.Alarms.Alarm[index].EventMsg.Enable);
                            configCompair.Alarms.Alarm[index].EventMsg.Message = GetStringValue(GetNodeList(child, AlarmsAlarmEvntMsgMessage),
                                configCompair.Alarms.Alarm[index].EventMsg.Message);
                        }
                    }
                }
            }
        }
    }
}
