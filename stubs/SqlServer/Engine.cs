/*
 * Imitates a SQL Server session over per-catalog SQLite files in Dir: Batch splits text into
 * statements, Run handles CREATE, DROP PROC, ALTER TABLE and EXEC itself and passes the rest to
 * SQLite after rewriting T-SQL bits, and results or errors go to the TW writer. Table and
 * procedure definitions are kept as JSON in the __ss_meta table, and catalog views are rebuilt as
 * temp tables on each reference.
 */
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using static Sql;

// One session's catalog: runs batches on SQLite and writes the TDS answer.
class Engine : IDisposable
{
    public static string Dir;
    static readonly JsonSerializerOptions J = new() { IncludeFields = true };
    static readonly string[] Views = ["information_schema.tables", "information_schema.columns", "information_schema.constraint_column_usage", "information_schema.routines", "sys.databases", "sysobjects"];
    readonly SqliteConnection db;
    readonly string cat;
    readonly TW w;

    public Engine(string name, TW tw) { cat = name; w = tw; db = Open(name); }
    public void Dispose() => db.Dispose();

    static IEnumerable<string> Cats() => Directory.GetFiles(Dir).Where(f => f.EndsWith(".db")).Select(Path.GetFileNameWithoutExtension).Order(StringComparer.OrdinalIgnoreCase);
    public static string Find(string name) => Cats().FirstOrDefault(f => f.Equals(name, CI));

    public static SqliteConnection Open(string name)
    {
        var c = new SqliteConnection("Data Source=" + Path.Combine(Dir, name + ".db"));
        c.Open();
        using var k = c.CreateCommand();
        k.CommandText = "PRAGMA legacy_alter_table=ON; CREATE TABLE IF NOT EXISTS __ss_meta(name TEXT COLLATE NOCASE, kind TEXT, def TEXT, crdate TEXT, PRIMARY KEY(name, kind))";
        k.ExecuteNonQuery();
        return c;
    }

    SqliteCommand Cmd(string sql, object[] a)
    {
        var c = db.CreateCommand();
        c.CommandText = sql;
        for (int i = 0; i < a.Length; i++) c.Parameters.AddWithValue("$" + i, a[i] ?? DBNull.Value);
        return c;
    }

    void Exec(string sql, params object[] a) { using var c = Cmd(sql, a); c.ExecuteNonQuery(); }

