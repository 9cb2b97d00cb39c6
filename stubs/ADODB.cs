// Stand-in for the ADODB Connection of the Jet database engine, which these machines do not
// have: it opens the .mdb file (a SQLite database here) through the System.Data.OleDb stand-in.
using System.Data.OleDb;

namespace ADODB
{
    internal class Connection
    {
        internal OleDbConnection m_oleConnection;

        public void Open(string strConnectionString)
        {
            m_oleConnection = new OleDbConnection(strConnectionString);
            m_oleConnection.Open();
        }

        public void Close()
        {
            if (m_oleConnection != null)
            {
                m_oleConnection.Close();
            }
        }
    }
}
