/*
 * Tokenizer, statement splitter and DDL parser behind Engine: Lex yields Tok records with source
 * offsets, Render rebuilds text from them with substitutions, P walks a token range, and Elem and
 * Constraint fill the Tbl, Col and Con model that Ddl turns back into SQLite CREATE TABLE text.
 */
using System.Text;
using System.Text.RegularExpressions;

record Tok(char K, string T, int S, int E); // K: w word, q quoted name, s string, n number, v @variable, p punctuation

class SqlErr(int n, string m) : Exception(m) { public int N = n; }

class Col { public string Name, Type, Len, Def, DefName; public bool Null = true, Ident; }
class Con { public string Name, Kind, Body; public List<string> Cols = []; }
class Tbl { public string Name; public List<Col> Cols = []; public List<Con> Cons = []; }
class Proc { public List<string> P = [], D = []; public string Body; }

static class Sql
{
    public const StringComparison CI = StringComparison.OrdinalIgnoreCase;
    static readonly string[] Attr = ["NOT", "NULL", "DEFAULT", "CONSTRAINT", "PRIMARY", "UNIQUE", "IDENTITY", "CHECK", "REFERENCES", "COLLATE", "FOREIGN", "AUTOINCREMENT"];
    static readonly string[] Starts = ["SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "EXEC", "EXECUTE"];

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';
    public static bool W(Tok t, params string[] k) => t is { K: 'w' } && k.Any(x => x.Equals(t.T, CI));
    public static bool Id(Tok t) => t is { K: 'w' or 'q' };
    public static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
    public static string Q1(string s) => "'" + s.Replace("'", "''") + "'";
    public static SqlErr Syn(Tok t) => new(102, t == null ? "Incorrect syntax near the end of the statement." : $"Incorrect syntax near '{t.T}'.");

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        for (int i = 0; i < s.Length;)
        {
            char c = s[i];
            int st = i;
            if (char.IsWhiteSpace(c)) i++;
            else if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; }
            else if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; }
            else if (c is '\'' or '[' or '"' or '`' || c is 'N' or 'n' && At(s, i + 1) == '\'')
            {
                if (c is 'N' or 'n') c = s[++i];
                char close = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] != close) sb.Append(s[i]);
                    else if (At(s, i + 1) == close) sb.Append(s[i++]);
                    else { i++; break; }
                }
                r.Add(new(c == '\'' ? 's' : 'q', sb.ToString(), st, i));
            }
            else if (char.IsLetter(c) || c is '_' or '@' or '#')
            {
                for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$'); i++) { }
                r.Add(new(c == '@' ? 'v' : 'w', s[st..i], st, i));
            }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(s, i + 1)))
            {
                for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.'); i++) { }
                r.Add(new('n', s[st..i], st, i));
            }
            else r.Add(new('p', c.ToString(), st, ++i));
        }
        return r;
    }

    public static string Render(string s, IList<Tok> t, Func<Tok, string> f)
    {
        var sb = new StringBuilder();
        int pos = t.Count > 0 ? t[0].S : 0;
        foreach (var k in t) { sb.Append(s, pos, k.S - pos).Append(f(k) ?? s[k.S..k.E]); pos = k.E; }
        return sb.ToString();
    }

    public static string Plain(Tok k) => k.K == 's' ? Q1(k.T) : null;

    // Statements of a batch: split at ';' and where a statement keyword starts a new line.
    public static List<string> Split(string s)
    {
        var t = Lex(s);
        var res = new List<string>();
        int b = 0, d = 0;
        void Cut(int e) { if (e > b) res.Add(s[t[b].S..t[e - 1].E]); b = e; }
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            // Everything after CREATE PROC stays one statement, as in SQL Server, but no error is
            // raised when it is not the batch's first statement.
            if (i > b && W(t[b], "CREATE") && W(t[b + 1], "PROC", "PROCEDURE")) continue;
            if (k.K == 'p' && k.T == "(") d++;
            else if (k.K == 'p' && k.T == ")") d--;
            else if (k.K == 'p' && k.T == ";" && d == 0) { Cut(i); b = i + 1; }
            else if (d == 0 && i > b && W(k, Starts) && s.AsSpan(t[i - 1].E, k.S - t[i - 1].E).Contains('\n'))
            {
                var p = t[i - 1];
                bool cont = W(k, "SELECT") ? W(t[b], "INSERT", "CREATE", "WITH") || p.T == "(" || W(p, "UNION", "ALL", "EXCEPT", "INTERSECT", "AS")
                    : W(k, "DELETE", "UPDATE") && W(p, "ON");
                if (!cont) Cut(i);
            }
        }
        Cut(t.Count);
        return res;
    }

    // SQL Server's stored form of a default: ('x'), ((0)), (getdate())
    public static string SqlDef(P p)
    {
        var t = p.T.GetRange(p.i, p.end - p.i);
        while (t.Count > 2 && t[0].T == "(" && new P(p.S, t, 1) is var q && q.Groups() != null && q.i == t.Count) t = t.GetRange(1, t.Count - 2);
        var inner = Render(p.S, t, Plain);
        return t.Count <= 2 && t[^1].K == 'n' && (t.Count == 1 || t[0].T == "-") ? $"(({inner}))" : $"({inner})";
    }

    public static void Fix(Tbl t)
    {
        foreach (var k in t.Cons.Where(k => k.Kind == "PK"))
            foreach (var c in t.Cols.Where(c => k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase))) c.Null = false;
    }

    public static string Ddl(Tbl t, string name) => $"CREATE TABLE {Q(name)} ({string.Join(", ", t.Cols.Select(c =>
        Q(c.Name) + " " + (c.Ident ? "INTEGER" : c.Len == null || c.Len == "max" ? c.Type : $"{c.Type}({c.Len})")
        + (c.Null ? "" : " NOT NULL") + (c.Def == null ? "" : $" CONSTRAINT {Q(c.DefName)} DEFAULT {c.Def}")
        + (Regex.IsMatch(c.Type, "char|text") ? " COLLATE NOCASE" : "")).Concat(t.Cons.Select(k => $"CONSTRAINT {Q(k.Name)} {k.Body}")))})";

    public static bool IsCon(P e) => e.Is("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK");

    // A column definition or a table constraint of CREATE TABLE / ALTER TABLE ADD.
    public static void Elem(Tbl t, P e)
    {
        if (IsCon(e)) { Constraint(t, e, null, null); return; }
        e.Kw("COLUMN");
        var c = new Col { Name = e.Id() };
        var ty = new List<string>();
        while (e.Cur is { K: 'w' } k && !e.Is(Attr)) { ty.Add(k.T); e.i++; }
        c.Type = string.Join(" ", ty).ToLowerInvariant();
        if (e.EatP("("))
        {
            var a = new List<string>();
            for (Tok k; (k = e.Next()).T != ")";) if (k.T != ",") a.Add(k.T.ToLowerInvariant());
            c.Len = string.Join(", ", a);
        }
        if (t.Cols.Any(x => x.Name.Equals(c.Name, CI)))
            throw new SqlErr(2705, $"Column names in each table must be unique. Column name '{c.Name}' in table '{t.Name}' is specified more than once.");
        while (e.More)
        {
            // IDENTITY's seed and increment are skipped and unknown options are passed over
            // silently, where SQL Server applies the former and rejects the latter.
            string cn = e.Kw("CONSTRAINT") ? e.Id() : null;
            if (e.Kw("NOT")) { e.Kw("NULL"); c.Null = false; }
            else if (e.Kw("NULL")) c.Null = true;
            else if (e.Kw("IDENTITY", "AUTOINCREMENT")) { c.Ident = true; if (e.Cur?.T == "(") e.Skip1(); }
            else if (e.Kw("DEFAULT"))
            {
                int s = e.i;
                do e.Skip1(); while (e.More && !e.Is(Attr));
                c.Def = SqlDef(new P(e.S, e.T, s, e.i));
                // Unnamed defaults get DF_table_column; SQL Server's generated names carry a
                // unique suffix.
                c.DefName = cn ?? $"DF_{t.Name}_{c.Name}";
            }
            else if (e.Is("PRIMARY", "UNIQUE", "CHECK", "REFERENCES", "FOREIGN")) Constraint(t, e, cn, c.Name);
            else e.Skip1();
        }
        t.Cols.Add(c);
    }

    public static void Constraint(Tbl t, P e, string name, string col)
    {
        if (name == null && e.Kw("CONSTRAINT")) name = e.Id();
        var k = new Con();
        if (e.Kw("PRIMARY")) { e.Kw("KEY"); k.Kind = "PK"; }
        else if (e.Kw("UNIQUE")) k.Kind = "UQ";
        else if (e.Kw("CHECK")) k.Kind = "C";
        else if (e.Is("FOREIGN", "REFERENCES")) k.Kind = "F";
        else throw Syn(e.Cur);
        if (k.Kind is "PK" or "UQ")
        {
            e.Kw("CLUSTERED", "NONCLUSTERED");
            if (!e.EatP("(")) k.Cols.Add(col);
            else for (Tok x; (x = e.Next()).T != ")";) if (Id(x) && !W(x, "ASC", "DESC")) k.Cols.Add(x.T);
            k.Body = (k.Kind == "PK" ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", k.Cols.Select(Q)) + ")";
        }
        else if (k.Kind == "C")
        {
            int s = e.i;
            e.Skip1();
            k.Body = "CHECK " + e.Text(s, e.i);
            k.Cols = col != null ? [col] : e.T.GetRange(s, e.i - s).Where(x => Id(x) && t.Cols.Any(c => c.Name.Equals(x.T, CI))).Select(x => x.T).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }
        else
        {
            if (col != null) k.Cols.Add(col);
            else { e.Kw("FOREIGN"); e.Kw("KEY"); e.Next(); for (Tok x; (x = e.Next()).T != ")";) if (Id(x)) k.Cols.Add(x.T); }
            int s = e.i;
            e.Kw("REFERENCES"); e.Name();
            if (e.Cur?.T == "(") e.Skip1();
            while (e.Kw("ON")) { e.Next(); if (e.Kw("NO", "SET")) e.Next(); else e.Next(); }
            k.Body = $"FOREIGN KEY ({string.Join(", ", k.Cols.Select(Q))}) {e.Text(s, e.i)}";
        }
        // Generated names like PK_table or FK_table_col differ from SQL Server's, which carry a
        // unique suffix.
        k.Name = name ?? $"{(k.Kind == "C" ? "CK" : k.Kind == "F" ? "FK" : k.Kind)}_{t.Name}" + (k.Kind == "PK" ? "" : "_" + string.Join("_", k.Cols));
        if (k.Kind == "PK" && t.Cons.Any(x => x.Kind == "PK")) throw new SqlErr(1779, $"Table '{t.Name}' already has a primary key defined on it.");
        if (t.Cons.Any(x => x.Name.Equals(k.Name, CI)) || t.Cols.Any(c => k.Name.Equals(c.DefName, CI)))
            throw new SqlErr(2714, $"There is already an object named '{k.Name}' in the database.");
        t.Cons.Add(k);
    }
}