    List<object[]> Query(string sql, params object[] a)
    {
        using var c = Cmd(sql, a);
        using var r = c.ExecuteReader();
        var l = new List<object[]>();
        while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); l.Add(v); }
        return l;
    }

    void Tx(Action a)
    {
        Exec("SAVEPOINT ss");
        try { a(); Exec("RELEASE ss"); }
        catch { Exec("ROLLBACK TO ss"); Exec("RELEASE ss"); throw; }
    }

    public void Batch(string sql)
    {
        // The first failing statement ends the batch; SQL Server runs on after many
        // statement-level errors.
        try { foreach (var st in Split(sql)) Run(st); }
        catch (Exception x)
        {
            var (n, m) = x is SqlErr e ? (e.N, e.Message) : Map(x);
            // Severity is always 16, and unmapped SQLite errors come back as number 50000 with
            // SQLite's message, unlike SQL Server's own numbers and severities.
            w.Error(n, 16, m);
            w.Done(2, 0, 0);
        }
        if (!w.Any) w.Done(0, 0, 0);
    }

    static (int, string) Map(Exception x)
    {
        var m = Regex.Match(x.Message, @"^SQLite Error \d+: '(.*)'\.$", RegexOptions.Singleline) is { Success: true } g ? g.Groups[1].Value : x.Message;
        Match r;
        if ((r = Regex.Match(m, @"no such (?:table|view): (?:main\.)?(.+)")).Success) return (208, $"Invalid object name '{r.Groups[1]}'.");
        if ((r = Regex.Match(m, @"(?:no such column: |has no column named )(.+)")).Success) return (207, $"Invalid column name '{r.Groups[1]}'.");
        if ((r = Regex.Match(m, @"near ""(.*)"": syntax error")).Success) return (102, $"Incorrect syntax near '{r.Groups[1]}'.");
        if (m.Contains("syntax error") || m.Contains("incomplete input")) return (102, "Incorrect syntax near the end of the statement.");
        if ((r = Regex.Match(m, @"^(?:table|index|view|trigger) (.+) already exists")).Success) return (2714, $"There is already an object named '{r.Groups[1]}' in the database.");
        return (50000, m);
    }

    void Run(string st)
    {
        var t = Lex(st);
        var p = new P(st, t);
        if (p.Kw("CREATE"))
        {
            if (p.Kw("DATABASE")) { CreateDb(p.Name()); return; }
            if (p.Kw("TABLE") && CreateTable(p)) return;
            if (p.Kw("PROC", "PROCEDURE")) { CreateProc(p); return; }
        }
        else if (p.Kw("DROP") && p.Kw("PROC", "PROCEDURE"))
        {
            var n = p.Name();
            if (Query("DELETE FROM __ss_meta WHERE kind='P' AND name=$0 RETURNING name", n).Count == 0)
                throw new SqlErr(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.");
            w.Done(0, 0, 0);
            return;
        }
        else if (p.Kw("ALTER") && p.Kw("TABLE") && Alter(p)) return;
        else if (p.Kw("EXEC", "EXECUTE") || W(t[0], "sp_columns", "sp_databases") || Id(t[0]) && ProcDef(new P(st, t).Name()) != null)
        {
            Call(p);
            return;
        }
        Pass(st, t);
    }

    // Plain SQL for SQLite, with the system views made temp tables and T-SQL bits rewritten.
    void Pass(string st, List<Tok> t)
    {
        var rep = new Dictionary<Tok, string>();
        string limit = "";
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == 's') rep[k] = Q1(k.T);
            if (k.K == 'n' && k.T.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) rep[k] = "X'" + k.T[2..] + "'";
            if (!Id(k)) continue;
            bool dot = i + 2 < t.Count && t[i + 1] is { K: 'p', T: "." } && Id(t[i + 2]);
            var v = (dot ? k.T + "." + t[i + 2].T : k.T).ToLowerInvariant();
            // These views are rebuilt as temp-table snapshots on each reference and hold only the
            // columns listed in Build, fewer than SQL Server's.
            if (dot && Views.Contains(v) || !dot && v == "sysobjects")
            {
                Build(v);
                rep[k] = "temp." + v.Replace('.', '_');
                if (dot) { rep[t[i + 1]] = rep[t[i + 2]] = ""; i += 2; }
            }
            else if (dot && v.StartsWith("dbo.")) { rep[k] = rep[t[i + 1]] = ""; i++; }
        }
        int j = W(t.ElementAtOrDefault(1), "DISTINCT") ? 2 : 1;
        // Only a bare number after SELECT or SELECT DISTINCT becomes LIMIT; SQL Server also
        // accepts TOP (expression), PERCENT and WITH TIES.
        if (W(t[0], "SELECT") && W(t.ElementAtOrDefault(j), "TOP") && t.ElementAtOrDefault(j + 1) is { K: 'n' } n)
        {
            rep[t[j]] = rep[n] = "";
            limit = " LIMIT " + n.T;
        }
        Select(Render(st, t, k => rep.GetValueOrDefault(k)) + limit, W(t[0], "INSERT", "UPDATE", "DELETE", "REPLACE"));
        if (W(t[0], "DROP")) Exec("DELETE FROM __ss_meta WHERE kind='U' AND name NOT IN (SELECT name FROM sqlite_master)");
    }

    void Select(string sql, bool dml = false)
    {
        using var c = Cmd(sql, []);
        using var r = c.ExecuteReader();
        bool any = false;
        do
        {
            if (r.FieldCount == 0) continue;
            var names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
            var decl = names.Select((_, i) => { try { return r.GetDataTypeName(i); } catch { return ""; } }).ToArray();
            var rows = new List<object[]>();
            while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
            w.Result(names, decl, rows);
            any = true;
        } while (r.NextResult());
        r.Close();
        if (!any) w.Done(dml ? 0x10 : 0, dml ? 0xC5 : 0, dml ? r.RecordsAffected : 0);
    }

    void Fill(string name, string cols, IEnumerable<object[]> rows)
    {
        var cs = cols.Split(',');
        Exec($"DROP TABLE IF EXISTS temp.{name}");
        Exec($"CREATE TEMP TABLE {name} ({string.Join(",", cs.Select(c => c.EndsWith(":int") ? c[..^4] + " int" : c + " nvarchar COLLATE NOCASE"))})");
        var ins = $"INSERT INTO temp.{name} VALUES ({string.Join(",", cs.Select((_, i) => "$" + i))})";
        Tx(() => { foreach (var r in rows) Exec(ins, r); });
    }

    List<(string, string)> Objects() => Query(@"SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite\_%' ESCAPE '\' AND name NOT LIKE '\_\_ss%' ESCAPE '\' ORDER BY name")
        .Select(r => ((string)r[0], (string)r[1])).ToList();

    static int? CharMax(Col c) => c.Type switch
    {
        "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary" => c.Len == "max" ? -1 : int.TryParse(c.Len, out var n) ? n : 1,
        "text" or "image" => int.MaxValue, "ntext" => 1073741823, _ => null
    };

    static int Bytes(Col c)
    {
        int.TryParse(c.Len?.Split(',')[0], out var p);
        return c.Type switch
        {
            "int" or "real" or "smallmoney" => 4, "bigint" or "float" or "money" => 8, "smallint" => 2, "tinyint" or "bit" => 1,
            "datetime" or "smalldatetime" or "uniqueidentifier" => 16, "date" => 6,
            "decimal" or "numeric" => (p == 0 ? 18 : p) switch { <= 9 => 5, <= 19 => 9, <= 28 => 13, _ => 17 },
            "nchar" or "nvarchar" => Math.Max(0, CharMax(c) ?? 0) * 2, "ntext" => int.MaxValue - 1,
            _ => Math.Max(0, CharMax(c) ?? 0)
        };
    }

    void Build(string v)
    {
        var objs = Objects();
        var tabs = objs.Select(o => Model(o.Item1)).ToList();
        var procs = Query("SELECT name, def, crdate FROM __ss_meta WHERE kind='P' ORDER BY name");
        if (v == "information_schema.tables")
            Fill("information_schema_tables", "TABLE_CATALOG,TABLE_SCHEMA,TABLE_NAME,TABLE_TYPE", objs.Select(o => new object[] { cat, "dbo", o.Item1, o.Item2 == "view" ? "VIEW" : "BASE TABLE" }));
        else if (v == "information_schema.columns")
            Fill("information_schema_columns", "TABLE_CATALOG,TABLE_SCHEMA,TABLE_NAME,COLUMN_NAME,ORDINAL_POSITION:int,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH:int",
                tabs.SelectMany(t => t.Cols.Select((c, i) => new object[] { cat, "dbo", t.Name, c.Name, i + 1, c.Def, c.Null ? "YES" : "NO", c.Type, CharMax(c) })));
        else if (v == "information_schema.constraint_column_usage")
            Fill("information_schema_constraint_column_usage", "TABLE_CATALOG,TABLE_SCHEMA,TABLE_NAME,COLUMN_NAME,CONSTRAINT_CATALOG,CONSTRAINT_SCHEMA,CONSTRAINT_NAME",
                tabs.SelectMany(t => t.Cons.SelectMany(k => k.Cols.Select(c => new object[] { cat, "dbo", t.Name, c, cat, "dbo", k.Name }))));
        else if (v == "information_schema.routines")
            Fill("information_schema_routines", "SPECIFIC_NAME,ROUTINE_CATALOG,ROUTINE_SCHEMA,ROUTINE_NAME,ROUTINE_TYPE,ROUTINE_DEFINITION,CREATED",
                procs.Select(r => new[] { r[0], cat, "dbo", r[0], "PROCEDURE", JsonSerializer.Deserialize<Proc>((string)r[1], J).Body, r[2] }));
        else if (v == "sys.databases")
            Fill("sys_databases", "name,database_id:int", Cats().OrderBy(n => n != "master").Select((n, i) => new object[] { n, i + 1 }));
        else
        {
            var rows = new List<object[]>();
            var dates = Query("SELECT name, crdate FROM __ss_meta WHERE kind='U'").ToDictionary(r => (string)r[0], r => r[1], StringComparer.OrdinalIgnoreCase);
            // Ids are row numbers recomputed on each build, not SQL Server's stable object ids.
            void Add(string n, string x, int parent, object d) => rows.Add([n, rows.Count + 1, x, x, parent, d ?? dates.GetValueOrDefault(n)]);
            for (int i = 0; i < objs.Count; i++)
            {
                Add(objs[i].Item1, objs[i].Item2 == "view" ? "V" : "U", 0, null);
                int id = rows.Count;
                foreach (var k in tabs[i].Cons) Add(k.Name, k.Kind, id, dates.GetValueOrDefault(objs[i].Item1));
                foreach (var c in tabs[i].Cols.Where(c => c.Def != null)) Add(c.DefName, "D", id, dates.GetValueOrDefault(objs[i].Item1));
            }
            foreach (var r in procs) Add((string)r[0], "P", 0, r[2]);
            Fill("sysobjects", "name,id:int,xtype,type,parent_obj:int,crdate", rows);
        }
    }

    Tbl Model(string name)
    {
        var r = Query("SELECT def FROM __ss_meta WHERE kind='U' AND name=$0", name);
        if (r.Count > 0) return JsonSerializer.Deserialize<Tbl>((string)r[0][0], J);
        var m = Query("SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name=$0 COLLATE NOCASE", name);
        if (m.Count == 0) return null;
        var t = new Tbl { Name = (string)m[0][0] };
        var pk = new Con { Kind = "PK", Name = "PK_" + t.Name };
        List<object[]> info = [];
        try { info = Query("SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info($0)", t.Name); } catch (SqliteException) { }
        foreach (var c in info)
        {
            var s = $"{Q((string)c[0])} {c[1]}{((long)c[2] != 0 ? " NOT NULL" : "")}{(c[3] is string d ? " DEFAULT " + d : "")}";
            Elem(t, new P(s, Lex(s)));
            if ((long)c[4] > 0) pk.Cols.Add((string)c[0]);
        }
        if (pk.Cols.Count > 0) { pk.Body = $"PRIMARY KEY ({string.Join(", ", pk.Cols.Select(Q))})"; t.Cons.Add(pk); }
        return t;
    }

    void Save(Tbl t)
    {
        Fix(t);
        Exec("INSERT OR REPLACE INTO __ss_meta VALUES ($0, 'U', $1, coalesce((SELECT crdate FROM __ss_meta WHERE kind='U' AND name=$0), datetime('now')))", t.Name, JsonSerializer.Serialize(t, J));
    }

    void CreateDb(string n)
    {
        if (Find(n) != null) throw new SqlErr(1801, $"Database '{n}' already exists. Choose a different database name.");
        Open(n).Dispose();
        w.Done(0, 0, 0);
    }

    bool CreateTable(P p)
    {
        var t = new Tbl { Name = p.Name() };
        if (!p.EatP("(")) return false;
        foreach (var e in p.Groups()) Elem(t, e);
        if (Model(t.Name) != null) throw new SqlErr(2714, $"There is already an object named '{t.Name}' in the database.");
        Fix(t);
        Tx(() => { Exec(Ddl(t, t.Name)); Save(t); });
        w.Done(0, 0, 0);
        return true;
    }

    Col Column(Tbl t, string n) => t.Cols.FirstOrDefault(c => c.Name.Equals(n, CI)) ?? throw new SqlErr(207, $"Invalid column name '{n}'.");

    bool Alter(P p)
    {
        var name = p.Name();
        var t = Model(name) ?? throw new SqlErr(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
        var old = t.Cols.Select(c => c.Name).ToList();
        if (p.Kw("ADD"))
        {
            if (p.Is("CONSTRAINT") && W(p.Peek(2), "DEFAULT"))
            {
                p.Next();
                var dn = p.Id();
                p.Next();
                int s = p.i;
                while (p.More && !p.Is("FOR")) p.Skip1();
                var d = SqlDef(new P(p.S, p.T, s, p.i));
                p.Kw("FOR");
                var c = Column(t, p.Id());
                if (c.Def != null) throw new SqlErr(1781, "Column already has a DEFAULT bound to it.");
                // Clashes are checked only within this table; SQL Server needs such names unique
                // in the schema.
                if (t.Cons.Any(k => k.Name.Equals(dn, CI)) || t.Cols.Any(x => dn.Equals(x.DefName, CI)))
                    throw new SqlErr(2714, $"There is already an object named '{dn}' in the database.");
                (c.Def, c.DefName) = (d, dn);
            }
            else foreach (var e in p.Groups()) Elem(t, e);
        }
        else if (p.Kw("ALTER"))
        {
            p.Kw("COLUMN");
            var n = new Tbl { Name = t.Name };
            Elem(n, p);
            var c = Column(t, n.Cols[0].Name);
            (c.Type, c.Len, c.Null) = (n.Cols[0].Type, n.Cols[0].Len, n.Cols[0].Null);
        }
        else if (p.Kw("DROP"))
        {
            bool col = p.Kw("COLUMN");
            if (!col) p.Kw("CONSTRAINT");
            foreach (var e in p.Groups())
            {
                var n = e.Id();
                if (col)
                {
                    var c = Column(t, n);
                    t.Cols.Remove(c);
                    // The column's constraints and default are dropped with it, where SQL Server
                    // refuses to drop a column they depend on.
                    t.Cons.RemoveAll(k => k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase));
                }
                else if (t.Cons.RemoveAll(k => k.Name.Equals(n, CI)) == 0)
                {
                    var c = t.Cols.FirstOrDefault(c => n.Equals(c.DefName, CI)) ?? throw new SqlErr(3728, $"'{n}' is not a constraint.");
                    c.Def = c.DefName = null;
                }
            }
        }
        else return false;
        Fix(t);
        var keep = string.Join(",", t.Cols.Where(c => old.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).Select(c => Q(c.Name)));
        Exec("PRAGMA foreign_keys=OFF");
        try { Tx(() =>
        {
            var idx = Query("SELECT sql FROM sqlite_master WHERE tbl_name=$0 COLLATE NOCASE AND type IN ('index','trigger') AND sql NOT NULL", t.Name);
            Exec(Ddl(t, "__ss_new"));
            if (keep != "") Exec($"INSERT INTO \"__ss_new\" ({keep}) SELECT {keep} FROM {Q(t.Name)}");
            Exec($"DROP TABLE {Q(t.Name)}");
            Exec($"ALTER TABLE \"__ss_new\" RENAME TO {Q(t.Name)}");
            foreach (var r in idx) try { Exec((string)r[0]); } catch (SqliteException) { }
            Save(t);
        }); }
        finally { Exec("PRAGMA foreign_keys=ON"); }
        w.Done(0, 0, 0);
        return true;
    }

    Proc ProcDef(string n) => Query("SELECT def FROM __ss_meta WHERE kind='P' AND name=$0", n) is [var r, ..] ? JsonSerializer.Deserialize<Proc>((string)r[0], J) : null;

    void CreateProc(P p)
    {
        var n = p.Name();
        var pr = new Proc();
        bool paren = p.EatP("(");
        while (p.Cur is { K: 'v' } v)
        {
            p.Next();
            int s = -1;
            while (p.More && p.Cur.T is not "," and not ")" && !p.Is("AS")) { if (p.EatP("=")) s = p.i; else p.Skip1(); }
            pr.P.Add(v.T);
            pr.D.Add(s < 0 ? null : Render(p.S, p.T.GetRange(s, p.i - s), Plain));
            p.EatP(",");
        }
        if (paren) p.EatP(")");
        if (!p.Kw("AS")) throw Syn(p.Cur);
        pr.Body = p.More ? p.S[p.Cur.S..] : "";
        if (ProcDef(n) != null) throw new SqlErr(2714, $"There is already an object named '{n}' in the database.");
        Exec("INSERT INTO __ss_meta VALUES ($0, 'P', $1, datetime('now'))", n, JsonSerializer.Serialize(pr, J));
        w.Done(0, 0, 0);
    }

    void Call(P p)
    {
        var n = p.Name();
        var args = p.More ? p.Groups() : [];
        if (n.Equals("sp_databases", CI))
        {
            Fill("sp_databases", "DATABASE_NAME,DATABASE_SIZE:int,REMARKS", Cats().Select(c => new object[] { c, (int)(new FileInfo(Path.Combine(Dir, c + ".db")).Length / 1024), null }));
            Select("SELECT * FROM temp.sp_databases ORDER BY DATABASE_NAME");
            return;
        }
        if (n.Equals("sp_columns", CI))
        {
            var a = args.Count > 0 ? args[0] : throw new SqlErr(201, "Procedure or function 'sp_columns' expects parameter '@table_name', which was not supplied.");
            if (a.Cur.K == 'v') a.i += 2;
            var t = Model(a.Cur.K == 's' ? a.Cur.T : a.Name());
            // PRECISION for non-character types is the byte size, so int reports 4 where SQL
            // Server gives 10, and fewer columns come back than from SQL Server's sp_columns.
            Fill("sp_columns", "TABLE_QUALIFIER,TABLE_OWNER,TABLE_NAME,COLUMN_NAME,TYPE_NAME,PRECISION:int,LENGTH:int,NULLABLE:int,REMARKS,COLUMN_DEF,ORDINAL_POSITION:int,IS_NULLABLE",
                t == null ? [] : t.Cols.Select((c, i) => new object[] { cat, "dbo", t.Name, c.Name, c.Type + (c.Ident ? " identity" : ""),
                    CharMax(c) is int m && m >= 0 ? m : Bytes(c), Bytes(c), c.Null ? 1 : 0, null, c.Def, i + 1, c.Null ? "YES" : "NO" }));
            Select("SELECT * FROM temp.sp_columns ORDER BY ORDINAL_POSITION");
            return;
        }
        var pr = ProcDef(n) ?? throw new SqlErr(2812, $"Could not find stored procedure '{n}'.");
        var vals = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Count; i++)
        {
            var a = args[i];
            if (a.Cur?.K == 'v' && a.Peek(1)?.T == "=") { vals[a.Cur.T] = (a.i += 2) > 0 ? a.Rest() : null; continue; }
            if (i >= pr.P.Count) throw new SqlErr(8144, $"Procedure or function {n} has too many arguments specified.");
            vals[pr.P[i]] = a.Rest();
        }
        for (int i = 0; i < pr.P.Count; i++) vals.TryAdd(pr.P[i], pr.D[i] ?? "NULL");
        var bt = Lex(pr.Body);
        if (bt.Count > 1 && W(bt[0], "BEGIN") && W(bt[^1], "END")) bt = bt.GetRange(1, bt.Count - 2);
        // Arguments are pasted into the body as text rather than bound as typed parameters, and
        // DECLARE, IF and similar procedural statements get no handling of their own, though SQL
        // Server runs them.
        foreach (var st in Split(Render(pr.Body, bt, k => k.K == 'v' && vals.TryGetValue(k.T, out var v) ? v : null))) Run(st);
    }
}
