using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// FTP client for the recorder (port 21, passive mode, binary type), shared by Navigator6000 and
/// DC6FTPManager; it is in the global namespace so both programs' callers find it. Every call is
/// synchronous and pumps no messages. Paths are sent as the callers give them (backslashes).
/// </summary>
public class FTPClient
{
    private const int Port = 21;
    private const int Timeout = 10000;

    private TcpClient m_Control;
    private NetworkStream m_ControlStream;
    private StreamReader m_Reader;
    private TcpClient m_Data;
    private NetworkStream m_DataStream;
    private FileStream m_File;
    private readonly byte[] m_Buffer = new byte[8192];

    /// <summary>False until a login succeeds, and again after Disconnect or a broken link.</summary>
    public bool IsConnected { get; private set; }

    /// <summary>The last reply line from the server, such as "530 Login incorrect.", or null.</summary>
    public string ResponseString { get; private set; }

    /// <summary>Bytes moved by the current transfer, reset by OpenDownload and OpenUpload.</summary>
    public long BytesTotal { get; private set; }

    /// <summary>
    /// Opens the control connection and logs in with USER/PASS. Never throws: a failure leaves
    /// IsConnected false, and ResponseString holds the refusing reply (null when no reply came).
    /// </summary>
    public void Connect(string host, string user, string pass)
    {
        Disconnect();
        ResponseString = null;
        try
        {
            m_Control = new TcpClient();
            IAsyncResult ar = m_Control.BeginConnect(host, Port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(Timeout))
            {
                throw new IOException("Connection to " + host + " timed out.");
            }
            m_Control.EndConnect(ar);
            m_Control.ReceiveTimeout = Timeout;
            m_Control.SendTimeout = Timeout;
            m_ControlStream = m_Control.GetStream();
            m_Reader = new StreamReader(m_ControlStream, Encoding.UTF8);
            IsConnected = true;

            Expect(ReadReply(), 220);
            int code = Command("USER " + user);
            if (code == 331)
            {
                code = Command("PASS " + pass);
            }
            Expect(code, 230);
            Expect(Command("TYPE I"), 200);
        }
        catch (Exception)
        {
            Close();
        }
    }

    /// <summary>Sends QUIT and closes the connection. Never throws.</summary>
    public void Disconnect()
    {
        if (IsConnected)
        {
            try
            {
                Command("QUIT");
            }
            catch (Exception)
            {
            }
        }
        Close();
    }

    /// <summary>CWD to path; throws when the server refuses it.</summary>
    public void ChangeDir(string path)
    {
        Expect(Command("CWD " + path), 250);
    }

