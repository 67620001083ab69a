// Stand-in for SQL Server Express, instance SQLEXPRESS, on this machine alone: just enough of it for
// 033_part's DataReaderDemo. It answers the SQL Server Browser on UDP 127.0.0.1:1434, takes the login on
// a TCP port and sends the client on to a user instance on the Unix socket /tmp/sqlexpress.sock, and there
// answers "SELECT column FROM table" with one row for each line of the file table.txt beside it.
// It checks no credential and runs no other SQL.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Every login over TCP gets this user-instance ENVCHANGE and so is sent on to the Unix socket,
/// whether or not its LOGIN7 asked for a user instance. SQL Server sends that change only to a
/// login that requests one.
/// </summary>
class SqlServer
{
    const string Instance = "SQLEXPRESS";
    const string UserInstancePipe = @"\\.\pipe\\tmp\sqlexpress.sock";
    const string UserInstanceSocket = "/tmp/sqlexpress.sock";

    static string dataDir;

    static void Main()
    {
        dataDir = AppDomain.CurrentDomain.BaseDirectory;
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int port = ((IPEndPoint)tcp.LocalEndpoint).Port;

        File.Delete(UserInstanceSocket);
        var pipe = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        Type unixEndPoint = Type.GetType("Mono.Unix.UnixEndPoint, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
        pipe.Bind((EndPoint)Activator.CreateInstance(unixEndPoint, UserInstanceSocket));
        pipe.Listen(5);

        new Thread(() => { while (true) Serve(tcp.AcceptSocket(), false); }) { IsBackground = true }.Start();
        new Thread(() => { while (true) Serve(pipe.Accept(), true); }) { IsBackground = true }.Start();

        var browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
        Console.WriteLine("SQL Server stand-in: instance " + Instance + " on 127.0.0.1:" + port + " and " + UserInstanceSocket);
        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            byte[] ask = browser.Receive(ref from);
            // 0x04: the address of one instance, named after the first byte.
            if (ask.Length < 2 || ask[0] != 4 || !Encoding.ASCII.GetString(ask, 1, ask.Length - 1).TrimEnd('\0').Equals(Instance, StringComparison.OrdinalIgnoreCase))
                continue;
            byte[] text = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;" + Instance + ";IsClustered;No;Version;10.50.1600.1;tcp;" + port + ";;");
            var answer = new MemoryStream();
            answer.WriteByte(5);
            answer.Write(BitConverter.GetBytes((ushort)text.Length), 0, 2);
            answer.Write(text, 0, text.Length);
            browser.Send(answer.ToArray(), (int)answer.Length, from);
        }
    }

    // One connection: PRELOGIN, LOGIN7, then SQL batches until the client closes it.
    static void Serve(Socket socket, bool userInstance)
    {
        new Thread(() => {
            try
            {
                using (var stream = new NetworkStream(socket, true))
                {
                    byte type;
                    while (Receive(stream, out type) is byte[] message)
                    {
                        var reply = new MemoryStream();
                        if (type == 0x12)
                            PreLogin(reply);
                        else if (type == 0x10)
                        {
                            if (!userInstance)
                                EnvChange(reply, 19, UserInstancePipe);
                            // No database, language or packet-size ENVCHANGE goes with this
                            // LOGINACK, unlike SQL Server, which sends those with its login reply.
                            LoginAck(reply);
                        }
                        else if (type == 0x01)
                        {
                            int headers = BitConverter.ToInt32(message, 0);
                            Query(reply, Encoding.Unicode.GetString(message, headers, message.Length - headers));
                        }
                        else
                            continue;
                        Send(stream, reply.ToArray());
                    }
                }
            }
            catch (IOException) { }
        }) { IsBackground = true }.Start();
    }

    static byte[] Receive(Stream stream, out byte type)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header))
                return null;
            type = header[0];
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(stream, body))
                return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 1) == 0);
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer)
    {
        for (int done = 0, n; done < buffer.Length; done += n)
            if ((n = stream.Read(buffer, done, buffer.Length - done)) == 0)
                return false;
        return true;
    }

    // A tabular result, in packets of at most 4096 bytes.
    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        do
        {
            int length = Math.Min(4088, data.Length - offset);
            bool last = offset + length == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, 1, 0 }, 0, 8);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }

    static void PreLogin(MemoryStream reply)
    {
        // VERSION 10.50.1600, ENCRYPTION not supported, INSTOPT, MARS off.
        reply.Write(new byte[] {
            0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
            10, 50, 0x06, 0x40, 0, 0, 0x02, 0, 0 }, 0, 30);
    }

    static void EnvChange(MemoryStream reply, byte type, string value)
    {
        Token(reply, 0xE3, w => { w.Write(type); BVarChar(w, value); BVarChar(w, ""); });
    }

    static void LoginAck(MemoryStream reply)
    {
        Token(reply, 0xAD, w => {
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 });
            BVarChar(w, "SQL Server stand-in");
            w.Write(new byte[] { 10, 50, 0x06, 0x40 });
        });
        Done(reply, 0, 0);
    }

    static void Query(MemoryStream reply, string sql)
    {
        Match select = Regex.Match(sql, @"^\s*SELECT\s+(\w+)\s+FROM\s+(\w+)\s*;?\s*$", RegexOptions.IgnoreCase);
        string[] rows = File.ReadAllLines(Path.Combine(dataDir, select.Groups[2].Value + ".txt"), Encoding.UTF8);
        var w = new BinaryWriter(reply, Encoding.Unicode);
        // COLMETADATA: one NVARCHAR(4000) column with collation Latin1_General_CI_AS.
        w.Write((byte)0x81);
        w.Write((ushort)1);
        w.Write(0);
        w.Write((ushort)1);
        w.Write((byte)0xE7);
        w.Write((ushort)8000);
        w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
        BVarChar(w, select.Groups[1].Value);
        // Each line of the file becomes one row whatever column was named. The column name only
        // labels the result, and every value goes out as NVARCHAR, where SQL Server would return
        // that column's own values and type.
        foreach (string row in rows)
        {
            byte[] text = Encoding.Unicode.GetBytes(row);
            w.Write((byte)0xD1);
            w.Write((ushort)text.Length);
            w.Write(text);
        }
        Done(reply, 0xC1, rows.Length);
    }

    static void Done(MemoryStream reply, ushort command, long rows)
    {
        var w = new BinaryWriter(reply);
        w.Write((byte)0xFD);
        w.Write((ushort)(command == 0 ? 0 : 0x10));
        w.Write(command);
        w.Write(rows);
    }

    // A token with a 2-byte length before its data.
    static void Token(MemoryStream reply, byte type, Action<BinaryWriter> data)
    {
        var body = new MemoryStream();
        data(new BinaryWriter(body, Encoding.Unicode));
        reply.WriteByte(type);
        reply.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
        body.WriteTo(reply);
    }

    static void BVarChar(BinaryWriter w, string value)
    {
        w.Write((byte)value.Length);
        w.Write(Encoding.Unicode.GetBytes(value));
    }
}
