// Stand-in for the Jet 4.0 / ACE 12.0 OLE DB provider (System.Data.OleDb), which Mono does not
// implement. It holds only the members this program calls, opens the file that the connection
// string's Data Source names, and hands the given Jet SQL on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal SqliteConnection Inner;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Whatever the Provider, opens the Data Source file. A missing file is refused, as Jet does.
        /// </summary>
        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            string path = builder["Data Source"].ToString();
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            }
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
            }
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    /// <summary>
    /// OLE DB marks parameters with ?, bound in the order they are added.
    /// </summary>
    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    public sealed class OleDbCommand
    {
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(JetSql.ToSqlite(CommandText), Connection.Inner);
            if (Transaction != null)
            {
                command.Transaction = Transaction.Inner;
            }
            foreach (object value in Parameters.Values)
            {
                command.Parameters.Add(new SqliteParameter(null, value));
            }
            return command;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = selectCommand.ToSqlite())
            {
                return new SqliteDataAdapter(command).Fill(dataTable);
            }
        }
    }

    /// <summary>
    /// The few places where Jet SQL and SQLite differ in what this program sends.
    /// </summary>
    internal static class JetSql
    {
        private static readonly Regex Top = new Regex(@"^\s*Select\s+Top\s+(\d+)\s", RegexOptions.IgnoreCase);
        private static readonly Regex NumericTable = new Regex(@"\b(From|Into)\s+(\d+)\b", RegexOptions.IgnoreCase);

        internal static string ToSqlite(string sql)
        {
            // Select Top n ... becomes Select ... Limit n.
            Match top = Top.Match(sql);
            if (top.Success)
            {
                sql = "Select " + sql.Substring(top.Length) + " Limit " + top.Groups[1].Value;
            }
            // A bare numeric table name, such as From 63, must be quoted in SQLite.
            return NumericTable.Replace(sql, "$1 [$2]");
        }
    }

    /// <summary>
    /// Jet's First() aggregate: the first value of each group.
    /// </summary>
    [SqliteFunction(Name = "First", Arguments = 1, FuncType = FunctionType.Aggregate)]
    public sealed class JetFirst : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            if (stepNumber == 1)
            {
                contextData = args[0];
            }
        }

        public override object Final(object contextData)
        {
            return contextData;
        }
    }
}
