/*
 * Builds an OLE DB connection string for a database file and wraps one OleDbConnection, tracking
 * its open state and any pending transaction in flags. Connection_Open must run before any query.
 * Connection_Close settles a pending transaction before it closes: it commits when no error is
 * flagged and rolls back when one is.
 */
using System;
using System.Data;
using System.Data.OleDb;

using System.Windows.Forms;


namespace FatawaeRazaviya.BusinessFecade.Classes
{
    public class clsConnection
    {
        private String ConnectionString;
        private Boolean isConnectionOpen;
        private Boolean isTransaction_Pending;
        private Boolean is_errorOccured;

        public OleDbTransaction mTransaction;
        public OleDbConnection mConnection;
        public OleDbCommand mCommand;

        #region "Constructor"
         public clsConnection()
        {

            // Jet is the default provider. On a 64-bit operating system ACE replaces it, and the
            // database path from clsParameters is appended to whichever provider was chosen.
            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
            if (clsCheckOperatingSystem.Is64BitOperatingSystem)
            {
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=";
            }

            ConnectionString = ConnectionString + clsParameters.ApplicationPath+clsParameters.DataBasePath+clsParameters.DataBaseName;
            
            mConnection = new OleDbConnection();
          
        }
        
        public void Connection_Open()
        {
            // Guarded by the flag, so a second call while already open does nothing.
            if(!isConnectionOpen)
            {
                mConnection.ConnectionString = ConnectionString;
                mConnection.Open();
                isConnectionOpen = true;
            }
        }

        public void Connection_Close()
        {
            if(isConnectionOpen)
            {
                // The flag is cleared first, so a repeated call skips the whole block.
                isConnectionOpen = false;
               
                // The commit or rollback must run before Close, while the connection is still
                // open.
                if (isTransaction_Pending == true && is_errorOccured == false)
                {
                    CommitTransaction();
                }
                else if (isTransaction_Pending == true && is_errorOccured == true)
                {
                    RollBackTransaction();
                }
                mConnection.Close();
            }
        }
        
        public Boolean Is_Connection_Open()
        {
            // Reads the real connection state, so the result can differ from isConnectionOpen.
            if (mConnection.State == ConnectionState.Open)
                return true;
            return false;
        }
        
        private void StartTransaction()
        {
            mTransaction = mConnection.BeginTransaction();
            // Commands run through mCommand join the new transaction, so mCommand must already be
            // set.
            mCommand.Transaction = mTransaction;
            isTransaction_Pending = true;
        }

        private void CommitTransaction()
        {
            mTransaction.Commit();
            isTransaction_Pending = false;
        }
        
        protected void RollBackTransaction()
        {
            mTransaction.Rollback();
            isTransaction_Pending = false;
        }
        #endregion
    }
}
