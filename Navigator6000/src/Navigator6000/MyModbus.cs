/*
 * Polls one recorder over Modbus TCP on a background thread and copies the decoded replies into
 * the channel array of the entry passed to ModbusInit, with the device time going to MainForm's
 * entry at ModbusIndex. ModbusInit sets both WinForms timers to that entry's update rate and
 * starts the thread. Each UpdateTimer tick raises a flag that lets the thread run one poll, while
 * DisplayTimer ticks hand MainForm's entry to MainForm.ModbusUpdateGrid. Every poll reads the
 * time, status and value block, then rereads tags, units, limits and alarm settings only when
 * status bits ask for them. Modbus_ReceiveStop sets a flag that makes the thread close the
 * connection and return.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace Navigator6000
{
    public class MyModbus : IDisposable
    {
        /// <summary>
        /// Forces the first poll after ModbusInit to request every configuration block whatever the
        /// channel status bits say; the polling thread clears it during that poll.
        /// </summary>
        private bool SendAllRegs = true;
        /// <summary>
        /// Stop request, tested at the top of every pass of the polling loop; set by
        /// Modbus_ReceiveStop and by a failed write in ModBusSend, and cleared again by ModbusInit.
        /// </summary>
        public bool m_MdbusTerminate = false;
        /// <summary>
        /// Entry given to ModbusInit: supplies IP and UpdateRate, and its channels array receives
        /// the parsed readings, indexed 0 to 17 by the decoders below.
        /// </summary>
        private NavigatorStructClass.S_ModbusServre myModbus;
        /// <summary>
        /// Compared with MainForm.ModbusForDeviceManager in ModbusInit to decide whether
        /// DisplayTimer starts there.
        /// </summary>
        private String ModbusUsedFor = "";
        /// <summary>
        /// Index into MainForm.m_ModbusDeviceMgrServer of the entry whose DeviceTime is written and
        /// whose IsDeviceManager flag is checked.
        /// </summary>
        public int ModbusIndex = 0;

        private System.Windows.Forms.Timer UpdateTimer;
        /// <summary>
        /// Handshake between UpdateTimer, which sets it on the UI thread, and the polling thread,
        /// which clears it when a poll starts.
        /// </summary>
        private bool UpdateMbusRegs = false;
        /// <summary>
        /// Ticks at the same UpdateRate as UpdateTimer but drives only the grid refresh; the
        /// polling thread does no drawing itself.
        /// </summary>
        private System.Windows.Forms.Timer DisplayTimer;
        /// <summary>
        /// Context of the thread that built this object, used by the polling thread to post work
        /// that must run where the timers were created. When it is null, the polling thread never
        /// turns DisplayTimer on.
        /// </summary>
        private SynchronizationContext UiContext;
        public void Dispose()
        {
        }
        public MyModbus()
        {
            // Read here, on the creating thread; a newly started thread has no context of its own,
            // so it could not be obtained later from the polling thread.
            UiContext = SynchronizationContext.Current;
            // A WinForms timer raises Tick through the message loop of the thread that created it,
            // so this object belongs on the UI thread. Neither timer runs until ModbusInit enables
            // it.
            UpdateTimer = new System.Windows.Forms.Timer();
            UpdateTimer.Tick += new System.EventHandler(UpdateTimer_Tick);

            DisplayTimer = new System.Windows.Forms.Timer();
            DisplayTimer.Tick += new System.EventHandler(DisplayTimer_Tick);

        }

        /// <summary>
        /// Builds a 12-byte Modbus TCP read request: a seven-byte MBAP header with transaction 1,
        /// protocol 0, length 6 and unit 0, then the function code, start address and register
        /// count. For example, (4, 1, 1) gives 00 01 00 00 00 06 00 04 00 01 00 01.
        /// </summary>
        public byte[] CreateModbusReadHeader(
                                                byte functionCode,   // function Code 
                                                int startAddress,        // starting address 
                                                int numberOfRegisters)   // the number of registers requested
        {
            byte[] ModbusData = new byte[12];   // Modbus data array 

            ModbusData[0] = 0x00;       // Transaction identifier - arbitrary value 0x0001 
            ModbusData[1] = 0x01;
            ModbusData[2] = 0x00;      // protocol identifier
            ModbusData[3] = 0x00;
            ModbusData[4] = 0x00;      // length field
            // 6 counts the bytes after the length field: unit identifier, function code, two
            // address bytes and two count bytes.
            ModbusData[5] = (byte)(6);     // length field
            ModbusData[6] = 0x00;      // RecorderUnit identifier
            ModbusData[7] = functionCode;      // FunctionCode

            // now set the starting address
            byte[] startaddress = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)startAddress));
            // HostToNetworkOrder followed by GetBytes yields big-endian bytes on any host, so
            // index 0 is the high byte. The Int16 cast keeps only the low 16 bits of startAddress.
            ModbusData[8] = startaddress[0];
            ModbusData[9] = startaddress[1];
            // GetBytes gives host-order bytes; taking index 1 before index 0 puts the high byte
            // first on a little-endian host, so 18 registers become 00 12.
            byte[] hexdata = BitConverter.GetBytes((short)(numberOfRegisters));
            ModbusData[10] = hexdata[1];
            ModbusData[11] = hexdata[0];


            return ModbusData;
        }
        private void ModbusDisconnect()
        {

            byte[] MbusData;
            MbusData = CreateModbusReadHeader(
                                                MainForm.fctReadInputRegister,          // function code 
                                                1,                                // start address 
                                                1);
        }
        /// <summary>
        /// Starts polling for one server entry. It resets the stop flag and SendAllRegs so the
        /// first poll rereads everything, sets both timer intervals to UpdateRate in milliseconds,
        /// starts the polling thread, then enables UpdateTimer. A WinForms timer rejects an
        /// interval below 1, so a non-positive UpdateRate throws here before any thread starts.
        /// </summary>
        public void ModbusInit(NavigatorStructClass.S_ModbusServre mdbusServer, int modbusIndex, string usage)
        {
            m_MdbusTerminate = false;
            myModbus = mdbusServer;
            ModbusUsedFor = usage;
            SendAllRegs = true;
            ModbusIndex = modbusIndex;


            UpdateTimer.Interval = myModbus.UpdateRate;
            DisplayTimer.Interval = myModbus.UpdateRate;

            // The thread waits a second before connecting and cannot poll before the first tick
            // sets UpdateMbusRegs, so enabling UpdateTimer after Start leaves no gap.
            Thread Mbus = new Thread(ModBus_ServerStart);
            Mbus.Start();
            UpdateTimer.Enabled = true;
            // Value comparison of strings; for any other usage DisplayTimer stays off here, though
            // the polling thread can still turn it on when MainForm's entry has IsDeviceManager
            // set.
            if (ModbusUsedFor == MainForm.ModbusForDeviceManager)
            {
                DisplayTimer.Enabled = true;
            }

        }
        /// <summary>
        /// The timer stays on during the grid update: the polling thread has it switched on, on the
        /// thread that created it, whenever it finds it off.
        /// </summary>
        private void DisplayTimer_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread with the current local time and MainForm's entry at
            // ModbusIndex, whose DeviceTime ModBusSend refreshes on every poll.
            Navigator6000.MainForm.ModbusUpdateGrid(DateTime.Now, MainForm.m_ModbusDeviceMgrServer[ModbusIndex]);
        }
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive while a poll is still running find the flag already true, so they
            // merge into one further poll; polls never overlap or queue up.
            UpdateMbusRegs = true;
        }

        /// <summary>
        /// Body of the polling thread, written as a goto loop: Go connects and Q1 is the top of
        /// each pass. A pass checks the stop flag, idles in 5 ms steps until a tick, reconnects if
        /// the socket reports it is lost, then runs one poll. Every poll outcome, success or
        /// failure, returns to Q1; the thread returns on a stop request or a failed connect.
        /// </summary>
        private void ModBus_ServerStart()
        {
            ushort ModbusStatus = 0;
            Byte Id = 1;
            TcpClient ModBusClient = new TcpClient();
            Stream ModBusStream = null;
            // Delays the first connect by one second after ModbusInit.
            Thread.Sleep(1000);

            Go:
            try
            {
 
                // 502 is the registered Modbus TCP port.
                ModBusClient.Connect(myModbus.IP,502) ;
                ModBusStream = ModBusClient.GetStream();
            }
            catch (Exception expn)
            {
                // A connect failure, whether first or from the reconnect branch below, ends the
                // thread after the message; nothing here retries it.
                MessageBox.Show( expn.Message );
                return;
            }
            // Top of each pass. The stop flag is tested first, so a stop is seen within one 5 ms
            // idle step, or as soon as the running poll returns.
            Q1:
            if (m_MdbusTerminate)
            {
                // Stop path: both timers are switched off, one last single-register read is sent
                // and given 100 ms, then the stream and client are closed and the thread returns.
                // Errors from that write are caught so the closing steps still run; the reply to
                // it is not read.
                UpdateTimer.Enabled = false;
                DisplayTimer.Enabled = false;

                try
                {
    
                    byte[] MbusData = CreateModbusReadHeader(
                                                MainForm.fctReadInputRegister,          // function code 
                                                1,                                // start address 
                                                1);
                    ModBusStream.Write(MbusData, 0, MbusData.Length);
                    Thread.Sleep(100);
                }
                catch
                {
                }
                 ModBusStream.Flush();
                ModBusStream.Close();
                ModBusStream.Dispose();
                
                ModBusClient.Close();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // Idle wait: with no tick pending the thread sleeps 5 ms and checks again, so a poll
            // starts within about 5 ms of a tick.
            if (!UpdateMbusRegs)
            {
                Thread.Sleep(5);
                goto Q1;
            }
            // Connected reports the socket state as of its last operation, so a drop usually shows
            // up here after an I/O call has failed. The old stream is closed and a fresh TcpClient
            // goes back to Go; if that connect fails, the thread ends.
            if (!ModBusClient.Connected)
            {
                ModBusStream.Close();
                ModBusClient = new TcpClient();
                goto Go;
            }
            // Cleared before the poll rather than after, so a tick that arrives during this poll
            // schedules the next one.
            UpdateMbusRegs = false;

            // The enable is posted to UiContext rather than done here. The stop flag is tested
            // again inside the delegate because it runs later on the UI thread, and a stop
            // requested in between must not restart the timer the stop path just turned off.
            if ((!DisplayTimer.Enabled)&&(MainForm.m_ModbusDeviceMgrServer[ModbusIndex].IsDeviceManager)&&(UiContext != null))
            {
                UiContext.Post(delegate { if (!m_MdbusTerminate) DisplayTimer.Enabled = true; }, null);
            }

            Id = 19;
            // Id 19 fetches the time, all 18 statuses and all 18 values in one request; the
            // post-increment still passes 19. A true result means the send failed, so the pass
            // ends before any configuration reread.
            if (ModBusSend(Id++, ModBusClient, ModBusStream))  // time register
                goto Q1;


            // ORs the channel statuses together, so bits 8 to 10 are seen when any channel
            // carries them.
            ModbusStatus = 0;
            // The statuses ORed here were just refreshed by the Id 19 reply, with bit 15 masked
            // off. The loop runs MainForm.MaxChannels times, so that count must not exceed the
            // length of myModbus.channels.
            for( int channel=0; channel< MainForm.MaxChannels; channel++)
            {
                ushort O1 = myModbus.channels[channel].status;
                ModbusStatus |= O1;
            }

            // On the first poll after ModbusInit, all three reread bits are forced on.
            if (SendAllRegs)
                ModbusStatus |= ((1 << 8) | (1 << 9) | (1 << 10) );
            // Bit 8 pulls in bits 9 and 10, so a limit or alarm reread also rereads units and
            // tags. Example: one channel reporting 0x0100 makes ModbusStatus 0x0700, and requests
            // 17, 16 and 3 to 15 all go out; a lone 0x0200 sends only 16, and a lone 0x0400 sends
            // only 17.
            if ((ModbusStatus & (1 << 8)) != 0)
                ModbusStatus |= ((1 << 8) | (1 << 9) | (1 << 10));
            // Cleared whatever the requests below return; from here on, only the status bits
            // select rereads.
            SendAllRegs = false;

            // ModBusSend returns false on success, so the || chain keeps evaluating and sends the
            // selected requests in the order 17, 16, then 3 through 15. The first failure returns
            // true, short-circuits the rest, and the pass ends; both branches lead back to Q1 to
            // wait for the next tick.
            if ((((ModbusStatus & (1 << 10)) != 0) && ModBusSend(17, ModBusClient, ModBusStream)) ||  // PointTag
                (((ModbusStatus & (1 << 9)) != 0) && ModBusSend(16, ModBusClient, ModBusStream)) || // engUnit
                (((ModbusStatus & (1 << 8)) != 0) && (ModBusSend(3, ModBusClient, ModBusStream) ||    // low, mid, high
                                                       ModBusSend(4, ModBusClient, ModBusStream) ||
                                                       ModBusSend(5, ModBusClient, ModBusStream) ||
                                                       ModBusSend(6, ModBusClient, ModBusStream) ||
                                                       ModBusSend(7, ModBusClient, ModBusStream) ||
                                                       ModBusSend(8, ModBusClient, ModBusStream) ||
                                                       ModBusSend(9, ModBusClient, ModBusStream) ||
                                                       ModBusSend(10, ModBusClient, ModBusStream) ||   // alarm setting
                                                       ModBusSend(11, ModBusClient, ModBusStream) ||
                                                       ModBusSend(12, ModBusClient, ModBusStream) ||
                                                       ModBusSend(13, ModBusClient, ModBusStream) ||
                                                       ModBusSend(14, ModBusClient, ModBusStream) ||
                                                       ModBusSend(15, ModBusClient, ModBusStream)   // alarm setting
                                                       )) )
                goto Q1;
                                                 //end setting up
            goto Q1;
        }

        /// <summary>
        /// Sends one Read Input Registers request chosen by Id, waits until enough of the reply is
        /// buffered, and decodes it into myModbus.channels or the device time. Returns false on
        /// success and true on any failure: an Id outside 1 to 19, a write error, a time-out, or an
        /// exception while reading or decoding. Every failure except the unknown Id shows a message
        /// box from the polling thread.
        /// </summary>
        private Boolean ModBusSend(Byte Id, TcpClient ModBusClient, Stream ModBusStream)
        {
            Int32 i, j;
            Int32 B;
            Int32 MinFrameLen;
            Int32 Cntr;
            Byte[] DataArray = new Byte[512];
            Byte[] ByteArray = new Byte[10];
            char[] CharArray = new char[10];
            // Receives the whole reply. The decoders index it from the frame start, with register
            // data beginning at byte 9, after the 7-byte MBAP header, the function code and the
            // byte count.
            Byte[] TempArray = new Byte[2150];
            Single SingleValue;
            Int32 X;
            System.Text.StringBuilder Sb;
            DateTime DeviceTime;
            try
            {
                MinFrameLen = 1;           // error frame length
                DataArray[0] = 0;       // Transaction identifier - arbitrary value 0x0001 
                // The transaction identifier's low byte is the Id, so each request type carries
                // its own identifier.
                DataArray[1] = Id;
                DataArray[2] = 0x00;      // protocol identifier
                DataArray[3] = 0x00;
                DataArray[4] = 0x00;          // length field
                DataArray[5] = 6;             // length field
                DataArray[6] = 0x00;          // RecorderUnit identifier
                DataArray[7] = 4;     // FunctionCode

                // Each case sets the start address bytes and MinFrameLen, the byte count that must
                // be buffered before the reply is read. For example, Id 2 parses statuses up to
                // index 10 + 17×2 = 44 and waits for 45 bytes; Id 1 parses floats up to 9 + 17×4 +
                // 3 = 80 and waits for 81; Id 19 reaches 53 + 17×4 + 3 = 124 and waits for 125.
                switch (Id)
                {
                    case 1:
                        DataArray[8] = 0x11;           // starting address
                        DataArray[9] = 0x09;    // 
                        MinFrameLen = 81;
                        break;

                    case 2:
                        DataArray[8] = 0xB;           // starting address
                        DataArray[9] = 0xF0;    // 
                        MinFrameLen = 45;
                        break;

                    case 3:
                        DataArray[8] = 0x11;           // starting address
                        DataArray[9] = 0x6D;    // 
                        MinFrameLen = 81;
                        break;

                    case 4:
                        DataArray[8] = 0x11;           // starting address
                        DataArray[9] = 0xD1;    // 
                        MinFrameLen = 81;
                        break;

                    case 5:
                        DataArray[8] = 0x12;           // starting address
                        DataArray[9] = 0x35;    // 
                        MinFrameLen = 81;
                        break;

                    case 6:
                        DataArray[8] = 0x12;           // starting address
                        DataArray[9] = 0x99;    // 
                        MinFrameLen = 81;
                        break;

                    case 7:
                        DataArray[8] = 0x12;           // starting address
                        DataArray[9] = 0xfd;    // 
                        MinFrameLen = 81;
                        break;

                    case 8:
                        DataArray[8] = 0x13;           // starting address
                        DataArray[9] = 0x61;    // 
                        MinFrameLen = 81;
                        break;

                    case 9:
                        DataArray[8] = 0x13;           // starting address
                        DataArray[9] = 0xc5;    // 
                        MinFrameLen = 81;
                        break;

                    case 10:
                        DataArray[8] = 0x14;           // starting address
                        DataArray[9] = 0x29;    // 
                        MinFrameLen = 81;
                        break;

                    case 11:
                        DataArray[8] = 0x0C;           // starting address
                        DataArray[9] = 84;    // 
                        MinFrameLen = 45;
                        break;

                    case 12:
                        DataArray[8] = 0x0C;           // starting address
                        DataArray[9] = 184;    // 
                        MinFrameLen = 45;
                        break;

                    case 13:
                        DataArray[8] = 0x0D;           // starting address
                        DataArray[9] = 0x1c;    // 
                        MinFrameLen = 45;
                        break;

                    case 14:
                        DataArray[8] = 0x0D;           // starting address
                        DataArray[9] = 0x80;    // 
                        MinFrameLen = 45;
                        break;

                    case 15:
                        DataArray[8] = 0x0D;           // starting address
                        DataArray[9] = 0xe4;    // 
                        MinFrameLen = 45;
                        break;

                    case 16:
                        DataArray[8] = 0x0F;           // starting address
                        DataArray[9] = 0xA0;    // 
                        MinFrameLen = 152;
                        break;

                    case 17:
                        DataArray[8] = 0x10;           // starting address
                        DataArray[9] = 0x4;    // 
                        MinFrameLen = 152;
                        break;

                    case 18:
                        DataArray[8] = 0x11;           // starting address
                        DataArray[9] = 0x2D;    // 
                        MinFrameLen = 17;
                        break;

                    case 19:
                        DataArray[8] = 0x17;           // starting address
                        DataArray[9] = 0x70;    // 
                        MinFrameLen = 125;
                        break;

                    default:
                       // An unknown Id sends nothing and counts as a failure, without a message.
                       return true;
                }

                // Every Id requests 0x0012 = 18 registers.
                DataArray[10] = 0;          // high byte of register count
                DataArray[11] = 0x12;          // low byte of register count
                // Bytes still pending from an earlier reply, such as one that arrived after a
                // time-out, are read off first so this request's reply starts at TempArray[0].
                // More than 2150 pending bytes would not fit TempArray, so Read throws and the
                // outer catch reports a failure.
                Cntr = ModBusClient.Available;
                if (Cntr > 0)
                {
                    ModBusStream.Read(TempArray, 0, Cntr); // throw away garbage
                }
                try
                {
                    ModBusStream.Write(DataArray, 0, 12);  // send request
                }
                catch (Exception expn)
                {
                    // A failed write also raises the stop flag, so on its next pass the polling
                    // thread closes the connection instead of trying to reconnect.
                    MessageBox.Show("Machine "+myModbus.IP+": "+ expn.Message);
                    Modbus_ReceiveStop();
                    return true;
                }
                ModBusStream.Flush();
                // j counts 5 ms steps without new data, and X holds the byte count seen at the
                // previous check. The wait gives up once j passes 1200, roughly six seconds with
                // no progress.
                j = 0;
                X = 0;
                Go:
                Application.DoEvents();
                Cntr = ModBusClient.Available;
                if (j > 1200)
                {
                    MessageBox.Show("Time out.");
                    return true;
                }
                if (Cntr == 0)      // wait here until recorder responds
                {
                    Thread.Sleep(5);
                    j++;
                    goto Go;
                }
                // A partial reply resets j whenever more bytes have come in, so the time-out
                // measures silence, not total wait. Example: 20 of 45 bytes arrive, so j = 0 and X
                // = 20; each later check that still sees 20 adds one to j. A Modbus exception
                // reply is 9 bytes, below every MinFrameLen here, so it ends on the time-out path.
                if (Cntr < MinFrameLen)
                {
                    if (Cntr <= X)      // no new bytes since last check
                    {
                        j++;
                        Thread.Sleep(5);
                    }
                    else
                    {
                        j = 0;
                    }
                    X = Cntr;
                    goto Go;
                }
                // Reads everything available, which can be more than MinFrameLen; the decoders use
                // fixed offsets from the frame start.
                ModBusStream.Read(TempArray, 0, Cntr);

                switch (Id)
                {
                    case 19:        // time register
                        // Each 32-bit word arrives high byte first. Filling ByteArray in reverse
                        // lets BitConverter, which reads host order, produce the value on a
                        // little-endian host.
                        ByteArray[0] = TempArray[12];  // uint32 get number of milliseconds
                        ByteArray[1] = TempArray[11];  // since start of day.
                        ByteArray[2] = TempArray[10];
                        ByteArray[3] = TempArray[9];
                        UInt32 MsTime32 = BitConverter.ToUInt32(ByteArray, 0);

                        ByteArray[0] = TempArray[16];  // uint32 days since 1JAN0001
                        ByteArray[1] = TempArray[15];
                        ByteArray[2] = TempArray[14];
                        ByteArray[3] = TempArray[13];
                        UInt32 DayCount32 = BitConverter.ToUInt32(ByteArray, 0);
                        
                        // The day count and milliseconds are added to DateTime.MinValue. A count
                        // past DateTime.MaxValue throws, which the outer catch reports as a
                        // failure. Example: 1 day and 90,000 ms give one day, one minute and
                        // thirty seconds after MinValue.
                        DeviceTime = new DateTime(1,1,1,0,0,0);
                        DeviceTime = DeviceTime.AddDays((double)DayCount32);
                        DeviceTime = DeviceTime.AddMilliseconds((double)MsTime32);
                        // Stored in MainForm's entry, the one DisplayTimer_Tick passes on, not in
                        // myModbus.
                        MainForm.m_ModbusDeviceMgrServer[ModbusIndex].DeviceTime = DeviceTime;
                     
                        i = 0;
                        do
                        {
                            // The 18 statuses sit at bytes 17 to 52, two per channel, high byte
                            // first. Bit 15 is masked off, so bytes 81 00 store 0x0100, which sets
                            // bit 8 and makes the poll loop reread limits, alarms, units and tags.
                            B = TempArray[17 + i * 2];       // high byte
                            B <<= 8;
                            B |= TempArray[18 + i * 2];      // low byte
                            B &= 0x7FFF;                // mask off MSB
                            myModbus.channels[i].status = (ushort)B;
                            i++;
                        }
                        while (i < 18);

                        i = 0;
                        do
                        {
                            // The 18 floats sit at bytes 53 to 124, each sent as two registers
                            // with the low 16 bits first and each register high byte first. The
                            // [1],[0],[3],[2] order rebuilds little-endian bytes: wire bytes 00 00
                            // 3F 80 become 00 00 80 3F, which is 1.0f on a little-endian host.
                            ByteArray[0] = TempArray[53 + i * 4 + 1];
                            ByteArray[1] = TempArray[53 + i * 4];
                            ByteArray[2] = TempArray[53 + i * 4 + 3];
                            ByteArray[3] = TempArray[53 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].value = SingleValue;
                            i++;
                        }
                        while (i < 18);


                        break;

                    // Same float layout as the Id 19 values, but starting at byte 9.
                    case 1:     // float
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].value = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;

                    // Same status layout and bit 15 mask as in Id 19, starting at byte 9.
                    case 2:     // status
                        i = 0;
                        do
                        {
                            B = TempArray[9 + i * 2];       // high byte
                            B <<= 8;
                            B |= TempArray[10 + i * 2];      // low byte
                            B &= 0x7FFF;                // mask off MSB
                            myModbus.channels[i].status = (ushort)B;
                            i++;
                        }
                        while (i < 18);
                        break;

                    // Ids 3 to 10 each decode 18 floats with the Id 19 value layout from byte 9;
                    // they differ only in which channel field they fill.
                    case 3:     // low limit
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].low = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 4:     // Mid limit
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].mid = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 5:     // High limit
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].high = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 6:     // 1 alarm  SP
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].alarm1SP = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 7:     // 2 alarm  SP
                        i = 0;
                        do
                        {
                              ByteArray[0] = TempArray[9 + i * 4 + 1];
                              ByteArray[1] = TempArray[9 + i * 4];
                              ByteArray[2] = TempArray[9 + i * 4 + 3];
                              ByteArray[3] = TempArray[9 + i * 4 + 2];
                              SingleValue = BitConverter.ToSingle(ByteArray, 0);
                              myModbus.channels[i].alarm2SP = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;

                    case 8:     // 3 alarm  SP
                        i = 0;
                        do
                        {
                              ByteArray[0] = TempArray[9 + i * 4 + 1];
                              ByteArray[1] = TempArray[9 + i * 4];
                              ByteArray[2] = TempArray[9 + i * 4 + 3];
                              ByteArray[3] = TempArray[9 + i * 4 + 2];
                              SingleValue = BitConverter.ToSingle(ByteArray, 0);
                              myModbus.channels[i].alarm3SP = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 9:     // 4 alarm  SP
                        i = 0;
                        do
                        {

                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].alarm4SP = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    case 10:     // 5 alarm  SP
                        i = 0;
                        do
                        {
                            ByteArray[0] = TempArray[9 + i * 4 + 1];
                            ByteArray[1] = TempArray[9 + i * 4];
                            ByteArray[2] = TempArray[9 + i * 4 + 3];
                            ByteArray[3] = TempArray[9 + i * 4 + 2];
                            SingleValue = BitConverter.ToSingle(ByteArray, 0);
                            myModbus.channels[i].alarm5SP = SingleValue;
                            i++;
                        }
                        while (i < 18);
                        break;


                    // Ids 11 to 15 decode 18 16-bit words like the statuses, with bit 15 masked,
                    // into the five alarm type fields.
                    case 11:     // 1 alarm  Type
                        i = 0;
                        do
                        {
                              B = TempArray[9 + i * 2];       // high byte
                              B <<= 8;
                              B |= TempArray[10 + i * 2];      // low byte

                              B &= 0x7FFF;                // mask off MSB
                              myModbus.channels[i].alarm1Type = (ushort)B;

                            i++;
                        }
                        while (i < 18);
                        break;


                   case 12:     // 2 alarm  Type
                        i = 0;
                        do
                        {
                              B = TempArray[9 + i * 2];       // high byte
                              B <<= 8;
                              B |= TempArray[10 + i * 2];      // low byte
                              B &= 0x7FFF;                // mask off MSB
                              myModbus.channels[i].alarm2Type = (ushort)B;

                            i++;
                        }
                        while (i < 18);
                        break;


                    case 13:     // 3 alarm  Type
                        i = 0;
                        do
                        {
                              B = TempArray[9 + i * 2];       // high byte
                              B <<= 8;
                              B |= TempArray[10 + i * 2];      // low byte
                              B &= 0x7FFF;                // mask off MSB
                              myModbus.channels[i].alarm3Type = (ushort)B;

                            i++;
                        }
                        while (i < 18);
                        break;


                    case 14:     // 4 alarm  Type
                        i = 0;
                        do
                        {
                              B = TempArray[9 + i * 2];       // high byte
                              B <<= 8;
                              B |= TempArray[10 + i * 2];      // low byte
                              B &= 0x7FFF;                // mask off MSB
                              myModbus.channels[i].alarm4Type = (ushort)B;

                            i++;
                        }
                        while (i < 18);
                        break;


                    case 15:     // 5 alarm  Type
                        i = 0;
                        do
                        {
                              B = TempArray[9 + i * 2];       //high byte
                              B <<= 8;
                              B |= TempArray[10 + i * 2];      // low byte
                              B &= 0x7FFF;                // mask off MSB
                              myModbus.channels[i].alarm5Type = (ushort)B;

                            i++;
                        }
                        while (i < 18);
                        break;


                    // Eight bytes per channel, at bytes 9 to 152. Each byte becomes the char with
                    // the same code (0 to 255), and nothing is trimmed, so zero or space padding
                    // stays in the string.
                    case 16:     // String,engUnit
                        i = 0;
                        do
                        {
                            CharArray[0] = (char)TempArray[9 + i * 8];
                            CharArray[1] = (char)TempArray[9 + i * 8 + 1];
                            CharArray[2] = (char)TempArray[9 + i * 8 + 2];
                            CharArray[3] = (char)TempArray[9 + i * 8 + 3];
                            CharArray[4] = (char)TempArray[9 + i * 8 + 4];
                            CharArray[5] = (char)TempArray[9 + i * 8 + 5];
                            CharArray[6] = (char)TempArray[9 + i * 8 + 6];
                            CharArray[7] = (char)TempArray[9 + i * 8 + 7];
                            Sb = new System.Text.StringBuilder();
                            Sb.Append(CharArray, 0, 8);
                            myModbus.channels[i].engUnit = Sb.ToString();
                            i++;
                        }
                        while (i < 18);
                        break;


                    // Same eight-byte layout as Id 16, stored into pointTag.
                    case 17:     // String pointTag
                        i = 0;
                        do
                        {
                            CharArray[0] = (char)TempArray[9 + i * 8];
                            CharArray[1] = (char)TempArray[9 + i * 8 + 1];
                            CharArray[2] = (char)TempArray[9 + i * 8 + 2];
                            CharArray[3] = (char)TempArray[9 + i * 8 + 3];
                            CharArray[4] = (char)TempArray[9 + i * 8 + 4];
                            CharArray[5] = (char)TempArray[9 + i * 8 + 5];
                            CharArray[6] = (char)TempArray[9 + i * 8 + 6];
                            CharArray[7] = (char)TempArray[9 + i * 8 + 7];
                            Sb = new System.Text.StringBuilder();
                            Sb.Append(CharArray, 0, 8);
                            myModbus.channels[i].pointTag = Sb.ToString();
                            i++;
                        }
                        while (i < 18);
                        break;
                    // Decodes only the two time words of the Id 19 layout, with no channel data.
                    case 18:        // time register
                        ByteArray[0] = TempArray[12];  // uint32 get number of milliseconds
                        ByteArray[1] = TempArray[11];  // since start of day.
                        ByteArray[2] = TempArray[10];
                        ByteArray[3] = TempArray[9];
                        UInt32 XTime32_imp = BitConverter.ToUInt32(ByteArray, 0);

                        ByteArray[0] = TempArray[16];  // uint32 days since 1JAN0001
                        ByteArray[1] = TempArray[15];
                        ByteArray[2] = TempArray[14];
                        ByteArray[3] = TempArray[13];
                        UInt32 Days32 = BitConverter.ToUInt32(ByteArray, 0);
                        
                        DeviceTime = new DateTime(1,1,1,0,0,0);
                        DeviceTime = DeviceTime.AddDays((double)Days32);
                        DeviceTime = DeviceTime.AddMilliseconds((double)XTime32_imp);
                        MainForm.m_ModbusDeviceMgrServer[ModbusIndex].DeviceTime = DeviceTime;
                       
                        break;


                }

                // Reached after any Id from 1 to 19 is decoded; false tells the caller the request
                // succeeded.
                return false;
            }
            catch (Exception expn)
            {
                // Any other exception, from Read, from indexing the reply or from DateTime
                // arithmetic, is shown and reported as a failure, so the poll loop abandons the
                // current pass.
                MessageBox.Show(expn.Message);
                return true;
            }
        }
        /// <summary>
        /// Only raises the stop flag and returns at once. The polling thread closes the connection
        /// when it next reaches Q1, which may be after the current request finishes or times out.
        /// </summary>
        public void Modbus_ReceiveStop()
        {
            m_MdbusTerminate = true;
        }
    }
}
