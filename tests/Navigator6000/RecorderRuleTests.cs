/*
 * Checks the decoding rules beneath the recorder jobs against local sockets and files. Poll plays
 * a Modbus TCP device on a loopback port: it answers MyModbus's private ModBusSend with a prepared
 * reply and returns the 12-byte request it received. Modbus gives each test a MyModbus whose
 * private server state holds 18 channels that the test reads afterwards. Other tests round-trip a
 * record file through SaveDB and ReadDB, time out a clock read against a stalling device, and
 * parse DOS and Unix FTP LIST lines.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>The rules the recorder jobs rest on: Modbus frames and their values, record file
	/// blocks, FTP LIST lines.</summary>
	public class RecorderRuleTests
	{
		public RecorderRuleTests() { Recorded.Install(); }

		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>Sends poll request id through MyModbus to a listener that answers with data;
		/// returns the request the listener saw.</summary>
		static byte[] Poll(MyModbus modbus, byte id, byte[] data)
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint when
			// the client connects.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			byte[] request = new byte[12];
			var answer = new Thread(() =>
			{
				using (Socket s = listener.AcceptSocket())
				{
					// Receive can return fewer bytes than asked for, so it loops until all 12
					// request bytes are in.
					for (int n = 0; n < 12; ) n += s.Receive(request, n, 12 - n, SocketFlags.None);
					var reply = new MemoryStream();
					// Reply header: transaction bytes 0 and id, protocol 0, a length of data plus
					// 3 (unit, function and byte count), unit 0, function 4, then the byte count.
					// Because both lengths are single bytes, data must stay at 252 bytes or fewer.
					reply.Write(new byte[] { 0, id, 0, 0, 0, (byte)(data.Length + 3), 0, 4, (byte)data.Length }, 0, 9);
					reply.Write(data, 0, data.Length);
					s.Send(reply.ToArray());
					// The socket stays open briefly so the client can read the reply before the
					// connection closes.
					Thread.Sleep(500);
				}
			});
			answer.Start();
			using (var client = new TcpClient())
			{
				client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
				// ModBusSend is private and is reached by reflection. The test expects it to
				// return false.
				object failed = typeof(MyModbus).GetMethod("ModBusSend", Private).Invoke(modbus, new object[] { id, client, client.GetStream() });
				Assert.False((bool)failed);
			}
			answer.Join();
			listener.Stop();
			return request;
		}

		static MyModbus Modbus(out NavigatorStructClass.S_ChanRequire[] channels)
		{
			// The decoder writes the device clock into element 0 of this static array, so the
			// array must exist. It is created only once and is shared between tests.
			if (MainForm.m_ModbusDeviceMgrServer == null) MainForm.m_ModbusDeviceMgrServer = new NavigatorStructClass.S_ModbusServre[50];
			var modbus = new MyModbus();
			var server = new NavigatorStructClass.S_ModbusServre { channels = new NavigatorStructClass.S_ChanRequire[18] };
			// The channel array is kept before the server goes into the private field, so the test
			// sees whatever the decoder writes into it.
			channels = server.channels;
			typeof(MyModbus).GetField("myModbus", Private).SetValue(modbus, server);
			return modbus;
		}

		[Fact]
		public void ClockStatusesAndValuesAreDecodedFromTheirRegisters()
		{
			MyModbus modbus = Modbus(out var channels);
			// The reply holds 8 clock bytes, then 18 two-byte statuses from offset 8, then 18
			// four-byte floats from offset 44: 8 + 36 + 72 = 116.
			var data = new byte[116];
			// 01:00:00.250 on 2 Jan 2020: ms since midnight, then days since 1 Jan 0001, big-endian.
			BitConverter.GetBytes(IPAddress.HostToNetworkOrder(3600250)).CopyTo(data, 0);
			BitConverter.GetBytes(IPAddress.HostToNetworkOrder(new DateTime(2020, 1, 2).Subtract(DateTime.MinValue).Days)).CopyTo(data, 4);
			data[8] = 0x81; data[9] = 0x05;            // channel 1 status, bit 15 set
			byte[] f = BitConverter.GetBytes(12.5f);    // little-endian b0 b1 b2 b3
			data[44] = f[1]; data[45] = f[0]; data[46] = f[3]; data[47] = f[2];   // low word first, each big-endian
			f = BitConverter.GetBytes(-3.25f);
			data[48] = f[1]; data[49] = f[0]; data[50] = f[3]; data[51] = f[2];

			byte[] request = Poll(modbus, 19, data);

			// The request carries id 19 in its transaction bytes, a length of 6, function 4 and a
			// register count of 18.
			Assert.Equal(new byte[] { 0, 19, 0, 0, 0, 6, 0, 4, 0x17, 0x70, 0, 18 }, request);
			Assert.Equal(new DateTime(2020, 1, 2, 1, 0, 0, 250), MainForm.m_ModbusDeviceMgrServer[0].DeviceTime);
			// Bit 15 of the status word is dropped, so 0x8105 is stored as 0x0105.
			Assert.Equal(0x0105, channels[0].status);
			Assert.Equal(12.5f, channels[0].value);
			Assert.Equal(-3.25f, channels[1].value);
		}

		[Fact]
		public void TagsAreEightBytesAChannel()
		{
			MyModbus modbus = Modbus(out var channels);
			// Eight ASCII bytes for each of 18 channels gives 144 bytes.
			var data = new byte[144];
			System.Text.Encoding.ASCII.GetBytes("BOILER1 TANK").CopyTo(data, 0);
			// Tags are asked for from a different start register, which is checked in request
			// bytes 8 and 9.
			Assert.Equal(new byte[] { 0x10, 0x04 }, new ArraySegment<byte>(Poll(modbus, 17, data), 8, 2));
			Assert.Equal("BOILER1 ", channels[0].pointTag);
			// Tags are not trimmed: a trailing space and zero padding stay in the text.
			Assert.Equal("TANK\0\0\0\0", channels[1].pointTag);
		}

		[Fact]
		public void ClockReadBeforeRecordingGivesUpOnAShortReply()
		{
			// A recorder (on its own loopback address, port 502) that sends 5 of the 17 bytes, the rest only after 8 s.
			var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 502);
			listener.Start();
			var device = new Thread(() =>
			{
				using (Socket s = listener.AcceptSocket())
				{
					s.Send(new byte[5]);
					Thread.Sleep(8000);
					// The late send can fail once the reader has given up and closed its side, so
					// that error is swallowed.
					try { s.Send(new byte[12]); } catch (SocketException) { }
				}
			});
			device.Start();
			var record = new RecordInfoCtl();
			record.m_recordWgt.m_DevicePath = "127.0.0.2";
			// -1 is the expected result when only part of the reply arrives in time.
			Assert.Equal(-1, Ui.Call(record, "GetSyncTimeForDeviceAndPC"));
			// Joining waits out the device's 8-second pause, so its socket is closed before the
			// listener stops.
			device.Join();
			listener.Stop();
		}

		[Fact]
		public void RecordBlocksHoldOnlyTheColumnsTheirMaskNames()
		{
			string file = Path.Combine(Path.GetTempPath(), "blocks" + Guid.NewGuid().ToString("N") + ".dat");
			try
			{
				var saved = new SavedDB();
				saved.Create();
				DataRow row = saved.MyDataSet.Tables["Point"].NewRow();
				row["Type"] = (byte)1;
				row["ID"] = (ushort)7;
				row["Time"] = new DateTime(2020, 1, 2, 3, 4, 5);
				// Bits 0..17 of Control name Chan1..Chan18 and bits 18..35 name Status1..Status18.
				// So bit 2 is Chan3 and bit 20 is Status3.
				row["Control"] = (ulong)((1 << 2) | (1 << 20));   // Chan3 and Status3
				row["Chan3"] = 42.25f;
				row["Status3"] = (byte)9;
				saved.MyDataSet.Tables["Point"].Rows.Add(row);
				Assert.True(new RecordInfoCtl().SaveDB(file, saved.MyDataSet));

				using (var form = new MainForm())
				{
					var db = new DB();
					db.Create();
					Ui.Call(form, "ReadDB", file, db.MyDataSet, true, 0L);
					DataRow read = db.MyDataSet.Tables["Point"].Rows[0];
					Assert.Equal((ushort)7, read["ID"]);
					Assert.Equal(42.25f, (float)read["Chan3"], 1);
					Assert.Equal((byte)9, read["Status3"]);
					Assert.True(float.IsNaN((float)read["Chan1"]));   // no reading yet for a channel left out
					// Time is read back as text, so only the clock part is checked.
					Assert.Contains("03:04:05", (string)read["Time"]);
				}
				// A periodic save to a file that can't be opened (a folder) says so, and the swap to
				// the next buffer completes.
				var record = new RecordInfoCtl();
				// A folder given as the record file cannot be opened for writing, which makes the
				// save fail.
				record.m_recordWgt.m_RecordFile = Path.GetTempPath();
				Assert.Single(Ui.Driving(() => Ui.Call(record, "savetimer_Tick", record, EventArgs.Empty)));
				// After the swap, the first buffer is released and the second becomes the current
				// one.
				Assert.Null(record.ADOdb1);
				Assert.Same(record.ADOdb2, record.ADOdb);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void ListLinesGiveNameSizeDateAndKind()
		{
			using (var form = new MainForm())
			{
				// The list holds a DOS directory line, a DOS file line with a space in its name,
				// and a Unix line with a space in its name.
				form.CreateFTPFileList("\\SD Card", new ArrayList
				{
					"09-28-15  02:30PM       <DIR>          LOG",
					"09-28-15  09:05AM                  589 DC6000 copy.xml",
					"-rw-r--r-- 1 owner group 1200 Sep 28 2015 a b.dat",
				});
				var files = form.m_FTPFileList;
				var dir = (MainForm.FTPFile_S)files[0];
				var dos = (MainForm.FTPFile_S)files[1];
				var unix = (MainForm.FTPFile_S)files[2];
				Assert.False(dir.isFile);
				Assert.Equal("LOG", dir.fileName);
				// DOS times are 12-hour with AM/PM, so 02:30PM is read as 14:30.
				Assert.Equal(new DateTime(2015, 9, 28, 14, 30, 0), dir.fileDT);
				Assert.True(dos.isFile);
				// A file's path is the listed folder joined to its name with a backslash.
				Assert.Equal("\\SD Card\\DC6000 copy.xml", dos.path);
				Assert.Equal(589, dos.fileSize);
				Assert.Equal(new DateTime(2015, 9, 28, 9, 5, 0), dos.fileDT);
				Assert.Equal("a b.dat", unix.fileName);
				Assert.Equal(1200, unix.fileSize);
				// A Unix line that carries a year gives no time of day, so only the date is
				// checked.
				Assert.Equal(new DateTime(2015, 9, 28), unix.fileDT.Date);
			}
		}
	}
}
