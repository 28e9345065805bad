/*
 * Gathers one recorder configuration in one object. Most tables are allocated here with fixed
 * sizes that equal values in Max (90 alarms, 10 passwords, 50 displays, 18 channels). System,
 * Record, Network and SetupChan are left at their defaults for other code to fill.
 */
using ChannelData;
using ChannelSpace;

namespace DCconfig
{
    public class Config
    {
        public Cdata.SysT System;
        public Cdata.Chan Channels = new Cdata.Chan(18);

        public Cdata.AlrM Alarms = new Cdata.AlrM(90);
        public Cdata.Recor Record;
        public Cdata.NetW Network;
        public Cdata.LanG Languages = new Cdata.LanG(1);
        public Cdata.PassW Passwords = new Cdata.PassW(10);
        public Cdata.DigM DigitalIO = new Cdata.DigM(12);
        public Cdata.DisP Displays = new Cdata.DisP(50);
        public Cdata.ViW Views = new Cdata.ViW(10);
        /// <summary>
        /// Sized 18 like Channels, matching MaxLimits.maxTotalChannels rather than maxChannels.
        /// </summary>
        public CData.CdS CurrentChannelValues = new CData.CdS(18);
        public Max MaxLimits = new Max();

        public Channels SetupChan;
    }
}
