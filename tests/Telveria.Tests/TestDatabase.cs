using System;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace Telveria.Tests
{
    /// <summary>
    /// A fresh Ascent database for one test: made from db/ascent.sql (copied beside the tests) on the
    /// Firebird server at 127.0.0.1:3050, SYSDBA / masterkey.
    /// </summary>
    public static class TestDatabase
    {
        public const string Host = "127.0.0.1";
        public const string User = "SYSDBA";
        public const string Password = "masterkey";

        /// <summary>Creates a new database from db/ascent.sql; returns the path of its file on the server.</summary>
        public static string Create(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "telveria-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".fdb");
            string connectionString = ConnectionString(path);
            FbConnection.CreateDatabase(connectionString, 16384, false, true);
            FbScript script = new FbScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ascent.sql")));
            script.Parse();
            using (FbConnection connection = new FbConnection(connectionString))
            {
                connection.Open();
                FbBatchExecution batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(script);
                batch.Execute(true);
            }
            return path;
        }

        /// <summary>The FirebirdClient connection string of a database file on the server.</summary>
        public static string ConnectionString(string path)
        {
            return "DataSource=" + Host + ";Port=3050;Database=" + path + ";User=" + User + ";Password=" + Password + ";Pooling=false";
        }

        /// <summary>Runs SQL statements (';'-separated, no procedure bodies) on the database, e.g. to put test rows in.</summary>
        public static void Execute(string path, string sql)
        {
            FbScript script = new FbScript(sql);
            script.Parse();
            using (FbConnection connection = new FbConnection(ConnectionString(path)))
            {
                connection.Open();
                FbBatchExecution batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(script);
                batch.Execute(true);
            }
        }
    }
}
