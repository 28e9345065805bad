/*
 * Puts the application's two configuration trees, the working DataChart and the saved
 * OriginalDataChart, both reached through MainForm, into one fixed default state. The single
 * method walks them section by section: views, displays with 24 controls and per-channel chart
 * slots, relays, channels with their calculation blocks and live readings, system and port
 * settings, alarms, network, languages, user slots and record settings. Each section writes the
 * working copy first and then the original, with loop bounds taken from the working copy's
 * MaxLimits. The View, Display, DigIO, Channel, ChannelData, Alarm, Language and Password arrays
 * are never allocated here and must already exist in both copies. The first call must pass true so
 * the control, slot and record arrays exist; later calls can pass false and reuse them.
 */
using System;
using System.Windows.Forms;

namespace Navigator6000
{
    /// <summary>
    /// Has no fields of its own and holds one method, so every instance behaves the same and the
    /// only state it touches is the chart data reached through MainForm.
    /// </summary>
    public class ConfigSpace
    {
        /// <summary>
        /// Resets both DataChart (the working copy) and OriginalDataChart (the saved original) to
        /// the same factory defaults, so afterwards the two copies compare equal field by field.
        /// When DoMemory is true, the per-display control arrays and the record arrays are
        /// allocated first. When DoMemory is false, those arrays must already exist from an earlier
        /// call with DoMemory true, because every later loop writes into them without allocating.
        /// </summary>
        public void ConfigSetup(bool DoMemory)
        {
                // i serves as the outer index of every section loop in turn; each loop sets it in
                // its own initializer, so the starting value 0 is never read.
                int i = 0; ;
                // j has two roles: first the slot index inside each control's channel loop, later
                // the upper bound for the relay, channel, alarm, language and password loops,
                // refilled from MaxLimits before each of them.
                int j;
                // d walks the 24 controls of a display, both in the allocation loop and in the
                // reset loop.
                int d;
                // MaxChan both sizes each control's Channel array and bounds the slot loop, so the
                // two agree within one call. With DoMemory false the slot arrays come from an
                // earlier call; if maxTotalChannels has grown since then, the slot loop indexes
                // past their end and throws IndexOutOfRangeException.
                int MaxChan;
                // DateTime's minimum value (year 1, midnight) marks a channel reading that has
                // never been taken. Code reading DateT can tell "no sample yet" from a real time
                // stamp by comparing against this value.
                DateTime dt = new DateTime(0001, 1, 1, 0, 0, 0, 0);    // empty (first time) var
                // All channel-sized loops and allocations below take their bounds from the working
                // copy's MaxLimits. The original copy is assumed to hold arrays at least this
                // long.
                MaxChan = MainForm.DataChart.MaxLimits.maxTotalChannels;
                // The bound is the working copy's maxViews, and OriginalDataChart's View array is
                // indexed with the same i, so it needs at least as many entries or an
                // IndexOutOfRangeException stops the reset here, before any later section runs.
                for (i = 0; i < MainForm.DataChart.MaxLimits.maxViews; i++)
                {
                    // Only the name is cleared; no other view field is assigned anywhere in this
                    // method.
                    MainForm.DataChart.Views.View[i].Name = "";
                    MainForm.OriginalDataChart.Views.View[i].Name = "";
                }
                // j is the channel index inside the nested loop, so the display count is read
                // from MaxLimits on every pass rather than kept in j.
                for (i = 0; i < MainForm.DataChart.MaxLimits.maxDisplays; i++)
                {
                    // Display names are cleared on every call, whether or not memory is being
                    // allocated.
                    MainForm.DataChart.Displays.Display[i].Name = "";
                    MainForm.OriginalDataChart.Displays.Display[i].Name = "";
                    // With DoMemory false this block is skipped and the reset below writes into
                    // the Control and Channel arrays left by an earlier call; if those were never
                    // created, indexing them throws NullReferenceException.
                    if (DoMemory)
                    {
                        // New arrays are allocated for both copies separately so the working copy
                        // and the original never share one array; an edit to one copy cannot show
                        // through in the other. The count of 24 here must match the 24 used by the
                        // reset loop further down, which runs whether or not DoMemory is set.
                        MainForm.DataChart.Displays.Display[i].Control = new CtrlSpace.Crtl[24];
                        MainForm.OriginalDataChart.Displays.Display[i].Control = new CtrlSpace.Crtl[24];
                        // One pass covers both copies, so control d of the working copy and
                        // control d of the original get their slot arrays together, each of length
                        // MaxChan.
                        for (d = 0; d < 24; d++)
                        {
                            // Each control gets one channel slot per possible channel. MaxChan is
                            // read once from the working copy's limits and used for both copies,
                            // so both copies end up with arrays of the same length.
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel = new MemberSpace.MemB[MaxChan];
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel = new MemberSpace.MemB[MaxChan];
                        }
                    }
                    // AutoRotate belongs to the display set as a whole, not to one display. It is
                    // set again on every pass of the display loop with the same value.
                    MainForm.DataChart.Displays.AutoRotate = false;
                    MainForm.OriginalDataChart.Displays.AutoRotate = false;
                    // This loop runs on every call. With MaxChan of 8, for example, each display
                    // has 24 × 8 = 192 slots per copy, and each of them receives the full set of
                    // slot defaults below.
                    for (d = 0; d < 24; d++)
                    {
                        // Every one of the 24 controls is reset, not only the enabled ones, so a
                        // control later switched on starts from these defaults rather than from
                        // stale settings.
                        for (j = 0; j < MaxChan; j++)
                        {
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleLow = 0.0f;
                            // The chart scale defaults keep Low < Mid < High with Mid halfway: 0,
                            // 50 and 100. The channel defaults further down use the same triple.
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleMid = 50.0f;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleHigh = 100.0f;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].a = 0.0f;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].b = 0.0f;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].BackColor = System.Drawing.Color.WhiteSmoke;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].PenColor = System.Drawing.Color.Black;
                            // ChanNo 0 with ChanUsed false leaves each slot tied to no channel
                            // number, while the colors, scale and text fields still get full
                            // defaults.
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].ChanNo = 0;
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].ChanUsed = false;
                            // UnitTag and EngUnits are empty and DecPt is 0, so the slot starts
                            // with no unit text and no decimal places.
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].UnitTag = "";
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].EngUnits = "";
                            MainForm.DataChart.Displays.Display[i].Control[d].Channel[j].DecPt = 0;

                            // The original copy's slot receives the same twelve values in the same
                            // order; the two lists must be edited together.
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleLow = 0.0f;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleMid = 50.0f;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].ChartScaleHigh = 100.0f;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].a = 0.0f;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].b = 0.0f;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].BackColor = System.Drawing.Color.WhiteSmoke;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].PenColor = System.Drawing.Color.Black;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].ChanNo = 0;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].ChanUsed = false;
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].UnitTag = "";
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].EngUnits = "";
                            MainForm.OriginalDataChart.Displays.Display[i].Control[d].Channel[j].DecPt = 0;
                        }
                        // Dwell and Speed together control how the control is drawn. Speed
                        // defaults to 1.0, not 0, so a control that is enabled later is not left
                        // with a zero rate.
                        MainForm.DataChart.Displays.Display[i].Control[d].Col = 0;
                        MainForm.DataChart.Displays.Display[i].Control[d].Row = 0;
                        MainForm.DataChart.Displays.Display[i].Control[d].Dwell = 0;
                        // Index and Number both start at 0 for every control, so the 24 controls
                        // of a display are indistinguishable until configured.
                        MainForm.DataChart.Displays.Display[i].Control[d].Index = 0;
                        MainForm.DataChart.Displays.Display[i].Control[d].Name = "";
                        MainForm.DataChart.Displays.Display[i].Control[d].Speed = 1.0f;
                        MainForm.DataChart.Displays.Display[i].Control[d].Type = "";
                        // Of the two control flags, Vertical starts true while Enable, set last,
                        // starts false.
                        MainForm.DataChart.Displays.Display[i].Control[d].Vertical = true;
                        MainForm.DataChart.Displays.Display[i].Control[d].Number = 0;
                        // DefaultLow and DefaultHigh are stored as text, not numbers. They match
                        // the numeric 0 to 100 scale set just above.
                        MainForm.DataChart.Displays.Display[i].Control[d].DefaultLow = "0.0";
                        MainForm.DataChart.Displays.Display[i].Control[d].DefaultHigh = "100.0";
                        MainForm.DataChart.Displays.Display[i].Control[d].Enable = false;

                        // The original copy's control gets the same twelve settings, including the
                        // text defaults for DefaultLow and DefaultHigh, which must stay in step
                        // with the working copy's.
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Col = 0;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Row = 0;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Dwell = 0;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Index = 0;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Name = "";
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Speed = 1.0f;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Type = "";
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Vertical = true;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Number = 0;
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].DefaultLow = "0.0";
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].DefaultHigh = "100.0";
                        MainForm.OriginalDataChart.Displays.Display[i].Control[d].Enable = false;
                    }
                }
                // The relay count comes from MaxLimits. The master input and output enables are
                // cleared before the per-relay loop, so no relay is live while its settings are
                // half reset.
                j = MainForm.DataChart.MaxLimits.maxRelays;
                MainForm.DataChart.DigitalIO.InMasterEnable = false;
                MainForm.DataChart.DigitalIO.OutMasterEnable = false;
                MainForm.OriginalDataChart.DigitalIO.InMasterEnable = false;
                MainForm.OriginalDataChart.DigitalIO.OutMasterEnable = false;
                for (i = 0; i < j; i++)
                {
                    // Each relay is cleared in both directions and left open: output enable off,
                    // input enable off and Closed false.
                    MainForm.DataChart.DigitalIO.DigIO[i].OutEnable = false;
                    MainForm.DataChart.DigitalIO.DigIO[i].InEnable = false;
                    MainForm.DataChart.DigitalIO.DigIO[i].Closed = false;
                    // Relay numbers are 1-based while the array is 0-based: slot 0 gets relay 1,
                    // slot 4 gets relay 5. Convert.ToByte throws OverflowException if maxRelays is
                    // greater than 255.
                    MainForm.DataChart.DigitalIO.DigIO[i].RelayNo = Convert.ToByte(i + 1);
                    // RelayType and InputFunction are stored as text, "Normal" and "None", rather
                    // than as numeric codes.
                    MainForm.DataChart.DigitalIO.DigIO[i].RelayType = "Normal";
                    MainForm.DataChart.DigitalIO.DigIO[i].InputFunction = "None";
                    // Resettable is the only relay flag that defaults to true; OutEnable,
                    // InEnable, Closed and Inverse all start false.
                    MainForm.DataChart.DigitalIO.DigIO[i].Resettable = true;
                    // RelayStatus 0 and an empty EventMessage leave no status or message from
                    // before the reset.
                    MainForm.DataChart.DigitalIO.DigIO[i].RelayStatus = 0;
                    MainForm.DataChart.DigitalIO.DigIO[i].EventMessage = "";
                    MainForm.DataChart.DigitalIO.DigIO[i].Inverse = false;

                    // The original copy's relay gets the same ten values, including the same
                    // 1-based RelayNo.
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].OutEnable = false;
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].InEnable = false;
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].Closed = false;
                    // The working copy's conversion runs first, so with maxRelays of 300 the reset
                    // fails at slot 255, where i + 1 is 256: slots 0 to 254 of both copies are
                    // done, and every section after the relays is left untouched in both copies.
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].RelayNo = Convert.ToByte(i + 1);
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].RelayType = "Normal";
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].InputFunction = "None";
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].Resettable = true;
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].RelayStatus = 0;
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].EventMessage = "";
                    MainForm.OriginalDataChart.DigitalIO.DigIO[i].Inverse = false;
                }
                // From here on j holds the total channel count. One pass resets the channel
                // configuration, every calculation block (totalizer, gated timer, moving average,
                // pulse count, min/max/avg, BTU) and the live reading for that channel, first in
                // the working copy and then in the original.
                j = MainForm.DataChart.MaxLimits.maxTotalChannels;
                // The only allocation inside this loop is each channel's RollAvg buffer; the
                // Channel and ChannelData arrays of both copies must already hold at least
                // maxTotalChannels entries.
                for (i = 0; i < j; i++)
                {
                    MainForm.DataChart.Channels.Channel[i].Number = 0;
                    // OutFmt defaults to the one-character text "=", not to an empty string.
                    MainForm.DataChart.Channels.Channel[i].OutFmt = "=";
                    MainForm.DataChart.Channels.Channel[i].Enable = false;
                    MainForm.DataChart.Channels.Channel[i].AlarmEnable = false;
                    MainForm.DataChart.Channels.Channel[i].EngUnits = "";
                    MainForm.DataChart.Channels.Channel[i].Tag = "";
                    MainForm.DataChart.Channels.Channel[i].NegEdgeTrig = false;
                    MainForm.DataChart.Channels.Channel[i].TcompType = "Int.";
                    MainForm.DataChart.Channels.Channel[i].TcompRefChan = 0;
                    MainForm.DataChart.Channels.Channel[i].PenColor = System.Drawing.Color.Black;
                    MainForm.DataChart.Channels.Channel[i].BackColor = System.Drawing.Color.WhiteSmoke;
                    // Hi, Low and Mid hold 100, 0 and 50, assigned here in the order high, low,
                    // middle; nothing checks their ordering when they are set.
                    MainForm.DataChart.Channels.Channel[i].Hi = 100.0f;
                    MainForm.DataChart.Channels.Channel[i].Low = 0.0f;
                    MainForm.DataChart.Channels.Channel[i].Mid = 50.0f;
                    // Format "Inch" and Type "UnAssigned" are fixed text defaults; this channel
                    // Type differs from Point.Type, which is left empty.
                    MainForm.DataChart.Channels.Channel[i].Format = "Inch";
                    MainForm.DataChart.Channels.Channel[i].Type = "UnAssigned";
                    MainForm.DataChart.Channels.Channel[i].ReportOnCmd = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Type = "";
                    // FieldSize 2 and DegC true are the only non-empty point settings before the
                    // scale block.
                    MainForm.DataChart.Channels.Channel[i].Point.FieldSize = 2;
                    MainForm.DataChart.Channels.Channel[i].Point.DegC = true;
                    MainForm.DataChart.Channels.Channel[i].Point.Scale.InputOffset = 0f;
                    // Input and output scales are both 12 and both offsets are 0, so the scaling
                    // step maps a reading onto itself. Span 1.0 and Offset 0.0 below are likewise
                    // neutral.
                    MainForm.DataChart.Channels.Channel[i].Point.Scale.InputScale = 12f;
                    MainForm.DataChart.Channels.Channel[i].Point.Scale.OutputOffset = 0f;
                    MainForm.DataChart.Channels.Channel[i].Point.Scale.OutputScale = 12f;
                    // Excitation current and the filter are both off; the filter value is still
                    // set to 0 so a later enable finds a known value.
                    MainForm.DataChart.Channels.Channel[i].Point.ExcCurrent = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Filter.Enable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Filter.Value = 0f;
                    MainForm.DataChart.Channels.Channel[i].Point.Span.Value = 1.0f;
                    MainForm.DataChart.Channels.Channel[i].Point.Offset.Value = 0.0f;
                    // The eight equation and condition strings all start empty, and so do the
                    // twelve text fields F1 to F6 and Cx to Ck that follow.
                    MainForm.DataChart.Channels.Channel[i].Point.SourceEquation = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Equation = "";
                    MainForm.DataChart.Channels.Channel[i].Point.SourceCondition = "";
                    MainForm.DataChart.Channels.Channel[i].Point.SourceFalse = "";
                    MainForm.DataChart.Channels.Channel[i].Point.SourceTrue = "";
                    MainForm.DataChart.Channels.Channel[i].Point.FinalCondition = "";
                    MainForm.DataChart.Channels.Channel[i].Point.FinalFalse = "";
                    MainForm.DataChart.Channels.Channel[i].Point.FinalTrue = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F1 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F2 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F3 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F4 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F5 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.F6 = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Cx = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Cy = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Cz = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Ci = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Cj = "";
                    MainForm.DataChart.Channels.Channel[i].Point.Ck = "";
                    // CondWasTrue is cleared along with the condition text, so the stored flag and
                    // the empty condition agree after a reset.
                    MainForm.DataChart.Channels.Channel[i].Point.CondWasTrue = false;
                    // The Totalize block is the first of five calculation blocks; BasePoint and
                    // FlowRate are integer zeros and LowCutoff is a float zero.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.BasePoint = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.FlowRate = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.LowCutoff = 0f;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.ExtReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.AutoReset = false;
                    // The reset period fields and TotalResetSeconds are all 0 here, and the same
                    // zeroing is repeated for the gated timer, moving average, pulse count and
                    // min/max/avg blocks.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.Days = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.Hours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.Minutes = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.Seconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.TotalResetSeconds = 0;
                    // ResetStart uses the current time. DateTime.Now is read separately on every
                    // line, so the values may differ by a few ticks between fields and between
                    // channels.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetStart = DateTime.Now;
                    // LastReset is put 20 hours in the past, so the last reset is always well
                    // before the current time. Example: a reset at 14:00 stores 18:00 of the
                    // previous day.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.LastReset = DateTime.Now.AddHours(-20);
                    // DidSYNCreset, ResetStartEnable and ResetPointIndex are cleared in each of
                    // the five blocks, so none of these flags survives a reset.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.DidSYNCreset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetStartEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetPointIndex = 0;
                    // Totalize carries the alarm-reset trio AlarmResetEnable, AlarmResetChan and
                    // AlarmResetIndex; the pulse count and min/max/avg blocks carry it too, while
                    // the gated timer and moving average do not.
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.Totalize.AdjustAtPowerUp = false;
                    // GatedTimer repeats the Totalize fields except the alarm-reset trio and adds
                    // PwrUpReset; its ResetStart and LastReset read the clock again.
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.BasePoint = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.FlowRate = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.LowCutoff = 0f;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ExtReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.AutoReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Days = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Hours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Minutes = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Seconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.TotalResetSeconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetStart = DateTime.Now;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.DidSYNCreset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetStartEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetPointIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.PwrUpReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.AdjustAtPowerUp = false;
                    // MovingAvg has no FlowRate, LowCutoff or AutoReset, but adds the
                    // rolling-average settings after the common reset fields.
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.BasePoint = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ExtReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Days = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Hours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Minutes = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Seconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.TotalResetSeconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetStart = DateTime.Now;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.DidSYNCreset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetStartEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetPointIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.PwrUpReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.AdjustAtPowerUp = false;
                    // The rolling average is off, yet its window is still given a nonzero length
                    // just below, so a window length is already in place if it is switched on.
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollingAverageEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgSampleIntvl = 0;
                    // The rolling average window defaults to 1 minute: 0 days, 0 hours, 1 minute.
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes = 1;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgHours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgDays = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.UseMonthly = false;
                    // PulseCount has no BasePoint, LowCutoff or AdjustAtPowerUp; it starts at
                    // FlowRate and includes the alarm-reset trio.
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.FlowRate = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ExtReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AutoReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Days = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Hours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Minutes = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Seconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.TotalResetSeconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetStart = DateTime.Now;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.DidSYNCreset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetStartEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetPointIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetIndex = 0;
                    // MinMaxAvg is the only block with Monthly and StartMonth fields, and it has
                    // neither FlowRate nor BasePoint.
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ExtReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AutoReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Days = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Hours = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Minutes = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Seconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.TotalResetSeconds = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStart = DateTime.Now;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.DidSYNCreset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStartEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetPointIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetEnable = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetIndex = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AdjustAtPowerUp = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.PwrUpReset = false;
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Monthly = false;
                    // StartMonth takes the current calendar month, 1 to 12, at the time of the
                    // reset. It is a month number, not a date.
                    MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.StartMonth = DateTime.Now.Month;
                    // Density is the only BTU number that starts nonzero; the three channel
                    // numbers below all start at 0.
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.Density = 1.0f;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.Evap = false;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.SatVapor = false;
                    // Of the three BTU state flags, only SatLiquid is true by default. Imperial
                    // true and Metric false are set as a matching pair, in line with the BTU and
                    // GPM unit names below.
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.SatLiquid = true;
                    // FlowChan, InputTempChan and OutputTempChan are all 0 after a reset.
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.FlowChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.InputTempChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.OutputTempChan = 0;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.Imperial = true;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.Metric = false;
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.Units = "BTU";
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.FlowUnits = "GPM";
                    // RefPressure and RefTemp are text fields and start empty.
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.RefPressure = "";
                    MainForm.DataChart.Channels.Channel[i].Point.BTU.RefTemp = "";
                    // From here the loop clears the live reading for channel i, which sits in
                    // CurrentChannelValues rather than in the channel's configuration.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].Alarm = false;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].Event = false;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].Status = 0;
                    // Every live reading starts with the "never sampled" time stamp prepared at
                    // the top of the method.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].DateT = dt;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].Value = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RealValue = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].HistoryValue = 0f;
                    // AvgValue, MaxValue and MinValue all start at 0, so the minimum and maximum
                    // begin equal rather than at extreme values.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].AvgValue = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].MaxValue = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].MinValue = 0f;
                    // The pulse count and totalizer history values start at 0 together with the
                    // other readings.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].PulseCountHistory = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].TotalizerHistory = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvgIndex = 0;
                    // The rolling-average running figures RollAvgMinute, RollAvgSecond,
                    // RollAvgValue and RollAvgIntCount all start at 0, matching the fresh buffer
                    // allocated below.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvgMinute = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvgSecond = 0f;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvgValue = 0.0;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvgIntCount = 0;
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].MovAvgHistory = 0f;
                    // A new, zero-filled rolling-average buffer is allocated on every call, not
                    // only when DoMemory is set. 1440 slots are one per minute for a full day (24
                    // × 60). RollAvgIndex is reset to 0 just above, so writing starts again at the
                    // first slot.
                    MainForm.DataChart.CurrentChannelValues.ChannelData[i].RollAvg = new float[1440];

                    // The original copy gets the same values as the working copy, one field at a
                    // time. Any default changed above must be changed here as well, or the two
                    // copies will differ straight after a reset.
                    MainForm.OriginalDataChart.Channels.Channel[i].Number = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].OutFmt = "=";
                    MainForm.OriginalDataChart.Channels.Channel[i].Enable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].AlarmEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].EngUnits = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Tag = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].NegEdgeTrig = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].TcompType = "Int.";
                    MainForm.OriginalDataChart.Channels.Channel[i].TcompRefChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].PenColor = System.Drawing.Color.Black;
                    MainForm.OriginalDataChart.Channels.Channel[i].BackColor = System.Drawing.Color.WhiteSmoke;
                    MainForm.OriginalDataChart.Channels.Channel[i].Hi = 100.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Low = 0.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Mid = 50.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Format = "Inch";
                    MainForm.OriginalDataChart.Channels.Channel[i].Type = "UnAssigned";
                    MainForm.OriginalDataChart.Channels.Channel[i].ReportOnCmd = false;
                    // The original's point defaults start here and run through the same scale,
                    // filter, span and offset values as the working copy.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Type = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.FieldSize = 2;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.DegC = true;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Scale.InputOffset = 0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Scale.InputScale = 12f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Scale.OutputOffset = 0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Scale.OutputScale = 12f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.ExcCurrent = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Filter.Enable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Filter.Value = 0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Span.Value = 1.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Offset.Value = 0.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.SourceEquation = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Equation = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.SourceCondition = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.SourceFalse = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.SourceTrue = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.FinalCondition = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.FinalFalse = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.FinalTrue = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F1 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F2 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F3 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F4 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F5 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.F6 = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Cx = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Cy = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Cz = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Ci = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Cj = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Ck = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.CondWasTrue = false;
                    // The original's Totalize block reads DateTime.Now on its own lines, so its
                    // time stamps are taken a little after the working copy's for the same
                    // channel.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.BasePoint = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.FlowRate = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.LowCutoff = 0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.ExtReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.AutoReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.Days = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.Hours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.Minutes = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.Seconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.TotalResetSeconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.ResetStart = DateTime.Now;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.DidSYNCreset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.ResetStartEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.ResetPointIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.AlarmResetEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.AlarmResetChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.AlarmResetIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.Totalize.AdjustAtPowerUp = false;
                    // Same field set as the working copy's gated timer: no alarm-reset trio, with
                    // PwrUpReset added.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.BasePoint = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.FlowRate = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.LowCutoff = 0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.ExtReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.AutoReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.Days = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.Hours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.Minutes = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.Seconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.TotalResetSeconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.ResetStart = DateTime.Now;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.DidSYNCreset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.ResetStartEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.ResetPointIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.PwrUpReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.GatedTimer.AdjustAtPowerUp = false;
                    // Same field set as the working copy's moving average, including the
                    // rolling-average settings.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.BasePoint = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.ExtReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.Days = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.Hours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.Minutes = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.Seconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.TotalResetSeconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.ResetStart = DateTime.Now;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.DidSYNCreset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.ResetStartEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.ResetPointIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.PwrUpReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.AdjustAtPowerUp = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.RollingAverageEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.RollAvgSampleIntvl = 0;
                    // RollAvgMinutes 1 keeps the original's window at the same one-minute default
                    // as the working copy.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes = 1;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.RollAvgHours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.RollAvgDays = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MovingAvg.UseMonthly = false;
                    // Same field set as the working copy's pulse count, starting at FlowRate.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.FlowRate = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.ExtReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.AutoReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.Days = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.Hours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.Minutes = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.Seconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.TotalResetSeconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.ResetStart = DateTime.Now;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.DidSYNCreset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.ResetStartEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.ResetPointIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.AlarmResetEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.AlarmResetChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.PulseCount.AlarmResetIndex = 0;
                    // Same field set as the working copy's min/max/avg block, ending with Monthly
                    // and StartMonth.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.ExtReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.AutoReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.Days = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.Hours = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.Minutes = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.Seconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.TotalResetSeconds = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStart = DateTime.Now;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.LastReset = DateTime.Now.AddHours(-20);
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.DidSYNCreset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStartEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.ResetPointIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetEnable = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetIndex = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.AdjustAtPowerUp = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.PwrUpReset = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.Monthly = false;
                    // StartMonth reads the clock again; if the month changes between the working
                    // copy's read and this one, the two copies hold different months, for example
                    // 1 and 2 across the change from January to February.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.MinMaxAvg.StartMonth = DateTime.Now.Month;

                    // The original's BTU block repeats Density 1.0, SatLiquid true and the
                    // Imperial/Metric pair.
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.Density = 1.0f;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.Evap = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.SatVapor = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.SatLiquid = true;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.FlowChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.InputTempChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.OutputTempChan = 0;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.Imperial = true;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.Metric = false;
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.Units = "BTU";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.FlowUnits = "GPM";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.RefPressure = "";
                    MainForm.OriginalDataChart.Channels.Channel[i].Point.BTU.RefTemp = "";

                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].Alarm = false;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].Event = false;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].Status = 0;
                    // DateTime is a value type, so both copies hold the same minimum stamp as
                    // separate values.
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].DateT = dt;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].Value = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RealValue = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].HistoryValue = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].AvgValue = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].MaxValue = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].MinValue = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].PulseCountHistory = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].TotalizerHistory = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvgIndex = 0;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvgMinute = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvgSecond = 0f;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvgValue = 0.0;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvgIntCount = 0;
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].MovAvgHistory = 0f;
                    // The original copy gets its own new 1440-slot buffer, so it shares no storage
                    // with the working copy's buffer.
                    MainForm.OriginalDataChart.CurrentChannelValues.ChannelData[i].RollAvg = new float[1440];
                }

                // System settings come next, assigned once per copy rather than in a loop.
                MainForm.DataChart.System.Beeper = false;
                // MAXchan is a stored system setting and stays separate from
                // MaxLimits.maxTotalChannels, which sets the loop bounds. Changing one does not
                // change the other.
                MainForm.DataChart.System.MAXchan = 6;
                // The 50/60 Hz rejection setting starts off.
                MainForm.DataChart.System._50_60HzReject = false;
                MainForm.DataChart.System.AmbTempCompIndex = 6;
                // Both the Fahrenheit and the Celsius correction values are zeroed, whatever
                // AmbientTempInF says.
                MainForm.DataChart.System.AmbientTempInF = false;
                MainForm.DataChart.System.AmbientTempCorrectionF = 0.0f;
                MainForm.DataChart.System.AmbientTempCorrectionC = 0.0f;
                // The value is in milliseconds: 120000 ms is 2 minutes.
                MainForm.DataChart.System.WinTimout = 120000;
                MainForm.DataChart.System.MainBackground = System.Drawing.Color.DimGray;
                // The backlight is off, but BackLightLevel and DisplayLightLevel are both 5 and
                // the timeout index is 0, so the levels are already set if it is switched on.
                MainForm.DataChart.System.BackLightEnable = false;
                MainForm.DataChart.System.BackLightLevel = 5;
                MainForm.DataChart.System.DisplayLightLevel = 5;
                MainForm.DataChart.System.BackLightTimeoutIndex = 0;
                // AnalogFirmwareVirsion starts empty.
                MainForm.DataChart.System.AnalogFirmwareVirsion = "";
                // Only Port1 gets port number 1; Ports 2 and 3 get number 0. All three ports
                // default to 115200 baud, 8 data bits, no parity and 1 stop bit.
                MainForm.DataChart.System.ComPorts.Port2.Number = 0;
                MainForm.DataChart.System.ComPorts.Port2.BaudRate = 115200;
                MainForm.DataChart.System.ComPorts.Port2.DataBits = 8;
                MainForm.DataChart.System.ComPorts.Port2.Parity = "None";
                MainForm.DataChart.System.ComPorts.Port2.StopBits = 1.0F;
                MainForm.DataChart.System.ComPorts.Port3.Number = 0;
                MainForm.DataChart.System.ComPorts.Port3.BaudRate = 115200;
                MainForm.DataChart.System.ComPorts.Port3.DataBits = 8;
                MainForm.DataChart.System.ComPorts.Port3.Parity = "None";
                MainForm.DataChart.System.ComPorts.Port3.StopBits = 1.0F;
                // Port1 is set after Ports 2 and 3; the order has no effect because each port's
                // fields are separate.
                MainForm.DataChart.System.ComPorts.Port1.Number = 1;
                MainForm.DataChart.System.ComPorts.Port1.BaudRate = 115200;
                MainForm.DataChart.System.ComPorts.Port1.DataBits = 8;
                MainForm.DataChart.System.ComPorts.Port1.Parity = "None";
                MainForm.DataChart.System.ComPorts.Port1.StopBits = 1.0F;
                // RecorderModel is stored as the text "6100", not as a number.
                MainForm.DataChart.System.RecorderModel = "6100";
                MainForm.DataChart.System.RecorderUnitTag = "Default";
                MainForm.DataChart.System.PowerUpDisplayName = "";
                // ConfigVersion gets the text "UnDefined" rather than an empty string, so a reset
                // configuration carries a visible version marker.
                MainForm.DataChart.System.ConfigVersion = "UnDefined";
                MainForm.DataChart.System.UseMousePoint = false;
                // DateFormatIndex 0 and the DateFMT pattern are written independently; nothing
                // here ties the index to the pattern.
                MainForm.DataChart.System.DateFormatIndex = 0;
                // The date and time formats use .NET custom format strings. TimeFMT begins with a
                // space so it can be joined directly after the date, for example "03/14/2024
                // 13:05:09".
                MainForm.DataChart.System.DateFMT = "MM/dd/yyyy";
                // Hr24FMT is false although TimeFMT uses "HH", which is the 24-hour pattern in
                // .NET. The flag and the string are stored independently here.
                MainForm.DataChart.System.Hr24FMT = false;
                MainForm.DataChart.System.TimeFMT = " HH:mm:ss";
                // ModBusBaudrate is an index into a list of rates, not a rate in baud.
                MainForm.DataChart.System.ModBusBaudrate = 4;
                // ModBusID defaults to 1.
                MainForm.DataChart.System.ModBusID = 1;
                MainForm.DataChart.System.UnitLocation = "";
                MainForm.DataChart.System.ConfigMadeFromName = "";
                // The original copy's system block repeats the working copy's values in the same
                // order, ports included.
                MainForm.OriginalDataChart.System.Beeper = false;
                MainForm.OriginalDataChart.System.MAXchan = 6;
                MainForm.OriginalDataChart.System._50_60HzReject = false;
                MainForm.OriginalDataChart.System.AmbTempCompIndex = 6;
                MainForm.OriginalDataChart.System.AmbientTempInF = false;
                MainForm.OriginalDataChart.System.AmbientTempCorrectionF = 0.0f;
                MainForm.OriginalDataChart.System.AmbientTempCorrectionC = 0.0f;
                MainForm.OriginalDataChart.System.WinTimout = 120000;
                MainForm.OriginalDataChart.System.MainBackground = System.Drawing.Color.DimGray;
                MainForm.OriginalDataChart.System.BackLightEnable = false;
                MainForm.OriginalDataChart.System.BackLightLevel = 5;
                MainForm.OriginalDataChart.System.DisplayLightLevel = 5;
                MainForm.OriginalDataChart.System.BackLightTimeoutIndex = 0;
                MainForm.OriginalDataChart.System.AnalogFirmwareVirsion = "";
                MainForm.OriginalDataChart.System.ComPorts.Port2.Number = 0;
                MainForm.OriginalDataChart.System.ComPorts.Port2.BaudRate = 115200;
                MainForm.OriginalDataChart.System.ComPorts.Port2.DataBits = 8;
                MainForm.OriginalDataChart.System.ComPorts.Port2.Parity = "None";
                MainForm.OriginalDataChart.System.ComPorts.Port2.StopBits = 1.0F;
                MainForm.OriginalDataChart.System.ComPorts.Port3.Number = 0;
                MainForm.OriginalDataChart.System.ComPorts.Port3.BaudRate = 115200;
                MainForm.OriginalDataChart.System.ComPorts.Port3.DataBits = 8;
                MainForm.OriginalDataChart.System.ComPorts.Port3.Parity = "None";
                MainForm.OriginalDataChart.System.ComPorts.Port3.StopBits = 1.0F;
                MainForm.OriginalDataChart.System.ComPorts.Port1.Number = 1;
                MainForm.OriginalDataChart.System.ComPorts.Port1.BaudRate = 115200;
                MainForm.OriginalDataChart.System.ComPorts.Port1.DataBits = 8;
                MainForm.OriginalDataChart.System.ComPorts.Port1.Parity = "None";
                MainForm.OriginalDataChart.System.ComPorts.Port1.StopBits = 1.0F;
                // Model, unit tag and version text in the original match the working copy's.
                MainForm.OriginalDataChart.System.RecorderModel = "6100";
                MainForm.OriginalDataChart.System.RecorderUnitTag = "Default";
                MainForm.OriginalDataChart.System.PowerUpDisplayName = "";
                MainForm.OriginalDataChart.System.ConfigVersion = "UnDefined";
                MainForm.OriginalDataChart.System.UseMousePoint = false;
                MainForm.OriginalDataChart.System.DateFormatIndex = 0;
                // The original gets the same date pattern, 24-hour flag and time pattern, set
                // independently of each other just as in the working copy.
                MainForm.OriginalDataChart.System.DateFMT = "MM/dd/yyyy";
                MainForm.OriginalDataChart.System.Hr24FMT = false;
                MainForm.OriginalDataChart.System.TimeFMT = " HH:mm:ss";
                MainForm.OriginalDataChart.System.ModBusBaudrate = 4;
                MainForm.OriginalDataChart.System.ModBusID = 1;
                MainForm.OriginalDataChart.System.UnitLocation = "";
                MainForm.OriginalDataChart.System.ConfigMadeFromName = "";
                // The master alarm, mute and notify switches are cleared before the per-alarm
                // loop, and each alarm is disabled with no channel, no contact and a zero set
                // point.
                j = MainForm.DataChart.MaxLimits.maxAlarms;
                MainForm.DataChart.Alarms.MasterEnable = false;
                MainForm.DataChart.Alarms.AlarmMute = false;
                MainForm.DataChart.Alarms.NotifyEnable = false;
                MainForm.OriginalDataChart.Alarms.MasterEnable = false;
                MainForm.OriginalDataChart.Alarms.AlarmMute = false;
                MainForm.OriginalDataChart.Alarms.NotifyEnable = false;
                for (i = 0; i < j; i++)
                {
                    // Unlike the relays, alarms are not numbered from their index: every alarm
                    // gets Number 0 and Channel 0.
                    MainForm.DataChart.Alarms.Alarm[i].Number = 0;
                    MainForm.DataChart.Alarms.Alarm[i].Enable = false;
                    MainForm.DataChart.Alarms.Alarm[i].Channel = 0;
                    // The alarm's event message is switched off and emptied together.
                    MainForm.DataChart.Alarms.Alarm[i].EventMsg.Enable = false;
                    MainForm.DataChart.Alarms.Alarm[i].EventMsg.Message = "";
                    // The type value is lowercase "none", while relay InputFunction uses "None".
                    // Code that compares these strings must match the exact case used here.
                    MainForm.DataChart.Alarms.Alarm[i].Type = "none";
                    MainForm.DataChart.Alarms.Alarm[i].Contact = 0;
                    // SetPoint, DeadBand and RateOfChange are float zeros and Delay is 0, so an
                    // alarm enabled later starts with no threshold, band or delay beyond zero.
                    MainForm.DataChart.Alarms.Alarm[i].SetPoint = 0.0F;
                    MainForm.DataChart.Alarms.Alarm[i].DeadBand = 0.0F;
                    MainForm.DataChart.Alarms.Alarm[i].RateOfChange = 0.0F;
                    MainForm.DataChart.Alarms.Alarm[i].Delay = 0;
                    // WavFile is an empty string here, while the record section's
                    // MediaAlarmAudioFile uses the text "None" for its default.
                    MainForm.DataChart.Alarms.Alarm[i].Notify = false;
                    MainForm.DataChart.Alarms.Alarm[i].StartRecord = false;
                    MainForm.DataChart.Alarms.Alarm[i].WavFile = "";

                    // The original copy's alarm gets the same fourteen values, including the
                    // lowercase type text.
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Number = 0;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Enable = false;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Channel = 0;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].EventMsg.Enable = false;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].EventMsg.Message = "";
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Type = "none";
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Contact = 0;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].SetPoint = 0.0F;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].DeadBand = 0.0F;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].RateOfChange = 0.0F;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Delay = 0;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].Notify = false;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].StartRecord = false;
                    MainForm.OriginalDataChart.Alarms.Alarm[i].WavFile = "";

                }

                

                // Both copies get the same fixed default address, subnet mask and time-server
                // address. All mail fields are left empty, and time sync is off.
                MainForm.DataChart.Network.IP = "192.168.0.143";
                MainForm.DataChart.Network.SubNetMask = "255.255.255.0";
                // The domain, both mail addresses and the SMTP fields all start as empty strings.
                MainForm.DataChart.Network.Domain = "";
                MainForm.DataChart.Network.EmailTo = "";
                MainForm.DataChart.Network.EmailFrom = "";
                MainForm.DataChart.Network.SMTPip = "";
                MainForm.DataChart.Network.SMTPid = "";
                MainForm.DataChart.Network.SMTPpw = "";
                // NtpEnable is off, but the time-server field is still filled in, so a server is
                // already set if sync is switched on.
                MainForm.DataChart.Network.NtpEnable = false;
                MainForm.DataChart.Network.NTPip = "129.6.15.29";
                MainForm.OriginalDataChart.Network.IP = "192.168.0.143";
                MainForm.OriginalDataChart.Network.SubNetMask = "255.255.255.0";
                MainForm.OriginalDataChart.Network.Domain = "";
                MainForm.OriginalDataChart.Network.EmailTo = "";
                MainForm.OriginalDataChart.Network.EmailFrom = "";
                MainForm.OriginalDataChart.Network.SMTPip = "";
                MainForm.OriginalDataChart.Network.SMTPid = "";
                MainForm.OriginalDataChart.Network.SMTPpw = "";
                MainForm.OriginalDataChart.Network.NtpEnable = false;
                MainForm.OriginalDataChart.Network.NTPip = "129.6.15.29";
                // Languages, like views, only have their names cleared.
                j = MainForm.DataChart.MaxLimits.maxLanguages;
                for (i = 0; i < j; i++)
                {
                    MainForm.DataChart.Languages.Language[i].Name = "";
                    MainForm.OriginalDataChart.Languages.Language[i].Name = "";
                }

                // Every user slot is disabled at level 0 with empty name and id. ExpDate is the
                // time of the reset, so a slot enabled later without a new date already has an
                // expiry at or before the current time.
                j = MainForm.DataChart.MaxLimits.maxPasswords;
                for (i = 0; i < j; i++)
                {
                    // Each user slot starts disabled at level 0, with AutoLogoutIndex and
                    // RetryIndex both at index 0.
                    MainForm.DataChart.Passwords.Password[i].Enable = false;
                    MainForm.DataChart.Passwords.Password[i].Level = 0;
                    MainForm.DataChart.Passwords.Password[i].Name = "";
                    MainForm.DataChart.Passwords.Password[i].UserId = "";
                    MainForm.DataChart.Passwords.Password[i].ExpDate = DateTime.Now;
                    MainForm.DataChart.Passwords.Password[i].AutoLogoutIndex = 0;
                    MainForm.DataChart.Passwords.Password[i].RetryIndex = 0;

                    // The original copy's user slot repeats the same seven values, with ExpDate
                    // read from the clock again.
                    MainForm.OriginalDataChart.Passwords.Password[i].Enable = false;
                    MainForm.OriginalDataChart.Passwords.Password[i].Level = 0;
                    MainForm.OriginalDataChart.Passwords.Password[i].Name = "";
                    MainForm.OriginalDataChart.Passwords.Password[i].UserId = "";
                    MainForm.OriginalDataChart.Passwords.Password[i].ExpDate = DateTime.Now;
                    MainForm.OriginalDataChart.Passwords.Password[i].AutoLogoutIndex = 0;
                    MainForm.OriginalDataChart.Passwords.Password[i].RetryIndex = 0;
                }
                // The master password switch is the nested MasterEnable.Enable field, cleared for
                // both copies.
                MainForm.DataChart.Passwords.MasterEnable.Enable = false;
                // Retries defaults to 2 for the whole password set. This is separate from each
                // user's RetryIndex.
                MainForm.DataChart.Passwords.Retries = 2;

                MainForm.OriginalDataChart.Passwords.MasterEnable.Enable = false;
                MainForm.OriginalDataChart.Passwords.Retries = 2;

                // The record arrays are only allocated when DoMemory is true. Each has 18 channel
                // rows, and ChanAlarms has 5 alarm columns per channel. The clearing loop below
                // indexes these rows by channel number up to maxTotalChannels.
                if (DoMemory)
                {
                    // These arrays are sized by MainForm.MaxChannels while the clearing loop runs
                    // to maxTotalChannels; if maxTotalChannels were larger, RecordChannel[i] would
                    // throw IndexOutOfRangeException. A new bool array is all false already, so
                    // the clearing loop matters for calls with DoMemory false, when these arrays
                    // keep their earlier values.
                    MainForm.DataChart.Record.RecordChannel = new bool[MainForm.MaxChannels];
                    // ChanAlarms is a rectangular array with five alarm columns per channel row,
                    // indexed as [channel, column].
                    MainForm.DataChart.Record.ChanAlarms = new bool[MainForm.MaxChannels, 5];
                    MainForm.OriginalDataChart.Record.RecordChannel = new bool[MainForm.MaxChannels];
                    MainForm.OriginalDataChart.Record.ChanAlarms = new bool[MainForm.MaxChannels, 5];
                }
                
                // All five alarm flags per channel are cleared for both copies, so no channel is
                // recorded or alarm-flagged after a reset.
                for (i = 0; i < MainForm.DataChart.MaxLimits.maxTotalChannels; i++)
                {
                    MainForm.DataChart.Record.RecordChannel[i] = false;
                    MainForm.DataChart.Record.ChanAlarms[i, 0] = false;
                    MainForm.DataChart.Record.ChanAlarms[i, 1] = false;
                    MainForm.DataChart.Record.ChanAlarms[i, 2] = false;
                    MainForm.DataChart.Record.ChanAlarms[i, 3] = false;
                    MainForm.DataChart.Record.ChanAlarms[i, 4] = false;

                    MainForm.OriginalDataChart.Record.RecordChannel[i] = false;
                    MainForm.OriginalDataChart.Record.ChanAlarms[i, 0] = false;
                    MainForm.OriginalDataChart.Record.ChanAlarms[i, 1] = false;
                    MainForm.OriginalDataChart.Record.ChanAlarms[i, 2] = false;
                    MainForm.OriginalDataChart.Record.ChanAlarms[i, 3] = false;
                    MainForm.OriginalDataChart.Record.ChanAlarms[i, 4] = false;
                }
                // Recording and arming flags are cleared before the rest of the record settings.
                MainForm.DataChart.Record.DataChartRecording = false;
                MainForm.DataChart.Record.DataChartArmed = false;
                // -1 means no record device is selected. Index 0 would name the first device, so
                // -1 keeps it distinct.
                MainForm.DataChart.Record.RecordDeviceIndex = -1;
                // Device name, folder and file name start empty, alongside the device index of -1.
                MainForm.DataChart.Record.RecordDevName = "";
                MainForm.DataChart.Record.RecordFolder = "";
                // RecordEnd is read from the clock before RecordStart, so it can be a few ticks
                // earlier than the start time.
                MainForm.DataChart.Record.RecordEnd = DateTime.Now;
                MainForm.DataChart.Record.RecordFileName = "";
                MainForm.DataChart.Record.RecordHeaderStatus = 0;
                // The recording interval defaults to 1, and the minute index defaults to 1 while
                // the hour and second indexes are 0.
                MainForm.DataChart.Record.RecordInterval = 1;
                // RecordInterval is 1 while RecordIntervalIndex is 0; the two are stored
                // independently.
                MainForm.DataChart.Record.RecordIntervalIndex = 0;
                MainForm.DataChart.Record.RecordStart = DateTime.Now;
                MainForm.DataChart.Record.UseRecordStart = false;
                MainForm.DataChart.Record.UseRecordStop = false;
                // RecordAlarms, RecordEvents and RecordData are the only record flags that default
                // to true.
                MainForm.DataChart.Record.RecordAlarms = true;
                MainForm.DataChart.Record.RecordEvents = true;
                MainForm.DataChart.Record.RecordData = true;
                MainForm.DataChart.Record.RecordHourIndex = 0;
                MainForm.DataChart.Record.RecordMinuteIndex = 1;
                MainForm.DataChart.Record.RecordSecondIndex = 0;
                MainForm.DataChart.Record.RecordPointIndex = 0;
                MainForm.DataChart.Record.RecordStarted = false;
                // Daily scheduling, alarm triggering and external triggering are all off, with
                // external trigger input 0.
                MainForm.DataChart.Record.ScheduleDaily = false;
                MainForm.DataChart.Record.AlarmTrigEnable = false;
                MainForm.DataChart.Record.ExtTrigEnable = false;
                MainForm.DataChart.Record.ExtTrigInputNo = 0;
                MainForm.DataChart.Record.EventTriggered = false;
                MainForm.DataChart.Record.EventLevel = 0;
                MainForm.DataChart.Record.RecordIsDone = false;
                // The media alarm is disabled, with no notify, no event message, contact 0 and
                // full index 0.
                MainForm.DataChart.Record.MediaAlarmEnable = false;
                MainForm.DataChart.Record.MediaAlarmFullIndex = 0;
                MainForm.DataChart.Record.MediaAlarmNotify = false;
                MainForm.DataChart.Record.MediaAlarmEventMsgEnable = false;
                MainForm.DataChart.Record.MediaAlarmEventMsg = "";
                MainForm.DataChart.Record.MediaAlarmAudioFile = "None";
                MainForm.DataChart.Record.MediaAlarmContact = 0;
                // RecordFileBreakup 0 goes together with the empty RecordBreakupName below.
                MainForm.DataChart.Record.RecordFileBreakup = 0;
                // The last write time is put 20 hours in the past, the same offset used for the
                // calculation blocks' LastReset, so the previous write always looks older than the
                // current time.
                MainForm.DataChart.Record.RecordLastWrite = DateTime.Now.AddHours(-20);
                MainForm.DataChart.Record.RecordBreakupName = "";
                // "INST" is the averaging method name stored by default; any code that compares
                // against it must match these exact characters.
                MainForm.DataChart.Record.RecordAvgMethod = "INST";

                // The original copy's record settings mirror the working copy's line for line.
                // Keep the two blocks in step when changing a default.
                MainForm.OriginalDataChart.Record.DataChartRecording = false;
                MainForm.OriginalDataChart.Record.DataChartArmed = false;
                MainForm.OriginalDataChart.Record.RecordDeviceIndex = -1;
                MainForm.OriginalDataChart.Record.RecordDevName = "";
                MainForm.OriginalDataChart.Record.RecordFolder = "";
                // The original's RecordEnd and RecordStart read the clock again, a few ticks after
                // the working copy's.
                MainForm.OriginalDataChart.Record.RecordEnd = DateTime.Now;
                MainForm.OriginalDataChart.Record.RecordFileName = "";
                MainForm.OriginalDataChart.Record.RecordHeaderStatus = 0;
                MainForm.OriginalDataChart.Record.RecordInterval = 1;
                MainForm.OriginalDataChart.Record.RecordIntervalIndex = 0;
                MainForm.OriginalDataChart.Record.RecordStart = DateTime.Now;
                MainForm.OriginalDataChart.Record.UseRecordStart = false;
                MainForm.OriginalDataChart.Record.UseRecordStop = false;
                MainForm.OriginalDataChart.Record.RecordAlarms = true;
                MainForm.OriginalDataChart.Record.RecordEvents = true;
                MainForm.OriginalDataChart.Record.RecordData = true;
                MainForm.OriginalDataChart.Record.RecordHourIndex = 0;
                MainForm.OriginalDataChart.Record.RecordMinuteIndex = 1;
                MainForm.OriginalDataChart.Record.RecordSecondIndex = 0;
                MainForm.OriginalDataChart.Record.RecordPointIndex = 0;
                MainForm.OriginalDataChart.Record.RecordStarted = false;
                MainForm.OriginalDataChart.Record.ScheduleDaily = false;
                MainForm.OriginalDataChart.Record.AlarmTrigEnable = false;
                MainForm.OriginalDataChart.Record.ExtTrigEnable = false;
                MainForm.OriginalDataChart.Record.ExtTrigInputNo = 0;
                MainForm.OriginalDataChart.Record.EventTriggered = false;
                MainForm.OriginalDataChart.Record.EventLevel = 0;
                MainForm.OriginalDataChart.Record.RecordIsDone = false;
                MainForm.OriginalDataChart.Record.MediaAlarmEnable = false;
                MainForm.OriginalDataChart.Record.MediaAlarmFullIndex = 0;
                MainForm.OriginalDataChart.Record.MediaAlarmNotify = false;
                MainForm.OriginalDataChart.Record.MediaAlarmEventMsgEnable = false;
                MainForm.OriginalDataChart.Record.MediaAlarmEventMsg = "";
                MainForm.OriginalDataChart.Record.MediaAlarmAudioFile = "None";
                MainForm.OriginalDataChart.Record.MediaAlarmContact = 0;
                MainForm.OriginalDataChart.Record.RecordFileBreakup = 0;
                // Same 20-hour offset as the working copy, read from the clock again.
                MainForm.OriginalDataChart.Record.RecordLastWrite = DateTime.Now.AddHours(-20);
                MainForm.OriginalDataChart.Record.RecordBreakupName = "";
                MainForm.OriginalDataChart.Record.RecordAvgMethod = "INST";
        }


    }
}
