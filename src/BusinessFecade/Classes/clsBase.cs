/*
 * Runs SQL text for derived classes through a shared connection object. Each call builds a new
 * command on that object, opens the connection if it is closed or else gives the command the
 * object's current transaction, runs it, and calls Connection_Close on success and on error before
 * rethrowing.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace FatawaeRazaviya.BusinessFecade.Classes
{
    public class clsBase
    {
        /// <summary>
        /// Both query methods use this without a null check, so it has to be assigned before either
        /// is called; the constructor leaves it unset.
        /// </summary>
        protected clsConnection ObjclsConnection;

        public clsBase()
        {
        }

        /// <summary>
        /// Runs Query and returns all of its rows in a DataTable named tableName. The values fill
        /// the query's ? marks in order.
        /// </summary>
        protected DataTable SelectTable(string Query, string tableName, params object[] values)
        {
            try
            {
                ObjclsConnection.mCommand = new OleDbCommand();
                ObjclsConnection.mCommand.CommandText = Query;
                // OLE DB binds ? markers by position, so the values must come in the same order as
                // the markers; no values means no parameters.
                foreach (object value in values) ObjclsConnection.mCommand.Parameters.AddWithValue("?", value);
                ObjclsConnection.mCommand.CommandType = CommandType.Text;

                ObjclsConnection.mCommand.Connection = ObjclsConnection.mConnection;

                OleDbDataAdapter Adapter = new OleDbDataAdapter(ObjclsConnection.mCommand);
                DataTable dt = new DataTable(tableName);

                // An already-open connection is taken to be inside an ongoing transaction, so the
                // command gets mTransaction; a freshly opened connection runs the command with no
                // transaction.
                if (ObjclsConnection.Is_Connection_Open() == false)
                {
                    ObjclsConnection.Connection_Open();
                }
                else
                {
                    ObjclsConnection.mCommand.Transaction = ObjclsConnection.mTransaction;
                }

                Adapter.Fill(dt);

                ObjclsConnection.Connection_Close();

                return dt;
            }
            catch (Exception ex) { ObjclsConnection.Connection_Close(); throw ex; }

        }

        /// <summary>
        /// Works like SelectTable but takes no parameters, and returns the affected-row count from
        /// ExecuteNonQuery.
        /// </summary>
        protected Int32 ExecuteQuery(string Query)
        {
            try
            {
                ObjclsConnection.mCommand = new OleDbCommand();
                ObjclsConnection.mCommand.CommandText = Query;
                ObjclsConnection.mCommand.CommandType = CommandType.Text;

                ObjclsConnection.mCommand.Connection = ObjclsConnection.mConnection;

                if (ObjclsConnection.Is_Connection_Open() == false)
                {
                    ObjclsConnection.Connection_Open();
                }
                else
                {
                    ObjclsConnection.mCommand.Transaction = ObjclsConnection.mTransaction;
                }
                int i = ObjclsConnection.mCommand.ExecuteNonQuery();
                ObjclsConnection.Connection_Close();

                return i;
            }
            catch (Exception ex) { ObjclsConnection.Connection_Close(); throw ex; }

        }
    }
}