// Token cursor over T[i..end)
class P(string s, List<Tok> t, int a = 0, int e = -1)
{
    public string S = s;
    public List<Tok> T = t;
    public int i = a, end = e < 0 ? t.Count : e;
    public bool More => i < end;
    public Tok Cur => i < end ? T[i] : null;
    public Tok Peek(int k) => i + k < end ? T[i + k] : null;
    public Tok Next() => i < end ? T[i++] : throw Sql.Syn(null);
    public bool Is(params string[] k) => Sql.W(Cur, k);
    public bool Kw(params string[] k) { if (!Is(k)) return false; i++; return true; }
    public bool EatP(string c) { if (Cur is { K: 'p' } x && x.T == c) { i++; return true; } return false; }
    public string Id() { var x = Next(); return Sql.Id(x) ? x.T : throw Sql.Syn(x); }
    /// <summary>
    /// Only the last part of a dotted name is kept, so database and schema qualifiers that SQL
    /// Server would resolve are dropped.
    /// </summary>
    public string Name() { var n = Id(); while (EatP(".")) if (Cur?.T != ".") n = Id(); return n; }
    public string Text(int a, int b) => a < b ? S[T[a].S..T[b - 1].E] : "";
    public string Rest() => Sql.Render(S, T.GetRange(i, end - i), Sql.Plain);

    public void Skip1()
    {
        int d = 0;
        do { var x = Next(); if (x.K == 'p' && x.T == "(") d++; else if (x.K == 'p' && x.T == ")") d--; } while (d > 0 && More);
    }

    // Split at top-level commas up to an unmatched ')' (consumed) or the end.
    public List<P> Groups()
    {
        var r = new List<P>();
        int s = i, d = 0;
        for (; i < end; i++)
        {
            var x = T[i];
            if (x.K != 'p') continue;
            if (x.T == "(") d++;
            else if (x.T == ")" && d-- == 0) break;
            else if (x.T == "," && d == 0) { r.Add(new P(S, T, s, i)); s = i + 1; }
        }
        r.Add(new P(S, T, s, i));
        if (i < end) i++;
        return r;
    }
}
