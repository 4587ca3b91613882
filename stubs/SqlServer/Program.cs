// Stand-in for SQL Server, used to run GespointSQL and its tests on this machine: it speaks SQL Server's
// wire protocol (TDS) on 127.0.0.1 and runs the SQL on SQLite (one file per catalog). It is not SQL Server.
// Usage: SqlServer <port=1433> <dataFolder> <user> <password>
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
Engine.Dir = Path.GetFullPath(args.Length > 1 ? args[1] : "data");
Directory.CreateDirectory(Engine.Dir);
Engine.Open("master").Dispose();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
Console.Out.Flush();
while (true)
{
    var client = listener.AcceptTcpClient();
    // Each connection is checked against one login taken from the command line, which defaults to
    // user sa with an empty password, unlike SQL Server, which keeps its own set of logins.
    new Thread(() => new Tds(client, args.Length > 2 ? args[2] : "sa", args.Length > 3 ? args[3] : "").Run()) { IsBackground = true }.Start();
}

class Tds(TcpClient c, string user, string pwd)
{
    Stream s;
    Engine e;
    readonly TW w = new();

    public void Run()
    {
        try
        {
            using (c)
            {
                s = c.GetStream();
                while (Read(out byte t) is byte[] p) { Handle(t, p); Send(); }
            }
        }
        catch (IOException) { }
        finally { e?.Dispose(); }
    }

    byte[] Read(out byte type)
    {
        var ms = new MemoryStream();
        type = 0;
        while (true)
        {
            var h = Full(8);
            if (h == null) return null;
            type = h[0];
            var b = Full((h[2] << 8 | h[3]) - 8);
            if (b == null) return null;
            ms.Write(b);
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    byte[] Full(int n)
    {
        var b = new byte[n];
        for (int o = 0, k; o < n; o += k)
            if ((k = s.Read(b, o, n - o)) <= 0) return null;
        return b;
    }

    void Send()
    {
        var d = w.Take();
        int o = 0, id = 1;
        do
        {
            int n = Math.Min(4088, d.Length - o);
            s.Write([4, (byte)(o + n >= d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, (byte)id++, 0]);
            s.Write(d, o, n);
            o += n;
        } while (o < d.Length);
    }

    static string Str(byte[] p, int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);

    /// <summary>
    /// Only prelogin, login, attention, SQL batch and RPC packets are served, and any other type,
    /// such as a transaction manager request, gets an error; SQL Server handles those types as
    /// well.
    /// </summary>
    void Handle(byte t, byte[] p)
    {
        if (t == 0x12) w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 7, 0xD0, 0, 0, 2 });
        else if (t == 0x10) Login(p);
        else if (t == 0x06) w.Done(0x20, 0, 0);
        else if (t == 0x01 && e != null)
        {
            int h = BitConverter.ToInt32(p, 0);
            e.Batch(Encoding.Unicode.GetString(p, h, p.Length - h));
        }
        else if (t == 0x03 && e != null && Rpc(p) is string sql) e.Batch(sql);
        else { w.Error(50000, 16, "Request type not supported by this stand-in."); w.Done(2, 0, 0); }
    }

    // RPC: sp_executesql (procedure id 10) with NVARCHAR parameters of up to 4000 characters: statement,
    // declarations, then the values, which go into the statement as literals. Anything else is left to the
    // caller's error.
    static string Rpc(byte[] p)
    {
        int o = BitConverter.ToInt32(p, 0);
        if (BitConverter.ToUInt16(p, o) != 0xFFFF || BitConverter.ToUInt16(p, o + 2) != 10) return null;
        var vals = new List<(string Name, string Value)>();
        for (o += 6; o < p.Length;)
        {
            string name = Encoding.Unicode.GetString(p, o + 1, p[o] * 2);
            o += 2 + p[o] * 2;
            if (p[o] != 0xE7 || BitConverter.ToUInt16(p, o + 1) == 0xFFFF) return null;
            int n = BitConverter.ToUInt16(p, o + 8);
            o += 10;
            vals.Add((name, n == 0xFFFF ? null : Encoding.Unicode.GetString(p, o, n)));
            if (n != 0xFFFF) o += n;
        }
        if (vals.Count < 2) return null;
        var args = vals.Skip(2).ToDictionary(a => a.Name, a => a.Value == null ? "NULL" : Sql.Q1(a.Value), StringComparer.OrdinalIgnoreCase);
        string st = vals[0].Value;
        return Sql.Render(st, Sql.Lex(st), k => k.K == 'v' && args.TryGetValue(k.T, out var a) ? a : null);
    }

    void Login(byte[] p)
    {
        string u = Str(p, 40), db = Str(p, 68);
        int po = BitConverter.ToUInt16(p, 44), pn = BitConverter.ToUInt16(p, 46) * 2;
        var pb = p.Skip(po).Take(pn).Select(b => { b ^= 0xA5; return (byte)(b << 4 | b >> 4); }).ToArray();
        if ((p[25] & 0x80) != 0 || !u.Equals(user, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pb) != pwd)
        { w.Error(18456, 14, $"Login failed for user '{u}'."); w.Done(2, 0, 0); return; }
        var name = Engine.Find(db == "" ? "master" : db);
        if (name == null)
        { w.Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed."); w.Done(2, 0, 0); return; }
        e = new Engine(name, w);
        w.Env(1, name, "master");
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
        const string prog = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(10 + 2 * prog.Length)); w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 }); w.B(prog); w.Write(new byte[] { 15, 0, 7, 0xD0 });
        w.Env(4, "4096", "4096");
        w.Done(0, 0, 0);
    }
}

