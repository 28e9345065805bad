/*
 * Puts a start and an end configuration into a common reset state by writing sn.NullString into
 * their string settings, section by section, and by allocating new arrays where a section's
 * storage is rebuilt. The sections run in a fixed sequence: views, displays with their controls
 * and per-control channels, digital I/O, channels with their current values, system and port
 * settings, alarms, network, languages, passwords and recording. Each section is handled for
 * startConfig first and then repeated for endConfig. Loop bounds come from MaxLimits, mostly
 * startConfig's, so endConfig's arrays must be at least as long as startConfig's limits. Nothing
 * is returned; all results live in the two arguments.
 */
using System;

namespace Navigator6000
{
    /// <summary>
    /// Holds no fields, so an instance carries no state between calls; the method below works only
    /// on the configurations handed to it.
    /// </summary>
    public class ConfigSpaceCompair
    {
        /// <summary>
        /// Both arguments are changed in place, and no value is returned. Neither argument is
        /// checked for null before use. Calling it twice with unchanged limits gives the same end
        /// state, because each write assigns the same value and each rebuilt array is created anew.
        /// </summary>
        public void ConfigCompairSetup(DCconfigCompare.ConfigCompair startConfig, DCconfigCompare.ConfigCompair endConfig)
        {

            // One SomeNames instance supplies the value written everywhere, so whatever
            // sn.NullString yields becomes the reset value for both configurations at once.
            ConstantNameSpace.SomeNames sn = new ConstantNameSpace.SomeNames();

            // Loop counters shared by all sections below: i walks the items of a section, j walks
            // the 24 controls of a display, and k walks the channels within a control.
            int i;
            int j;
            int k;
            // n holds the bound of whichever section is being reset and is reassigned before each
            // section that uses it, so between sections it still holds the previous section's
            // limit.
            int n;

            // Read once from startConfig and reused as the per-control channel count for both
            // configurations, so endConfig's display channel arrays are sized by the start limit,
            // not by endConfig.MaxLimits. It is the same value later read into n for the channel
            // section.
            int numberChans = startConfig.MaxLimits.maxTotalChannels;

            // Views use each configuration's own maxViews, unlike most sections below, so
            // startConfig.Views.View must have at least that many entries or indexing throws
            // IndexOutOfRangeException.
            for (i = 0; i < startConfig.MaxLimits.maxViews; i++)
            {
                startConfig.Views.View[i].Name = sn.NullString;
            }

            // Same reset for endConfig with its own limit, so the two configurations may carry
            // different view counts here.
            for (i = 0; i < endConfig.MaxLimits.maxViews; i++)
            {
                endConfig.Views.View[i].Name = sn.NullString;
            }

            // The display count from startConfig bounds both display loops, so
            // endConfig.Displays.Display must be at least this long.
            n = startConfig.MaxLimits.maxDisplays;

            // For each display the steps run in a required order: name reset, new control array, a
            // channel array for each control, then field resets through those arrays.
            for (i = 0; i < n; i++)
            {
                startConfig.Displays.Display[i].Name = sn.NullString;

                // Replaces any existing control array with 24 default entries. The count is fixed
                // and does not come from MaxLimits, and the earlier array and its channel data are
                // dropped from this display.
                startConfig.Displays.Display[i].Control = new CtrlSpaceCompair.Crtl[24];

                // This allocation pass has to finish before the field pass below, because
                // Channel[k] is indexed there and a freshly created control entry has no channel
                // array yet.
                for (j = 0; j < 24; j++)
                {
                    // Each control gets its own array of numberChans entries; with numberChans of
                    // 0 the array is empty and the k loop below does nothing.
                    startConfig.Displays.Display[i].Control[j].Channel = new MemberSpaceCompair.MemB[numberChans];
                }

                // AutoRotate belongs to Displays as a whole, not to Display[i], so every pass
                // writes the same field. The result after the loop is the same as one write, and
                // with maxDisplays of 0 it is never reset at all.
                startConfig.Displays.AutoRotate = sn.NullString;
                
                // Worked size: with maxDisplays 2 and numberChans 16, each configuration gets 2 ×
                // 24 = 48 controls and 48 × 16 = 768 channel entries, each taking the 12
                // assignments below, 9216 in all, plus 12 more per control.
                for (j = 0; j < 24; j++)
                {
                    for (k = 0; k < numberChans; k++)
                    {
                        // The twelve per-channel fields of the control are reset together. A field
                        // added to MemB keeps its default value unless a matching line is added
                        // here and in the endConfig copy.
                        startConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleLow = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleMid = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleHigh = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].a = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].b = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].BackColor = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].PenColor = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].ChanNo = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].ChanUsed = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].UnitTag = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].EngUnits = sn.NullString;
                        startConfig.Displays.Display[i].Control[j].Channel[k].DecPt = sn.NullString;
                     }
                    
                    // Control-level fields are reset after its channel loop; the order between the
                    // two has no effect because they touch separate fields.
                    startConfig.Displays.Display[i].Control[j].Col = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Row = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Dwell = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Index = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Name = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Speed = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Type = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Vertical = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Number = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].DefaultLow = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].DefaultHigh = sn.NullString;
                    startConfig.Displays.Display[i].Control[j].Enable = sn.NullString;
                }
            }
            
            // Repeats the display reset for endConfig, still bounded by n from
            // startConfig.MaxLimits.maxDisplays.
            for (i = 0; i < n; i++)
            {
                endConfig.Displays.Display[i].Name = sn.NullString;

                // endConfig gets its own new control array, so the two configurations do not share
                // control storage after this call.
                endConfig.Displays.Display[i].Control = new CtrlSpaceCompair.Crtl[24];

                for (j = 0; j < 24; j++)
                {
                    // Sized by numberChans, the start configuration's channel limit, giving
                    // endConfig the same per-control channel count as startConfig.
                    endConfig.Displays.Display[i].Control[j].Channel = new MemberSpaceCompair.MemB[numberChans];
                }

                // Written on each pass, as in the start loop, so after the loop it holds one reset
                // unless maxDisplays is 0.
                endConfig.Displays.AutoRotate = sn.NullString;

                for (j = 0; j < 24; j++)
                {
                    // Same twelve channel fields and, after the k loop, the same twelve control
                    // fields as the start loop, so both configurations end with matching display
                    // shapes.
                    for (k = 0; k < numberChans; k++)
                    {
                        endConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleLow = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleMid = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].ChartScaleHigh = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].a = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].b = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].BackColor = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].PenColor = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].ChanNo = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].ChanUsed = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].UnitTag = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].EngUnits = sn.NullString;
                        endConfig.Displays.Display[i].Control[j].Channel[k].DecPt = sn.NullString;
                    }

                    endConfig.Displays.Display[i].Control[j].Col = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Row = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Dwell = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Index = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Name = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Speed = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Type = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Vertical = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Number = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].DefaultLow = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].DefaultHigh = sn.NullString;
                    endConfig.Displays.Display[i].Control[j].Enable = sn.NullString;
                }
            }

            // Relay count from startConfig bounds both relay loops; the DigIO arrays of both
            // configurations must hold at least maxRelays entries, or indexing throws
            // IndexOutOfRangeException.
            n = startConfig.MaxLimits.maxRelays;

            // The two master enables sit on DigitalIO itself, outside any relay, so they are reset
            // once even when maxRelays is 0.
            startConfig.DigitalIO.InMasterEnable = sn.NullString;
            startConfig.DigitalIO.OutMasterEnable = sn.NullString;
            
            // Ten per-relay fields are reset for each index below maxRelays; entries at or past
            // that bound are left as they were.
            for (i = 0; i < n; i++)
            {
                startConfig.DigitalIO.DigIO[i].OutEnable = sn.NullString;
                startConfig.DigitalIO.DigIO[i].InEnable = sn.NullString;
                startConfig.DigitalIO.DigIO[i].Closed = sn.NullString;
                startConfig.DigitalIO.DigIO[i].RelayNo = sn.NullString;
                startConfig.DigitalIO.DigIO[i].RelayType = sn.NullString;
                startConfig.DigitalIO.DigIO[i].InputFunction = sn.NullString;
                startConfig.DigitalIO.DigIO[i].Resettable = sn.NullString;
                startConfig.DigitalIO.DigIO[i].RelayStatus = sn.NullString;
                startConfig.DigitalIO.DigIO[i].EventMessage = sn.NullString;
                startConfig.DigitalIO.DigIO[i].Inverse = sn.NullString;
            }

            // endConfig's master enables get the same single reset before its relay loop.
            endConfig.DigitalIO.InMasterEnable = sn.NullString;
            endConfig.DigitalIO.OutMasterEnable = sn.NullString;
            
            // Uses n, still holding startConfig's relay limit.
            for (i = 0; i < n; i++)
            {
                endConfig.DigitalIO.DigIO[i].OutEnable = sn.NullString;
                endConfig.DigitalIO.DigIO[i].InEnable = sn.NullString;
                endConfig.DigitalIO.DigIO[i].Closed = sn.NullString;
                endConfig.DigitalIO.DigIO[i].RelayNo = sn.NullString;
                endConfig.DigitalIO.DigIO[i].RelayType = sn.NullString;
                endConfig.DigitalIO.DigIO[i].InputFunction = sn.NullString;
                endConfig.DigitalIO.DigIO[i].Resettable = sn.NullString;
                endConfig.DigitalIO.DigIO[i].RelayStatus = sn.NullString;
                endConfig.DigitalIO.DigIO[i].EventMessage = sn.NullString;
                endConfig.DigitalIO.DigIO[i].Inverse = sn.NullString;
            }
            // The channel count is the same maxTotalChannels value read into numberChans at the
            // start; it bounds both channel loops.
            n = startConfig.MaxLimits.maxTotalChannels;
                
            // Each pass resets one channel's top-level settings, its Point subsection, and the
            // matching CurrentChannelValues entry, so Channels.Channel and
            // CurrentChannelValues.ChannelData must both hold at least n entries.
            for (i = 0; i < n; i++)
            {
                // Seventeen top-level channel fields come first, then the nested Point data.
                startConfig.Channels.Channel[i].Number = sn.NullString;
                startConfig.Channels.Channel[i].OutFmt = sn.NullString;
                startConfig.Channels.Channel[i].Enable = sn.NullString;
                startConfig.Channels.Channel[i].AlarmEnable = sn.NullString;
                startConfig.Channels.Channel[i].EngUnits = sn.NullString;
                startConfig.Channels.Channel[i].Tag = sn.NullString;
                startConfig.Channels.Channel[i].NegEdgeTrig = sn.NullString;
                startConfig.Channels.Channel[i].TcompType = sn.NullString;
                startConfig.Channels.Channel[i].TcompRefChan = sn.NullString;
                startConfig.Channels.Channel[i].PenColor = sn.NullString;
                startConfig.Channels.Channel[i].BackColor = sn.NullString;
                startConfig.Channels.Channel[i].Hi = sn.NullString;
                startConfig.Channels.Channel[i].Low = sn.NullString;
                startConfig.Channels.Channel[i].Mid = sn.NullString;
                startConfig.Channels.Channel[i].Format = sn.NullString;
                startConfig.Channels.Channel[i].Type = sn.NullString;
                startConfig.Channels.Channel[i].ReportOnCmd = sn.NullString;

                // Point data is reached through nested members, each written with its full path;
                // this method creates none of these nested members and only writes into what the
                // channel already holds.
                startConfig.Channels.Channel[i].Point.Type = sn.NullString;
                startConfig.Channels.Channel[i].Point.FieldSize = sn.NullString;
                startConfig.Channels.Channel[i].Point.DegC = sn.NullString;
                startConfig.Channels.Channel[i].Point.Scale.InputOffset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Scale.InputScale = sn.NullString;
                startConfig.Channels.Channel[i].Point.Scale.OutputOffset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Scale.OutputScale = sn.NullString;
                startConfig.Channels.Channel[i].Point.ExcCurrent = sn.NullString;
                startConfig.Channels.Channel[i].Point.Filter.Enable = sn.NullString;
                startConfig.Channels.Channel[i].Point.Filter.Value = sn.NullString;
                startConfig.Channels.Channel[i].Point.Span.Value = sn.NullString;
                startConfig.Channels.Channel[i].Point.Offset.Value = sn.NullString;
                startConfig.Channels.Channel[i].Point.SourceEquation = sn.NullString;
                startConfig.Channels.Channel[i].Point.Equation = sn.NullString;
                startConfig.Channels.Channel[i].Point.SourceCondition = sn.NullString;
                startConfig.Channels.Channel[i].Point.SourceFalse = sn.NullString;
                startConfig.Channels.Channel[i].Point.SourceTrue = sn.NullString;
                startConfig.Channels.Channel[i].Point.FinalCondition = sn.NullString;
                startConfig.Channels.Channel[i].Point.FinalFalse = sn.NullString;
                startConfig.Channels.Channel[i].Point.FinalTrue = sn.NullString;
                startConfig.Channels.Channel[i].Point.F1 = sn.NullString;
                startConfig.Channels.Channel[i].Point.F2 = sn.NullString;
                startConfig.Channels.Channel[i].Point.F3 = sn.NullString;
                startConfig.Channels.Channel[i].Point.F4 = sn.NullString;
                startConfig.Channels.Channel[i].Point.F5 = sn.NullString;
                startConfig.Channels.Channel[i].Point.F6 = sn.NullString;
                startConfig.Channels.Channel[i].Point.Cx = sn.NullString;
                startConfig.Channels.Channel[i].Point.Cy = sn.NullString;
                startConfig.Channels.Channel[i].Point.Cz = sn.NullString;
                startConfig.Channels.Channel[i].Point.Ci = sn.NullString;
                startConfig.Channels.Channel[i].Point.Cj = sn.NullString;
                startConfig.Channels.Channel[i].Point.Ck = sn.NullString;
                startConfig.Channels.Channel[i].Point.CondWasTrue = sn.NullString;
                // Totalize, GatedTimer, MovingAvg and MinMaxAvg share field names such as Days,
                // Hours, Minutes, Seconds and ResetStart, but each is a separate member and gets
                // its own list of resets. The lists differ, so a change to one block does not
                // carry over to the others.
                startConfig.Channels.Channel[i].Point.Totalize.BasePoint = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.FlowRate = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.LowCutoff = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.ExtReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.AutoReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.Days = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.Hours = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.Minutes = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.Seconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.TotalResetSeconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.ResetStart = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.LastReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.DidSYNCreset = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.ResetStartEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.ResetPointIndex = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.ResetPrint = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.AlarmResetEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.AlarmResetChan = sn.NullString;
                startConfig.Channels.Channel[i].Point.Totalize.AlarmResetIndex = sn.NullString;
                // GatedTimer gets sixteen resets: the Totalize list without its three alarm-reset
                // fields.
                startConfig.Channels.Channel[i].Point.GatedTimer.BasePoint = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.FlowRate = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.LowCutoff = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.ExtReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.AutoReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.Days = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.Hours = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.Minutes = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.Seconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.TotalResetSeconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.ResetStart = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.LastReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.DidSYNCreset = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.ResetStartEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.ResetPointIndex = sn.NullString;
                startConfig.Channels.Channel[i].Point.GatedTimer.ResetPrint = sn.NullString;
                // MovingAvg has no FlowRate, LowCutoff, AutoReset or ResetPrint reset here, and
                // adds power-up, rolling-average and monthly fields.
                startConfig.Channels.Channel[i].Point.MovingAvg.BasePoint = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.ExtReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.Days = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.Hours = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.Minutes = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.Seconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.TotalResetSeconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.ResetStart = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.LastReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.DidSYNCreset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.ResetStartEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.ResetPointIndex = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.PwrUpReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.AdjustAtPowerUp = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.RollingAverageEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.RollAvgSampleIntvl = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.RollAvgHours = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.RollAvgDays = sn.NullString;
                startConfig.Channels.Channel[i].Point.MovingAvg.UseMonthly = sn.NullString;
                // MinMaxAvg has no BasePoint reset here; it carries alarm-reset, power-up and
                // monthly fields ending with StartMonth.
                startConfig.Channels.Channel[i].Point.MinMaxAvg.ExtReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.AutoReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.Days = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.Hours = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.Minutes = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.Seconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.TotalResetSeconds = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.ResetStart = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.LastReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.DidSYNCreset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.ResetStartEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.ResetPointIndex = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetEnable = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetChan = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetIndex = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.AdjustAtPowerUp = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.PwrUpReset = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.Monthly = sn.NullString;
                startConfig.Channels.Channel[i].Point.MinMaxAvg.StartMonth = sn.NullString;
                // Thirteen BTU fields, covering the flow and temperature channel references, unit
                // choices and reference conditions, close the Point section.
                startConfig.Channels.Channel[i].Point.BTU.Density = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.Evap = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.SatVapor = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.SatLiquid = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.FlowChan = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.InputTempChan = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.OutputTempChan = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.Imperial = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.Metric = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.Units = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.FlowUnits = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.RefPressure = sn.NullString;
                startConfig.Channels.Channel[i].Point.BTU.RefTemp = sn.NullString;
                
                // Current values share the channel index, so ChannelData[i] is reset alongside the
                // channel's settings; a ChannelData array shorter than n throws here even when
                // Channels.Channel is long enough.
                startConfig.CurrentChannelValues.ChannelData[i].Alarm = sn.NullString;
                startConfig.CurrentChannelValues.ChannelData[i].Event = sn.NullString;
                startConfig.CurrentChannelValues.ChannelData[i].Status = sn.NullString;
            }

            // endConfig's channels use the same n from startConfig, so its Channel and ChannelData
            // arrays must also hold at least startConfig's maxTotalChannels entries.
            for (i = 0; i < n; i++)
            {
                // The field list mirrors the start loop line for line; a field added to one loop
                // and not the other leaves the two configurations reset differently.
                endConfig.Channels.Channel[i].Number = sn.NullString;
                endConfig.Channels.Channel[i].OutFmt = sn.NullString;
                endConfig.Channels.Channel[i].Enable = sn.NullString;
                endConfig.Channels.Channel[i].AlarmEnable = sn.NullString;
                endConfig.Channels.Channel[i].EngUnits = sn.NullString;
                endConfig.Channels.Channel[i].Tag = sn.NullString;
                endConfig.Channels.Channel[i].NegEdgeTrig = sn.NullString;
                endConfig.Channels.Channel[i].TcompType = sn.NullString;
                endConfig.Channels.Channel[i].TcompRefChan = sn.NullString;
                endConfig.Channels.Channel[i].PenColor = sn.NullString;
                endConfig.Channels.Channel[i].BackColor = sn.NullString;
                endConfig.Channels.Channel[i].Hi = sn.NullString;
                endConfig.Channels.Channel[i].Low = sn.NullString;
                endConfig.Channels.Channel[i].Mid = sn.NullString;
                endConfig.Channels.Channel[i].Format = sn.NullString;
                endConfig.Channels.Channel[i].Type = sn.NullString;
                endConfig.Channels.Channel[i].ReportOnCmd = sn.NullString;

                endConfig.Channels.Channel[i].Point.Type = sn.NullString;
                endConfig.Channels.Channel[i].Point.FieldSize = sn.NullString;
                endConfig.Channels.Channel[i].Point.DegC = sn.NullString;
                endConfig.Channels.Channel[i].Point.Scale.InputOffset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Scale.InputScale = sn.NullString;
                endConfig.Channels.Channel[i].Point.Scale.OutputOffset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Scale.OutputScale = sn.NullString;
                endConfig.Channels.Channel[i].Point.ExcCurrent = sn.NullString;
                endConfig.Channels.Channel[i].Point.Filter.Enable = sn.NullString;
                endConfig.Channels.Channel[i].Point.Filter.Value = sn.NullString;
                endConfig.Channels.Channel[i].Point.Span.Value = sn.NullString;
                endConfig.Channels.Channel[i].Point.Offset.Value = sn.NullString;
                endConfig.Channels.Channel[i].Point.SourceEquation = sn.NullString;
                endConfig.Channels.Channel[i].Point.Equation = sn.NullString;
                endConfig.Channels.Channel[i].Point.SourceCondition = sn.NullString;
                endConfig.Channels.Channel[i].Point.SourceFalse = sn.NullString;
                endConfig.Channels.Channel[i].Point.SourceTrue = sn.NullString;
                endConfig.Channels.Channel[i].Point.FinalCondition = sn.NullString;
                endConfig.Channels.Channel[i].Point.FinalFalse = sn.NullString;
                endConfig.Channels.Channel[i].Point.FinalTrue = sn.NullString;
                endConfig.Channels.Channel[i].Point.F1 = sn.NullString;
                endConfig.Channels.Channel[i].Point.F2 = sn.NullString;
                endConfig.Channels.Channel[i].Point.F3 = sn.NullString;
                endConfig.Channels.Channel[i].Point.F4 = sn.NullString;
                endConfig.Channels.Channel[i].Point.F5 = sn.NullString;
                endConfig.Channels.Channel[i].Point.F6 = sn.NullString;
                endConfig.Channels.Channel[i].Point.Cx = sn.NullString;
                endConfig.Channels.Channel[i].Point.Cy = sn.NullString;
                endConfig.Channels.Channel[i].Point.Cz = sn.NullString;
                endConfig.Channels.Channel[i].Point.Ci = sn.NullString;
                endConfig.Channels.Channel[i].Point.Cj = sn.NullString;
                endConfig.Channels.Channel[i].Point.Ck = sn.NullString;
                endConfig.Channels.Channel[i].Point.CondWasTrue = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.BasePoint = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.FlowRate = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.LowCutoff = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.ExtReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.AutoReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.Days = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.Hours = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.Minutes = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.Seconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.TotalResetSeconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.ResetStart = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.LastReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.DidSYNCreset = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.ResetStartEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.ResetPointIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.ResetPrint = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.AlarmResetEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.AlarmResetChan = sn.NullString;
                endConfig.Channels.Channel[i].Point.Totalize.AlarmResetIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.BasePoint = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.FlowRate = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.LowCutoff = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.ExtReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.AutoReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.Days = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.Hours = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.Minutes = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.Seconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.TotalResetSeconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.ResetStart = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.LastReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.DidSYNCreset = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.ResetStartEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.ResetPointIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.GatedTimer.ResetPrint = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.BasePoint = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.ExtReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.Days = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.Hours = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.Minutes = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.Seconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.TotalResetSeconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.ResetStart = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.LastReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.DidSYNCreset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.ResetStartEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.ResetPointIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.PwrUpReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.AdjustAtPowerUp = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.RollingAverageEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.RollAvgSampleIntvl = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.RollAvgHours = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.RollAvgDays = sn.NullString;
                endConfig.Channels.Channel[i].Point.MovingAvg.UseMonthly = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.ExtReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.AutoReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.Days = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.Hours = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.Minutes = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.Seconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.TotalResetSeconds = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.ResetStart = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.LastReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.DidSYNCreset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.ResetStartEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.ResetPointIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetEnable = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetChan = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.AlarmResetIndex = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.AdjustAtPowerUp = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.PwrUpReset = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.Monthly = sn.NullString;
                endConfig.Channels.Channel[i].Point.MinMaxAvg.StartMonth = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.Density = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.Evap = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.SatVapor = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.SatLiquid = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.FlowChan = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.InputTempChan = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.OutputTempChan = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.Imperial = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.Metric = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.Units = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.FlowUnits = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.RefPressure = sn.NullString;
                endConfig.Channels.Channel[i].Point.BTU.RefTemp = sn.NullString;

                // Current values for endConfig are reset in the same pass, as in the start loop.
                endConfig.CurrentChannelValues.ChannelData[i].Alarm = sn.NullString;
                endConfig.CurrentChannelValues.ChannelData[i].Event = sn.NullString;
                endConfig.CurrentChannelValues.ChannelData[i].Status = sn.NullString;
            }

            // System settings are single values with no array, so they are reset without a loop or
            // a limit.
            startConfig.System.Beeper = sn.NullString;
            startConfig.System.MAXchan = sn.NullString;
            startConfig.System._50_60HzReject = sn.NullString;
            startConfig.System.AmbTempCompIndex = sn.NullString;
            startConfig.System.AmbientTempInF = sn.NullString;
            startConfig.System.AmbientTempCorrectionF = sn.NullString;
            startConfig.System.AmbientTempCorrectionC = sn.NullString;
            startConfig.System.WinTimout = sn.NullString;
            startConfig.System.MainBackground = sn.NullString;
            startConfig.System.BackLightEnable = sn.NullString;
            startConfig.System.BackLightLevel = sn.NullString;
            startConfig.System.DisplayLightLevel = sn.NullString;
            startConfig.System.BackLightTimeoutIndex = sn.NullString;
            startConfig.System.AnalogFirmwareVirsion = sn.NullString;
            // Serial port settings are written in the order Port2, Port3, Port1, with five fields
            // each; the order has no effect since each assignment is independent.
            startConfig.System.ComPorts.Port2.Number = sn.NullString;
            startConfig.System.ComPorts.Port2.BaudRate = sn.NullString;
            startConfig.System.ComPorts.Port2.DataBits = sn.NullString;
            startConfig.System.ComPorts.Port2.Parity = sn.NullString;
            startConfig.System.ComPorts.Port2.StopBits = sn.NullString;
            startConfig.System.ComPorts.Port3.Number = sn.NullString;
            startConfig.System.ComPorts.Port3.BaudRate = sn.NullString;
            startConfig.System.ComPorts.Port3.DataBits = sn.NullString;
            startConfig.System.ComPorts.Port3.Parity = sn.NullString;
            startConfig.System.ComPorts.Port3.StopBits = sn.NullString;
            startConfig.System.ComPorts.Port1.Number = sn.NullString;
            startConfig.System.ComPorts.Port1.BaudRate = sn.NullString;
            startConfig.System.ComPorts.Port1.DataBits = sn.NullString;
            startConfig.System.ComPorts.Port1.Parity = sn.NullString;
            startConfig.System.ComPorts.Port1.StopBits = sn.NullString;
            startConfig.System.RecorderModel = sn.NullString;
            startConfig.System.RecorderUnitTag = sn.NullString;
            startConfig.System.PowerUpDisplayName = sn.NullString;
            startConfig.System.ConfigVersion = sn.NullString;
            startConfig.System.UseMousePoint = sn.NullString;
            startConfig.System.DateFMT = sn.NullString;
            startConfig.System.Hr24FMT = sn.NullString;
            startConfig.System.ModBusBaudrate = sn.NullString;
            startConfig.System.ModBusID = sn.NullString;
            startConfig.System.UnitLocation = sn.NullString;
            startConfig.System.ConfigMadeFromName = sn.NullString;

            // Same System and port resets for endConfig, field for field.
            endConfig.System.Beeper = sn.NullString;
            endConfig.System.MAXchan = sn.NullString;
            endConfig.System._50_60HzReject = sn.NullString;
            endConfig.System.AmbTempCompIndex = sn.NullString;
            endConfig.System.AmbientTempInF = sn.NullString;
            endConfig.System.AmbientTempCorrectionF = sn.NullString;
            endConfig.System.AmbientTempCorrectionC = sn.NullString;
            endConfig.System.WinTimout = sn.NullString;
            endConfig.System.MainBackground = sn.NullString;
            endConfig.System.BackLightEnable = sn.NullString;
            endConfig.System.BackLightLevel = sn.NullString;
            endConfig.System.DisplayLightLevel= sn.NullString;
            endConfig.System.BackLightTimeoutIndex = sn.NullString;
            endConfig.System.AnalogFirmwareVirsion = sn.NullString;
            endConfig.System.ComPorts.Port2.Number = sn.NullString;
            endConfig.System.ComPorts.Port2.BaudRate = sn.NullString;
            endConfig.System.ComPorts.Port2.DataBits = sn.NullString;
            endConfig.System.ComPorts.Port2.Parity = sn.NullString;
            endConfig.System.ComPorts.Port2.StopBits = sn.NullString;
            endConfig.System.ComPorts.Port3.Number = sn.NullString;
            endConfig.System.ComPorts.Port3.BaudRate = sn.NullString;
            endConfig.System.ComPorts.Port3.DataBits = sn.NullString;
            endConfig.System.ComPorts.Port3.Parity = sn.NullString;
            endConfig.System.ComPorts.Port3.StopBits = sn.NullString;
            endConfig.System.ComPorts.Port1.Number = sn.NullString;
            endConfig.System.ComPorts.Port1.BaudRate = sn.NullString;
            endConfig.System.ComPorts.Port1.DataBits = sn.NullString;
            endConfig.System.ComPorts.Port1.Parity = sn.NullString;
            endConfig.System.ComPorts.Port1.StopBits = sn.NullString;
            endConfig.System.RecorderModel = sn.NullString;
            endConfig.System.RecorderUnitTag = sn.NullString;
            endConfig.System.PowerUpDisplayName = sn.NullString;
            endConfig.System.ConfigVersion = sn.NullString;
            endConfig.System.UseMousePoint = sn.NullString;
            endConfig.System.DateFMT = sn.NullString;
            endConfig.System.Hr24FMT = sn.NullString;
            endConfig.System.ModBusBaudrate = sn.NullString;
            endConfig.System.ModBusID = sn.NullString;
            endConfig.System.UnitLocation = sn.NullString;
            endConfig.System.ConfigMadeFromName = sn.NullString;


            // Alarm count from startConfig bounds both alarm loops, so both Alarms.Alarm arrays
            // need at least maxAlarms entries.
            n = startConfig.MaxLimits.maxAlarms;

            // The three alarm-wide switches are reset outside the loop, so they are written once
            // even when maxAlarms is 0.
            startConfig.Alarms.MasterEnable = sn.NullString;
            startConfig.Alarms.AlarmMute = sn.NullString;
            startConfig.Alarms.NotifyEnable = sn.NullString;

            // Each alarm gets fourteen resets, two of them inside the nested EventMsg member.
            for (i = 0; i < n; i++)
            {
                startConfig.Alarms.Alarm[i].Number = sn.NullString;
                startConfig.Alarms.Alarm[i].Enable = sn.NullString;
                startConfig.Alarms.Alarm[i].Channel = sn.NullString;
                startConfig.Alarms.Alarm[i].EventMsg.Enable = sn.NullString;
                startConfig.Alarms.Alarm[i].EventMsg.Message = sn.NullString;
                startConfig.Alarms.Alarm[i].Type = sn.NullString;
                startConfig.Alarms.Alarm[i].Contact = sn.NullString;
                startConfig.Alarms.Alarm[i].SetPoint = sn.NullString;
                startConfig.Alarms.Alarm[i].DeadBand = sn.NullString;
                startConfig.Alarms.Alarm[i].RateOfChange = sn.NullString;
                startConfig.Alarms.Alarm[i].Delay = sn.NullString;
                startConfig.Alarms.Alarm[i].Notify = sn.NullString;
                startConfig.Alarms.Alarm[i].StartRecord = sn.NullString;
                startConfig.Alarms.Alarm[i].WavFile = sn.NullString;
            }

            // endConfig's alarm-wide switches and alarms follow with the same n from startConfig.
            endConfig.Alarms.MasterEnable = sn.NullString;
            endConfig.Alarms.AlarmMute = sn.NullString;
            endConfig.Alarms.NotifyEnable = sn.NullString;

            for (i = 0; i < n; i++)
            {
                endConfig.Alarms.Alarm[i].Number = sn.NullString;
                endConfig.Alarms.Alarm[i].Enable = sn.NullString;
                endConfig.Alarms.Alarm[i].Channel = sn.NullString;
                endConfig.Alarms.Alarm[i].EventMsg.Enable = sn.NullString;
                endConfig.Alarms.Alarm[i].EventMsg.Message = sn.NullString;
                endConfig.Alarms.Alarm[i].Type = sn.NullString;
                endConfig.Alarms.Alarm[i].Contact = sn.NullString;
                endConfig.Alarms.Alarm[i].SetPoint = sn.NullString;
                endConfig.Alarms.Alarm[i].DeadBand = sn.NullString;
                endConfig.Alarms.Alarm[i].RateOfChange = sn.NullString;
                endConfig.Alarms.Alarm[i].Delay = sn.NullString;
                endConfig.Alarms.Alarm[i].Notify = sn.NullString;
                endConfig.Alarms.Alarm[i].StartRecord = sn.NullString;
                endConfig.Alarms.Alarm[i].WavFile = sn.NullString;
            }

            // Network settings are single values; ten fields are reset for each configuration,
            // with no limit involved.
            startConfig.Network.IP = sn.NullString;
            startConfig.Network.SubNetMask = sn.NullString;
            startConfig.Network.Domain = sn.NullString;
            startConfig.Network.EmailTo = sn.NullString;
            startConfig.Network.EmailFrom = sn.NullString;
            startConfig.Network.SMTPip = sn.NullString;
            startConfig.Network.SMTPid = sn.NullString;
            startConfig.Network.SMTPpw = sn.NullString;
            startConfig.Network.NtpEnable = sn.NullString;
            startConfig.Network.NTPip = sn.NullString;

            // The same ten network resets for endConfig.
            endConfig.Network.IP = sn.NullString;
            endConfig.Network.SubNetMask = sn.NullString;
            endConfig.Network.Domain = sn.NullString;
            endConfig.Network.EmailTo = sn.NullString;
            endConfig.Network.EmailFrom = sn.NullString;
            endConfig.Network.SMTPip = sn.NullString;
            endConfig.Network.SMTPid = sn.NullString;
            endConfig.Network.SMTPpw = sn.NullString;
            endConfig.Network.NtpEnable = sn.NullString;
            endConfig.Network.NTPip = sn.NullString;


            // Language count from startConfig bounds both loops; only each language's Name is
            // reset.
            n = startConfig.MaxLimits.maxLanguages;

            for (i = 0; i < n; i++)
            {
                startConfig.Languages.Language[i].Name = sn.NullString;
            }

            // endConfig.Languages.Language must hold at least startConfig's maxLanguages entries.
            for (i = 0; i < n; i++)
            {
                endConfig.Languages.Language[i].Name = sn.NullString;
            }

            // Password count from startConfig bounds both password loops.
            n = startConfig.MaxLimits.maxPasswords;

            // Seven fields per password entry are reset; entries at or past maxPasswords are left
            // untouched.
            for (i = 0; i < n; i++)
            {
                startConfig.Passwords.Password[i].Enable = sn.NullString;
                startConfig.Passwords.Password[i].Level = sn.NullString;
                startConfig.Passwords.Password[i].Name = sn.NullString;
                startConfig.Passwords.Password[i].UserId = sn.NullString;
                startConfig.Passwords.Password[i].ExpDate = sn.NullString;
                startConfig.Passwords.Password[i].AutoLogoutIndex = sn.NullString;
                startConfig.Passwords.Password[i].RetryIndex = sn.NullString;
            }

            // The master enable and retry count sit outside the per-entry array, so they are reset
            // once after the loop, even when maxPasswords is 0.
            startConfig.Passwords.MasterEnable.Enable = sn.NullString;
            startConfig.Passwords.Retries = sn.NullString;


            // Same reset for endConfig, using n from startConfig.
            for (i = 0; i < n; i++)
            {
                endConfig.Passwords.Password[i].Enable = sn.NullString;
                endConfig.Passwords.Password[i].Level = sn.NullString;
                endConfig.Passwords.Password[i].Name = sn.NullString;
                endConfig.Passwords.Password[i].UserId = sn.NullString;
                endConfig.Passwords.Password[i].ExpDate = sn.NullString;
                endConfig.Passwords.Password[i].AutoLogoutIndex = sn.NullString;
                endConfig.Passwords.Password[i].RetryIndex = sn.NullString;
            }

            endConfig.Passwords.MasterEnable.Enable = sn.NullString;
            endConfig.Passwords.Retries = sn.NullString;


            // Record storage is rebuilt with a fixed size of 18 rather than a MaxLimits value,
            // replacing any arrays already there; new string arrays start with every entry null.
            startConfig.Record.RecordChannel = new string[18];
            // ChanAlarms is a rectangular 18 by 5 array, indexed as [channel, column] below.
            startConfig.Record.ChanAlarms = new string[18, 5];

            // Unlike the other channel sections, this bound comes from each configuration's own
            // maxTotalChannels. It must not exceed 18: with 20 the write at i = 18 throws
            // IndexOutOfRangeException, and with 16 rows 16 and 17 stay null rather than holding
            // sn.NullString.
            for (i = 0; i < startConfig.MaxLimits.maxTotalChannels; i++)
            {
                startConfig.Record.RecordChannel[i] = sn.NullString;
                // Columns 0 to 4 are written one by one, covering the whole second dimension of
                // ChanAlarms for row i.
                startConfig.Record.ChanAlarms[i, 0] = sn.NullString;
                startConfig.Record.ChanAlarms[i, 1] = sn.NullString;
                startConfig.Record.ChanAlarms[i, 2] = sn.NullString;
                startConfig.Record.ChanAlarms[i, 3] = sn.NullString;
                startConfig.Record.ChanAlarms[i, 4] = sn.NullString;
            }

            // Scalar recording settings follow; they do not depend on the arrays above, so their
            // place after the loop is not required.
            startConfig.Record.DataChartRecording = sn.NullString;
            startConfig.Record.DataChartArmed = sn.NullString;
            startConfig.Record.RecordDeviceIndex = sn.NullString;
            startConfig.Record.RecordDevName = sn.NullString;
            startConfig.Record.RecordFolder = sn.NullString;
            startConfig.Record.RecordEnd = sn.NullString;
            startConfig.Record.RecordFileName = sn.NullString;
            startConfig.Record.RecordHeaderStatus = sn.NullString;
            startConfig.Record.RecordInterval = sn.NullString;
            startConfig.Record.RecordIntervalIndex = sn.NullString;
            startConfig.Record.RecordStart = sn.NullString;
            startConfig.Record.UseRecordStart = sn.NullString;
            startConfig.Record.UseRecordStop = sn.NullString;
            startConfig.Record.RecordAlarms = sn.NullString;
            startConfig.Record.RecordEvents = sn.NullString;
            startConfig.Record.RecordData = sn.NullString;
            startConfig.Record.RecordHourIndex = sn.NullString;
            startConfig.Record.RecordMinuteIndex = sn.NullString;
            startConfig.Record.RecordSecondIndex = sn.NullString;
            startConfig.Record.RecordPointIndex = sn.NullString;
            startConfig.Record.RecordStarted = sn.NullString;
            startConfig.Record.ScheduleDaily = sn.NullString;
            startConfig.Record.AlarmTrigEnable = sn.NullString;
            startConfig.Record.ExtTrigEnable = sn.NullString;
            startConfig.Record.ExtTrigInputNo = sn.NullString;
            startConfig.Record.EventTriggered = sn.NullString;
            startConfig.Record.EventLevel = sn.NullString;
            startConfig.Record.RecordIsDone = sn.NullString;
            startConfig.Record.MediaAlarmEnable = sn.NullString;
            startConfig.Record.MediaAlarmFullIndex = sn.NullString;
            startConfig.Record.MediaAlarmNotify = sn.NullString;
            startConfig.Record.MediaAlarmEventMsgEnable = sn.NullString;
            startConfig.Record.MediaAlarmEventMsg = sn.NullString;
            startConfig.Record.MediaAlarmAudioFile = sn.NullString;
            startConfig.Record.MediaAlarmContact = sn.NullString;
            startConfig.Record.RecordFileBreakup = sn.NullString;
            startConfig.Record.RecordLastWrite = sn.NullString;
            startConfig.Record.RecordBreakupName = sn.NullString;

            // endConfig's record arrays are allocated separately with the same fixed sizes, so the
            // two configurations do not share them.
            endConfig.Record.RecordChannel = new string[18];
            endConfig.Record.ChanAlarms = new string[18, 5];

            // Bounded by endConfig.MaxLimits.maxTotalChannels, so the same ceiling of 18 applies
            // to endConfig's own value.
            for (i = 0; i < endConfig.MaxLimits.maxTotalChannels; i++)
            {
                endConfig.Record.RecordChannel[i] = sn.NullString;
                endConfig.Record.ChanAlarms[i, 0] = sn.NullString;
                endConfig.Record.ChanAlarms[i, 1] = sn.NullString;
                endConfig.Record.ChanAlarms[i, 2] = sn.NullString;
                endConfig.Record.ChanAlarms[i, 3] = sn.NullString;
                endConfig.Record.ChanAlarms[i, 4] = sn.NullString;
            }

            // The endConfig scalar recording fields mirror the start list; RecordBreakupName is
            // the last assignment the method makes.
            endConfig.Record.DataChartRecording = sn.NullString;
            endConfig.Record.DataChartArmed = sn.NullString;
            endConfig.Record.RecordDeviceIndex = sn.NullString;
            endConfig.Record.RecordDevName = sn.NullString;
            endConfig.Record.RecordFolder = sn.NullString;
            endConfig.Record.RecordEnd = sn.NullString;
            endConfig.Record.RecordFileName = sn.NullString;
            endConfig.Record.RecordHeaderStatus = sn.NullString;
            endConfig.Record.RecordInterval = sn.NullString;
            endConfig.Record.RecordIntervalIndex = sn.NullString;
            endConfig.Record.RecordStart = sn.NullString;
            endConfig.Record.UseRecordStart = sn.NullString;
            endConfig.Record.UseRecordStop = sn.NullString;
            endConfig.Record.RecordAlarms = sn.NullString;
            endConfig.Record.RecordEvents = sn.NullString;
            endConfig.Record.RecordData = sn.NullString;
            endConfig.Record.RecordHourIndex = sn.NullString;
            endConfig.Record.RecordMinuteIndex = sn.NullString;
            endConfig.Record.RecordSecondIndex = sn.NullString;
            endConfig.Record.RecordPointIndex = sn.NullString;
            endConfig.Record.RecordStarted = sn.NullString;
            endConfig.Record.ScheduleDaily = sn.NullString;
            endConfig.Record.AlarmTrigEnable = sn.NullString;
            endConfig.Record.ExtTrigEnable = sn.NullString;
            endConfig.Record.ExtTrigInputNo = sn.NullString;
            endConfig.Record.EventTriggered = sn.NullString;
            endConfig.Record.EventLevel = sn.NullString;
            endConfig.Record.RecordIsDone = sn.NullString;
            endConfig.Record.MediaAlarmEnable = sn.NullString;
            endConfig.Record.MediaAlarmFullIndex = sn.NullString;
            endConfig.Record.MediaAlarmNotify = sn.NullString;
            endConfig.Record.MediaAlarmEventMsgEnable = sn.NullString;
            endConfig.Record.MediaAlarmEventMsg = sn.NullString;
            endConfig.Record.MediaAlarmAudioFile = sn.NullString;
            endConfig.Record.MediaAlarmContact = sn.NullString;
            endConfig.Record.RecordFileBreakup = sn.NullString;
            endConfig.Record.RecordLastWrite = sn.NullString;
            endConfig.Record.RecordBreakupName = sn.NullString;
        }

    }
}