    /// <summary>The raw LIST lines of the working directory, without line ends or blank lines.</summary>
    public ArrayList List()
    {
        ArrayList lines = new ArrayList();
        OpenTransfer("LIST");
        using (StreamReader reader = new StreamReader(m_DataStream, Encoding.UTF8))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Trim() != "")
                {
                    lines.Add(line);
                }
            }
        }
        CloseTransfer();
        return lines;
    }

    /// <summary>
    /// Starts a RETR of remoteName from the working directory into localPath (created or
    /// replaced). ResponseString then holds the 150 reply; DoDownload moves the data.
    /// </summary>
    public void OpenDownload(string remoteName, string localPath)
    {
        BytesTotal = 0;
        OpenTransfer("RETR " + remoteName);
        try
        {
            m_File = new FileStream(localPath, FileMode.Create, FileAccess.Write);
        }
        catch (Exception)
        {
            CloseTransfer();
            throw;
        }
    }

    /// <summary>Receives the next chunk into the file: its byte count, or 0 once the transfer has ended.</summary>
    public int DoDownload()
    {
        int n = m_DataStream.Read(m_Buffer, 0, m_Buffer.Length);
        if (n <= 0)
        {
            CloseTransfer();
            return 0;
        }
        m_File.Write(m_Buffer, 0, n);
        BytesTotal += n;
        return n;
    }

    /// <summary>Starts a STOR of the file at localPath as remoteName in the working directory.</summary>
    public void OpenUpload(string localPath, string remoteName)
    {
        BytesTotal = 0;
        FileStream file = new FileStream(localPath, FileMode.Open, FileAccess.Read);
        try
        {
            OpenTransfer("STOR " + remoteName);
        }
        catch (Exception)
        {
            file.Close();
            throw;
        }
        m_File = file;
    }

    /// <summary>Sends the next chunk of the file: its byte count, or 0 once all is sent and stored.</summary>
    public int DoUpload()
    {
        int n = m_File.Read(m_Buffer, 0, m_Buffer.Length);
        if (n <= 0)
        {
            CloseTransfer();
            return 0;
        }
        m_DataStream.Write(m_Buffer, 0, n);
        BytesTotal += n;
        return n;
    }

    /// <summary>DELE; a trailing backslash after the name is dropped. Throws when the server refuses.</summary>
    public void RemoveFile(string path)
    {
        Expect(Command("DELE " + path.TrimEnd('\\')), 250);
    }

    /// <summary>RMD; throws when the server refuses.</summary>
    public void RemoveDir(string path)
    {
        Expect(Command("RMD " + path), 250);
    }

    /// <summary>PWD. Never throws; a broken link leaves IsConnected false and gives null.</summary>
    public string GetWorkingDirectory()
    {
        try
        {
            Expect(Command("PWD"), 257);
            int first = ResponseString.IndexOf('"');
            int last = ResponseString.LastIndexOf('"');
            return last > first ? ResponseString.Substring(first + 1, last - first - 1) : ResponseString.Substring(4);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// PASV, then the command, then the data connection. The command goes first so that the
    /// server answers 150 (not 125); any reply other than 125/150 closes the data side and throws.
    /// </summary>
    private void OpenTransfer(string command)
    {
        Expect(Command("PASV"), 227);
        string reply = ResponseString;
        string[] n = reply.Substring(reply.IndexOf('(') + 1).Split(')')[0].Split(',');
        string host = n[0].Trim() + "." + n[1] + "." + n[2] + "." + n[3];
        int port = int.Parse(n[4]) * 256 + int.Parse(n[5]);

        int code = Command(command);
        if (code != 125 && code != 150)
        {
            throw new IOException(ResponseString);
        }
        try
        {
            m_Data = new TcpClient();
            m_Data.ReceiveTimeout = Timeout;
            m_Data.SendTimeout = Timeout;
            m_Data.Connect(host, port);
            m_DataStream = m_Data.GetStream();
        }
        catch (Exception)
        {
            CloseTransfer();
            throw;
        }
    }

    /// <summary>Closes the file and the data connection, then reads the transfer's final reply.</summary>
    private void CloseTransfer()
    {
        if (m_File != null)
        {
            m_File.Close();
            m_File = null;
        }
        if (m_Data != null)
        {
            m_Data.Close();
            m_Data = null;
            m_DataStream = null;
        }
        int code = ReadReply();
        if (code < 200 || code >= 300)
        {
            throw new IOException(ResponseString);
        }
    }

    /// <summary>Sends one command line and returns the reply code.</summary>
    private int Command(string command)
    {
        if (!IsConnected)
        {
            throw new IOException("Not connected.");
        }
        try
        {
            byte[] line = Encoding.UTF8.GetBytes(command + "\r\n");
            m_ControlStream.Write(line, 0, line.Length);
        }
        catch (Exception)
        {
            Close();
            throw;
        }
        return ReadReply();
    }

    /// <summary>
    /// Reads one reply (the lines of a multi-line reply up to its "NNN text" line) into
    /// ResponseString. A closed or silent link closes the connection and throws.
    /// </summary>
    private int ReadReply()
    {
        try
        {
            string line = m_Reader.ReadLine();
            while (line != null && !(line.Length >= 4 && char.IsDigit(line[0]) && line[3] == ' '))
            {
                line = m_Reader.ReadLine();
            }
            if (line == null)
            {
                throw new IOException("Connection closed by the server.");
            }
            ResponseString = line;
            return int.Parse(line.Substring(0, 3));
        }
        catch (Exception)
        {
            Close();
            throw;
        }
    }

    /// <summary>Throws the server's reply as an IOException unless the code is the wanted one.</summary>
    private void Expect(int code, int wanted)
    {
        if (code != wanted)
        {
            throw new IOException(ResponseString);
        }
    }

    private void Close()
    {
        IsConnected = false;
        if (m_File != null)
        {
            m_File.Close();
            m_File = null;
        }
        if (m_Data != null)
        {
            m_Data.Close();
            m_Data = null;
        }
        if (m_Control != null)
        {
            m_Control.Close();
            m_Control = null;
        }
        m_DataStream = null;
        m_ControlStream = null;
        m_Reader = null;
    }
}
