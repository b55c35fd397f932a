// Stand-in for SQL Server: "serve" listens on 127.0.0.1 for SQL Server clients and runs what they send on
// PostgreSQL (one PostgreSQL database per SQL Server database); "load" makes such a database afresh and runs
// T-SQL scripts (schema and seed) on it through the same rewriting.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServer
{
    class Settings
    {
        public string User = "sa", Password = "", Pg = "Host=127.0.0.1;Username=sqlserver;Password=sqlserver";
        /// <summary>
        /// The default port is 14330, not 1433 as in a default SQL Server instance, so clients must
        /// give the port explicitly.
        /// </summary>
        public int Port = 14330;
        public string PgConnection(string db) => Pg + ";Database=" + db.ToLowerInvariant();
    }

    static class Program
    {
        static int Main(string[] args)
        {
            var set = new Settings();
            var rest = new System.Collections.Generic.List<string>();
            for (int i = 1; i < args.Length; i++)
                if (!args[i].StartsWith("--") || i + 1 == args.Length) rest.Add(args[i]);
                else switch (args[i++])
                {
                    case "--port": set.Port = int.Parse(args[i]); break;
                    case "--user": set.User = args[i]; break;
                    case "--password": set.Password = args[i]; break;
                    case "--pg": set.Pg = args[i]; break;
                }
            if (args.Length > 0 && args[0] == "serve")
            {
                var l = new TcpListener(IPAddress.Loopback, set.Port);
                l.Start();
                Console.WriteLine("SqlServer stand-in on 127.0.0.1," + set.Port);
                while (true)
                {
                    var c = l.AcceptTcpClient();
                    c.NoDelay = true;
                    new Thread(new Session(c, set).Run) { IsBackground = true }.Start();
                }
            }
            if (args.Length > 0 && args[0] == "load" && rest.Count > 0)
            {
                string db = rest[0].ToLowerInvariant();
                using (var admin = new NpgsqlConnection(set.PgConnection("postgres")))
                {
                    admin.Open();
                    new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + db + "\" WITH (FORCE)", admin).ExecuteNonQuery();
                    new NpgsqlCommand("CREATE DATABASE \"" + db + "\"", admin).ExecuteNonQuery();
                    new NpgsqlCommand("ALTER DATABASE \"" + db + "\" SET search_path = tsql, public, pg_catalog", admin).ExecuteNonQuery();
                    new NpgsqlCommand("ALTER DATABASE \"" + db + "\" SET DateStyle = 'ISO, MDY'", admin).ExecuteNonQuery();
                }
                using var pg = new NpgsqlConnection(set.PgConnection(db));
                pg.Open();
                foreach (var s in TSql.SetupStatements()) new NpgsqlCommand(s, pg).ExecuteNonQuery();
                foreach (var file in rest.Skip(1))
                    foreach (var stmt in TSql.Statements(File.ReadAllText(file)))
                    {
                        if (TSql.IsCreateProcedure(stmt)) TSql.StoreProcedure(pg, stmt);
                        else new NpgsqlCommand(TSql.Rewrite(stmt), pg).ExecuteNonQuery();
                    }
                Console.WriteLine("loaded " + db);
                return 0;
            }
            Console.Error.WriteLine("usage: SqlServer serve [--port N] [--user U] [--password P] [--pg CONN] | load [--pg CONN] DATABASE script.sql ...");
            return 2;
        }
    }
}
