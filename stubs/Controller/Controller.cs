// Stands in for a door controller and its network module: the device that the program reaches over TCP
// (frames of gFunction.Trade) and over UDP (LSEASON/P/RSEASON, 'Z' search) at tComID:PortNum.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Controller
{
    /// <summary>
    /// Usage: Controller.exe port [terminal] [monitor port]. Listens on 127.0.0.1:port (TCP and UDP), and for the module search on UDP 127.0.0.1:65535, and keeps in
    /// memory what the PC writes. While active upload (0x93) is on, each new record is also sent as a 0x32 frame
    /// over UDP to 127.0.0.1:monitor port (default 20001, the program's sSystemPara.PortNum). Console commands: "swipe cardhex door" adds a record, "state" prints the state, "quit".
    /// Frame: 7E, address(4), frame id(2), code, data word(4), length n(2), n bytes, sum of bytes 1..13+n, B7.
    /// </summary>
    class Program
    {
        static readonly byte[] Ack = { 0x05, 0x33 };
        // Setting codes whose data word carries a door/reader slot: in bits 8-15, or 24-31 for 0x25.
        static readonly int[] SlotCodes = { 0x22, 0x25, 0x26, 0x27, 0x28, 0x2B, 0x2E, 0xE0, 0xE1, 0xE2, 0xE8 };
        // Query code -> the setting code whose stored value it returns.
        static readonly Dictionary<int, int> Queries = new Dictionary<int, int>
        {
            { 0x09, 0x08 }, { 0x38, 0x2E }, { 0x39, 0x25 }, { 0x3A, 0x29 }, { 0x3C, 0x27 }, { 0x3E, 0x23 },
            { 0x3F, 0x26 }, { 0x40, 0x22 }, { 0x41, 0x2B }, { 0x42, 0x28 }, { 0x43, 0x2C }, { 0x62, 0x60 },
            { 0x72, 0x71 }, { 0x74, 0x73 }, { 0x87, 0x86 }, { 0x94, 0x93 }, { 0xE3, 0xE0 }, { 0xE4, 0xE1 },
            { 0xE5, 0xE2 }, { 0xE6, 0xE8 }, { 0xF2, 0xF1 }
        };

        class Warrant { public string Key; public byte Code; public byte[] Record; }

        static readonly object Lock = new object();
        static int Port;
        static int Address;
        static bool FixedAddress;
        static readonly List<Warrant> Warrants = new List<Warrant>();
        static readonly List<byte[]> Records = new List<byte[]>();
        static readonly Dictionary<string, byte[]> FirstCards = new Dictionary<string, byte[]>();
        static readonly HashSet<string> DuressCards = new HashSet<string>();
        static byte[] TimePoints = new byte[32];
        static TimeSpan ClockOffset = TimeSpan.Zero;
        static readonly SortedDictionary<int, int> Words = new SortedDictionary<int, int>();
        static readonly Dictionary<int, byte[]> Payloads = new Dictionary<int, byte[]>();
        static byte[] ModuleIP = { 127, 0, 0, 1 };
        static byte[] NewIP;
        static bool LoggedIn;
        static int MonitorPort = 20001;
        const string Versions = "V3.2,H2.0";

        static void Main(string[] args)
        {
            Port = int.Parse(args[0]);
            if (args.Length > 1)
            {
                Address = int.Parse(args[1]);
                FixedAddress = true;
            }
            if (args.Length > 2) MonitorPort = int.Parse(args[2]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            new Thread(() => ServeUdp(udp, udp)) { IsBackground = true }.Start();
            try
            {
                // The module search ('Z') goes to port 65535 of the program's Setup.ini [NetDevice]
                // SearchIP, 127.0.0.1 here; it is answered from the module port.
                UdpClient search = new UdpClient();
                search.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                search.Client.Bind(new IPEndPoint(IPAddress.Loopback, 65535));
                new Thread(() => ServeUdp(search, udp)) { IsBackground = true }.Start();
            }
            catch (SocketException)
            {
            }
            new Thread(ReadConsole) { IsBackground = true }.Start();
            Console.WriteLine("Controller listening on 127.0.0.1:" + Port + " (TCP, UDP)");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void ReadConsole()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try
                {
                    if (w[0] == "swipe" && w.Length >= 3) Swipe(w[1], int.Parse(w[2]));
                    else if (w[0] == "state") PrintState();
                    else if (w[0] == "quit") Environment.Exit(0);
                    else Console.WriteLine("commands: swipe <cardhex> <door> | state | quit");
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] buf = new byte[70000];
                int len = 0, n;
                while ((n = stream.Read(buf, len, buf.Length - len)) > 0)
                {
                    len += n;
                    while (len > 0)
                    {
                        int skip = 1;
                        if (buf[0] == 0x7E)
                        {
                            if (len < 14) break;
                            int total = 16 + (buf[12] << 8) + buf[13];
                            if (len < total) break;
                            if (buf[total - 1] == 0xB7 && buf[total - 2] == Sum(buf, 1, total - 2))
                            {
                                byte[] frame = new byte[total];
                                Array.Copy(buf, frame, total);
                                byte[] reply = Handle(frame);
                                stream.Write(reply, 0, reply.Length);
                                skip = total;
                            }
                            else
                            {
                                Console.WriteLine(Now() + " bad frame dropped");
                            }
                        }
                        Array.Copy(buf, skip, buf, 0, len - skip);
                        len -= skip;
                    }
                }
            }
            catch (Exception)
            {
            }
            client.Close();
        }

        static byte[] Handle(byte[] f)
        {
            int address = (f[1] << 24) | (f[2] << 16) | (f[3] << 8) | f[4];
            byte code = f[7];
            int data = (f[8] << 24) | (f[9] << 16) | (f[10] << 8) | f[11];
            byte[] p = new byte[f.Length - 16];
            Array.Copy(f, 14, p, 0, p.Length);
            byte[] answer;
            lock (Lock)
            {
                if (!FixedAddress) Address = address;
                answer = Answer(code, data, p);
            }
            Console.WriteLine("{0} {1} #{2} code 0x{3:X2} data 0x{4:X8} len {5} -> {6}", Now(), address, (f[5] << 8) | f[6],
                code, data, p.Length, answer.Length > 24 ? Hex(answer, 24) + "... (" + answer.Length + " bytes)" : Hex(answer, answer.Length));

            byte[] r = new byte[16 + answer.Length];
            Array.Copy(f, 0, r, 0, 12);
            r[12] = (byte)(answer.Length >> 8);
            r[13] = (byte)answer.Length;
            Array.Copy(answer, 0, r, 14, answer.Length);
            r[14 + answer.Length] = Sum(r, 1, 14 + answer.Length);
            r[15 + answer.Length] = 0xB7;
            return r;
        }

        static byte[] Answer(byte code, int data, byte[] p)
        {
            switch (code)
            {
                case 0x10:
                case 0x11:
                    StoreWarrant(code, p);
                    return Ack;
                case 0xD1:
                    if (p.Length > 1 && p[0] > 0)
                    {
                        int width = (p.Length - 1) / p[0];
                        for (int i = 0; i < p[0]; i++)
                        {
                            byte[] row = new byte[width];
                            Array.Copy(p, 1 + i * width, row, 0, width);
                            StoreWarrant(0x10, row);
                        }
                    }
                    return Ack;
                case 0x12:
                    Warrants.Clear();
                    return Ack;
                case 0x3B:
                    if (data == 0)
                    {
                        int sorted = Warrants.FindAll(w => w.Code == 0x10).Count;
                        int unsorted = Warrants.Count - sorted;
                        return new byte[] { (byte)(sorted >> 8), (byte)sorted, (byte)(unsorted >> 8), (byte)unsorted };
                    }
                    else
                    {
                        List<Warrant> all = Warrants.FindAll(w => w.Code == 0x10);
                        all.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
                        all.AddRange(Warrants.FindAll(w => w.Code == 0x11));
                        List<byte> o = new List<byte>();
                        for (int i = (data & 0xFFFFFF) - 1, k = 0; i >= 0 && i < all.Count && k < ((data >> 24) & 0xFF); i++, k++)
                        {
                            if (o.Count + 1 + all[i].Record.Length > 1000) break;
                            o.Add(all[i].Code);
                            o.AddRange(all[i].Record);
                        }
                        return o.ToArray();
                    }
                case 0x31:
                    return Word(Records.Count);
                case 0x32:
                    return data >= 1 && data <= Records.Count ? Records[data - 1] : new byte[0];
                case 0xD0:
                    {
                        List<byte> o = new List<byte>();
                        for (int i = (data & 0xFFFFFF) - 1, k = 0; i >= 0 && i < Records.Count && k < ((data >> 24) & 0xFF) && k < 100; i++, k++)
                        {
                            o.AddRange(Records[i]);
                        }
                        return o.ToArray();
                    }
                case 0x1D:
                    Records.Clear();
                    return Ack;
                case 0x1C:
                    if (p.Length >= 6)
                    {
                        try
                        {
                            DateTime t = new DateTime(2000 + FromBcd(p[0]), FromBcd(p[1]), FromBcd(p[2]), FromBcd(p[3]), FromBcd(p[4]), FromBcd(p[5]));
                            ClockOffset = t - DateTime.Now;
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    return Ack;
                case 0x30:
                    {
                        DateTime t = Clock();
                        return new byte[] { Bcd(t.Year % 100), Bcd(t.Month), Bcd(t.Day), Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second), (byte)t.DayOfWeek };
                    }
                case 0x05:
                    TimePoints = new byte[32];
                    Array.Copy(p, TimePoints, Math.Min(p.Length, 32));
                    return Ack;
                case 0x06:
                    return TimePoints;
                case 0x77:
                    DuressCards.Add(Hex(p, p.Length));
                    return Ack;
                case 0x76:
                    DuressCards.Clear();
                    return Ack;
                case 0xEA:
                    FirstCards[Hex(p, Math.Min(3, p.Length))] = p;
                    return Ack;
                case 0xE9:
                    FirstCards.Clear();
                    return Ack;
                case 0xE7:
                    return Word(FirstCards.Count);
                case 0x75:
                case 0x96:
                    return new byte[0];
                case 0x3D:
                    return Encoding.ASCII.GetBytes(Versions);
                case 0xC2:
                    {
                        List<byte> o = new List<byte>();
                        foreach (Warrant w in Warrants) o.AddRange(new ArraySegment<byte>(w.Record, w.Record.Length >= 32 ? 4 : 0, 3));
                        return o.ToArray();
                    }
            }
            int setter;
            if (Queries.TryGetValue(code, out setter))
            {
                byte[] stored;
                if (Payloads.TryGetValue(setter, out stored)) return stored;
                if (Array.IndexOf(SlotCodes, setter) < 0)
                {
                    int value;
                    Words.TryGetValue(setter << 8, out value);
                    return Word(value);
                }
                List<byte> o = new List<byte>();
                foreach (KeyValuePair<int, int> kv in Words)
                {
                    if (kv.Key >> 8 == setter) o.AddRange(Word(kv.Value));
                }
                return o.ToArray();
            }
            int slot = code == 0x25 ? (data >> 24) & 0xFF : Array.IndexOf(SlotCodes, code) >= 0 ? (data >> 8) & 0xFF : 0;
            Words[(code << 8) | slot] = data;
            if (p.Length > 0) Payloads[code] = p;
            return Ack;
        }

        static void StoreWarrant(byte code, byte[] record)
        {
            string key = record.Length >= 32 ? Hex(record, 7) : Hex(record, Math.Min(3, record.Length));
            Warrant w = Warrants.Find(x => x.Key == key);
            if (w == null)
            {
                w = new Warrant { Key = key, Code = code };
                Warrants.Add(w);
            }
            else if (code == 0x10)
            {
                w.Code = code;
            }
            w.Record = record;
        }

        static void Swipe(string cardHex, int door)
        {
            uint card = Convert.ToUInt32(cardHex, 16);
            byte[] c = { (byte)(card >> 16), (byte)(card >> 8), (byte)card };
            lock (Lock)
            {
                int doors = Address > 0 ? Address.ToString()[0] - '0' : 1;
                int reader = doors >= 4 ? door - 1 : doors >= 2 ? (door - 1) * 2 : 0;
                int opera = 9;
                foreach (Warrant w in Warrants)
                {
                    int at = w.Record.Length >= 32 ? 4 : 0;
                    if (w.Record.Length >= at + 3 && w.Record[at] == c[0] && w.Record[at + 1] == c[1] && w.Record[at + 2] == c[2])
                    {
                        opera = ((w.Record[w.Record.Length - 1] >> ((door - 1) * 2)) & 3) != 0 ? 0 : 12;
                        break;
                    }
                }
                DateTime t = Clock();
                int time = ((t.Year % 100) << 26) | (t.Month << 22) | (t.Day << 17) | (t.Hour << 12) | (t.Minute << 6) | t.Second;
                byte[] r = { 0, 0, c[0], c[1], c[2], (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time, (byte)((reader << 6) | opera) };
                Records.Add(r);
                Console.WriteLine("{0} record {1}: {2}", Now(), Records.Count, Hex(r, r.Length));
                int upload;
                if (Words.TryGetValue(0x93 << 8, out upload) && (upload & 1) == 1)
                {
                    byte[] f = new byte[16 + r.Length];
                    f[0] = 0x7E;
                    f[1] = (byte)(Address >> 24); f[2] = (byte)(Address >> 16); f[3] = (byte)(Address >> 8); f[4] = (byte)Address;
                    f[7] = 0x32;
                    f[11] = (byte)Records.Count;
                    f[13] = (byte)r.Length;
                    Array.Copy(r, 0, f, 14, r.Length);
                    f[14 + r.Length] = Sum(f, 1, 14 + r.Length);
                    f[15 + r.Length] = 0xB7;
                    using (UdpClient u = new UdpClient()) u.Send(f, f.Length, new IPEndPoint(IPAddress.Loopback, MonitorPort));
                }
            }
        }

        static void ServeUdp(UdpClient udp, UdpClient answer)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] m;
                try
                {
                    m = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                if (m.Length == 0) continue;
                string text = Encoding.ASCII.GetString(m);
                byte[] r;
                lock (Lock)
                {
                    if (m.Length == 1 && m[0] == 'Z')
                    {
                        r = new byte[34];
                        r[0] = (byte)'Z';
                        r[1] = (byte)'*';
                        Array.Copy(new byte[] { 0x00, 0x1E, 0xC0, 0x00, 0x00, 0x01 }, 0, r, 2, 6);
                        r[8] = (byte)(Port >> 8); r[9] = (byte)Port;
                        Array.Copy(ModuleIP, 0, r, 10, 4);
                        Array.Copy(new byte[] { 127, 0, 0, 1, 255, 0, 0, 0, 127, 0, 0, 1 }, 0, r, 14, 12);
                        r[26] = (byte)(Address >> 8); r[27] = (byte)Address;
                        r[28] = (byte)(Port >> 8); r[29] = (byte)Port;
                    }
                    else if (text.StartsWith("LSEASON") && m.Length >= 11)
                    {
                        LoggedIn = m[7] == ModuleIP[0] && m[8] == ModuleIP[1] && m[9] == ModuleIP[2] && m[10] == ModuleIP[3];
                        r = Encoding.ASCII.GetBytes(LoggedIn ? "A" : "E");
                    }
                    else if (m[0] == 'P' && m.Length >= 6 && LoggedIn)
                    {
                        if (m[1] == 5) NewIP = new byte[] { m[2], m[3], m[4], m[5] };
                        r = Encoding.ASCII.GetBytes("A");
                    }
                    else if (text.StartsWith("RSEASON"))
                    {
                        if (NewIP != null) ModuleIP = NewIP;
                        NewIP = null;
                        LoggedIn = false;
                        r = Encoding.ASCII.GetBytes("A");
                    }
                    else
                    {
                        r = Encoding.ASCII.GetBytes("E");
                    }
                }
                Console.WriteLine("{0} udp {1} -> {2}", Now(), Hex(m, Math.Min(m.Length, 16)), Encoding.ASCII.GetString(r, 0, 1));
                answer.Send(r, r.Length, from);
            }
        }

        static void PrintState()
        {
            lock (Lock)
            {
                Console.WriteLine("address {0}, clock {1:yyyy-MM-dd HH:mm:ss}, warrants {2}, records {3}, first cards {4}, duress cards {5}, module ip {6}",
                    Address, Clock(), Warrants.Count, Records.Count, FirstCards.Count, DuressCards.Count, string.Join(".", ModuleIP));
                foreach (Warrant w in Warrants) Console.WriteLine("  warrant 0x{0:X2} {1}", w.Code, Hex(w.Record, w.Record.Length));
                foreach (byte[] r in Records) Console.WriteLine("  record {0}", Hex(r, r.Length));
                foreach (KeyValuePair<int, int> kv in Words) Console.WriteLine("  code 0x{0:X2} slot {1}: 0x{2:X8}", kv.Key >> 8, kv.Key & 0xFF, kv.Value);
                foreach (KeyValuePair<int, byte[]> kv in Payloads) Console.WriteLine("  payload 0x{0:X2}: {1}", kv.Key, Hex(kv.Value, kv.Value.Length));
                Console.WriteLine("  time points {0}", Hex(TimePoints, TimePoints.Length));
            }
        }

        static DateTime Clock() { return DateTime.Now + ClockOffset; }
        static string Now() { return DateTime.Now.ToString("HH:mm:ss"); }
        static byte[] Word(int v) { return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
        static byte Bcd(int v) { return (byte)(((v / 10) << 4) | (v % 10)); }
        static int FromBcd(byte b) { return (b >> 4) * 10 + (b & 0x0F); }

        static byte Sum(byte[] b, int from, int end)
        {
            int s = 0;
            for (int i = from; i < end; i++) s += b[i];
            return (byte)s;
        }

        static string Hex(byte[] b, int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++) sb.Append(b[i].ToString("X2"));
            return sb.ToString();
        }
    }
}
