// Stand-in for SQL Server: turns the T-SQL idioms the project's SQL uses into PostgreSQL (bracketed names,
// N'' literals, T-SQL column types in the schema scripts, stored procedures kept as T-SQL text, table hints,
// of which an update lock becomes FOR UPDATE); GetDate(), date plus days, + on strings, bit compared with
// numbers, and count/sum typed as SQL Server types them come from the functions and operators that Setup puts
// in the schema "tsql", searched before pg_catalog.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    static class TSql
    {
        /// <summary>
        /// tsql.scope_identity reads lastval(), the value most recently taken from any sequence in
        /// the session. So a trigger that inserts into another identity table changes it, unlike
        /// SQL Server's SCOPE_IDENTITY, which stays within the current scope.
        /// </summary>
        public const string Setup = @"
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA tsql;
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int'::regtype AND casttarget = 'boolean'::regtype;
CREATE TABLE tsql.procedures (name citext PRIMARY KEY, body text);
CREATE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql AS 'select localtimestamp(3)';
CREATE FUNCTION tsql.scope_identity() RETURNS numeric LANGUAGE sql AS 'select lastval()::numeric';
CREATE FUNCTION tsql.str_add(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1 || $2';
CREATE OPERATOR tsql.+ (leftarg = text, rightarg = text, function = tsql.str_add);
CREATE FUNCTION tsql.day_add(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'select $1 + $2 * interval ''1 day''';
CREATE FUNCTION tsql.day_sub(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'select $1 - $2 * interval ''1 day''';
CREATE OPERATOR tsql.+ (leftarg = timestamp, rightarg = numeric, function = tsql.day_add);
CREATE OPERATOR tsql.- (leftarg = timestamp, rightarg = numeric, function = tsql.day_sub);
CREATE FUNCTION tsql.cnt(int) RETURNS int LANGUAGE sql IMMUTABLE AS 'select $1 + 1';
CREATE AGGREGATE tsql.count(*) (sfunc = tsql.cnt, stype = int, initcond = '0');
CREATE FUNCTION tsql.isum(int, int) RETURNS int LANGUAGE sql IMMUTABLE AS 'select case when $2 is null then $1 else coalesce($1, 0) + $2 end';
CREATE AGGREGATE tsql.sum(int) (sfunc = tsql.isum, stype = int);
CREATE FUNCTION tsql.rsum(float8, real) RETURNS float8 LANGUAGE sql IMMUTABLE AS 'select case when $2 is null then $1 else coalesce($1, 0) + $2 end';
CREATE AGGREGATE tsql.sum(real) (sfunc = tsql.rsum, stype = float8);
";
        static readonly string[] Cmp = { "=", "<>", "<", "<=", ">", ">=" };

        public static IEnumerable<string> SetupStatements()
        {
            foreach (var s in Setup.Split(";\n")) if (s.Trim() != "") yield return s;
            for (int i = 0; i < Cmp.Length; i++)
            {
                yield return "CREATE FUNCTION tsql.bi" + i + "(boolean, int) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select $1::int " + Cmp[i] + " $2'";
                yield return "CREATE OPERATOR tsql." + Cmp[i] + " (leftarg = boolean, rightarg = int, function = tsql.bi" + i + ")";
            }
        }

        // Walks the text token by token; f gets (kind, text) and returns what to write.
        // Kinds: 's' string literal, 'c' comment, 'q' quoted name (inner text), 'v' @variable, 'w' word, 'p' other.
        static string Walk(string t, Func<char, string, string, string> f)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Length;)
            {
                char c = t[i]; int j = i + 1; char kind = 'p'; string text;
                if (c == '\'') { while (j < t.Length && (t[j] != '\'' || (j + 1 < t.Length && t[j + 1] == '\'' && ++j > 0))) j++; j++; kind = 's'; }
                else if ((c == 'N' || c == 'n') && j < t.Length && t[j] == '\'') { i++; continue; }
                else if (c == '-' && j < t.Length && t[j] == '-') { while (j < t.Length && t[j] != '\n') j++; kind = 'c'; }
                else if (c == '/' && j < t.Length && t[j] == '*') { j = t.IndexOf("*/", j); j = j < 0 ? t.Length : j + 2; kind = 'c'; }
                else if (c == '[' || c == '"') { j = t.IndexOf(c == '[' ? ']' : '"', j); j = j < 0 ? t.Length : j + 1; kind = 'q'; }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (j < t.Length && (char.IsLetterOrDigit(t[j]) || t[j] == '_' || t[j] == '@' || t[j] == '#' || t[j] == '$')) j++;
                    kind = c == '@' ? 'v' : 'w';
                }
                j = Math.Min(j, t.Length);
                text = kind == 'q' ? t.Substring(i + 1, Math.Max(0, j - i - 2)) : t.Substring(i, j - i);
                sb.Append(f(kind, text, t.Substring(i, j - i)));
                i = j;
            }
            return sb.ToString();
        }

        public static IEnumerable<string> Statements(string sql)
        {
            foreach (string batch in Regex.Split(sql, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (IsCreateProcedure(batch)) { yield return batch; continue; }
                var parts = new List<string>(); var cur = new StringBuilder();
                Walk(batch, (k, x, raw) =>
                {
                    if (k == 'p' && x == ";") { parts.Add(cur.ToString()); cur.Clear(); }
                    else cur.Append(raw);
                    return "";
                });
                parts.Add(cur.ToString());
                foreach (var p in parts) if (FirstWord(p) != "") yield return p;
            }
        }

        public static string FirstWord(string stmt)
        {
            string w = "";
            Walk(stmt, (k, x, _) => { if (w == "" && k == 'w') w = x.ToLowerInvariant(); else if (w == "" && k != 'c' && x.Trim() != "") w = "?"; return ""; });
            return w == "?" ? "" : w;
        }

        public static bool IsCreateProcedure(string batch) =>
            Regex.IsMatch(Regex.Replace(batch, @"--[^\n]*", ""), @"^\s*create\s+proc(edure)?\s", RegexOptions.IgnoreCase);

        static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            ["nvarchar"] = "citext", ["varchar"] = "citext", ["ntext"] = "citext", ["text"] = "citext", ["sysname"] = "citext",
            ["nchar"] = "char", ["bit"] = "boolean", ["datetime"] = "timestamp", ["smalldatetime"] = "timestamp",
            ["datetime2"] = "timestamp", ["money"] = "numeric(19,4)", ["smallmoney"] = "numeric(10,4)", ["tinyint"] = "smallint",
            ["float"] = "float8", ["image"] = "bytea", ["varbinary"] = "bytea", ["uniqueidentifier"] = "uuid",
            ["identity"] = "generated by default as identity",
        };

        // Table hints have no PostgreSQL form: they are dropped, and an update lock becomes FOR UPDATE.
        static readonly Regex TableHint = new Regex(@"\bwith\s*\(\s*(updlock|holdlock|nolock|rowlock)\b[^)]*\)", RegexOptions.IgnoreCase);

        public static string Rewrite(string stmt)
        {
            string forUpdate = Regex.IsMatch(string.Concat(TableHint.Matches(stmt)), "updlock", RegexOptions.IgnoreCase) ? " FOR UPDATE" : "";
            stmt = TableHint.Replace(stmt, "");
            string first = FirstWord(stmt);
            bool ddl = first == "create" || first == "alter";
            int skipParen = -1;
            return Walk(stmt, (k, x, raw) =>
            {
                if (skipParen >= 0)
                {
                    if (k == 'p' && x == "(" && skipParen == 0) { skipParen = 1; return ""; }
                    if (skipParen == 1) { if (k == 'p' && x == ")") skipParen = -1; return ""; }
                    if (x.Trim() != "") skipParen = -1; else return x;
                }
                switch (k)
                {
                    case 'q': return "\"" + x.ToLowerInvariant() + "\"";
                    case 'w':
                        if (ddl && Types.TryGetValue(x.ToLowerInvariant(), out var pgType))
                        {
                            // Length arguments after mapped types are dropped, so nvarchar(50)
                            // becomes citext with no length limit and a longer value is stored
                            // where SQL Server would reject it. Only nchar keeps its length:
                            // nchar(10) becomes char(10).
                            if (pgType != "char") skipParen = 0;
                            return pgType;
                        }
                        return x;
                    default: return x;
                }
            }) + forUpdate;
        }

        // The spelling each name has in the statement, so result columns keep the case the code wrote.
        public static Dictionary<string, string> NameCase(string stmt)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Walk(stmt, (k, x, _) => { if ((k == 'w' || k == 'q') && !d.ContainsKey(x)) d[x] = x; return ""; });
            return d;
        }

        public static void StoreProcedure(NpgsqlConnection pg, string batch)
        {
            // Only the text after AS is stored. The parameter list captured between the name and
            // AS is dropped, whereas SQL Server keeps the whole definition.
            var m = Regex.Match(batch, @"create\s+proc(?:edure)?\s+(\S+)(.*?)\bas\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            using var cmd = new NpgsqlCommand("INSERT INTO tsql.procedures VALUES (@n, @b) ON CONFLICT (name) DO UPDATE SET body = excluded.body", pg);
            cmd.Parameters.AddWithValue("n", ProcName(m.Groups[1].Value));
            cmd.Parameters.AddWithValue("b", m.Groups[3].Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The schema prefix is removed, so dbo.p and x.p share one stored body, unlike SQL Server,
        /// where procedures in different schemas are distinct.
        /// </summary>
        static string ProcName(string name) { name = name.Replace("[", "").Replace("]", ""); return name.Substring(name.LastIndexOf('.') + 1); }

        public static string ProcedureBody(NpgsqlConnection pg, string name)
        {
            using var cmd = new NpgsqlCommand("SELECT body FROM tsql.procedures WHERE name = @n", pg);
            cmd.Parameters.AddWithValue("n", ProcName(name));
            return cmd.ExecuteScalar() as string;
        }

        // Parameters go to PostgreSQL as text of unknown type, so that, as on SQL Server, the column or
        // expression they meet decides how they are read.
        public static NpgsqlParameter ToPg(Param p)
        {
            var np = new NpgsqlParameter { ParameterName = p.Name.TrimStart('@'), NpgsqlDbType = NpgsqlDbType.Unknown };
            switch (p.Value)
            {
                case null: np.Value = DBNull.Value; break;
                case byte[] b: np.NpgsqlDbType = NpgsqlDbType.Bytea; np.Value = b; break;
                case bool b: np.Value = b ? "true" : "false"; break;
                case DateTime d: np.Value = d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); break;
                case IFormattable f: np.Value = f.ToString(null, CultureInfo.InvariantCulture); break;
                default: np.Value = p.Value.ToString(); break;
            }
            return np;
        }

        public static int ErrorNumber(string state)
        {
            switch (state)
            {
                case "42P01": return 208;   // invalid object name
                case "42703": return 207;   // invalid column name
                case "42601": return 102;   // incorrect syntax
                case "23505": return 2627;  // duplicate key
                case "23502": return 515;   // null into a not-null column
                case "22P02": case "22007": case "22008": return 245; // conversion failed
                case "42883": return 8117;  // operand type clash
                // Every other state maps to 50000, which SQL Server uses for messages raised by
                // RAISERROR with text, not for an engine error.
                default: return 50000;
            }
        }
    }
}
