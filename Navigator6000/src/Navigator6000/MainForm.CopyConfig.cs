/*
 * Copies a recorder configuration into another existing Config object by assigning members one at
 * a time. It works through System settings, per-channel settings and live channel values, alarms,
 * digital I/O, network, languages and passwords, in that order. The destination must already hold
 * its nested objects and element collections; nothing is created here, only overwritten. Loop
 * bounds for channels, alarms, relays and languages come from the source's MaxLimits, while the
 * password loop uses DataChart.MaxLimits. Any exception stops the copy where it happened and is
 * reported in a message box, leaving the destination with whatever was already assigned.
 */
using System;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Media;
using System.Xml.Serialization;

using DCconfig;


namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Copy one config to another
        /// </summary>
        /// <param name="sourceConfig">config to copy from</param>
        /// <param name="destConfig">config to copy into</param>
        private void CopyConfig(Config sourceConfig, Config destConfig)
        {
            // Every step sits in one try block, so the first failure ends the whole copy. Later
            // sections, for example alarms or passwords after a channel failure, then keep their
            // previous destination values rather than being skipped one by one.
            try
            {
                // One loop index is shared by all five loops below; each loop resets it to 0, so
                // no value carries over between sections.
                int j = 0;

                //system parameters
                destConfig.System.ConfigVersion = sourceConfig.System.ConfigVersion;
                destConfig.System.RecorderModel = sourceConfig.System.RecorderModel;
                destConfig.System.RecorderUnitTag = sourceConfig.System.RecorderUnitTag;
                // _50_60HzReject is used as named; like the rest of this block it is a plain
                // member-to-member assignment with no range or format check, so the destination
                // takes whatever the source holds.
                destConfig.System._50_60HzReject = sourceConfig.System._50_60HzReject;

                // The ambient temperature index, both F and C correction values and the unit flag
                // are each taken as stored; no conversion between F and C is done here, so they
                // agree in the destination only if they agreed in the source.
                destConfig.System.AmbTempCompIndex = sourceConfig.System.AmbTempCompIndex;
                destConfig.System.AmbientTempCorrectionF = sourceConfig.System.AmbientTempCorrectionF;
                destConfig.System.AmbientTempCorrectionC = sourceConfig.System.AmbientTempCorrectionC;
                destConfig.System.AmbientTempInF = sourceConfig.System.AmbientTempInF;

                // Display settings (backlight enable, levels, timeout index and background) are
                // copied as stored, with no clamping of the levels.
                destConfig.System.UseMousePoint = sourceConfig.System.UseMousePoint;
                destConfig.System.BackLightEnable = sourceConfig.System.BackLightEnable;
                destConfig.System.BackLightLevel = sourceConfig.System.BackLightLevel;
                destConfig.System.DisplayLightLevel = sourceConfig.System.DisplayLightLevel;
                destConfig.System.BackLightTimeoutIndex = sourceConfig.System.BackLightTimeoutIndex;
                destConfig.System.MainBackground = sourceConfig.System.MainBackground;

                // DateFormatIndex and the DateFMT, Hr24FMT and TimeFMT values are copied
                // independently; none is rebuilt from another here.
                destConfig.System.DateFormatIndex = sourceConfig.System.DateFormatIndex;
                destConfig.System.DateFMT = sourceConfig.System.DateFMT;
                destConfig.System.Hr24FMT = sourceConfig.System.Hr24FMT;
                destConfig.System.TimeFMT = sourceConfig.System.TimeFMT;

                // ModBus settings, UnitLocation and ConfigMadeFromName are taken from the source
                // too, so after the copy the destination carries the source's values for them
                // rather than its own.
                destConfig.System.ModBusBaudrate = sourceConfig.System.ModBusBaudrate;
                destConfig.System.ModBusID = sourceConfig.System.ModBusID;
                destConfig.System.UnitLocation = sourceConfig.System.UnitLocation;
                destConfig.System.ConfigMadeFromName = sourceConfig.System.ConfigMadeFromName;
                destConfig.System.WinTimout = sourceConfig.System.WinTimout;


                // The channel count comes from the source's MaxLimits, not the destination's.
                // Example: if it is 16, j runs 0 to 15, and both destConfig.Channels.Channel and
                // destConfig.CurrentChannelValues.ChannelData must hold at least 16 elements. A
                // shorter destination throws an out-of-range exception at its first missing index,
                // which the catch below reports. A count of 0 or less skips the loop entirely.
                int j1 = sourceConfig.MaxLimits.maxTotalChannels;
                //configure parameters & current value info for each channel
                for (j = 0; j < j1; j++)
                {
                    // Index j is used on both sides, so each channel keeps its position; Number is
                    // copied from the source rather than worked out from j.
                    destConfig.Channels.Channel[j].Number = sourceConfig.Channels.Channel[j].Number;
                    // Live readings and running statistics (current, real, history, average, max,
                    // min, pulse-count and totalizer history) are copied along with the settings.
                    // The destination therefore holds the source's accumulated values rather than
                    // its own.
                    destConfig.CurrentChannelValues.ChannelData[j].Value = sourceConfig.CurrentChannelValues.ChannelData[j].Value;
                    destConfig.CurrentChannelValues.ChannelData[j].RealValue = sourceConfig.CurrentChannelValues.ChannelData[j].RealValue;
                    destConfig.CurrentChannelValues.ChannelData[j].HistoryValue = sourceConfig.CurrentChannelValues.ChannelData[j].HistoryValue;
                    destConfig.CurrentChannelValues.ChannelData[j].AvgValue = sourceConfig.CurrentChannelValues.ChannelData[j].AvgValue;
                    destConfig.CurrentChannelValues.ChannelData[j].MaxValue = sourceConfig.CurrentChannelValues.ChannelData[j].MaxValue;
                    destConfig.CurrentChannelValues.ChannelData[j].MinValue = sourceConfig.CurrentChannelValues.ChannelData[j].MinValue;
                    destConfig.CurrentChannelValues.ChannelData[j].PulseCountHistory = sourceConfig.CurrentChannelValues.ChannelData[j].PulseCountHistory;
                    destConfig.CurrentChannelValues.ChannelData[j].TotalizerHistory = sourceConfig.CurrentChannelValues.ChannelData[j].TotalizerHistory;
                    // Rolling-average bookkeeping (count, index, minute, second and value, then
                    // MovAvgHistory) is copied as it stands, with no check that the index fits the
                    // history.
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgIntCount = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgIntCount;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgIndex = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgIndex;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgMinute = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgMinute;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgSecond = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgSecond;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgValue = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgValue;
                    destConfig.CurrentChannelValues.ChannelData[j].MovAvgHistory = sourceConfig.CurrentChannelValues.ChannelData[j].MovAvgHistory;

                    //configure parameters for each channel
                    destConfig.Channels.Channel[j].Enable = sourceConfig.Channels.Channel[j].Enable;
                    destConfig.Channels.Channel[j].Type = sourceConfig.Channels.Channel[j].Type;
                    destConfig.Channels.Channel[j].ReportOnCmd = sourceConfig.Channels.Channel[j].ReportOnCmd;
                    destConfig.Channels.Channel[j].EngUnits = sourceConfig.Channels.Channel[j].EngUnits;
                    destConfig.Channels.Channel[j].Tag = sourceConfig.Channels.Channel[j].Tag;
                    destConfig.Channels.Channel[j].Format = sourceConfig.Channels.Channel[j].Format;
                    destConfig.Channels.Channel[j].OutFmt = sourceConfig.Channels.Channel[j].OutFmt;
                    destConfig.Channels.Channel[j].AlarmEnable = sourceConfig.Channels.Channel[j].AlarmEnable;
                    destConfig.Channels.Channel[j].PenColor = sourceConfig.Channels.Channel[j].PenColor;
                    destConfig.Channels.Channel[j].BackColor = sourceConfig.Channels.Channel[j].BackColor;
                    destConfig.Channels.Channel[j].Low = sourceConfig.Channels.Channel[j].Low;
                    destConfig.Channels.Channel[j].Mid = sourceConfig.Channels.Channel[j].Mid;
                    destConfig.Channels.Channel[j].Hi = sourceConfig.Channels.Channel[j].Hi;
                    destConfig.Channels.Channel[j].NegEdgeTrig = sourceConfig.Channels.Channel[j].NegEdgeTrig;
                    destConfig.Channels.Channel[j].ReportOnCmd = sourceConfig.Channels.Channel[j].ReportOnCmd;
                    destConfig.Channels.Channel[j].TcompType = sourceConfig.Channels.Channel[j].TcompType;
                    destConfig.Channels.Channel[j].TcompRefChan = sourceConfig.Channels.Channel[j].TcompRefChan;
                    // Point and its inner objects (Scale, Filter, Span, Offset, GatedTimer,
                    // MovingAvg, Totalize, PulseCount, MinMaxAvg, BTU) must already exist on both
                    // sides. A null at any level throws a NullReferenceException that ends the
                    // copy through the catch.
                    destConfig.Channels.Channel[j].Point.Type = sourceConfig.Channels.Channel[j].Point.Type;
                    destConfig.Channels.Channel[j].Point.FieldSize = sourceConfig.Channels.Channel[j].Point.FieldSize;
                    // Equation and condition values are copied as stored; nothing here parses or
                    // checks them.
                    destConfig.Channels.Channel[j].Point.SourceEquation = sourceConfig.Channels.Channel[j].Point.SourceEquation;
                    destConfig.Channels.Channel[j].Point.Equation = sourceConfig.Channels.Channel[j].Point.Equation;
                    destConfig.Channels.Channel[j].Point.SourceCondition = sourceConfig.Channels.Channel[j].Point.SourceCondition;
                    destConfig.Channels.Channel[j].Point.SourceFalse = sourceConfig.Channels.Channel[j].Point.SourceFalse;
                    destConfig.Channels.Channel[j].Point.SourceTrue = sourceConfig.Channels.Channel[j].Point.SourceTrue;
                    destConfig.Channels.Channel[j].Point.FinalCondition = sourceConfig.Channels.Channel[j].Point.FinalCondition;
                    destConfig.Channels.Channel[j].Point.FinalFalse = sourceConfig.Channels.Channel[j].Point.FinalFalse;
                    destConfig.Channels.Channel[j].Point.FinalTrue = sourceConfig.Channels.Channel[j].Point.FinalTrue;

                    // F1 to F6, the Cx to Ck group, ExcCurrent and DegC are plain value
                    // assignments.
                    destConfig.Channels.Channel[j].Point.F1 = sourceConfig.Channels.Channel[j].Point.F1;
                    destConfig.Channels.Channel[j].Point.F2 = sourceConfig.Channels.Channel[j].Point.F2;
                    destConfig.Channels.Channel[j].Point.F3 = sourceConfig.Channels.Channel[j].Point.F3;
                    destConfig.Channels.Channel[j].Point.F4 = sourceConfig.Channels.Channel[j].Point.F4;
                    destConfig.Channels.Channel[j].Point.F5 = sourceConfig.Channels.Channel[j].Point.F5;
                    destConfig.Channels.Channel[j].Point.F6 = sourceConfig.Channels.Channel[j].Point.F6;

                    destConfig.Channels.Channel[j].Point.Cx = sourceConfig.Channels.Channel[j].Point.Cx;
                    destConfig.Channels.Channel[j].Point.Cy = sourceConfig.Channels.Channel[j].Point.Cy;
                    destConfig.Channels.Channel[j].Point.Cz = sourceConfig.Channels.Channel[j].Point.Cz;
                    destConfig.Channels.Channel[j].Point.Ci = sourceConfig.Channels.Channel[j].Point.Ci;
                    destConfig.Channels.Channel[j].Point.Cj = sourceConfig.Channels.Channel[j].Point.Cj;
                    destConfig.Channels.Channel[j].Point.Ck = sourceConfig.Channels.Channel[j].Point.Ck;
                    destConfig.Channels.Channel[j].Point.ExcCurrent = sourceConfig.Channels.Channel[j].Point.ExcCurrent;
                    destConfig.Channels.Channel[j].Point.DegC = sourceConfig.Channels.Channel[j].Point.DegC;

                    // Scale, Filter, Span and Offset are copied member by member, so the
                    // destination keeps its own Scale, Filter, Span and Offset objects and only
                    // their values change.
                    destConfig.Channels.Channel[j].Point.Scale.InputOffset = sourceConfig.Channels.Channel[j].Point.Scale.InputOffset;
                    destConfig.Channels.Channel[j].Point.Scale.InputScale = sourceConfig.Channels.Channel[j].Point.Scale.InputScale;
                    destConfig.Channels.Channel[j].Point.Scale.OutputOffset = sourceConfig.Channels.Channel[j].Point.Scale.OutputOffset;
                    destConfig.Channels.Channel[j].Point.Scale.OutputScale = sourceConfig.Channels.Channel[j].Point.Scale.OutputScale;
                    destConfig.Channels.Channel[j].Point.Filter.Enable = sourceConfig.Channels.Channel[j].Point.Filter.Enable;
                    destConfig.Channels.Channel[j].Point.Filter.Value = sourceConfig.Channels.Channel[j].Point.Filter.Value;
                    destConfig.Channels.Channel[j].Point.Span.Value = sourceConfig.Channels.Channel[j].Point.Span.Value;
                    destConfig.Channels.Channel[j].Point.Offset.Value = sourceConfig.Channels.Channel[j].Point.Offset.Value;

                    // Gated timer settings: the Days, Hours, Minutes and Seconds period, the reset
                    // flags, ResetPointIndex and ResetStart are all taken from the source, so the
                    // destination timer gets the source's period and start value together.
                    destConfig.Channels.Channel[j].Point.GatedTimer.BasePoint = sourceConfig.Channels.Channel[j].Point.GatedTimer.BasePoint;
                    destConfig.Channels.Channel[j].Point.GatedTimer.AutoReset = sourceConfig.Channels.Channel[j].Point.GatedTimer.AutoReset;
                    destConfig.Channels.Channel[j].Point.GatedTimer.ExtReset = sourceConfig.Channels.Channel[j].Point.GatedTimer.ExtReset;
                    destConfig.Channels.Channel[j].Point.GatedTimer.ResetPrint = sourceConfig.Channels.Channel[j].Point.GatedTimer.ResetPrint;
                    destConfig.Channels.Channel[j].Point.GatedTimer.Days = sourceConfig.Channels.Channel[j].Point.GatedTimer.Days;
                    destConfig.Channels.Channel[j].Point.GatedTimer.Hours = sourceConfig.Channels.Channel[j].Point.GatedTimer.Hours;
                    destConfig.Channels.Channel[j].Point.GatedTimer.Minutes = sourceConfig.Channels.Channel[j].Point.GatedTimer.Minutes;
                    destConfig.Channels.Channel[j].Point.GatedTimer.Seconds = sourceConfig.Channels.Channel[j].Point.GatedTimer.Seconds;
                    destConfig.Channels.Channel[j].Point.GatedTimer.ResetStartEnable = sourceConfig.Channels.Channel[j].Point.GatedTimer.ResetStartEnable;
                    destConfig.Channels.Channel[j].Point.GatedTimer.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.GatedTimer.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.GatedTimer.ResetStart = sourceConfig.Channels.Channel[j].Point.GatedTimer.ResetStart;
                    destConfig.Channels.Channel[j].Point.GatedTimer.PwrUpReset = sourceConfig.Channels.Channel[j].Point.GatedTimer.PwrUpReset;
                    destConfig.Channels.Channel[j].Point.GatedTimer.AdjustAtPowerUp = sourceConfig.Channels.Channel[j].Point.GatedTimer.AdjustAtPowerUp;

                    // Moving-average settings include LastReset and the RollAvg interval and
                    // period fields; because LastReset is copied, the destination holds the
                    // source's last-reset value rather than its own.
                    destConfig.Channels.Channel[j].Point.MovingAvg.BasePoint = sourceConfig.Channels.Channel[j].Point.MovingAvg.BasePoint;
                    destConfig.Channels.Channel[j].Point.MovingAvg.PwrUpReset = sourceConfig.Channels.Channel[j].Point.MovingAvg.PwrUpReset;
                    destConfig.Channels.Channel[j].Point.MovingAvg.ExtReset = sourceConfig.Channels.Channel[j].Point.MovingAvg.ExtReset;
                    destConfig.Channels.Channel[j].Point.MovingAvg.ResetPrint = sourceConfig.Channels.Channel[j].Point.MovingAvg.ResetPrint;
                    destConfig.Channels.Channel[j].Point.MovingAvg.Days = sourceConfig.Channels.Channel[j].Point.MovingAvg.Days;
                    destConfig.Channels.Channel[j].Point.MovingAvg.Hours = sourceConfig.Channels.Channel[j].Point.MovingAvg.Hours;
                    destConfig.Channels.Channel[j].Point.MovingAvg.Minutes = sourceConfig.Channels.Channel[j].Point.MovingAvg.Minutes;
                    destConfig.Channels.Channel[j].Point.MovingAvg.Seconds = sourceConfig.Channels.Channel[j].Point.MovingAvg.Seconds;
                    destConfig.Channels.Channel[j].Point.MovingAvg.ResetStartEnable = sourceConfig.Channels.Channel[j].Point.MovingAvg.ResetStartEnable;
                    destConfig.Channels.Channel[j].Point.MovingAvg.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.MovingAvg.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.MovingAvg.ResetStart = sourceConfig.Channels.Channel[j].Point.MovingAvg.ResetStart;
                    destConfig.Channels.Channel[j].Point.MovingAvg.LastReset = sourceConfig.Channels.Channel[j].Point.MovingAvg.LastReset;
                    destConfig.Channels.Channel[j].Point.MovingAvg.RollingAverageEnable = sourceConfig.Channels.Channel[j].Point.MovingAvg.RollingAverageEnable;
                    destConfig.Channels.Channel[j].Point.MovingAvg.RollAvgSampleIntvl = sourceConfig.Channels.Channel[j].Point.MovingAvg.RollAvgSampleIntvl;
                    destConfig.Channels.Channel[j].Point.MovingAvg.RollAvgDays = sourceConfig.Channels.Channel[j].Point.MovingAvg.RollAvgDays;
                    destConfig.Channels.Channel[j].Point.MovingAvg.RollAvgHours = sourceConfig.Channels.Channel[j].Point.MovingAvg.RollAvgHours;
                    destConfig.Channels.Channel[j].Point.MovingAvg.RollAvgMinutes = sourceConfig.Channels.Channel[j].Point.MovingAvg.RollAvgMinutes;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgIndex = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgIndex;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgMinute = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgMinute;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgSecond = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgSecond;
                    destConfig.CurrentChannelValues.ChannelData[j].RollAvgValue = sourceConfig.CurrentChannelValues.ChannelData[j].RollAvgValue;

                    // Totalizer settings, including AlarmResetChan and AlarmResetIndex, are copied
                    // as raw values. No channel or alarm reference is remapped, so each points to
                    // the same index in the destination.
                    destConfig.Channels.Channel[j].Point.Totalize.BasePoint = sourceConfig.Channels.Channel[j].Point.Totalize.BasePoint;
                    destConfig.Channels.Channel[j].Point.Totalize.FlowRate = sourceConfig.Channels.Channel[j].Point.Totalize.FlowRate;
                    destConfig.Channels.Channel[j].Point.Totalize.LowCutoff = sourceConfig.Channels.Channel[j].Point.Totalize.LowCutoff;
                    destConfig.Channels.Channel[j].Point.Totalize.AutoReset = sourceConfig.Channels.Channel[j].Point.Totalize.AutoReset;
                    destConfig.Channels.Channel[j].Point.Totalize.ExtReset = sourceConfig.Channels.Channel[j].Point.Totalize.ExtReset;
                    destConfig.Channels.Channel[j].Point.Totalize.ResetPrint = sourceConfig.Channels.Channel[j].Point.Totalize.ResetPrint;
                    destConfig.Channels.Channel[j].Point.Totalize.Days = sourceConfig.Channels.Channel[j].Point.Totalize.Days;
                    destConfig.Channels.Channel[j].Point.Totalize.Hours = sourceConfig.Channels.Channel[j].Point.Totalize.Hours;
                    destConfig.Channels.Channel[j].Point.Totalize.Minutes = sourceConfig.Channels.Channel[j].Point.Totalize.Minutes;
                    destConfig.Channels.Channel[j].Point.Totalize.Seconds = sourceConfig.Channels.Channel[j].Point.Totalize.Seconds;
                    destConfig.Channels.Channel[j].Point.Totalize.ResetStartEnable = sourceConfig.Channels.Channel[j].Point.Totalize.ResetStartEnable;
                    destConfig.Channels.Channel[j].Point.Totalize.ResetStart = sourceConfig.Channels.Channel[j].Point.Totalize.ResetStart;
                    destConfig.Channels.Channel[j].Point.Totalize.AlarmResetEnable = sourceConfig.Channels.Channel[j].Point.Totalize.AlarmResetEnable;
                    destConfig.Channels.Channel[j].Point.Totalize.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.Totalize.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.Totalize.AlarmResetChan = sourceConfig.Channels.Channel[j].Point.Totalize.AlarmResetChan;
                    destConfig.Channels.Channel[j].Point.Totalize.AlarmResetIndex = sourceConfig.Channels.Channel[j].Point.Totalize.AlarmResetIndex;
                    destConfig.Channels.Channel[j].Point.Totalize.AdjustAtPowerUp = sourceConfig.Channels.Channel[j].Point.Totalize.AdjustAtPowerUp;

                    // Pulse-count holds state as well as configuration: TotalResetSeconds,
                    // LastReset and DidSYNCreset are copied along with the reset period and flags.
                    destConfig.Channels.Channel[j].Point.PulseCount.FlowRate = sourceConfig.Channels.Channel[j].Point.PulseCount.FlowRate;
                    destConfig.Channels.Channel[j].Point.PulseCount.ExtReset = sourceConfig.Channels.Channel[j].Point.PulseCount.ExtReset;
                    destConfig.Channels.Channel[j].Point.PulseCount.AutoReset = sourceConfig.Channels.Channel[j].Point.PulseCount.AutoReset;
                    destConfig.Channels.Channel[j].Point.PulseCount.Days = sourceConfig.Channels.Channel[j].Point.PulseCount.Days;
                    destConfig.Channels.Channel[j].Point.PulseCount.Hours = sourceConfig.Channels.Channel[j].Point.PulseCount.Hours;
                    destConfig.Channels.Channel[j].Point.PulseCount.Minutes = sourceConfig.Channels.Channel[j].Point.PulseCount.Minutes;
                    destConfig.Channels.Channel[j].Point.PulseCount.Seconds = sourceConfig.Channels.Channel[j].Point.PulseCount.Seconds;
                    destConfig.Channels.Channel[j].Point.PulseCount.TotalResetSeconds = sourceConfig.Channels.Channel[j].Point.PulseCount.TotalResetSeconds;
                    destConfig.Channels.Channel[j].Point.PulseCount.ResetStart = sourceConfig.Channels.Channel[j].Point.PulseCount.ResetStart;
                    destConfig.Channels.Channel[j].Point.PulseCount.LastReset = sourceConfig.Channels.Channel[j].Point.PulseCount.LastReset;
                    destConfig.Channels.Channel[j].Point.PulseCount.DidSYNCreset = sourceConfig.Channels.Channel[j].Point.PulseCount.DidSYNCreset;
                    destConfig.Channels.Channel[j].Point.PulseCount.ResetStartEnable = sourceConfig.Channels.Channel[j].Point.PulseCount.ResetStartEnable;
                    destConfig.Channels.Channel[j].Point.PulseCount.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.PulseCount.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.PulseCount.AlarmResetEnable = sourceConfig.Channels.Channel[j].Point.PulseCount.AlarmResetEnable;
                    destConfig.Channels.Channel[j].Point.PulseCount.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.PulseCount.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.PulseCount.AlarmResetChan = sourceConfig.Channels.Channel[j].Point.PulseCount.AlarmResetChan;
                    destConfig.Channels.Channel[j].Point.PulseCount.AlarmResetIndex = sourceConfig.Channels.Channel[j].Point.PulseCount.AlarmResetIndex;

                    // Min/max/average reset settings follow the same pattern as the gated timer,
                    // moving average and totalizer groups.
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.AutoReset = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.AutoReset;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.ExtReset = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.ExtReset;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.ResetPrint = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.ResetPrint;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.Days = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.Days;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.Hours = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.Hours;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.Minutes = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.Minutes;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.Seconds = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.Seconds;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.ResetStartEnable = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.ResetStartEnable;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.PwrUpReset = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.PwrUpReset;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.ResetStart = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.ResetStart;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.LastReset = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.LastReset;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.ResetPointIndex = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.ResetPointIndex;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetEnable = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetEnable;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetChan = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetChan;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetIndex = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.AlarmResetIndex;
                    // Monthly and StartMonth close the min/max/average block; they are copied with
                    // no check of the month value.
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.Monthly = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.Monthly;
                    destConfig.Channels.Channel[j].Point.MinMaxAvg.StartMonth = sourceConfig.Channels.Channel[j].Point.MinMaxAvg.StartMonth;

                    // BTU settings begin with Evap, SatLiquid and SatVapor. The flow and
                    // temperature channel references after them are copied as raw values and are
                    // not checked against the channel count.
                    destConfig.Channels.Channel[j].Point.BTU.Evap = sourceConfig.Channels.Channel[j].Point.BTU.Evap;
                    destConfig.Channels.Channel[j].Point.BTU.SatLiquid = sourceConfig.Channels.Channel[j].Point.BTU.SatLiquid;
                    destConfig.Channels.Channel[j].Point.BTU.SatVapor = sourceConfig.Channels.Channel[j].Point.BTU.SatVapor;

                    destConfig.Channels.Channel[j].Point.BTU.FlowChan = sourceConfig.Channels.Channel[j].Point.BTU.FlowChan;
                    destConfig.Channels.Channel[j].Point.BTU.InputTempChan = sourceConfig.Channels.Channel[j].Point.BTU.InputTempChan;
                    destConfig.Channels.Channel[j].Point.BTU.OutputTempChan = sourceConfig.Channels.Channel[j].Point.BTU.OutputTempChan;
                    // Density and both unit-system flags are copied independently, so the
                    // destination keeps whatever combination the source had.
                    destConfig.Channels.Channel[j].Point.BTU.Density = sourceConfig.Channels.Channel[j].Point.BTU.Density;
                    destConfig.Channels.Channel[j].Point.BTU.Metric = sourceConfig.Channels.Channel[j].Point.BTU.Metric;
                    destConfig.Channels.Channel[j].Point.BTU.Imperial = sourceConfig.Channels.Channel[j].Point.BTU.Imperial;

                    destConfig.Channels.Channel[j].Point.BTU.Units = sourceConfig.Channels.Channel[j].Point.BTU.Units;
                    destConfig.Channels.Channel[j].Point.BTU.FlowUnits = sourceConfig.Channels.Channel[j].Point.BTU.FlowUnits;

                    // RefPressure and RefTemp end the per-channel work before the loop moves on to
                    // the next j.
                    destConfig.Channels.Channel[j].Point.BTU.RefPressure = sourceConfig.Channels.Channel[j].Point.BTU.RefPressure;
                    destConfig.Channels.Channel[j].Point.BTU.RefTemp = sourceConfig.Channels.Channel[j].Point.BTU.RefTemp;

                }

                //alarm 
                int j2 = sourceConfig.MaxLimits.maxAlarms;
                // The alarm count j2 comes from the source's MaxLimits. The three master flags are
                // copied before the loop, so they are set even when j2 is 0.
                destConfig.Alarms.MasterEnable = sourceConfig.Alarms.MasterEnable;
                destConfig.Alarms.AlarmMute = sourceConfig.Alarms.AlarmMute;
                destConfig.Alarms.NotifyEnable = sourceConfig.Alarms.NotifyEnable;
                // Example: with j2 of 32, j runs 0 to 31 and destConfig.Alarms.Alarm needs at
                // least 32 elements; each alarm keeps its index.
                for (j = 0; j < j2; j++)
                {
                    // Channel is copied unchanged and is not adjusted for any difference between
                    // the two configs.
                    destConfig.Alarms.Alarm[j].Channel = sourceConfig.Alarms.Alarm[j].Channel;
                    destConfig.Alarms.Alarm[j].Number = sourceConfig.Alarms.Alarm[j].Number;
                    destConfig.Alarms.Alarm[j].Enable = sourceConfig.Alarms.Alarm[j].Enable;
                    destConfig.Alarms.Alarm[j].Notify = sourceConfig.Alarms.Alarm[j].Notify;
                    destConfig.Alarms.Alarm[j].Type = sourceConfig.Alarms.Alarm[j].Type;
                    destConfig.Alarms.Alarm[j].SetPoint = sourceConfig.Alarms.Alarm[j].SetPoint;
                    destConfig.Alarms.Alarm[j].DeadBand = sourceConfig.Alarms.Alarm[j].DeadBand;
                    destConfig.Alarms.Alarm[j].RateOfChange = sourceConfig.Alarms.Alarm[j].RateOfChange;
                    destConfig.Alarms.Alarm[j].StartRecord = sourceConfig.Alarms.Alarm[j].StartRecord;
                    destConfig.Alarms.Alarm[j].WavFile = sourceConfig.Alarms.Alarm[j].WavFile;
                    destConfig.Alarms.Alarm[j].Delay = sourceConfig.Alarms.Alarm[j].Delay;
                    destConfig.Alarms.Alarm[j].Contact = sourceConfig.Alarms.Alarm[j].Contact;
                    // EventMsg is a nested object on each alarm and must exist on both sides; its
                    // Enable and Message are copied.
                    destConfig.Alarms.Alarm[j].EventMsg.Enable = sourceConfig.Alarms.Alarm[j].EventMsg.Enable;
                    destConfig.Alarms.Alarm[j].EventMsg.Message = sourceConfig.Alarms.Alarm[j].EventMsg.Message;
                }

                //digital i/o
                destConfig.DigitalIO.InMasterEnable = sourceConfig.DigitalIO.InMasterEnable;
                destConfig.DigitalIO.OutMasterEnable = sourceConfig.DigitalIO.OutMasterEnable;

                // The relay count comes from the source's MaxLimits. The In and Out master enables
                // just above are copied first, so they are set even when this count is 0 and no
                // DigIO entry is touched.
                int j3 = sourceConfig.MaxLimits.maxRelays;
                for (j = 0; j < j3; j++)
                {
                    // Each DigIO entry keeps its index; RelayNo is copied rather than derived from
                    // j, and RelayType and InputFunction are copied as stored.
                    destConfig.DigitalIO.DigIO[j].RelayNo = sourceConfig.DigitalIO.DigIO[j].RelayNo;
                    destConfig.DigitalIO.DigIO[j].OutEnable = sourceConfig.DigitalIO.DigIO[j].OutEnable;
                    destConfig.DigitalIO.DigIO[j].InEnable = sourceConfig.DigitalIO.DigIO[j].InEnable;
                    destConfig.DigitalIO.DigIO[j].Inverse = sourceConfig.DigitalIO.DigIO[j].Inverse;
                    destConfig.DigitalIO.DigIO[j].RelayType = sourceConfig.DigitalIO.DigIO[j].RelayType;
                    destConfig.DigitalIO.DigIO[j].EventMessage = sourceConfig.DigitalIO.DigIO[j].EventMessage;
                    destConfig.DigitalIO.DigIO[j].InputFunction = sourceConfig.DigitalIO.DigIO[j].InputFunction;
                    destConfig.DigitalIO.DigIO[j].Resettable = sourceConfig.DigitalIO.DigIO[j].Resettable;
                }

                //network
                destConfig.Network.EmailTo = sourceConfig.Network.EmailTo;
                // Mail and time-server settings, SMTPpw included, are copied as they are; none of
                // these values is checked or resolved here.
                destConfig.Network.EmailFrom = sourceConfig.Network.EmailFrom;
                destConfig.Network.SMTPip = sourceConfig.Network.SMTPip;
                destConfig.Network.SMTPid = sourceConfig.Network.SMTPid;
                destConfig.Network.SMTPpw = sourceConfig.Network.SMTPpw;
                destConfig.Network.NTPip = sourceConfig.Network.NTPip;
                destConfig.Network.NtpEnable = sourceConfig.Network.NtpEnable;

                //languages
                int j4 = sourceConfig.MaxLimits.maxLanguages;
                // Only each language's Name is copied. The loop runs to the source's maxLanguages,
                // so the destination needs at least that many Language entries.
                for (j = 0; j < j4; j++)
                {
                    destConfig.Languages.Language[j].Name = sourceConfig.Languages.Language[j].Name;
                }

                //passwords
                destConfig.Passwords.Retries = sourceConfig.Passwords.Retries;
                // Retries and the master password enable are copied before the loop, so they are
                // set even when the password count is 0.
                destConfig.Passwords.MasterEnable.Enable = sourceConfig.Passwords.MasterEnable.Enable;
                // The password count is read from DataChart.MaxLimits rather than from
                // sourceConfig, so this loop's length does not follow the source's limits. The
                // source's and the destination's Password collections both need at least that many
                // entries.
                int j5 = DataChart.MaxLimits.maxPasswords;
                for (j = 0; j < j5; j++)
                {
                    // Level, Enable, Name, ExpDate, AutoLogoutIndex, UserId and RetryIndex are
                    // copied for each slot at the same index, so a user keeps the same slot number
                    // in the destination.
                    destConfig.Passwords.Password[j].Level = sourceConfig.Passwords.Password[j].Level;
                    destConfig.Passwords.Password[j].Enable = sourceConfig.Passwords.Password[j].Enable;
                    destConfig.Passwords.Password[j].Name = sourceConfig.Passwords.Password[j].Name;
                    destConfig.Passwords.Password[j].ExpDate = sourceConfig.Passwords.Password[j].ExpDate;
                    destConfig.Passwords.Password[j].AutoLogoutIndex = sourceConfig.Passwords.Password[j].AutoLogoutIndex;
                    destConfig.Passwords.Password[j].UserId = sourceConfig.Passwords.Password[j].UserId;
                    destConfig.Passwords.Password[j].RetryIndex = sourceConfig.Passwords.Password[j].RetryIndex;
                }

            }

            catch (Exception e)
            {
                // Only the exception message is shown, and the method then returns normally. A
                // caller gets no return value or rethrown exception telling it the copy stopped
                // part way, and the dialog blocks until it is dismissed.
                MessageBox.Show(e.Message);

            }
        }


    }
}
