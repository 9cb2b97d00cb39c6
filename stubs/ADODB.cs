// Stand-in for the ADODB Connection of the Jet database engine, which these machines do not
// have: it opens the .mdb file (a SQLite database here) through the System.Data.OleDb stand-in.
using System;
using System.Data.OleDb;

namespace ADODB
{
    internal enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }

    internal class Connection
    {
        internal OleDbConnection m_oleConnection;

        public int State
        {
            get
            {
                if ((m_oleConnection != null) && (m_oleConnection.m_sqlConnection != null))
                {
                    return (int)ObjectStateEnum.adStateOpen;
                }
                return (int)ObjectStateEnum.adStateClosed;
            }
        }

        public void Open(string strConnectionString)
        {
            m_oleConnection = new OleDbConnection(strConnectionString);
            m_oleConnection.Open();
        }

        // As in ADO, closing a connection that is not open is an error.
        public void Close()
        {
            if (this.State != (int)ObjectStateEnum.adStateOpen)
            {
                throw new InvalidOperationException("Operation is not allowed when the object is closed.");
            }
            m_oleConnection.Close();
        }
    }
}