// TDS token writer
class TW() : BinaryWriter(new MemoryStream())
{
    int last = -1;
    MemoryStream M => (MemoryStream)BaseStream;

    public byte[] Take()
    {
        if (last >= 0) M.GetBuffer()[last + 1] &= 0xFE;
        var d = M.ToArray();
        M.SetLength(0);
        last = -1;
        return d;
    }

    public bool Any => last >= 0;
    public void B(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void Env(byte t, string n, string o) { Write((byte)0xE3); Write((ushort)(3 + 2 * (n.Length + o.Length))); Write(t); B(n); B(o); }
    public void Done(int st, int cmd, long n) { last = (int)M.Position; Write((byte)0xFD); Write((ushort)(st | 1)); Write((ushort)cmd); Write(n); }

    public void Error(int num, int cls, string msg)
    {
        Write((byte)0xAA); Write((ushort)(14 + 2 * msg.Length)); Write(num); Write((byte)1); Write((byte)cls);
        Write((ushort)msg.Length); Write(Encoding.Unicode.GetBytes(msg)); Write((byte)0); Write((byte)0); Write(0);
    }

    static string Txt(object v) => v is byte[] b ? "0x" + Convert.ToHexString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

    /// <summary>
    /// The column type sent back is picked from the declared type's name and from the values
    /// themselves. Decimal, numeric and money columns go out as float, and types the patterns miss,
    /// such as dates, go out as text, whereas SQL Server sends each column with its own type.
    /// </summary>
    static char Kind(string d, List<object> l)
    {
        d = d.ToLowerInvariant();
        bool real = Regex.IsMatch(d, "dec|num|money|float|real|doub"), intish = Regex.IsMatch(d, "int|bit");
        if (l.Count == 0) return real ? 'f' : d == "bit" ? 'x' : d.Contains("bigint") ? 'l' : intish ? 'i' : Regex.IsMatch(d, "binary|image") ? 'b' : 's';
        if (l.All(v => v is long or double))
        {
            if (real || l.Any(v => v is double)) return 'f';
            if (d == "bit" && l.All(v => (long)v is 0 or 1)) return 'x';
            return !d.Contains("bigint") && l.All(v => (long)v == (int)(long)v) ? 'i' : 'l';
        }
        if (l.All(v => v is byte[])) return l.Any(v => ((byte[])v).Length > 8000) ? 'B' : 'b';
        return l.Any(v => Txt(v).Length > 4000) ? 'S' : 's';
    }

    public void Result(string[] names, string[] decl, List<object[]> rows)
    {
        int n = names.Length;
        var ty = new char[n];
        Write((byte)0x81); Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            ty[i] = Kind(decl[i], rows.Select(r => r[i]).Where(v => v is not DBNull).ToList());
            Write(0); Write((ushort)1);
            Write(ty[i] switch
            {
                'i' => new byte[] { 0x26, 4 }, 'l' => [0x26, 8], 'f' => [0x6D, 8], 'x' => [0x68, 1],
                's' => [0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0x34], 'S' => [0xE7, 0xFF, 0xFF, 9, 4, 0xD0, 0, 0x34],
                'b' => [0xA5, 0x40, 0x1F], _ => [0xA5, 0xFF, 0xFF]
            });
            B(names[i]);
        }
        foreach (var r in rows)
        {
            Write((byte)0xD1);
            for (int i = 0; i < n; i++) Val(ty[i], r[i]);
        }
        Done(0x10, 0xC1, rows.Count);
    }

    void Val(char t, object v)
    {
        bool nul = v is DBNull;
        if (t is 'i' or 'l' or 'f' or 'x')
        {
            Write((byte)(nul ? 0 : t == 'i' ? 4 : t == 'x' ? 1 : 8));
            if (nul) return;
            if (t == 'i') Write((int)(long)v);
            else if (t == 'l') Write((long)v);
            else if (t == 'x') Write((byte)(long)v);
            else Write(Convert.ToDouble(v));
            return;
        }
        var b = nul ? null : t is 'b' or 'B' ? (byte[])v : Encoding.Unicode.GetBytes(Txt(v));
        if (t is 's' or 'b') { Write((ushort)(b?.Length ?? 0xFFFF)); if (b != null) Write(b); return; }
        if (b == null) { Write(ulong.MaxValue); return; }
        Write((ulong)b.Length);
        if (b.Length > 0) { Write(b.Length); Write(b); }
        Write(0);
    }
}
