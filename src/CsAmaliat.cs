/*
 * Records events in tbl_event and reads them back. Each call opens its own connection from the
 * inherited CnString, and the using declaration disposes it when the method returns.
 */
using System.Data;
using System.Data.SqlClient;

namespace Edu
{
    class CsAmaliat:BaseClass
    {
        public CsAmaliat()
        {
        }

        public void InsertEvent(string strUser, string strType, string strDate)
        {
            string strSql = "INSERT INTO tbl_event (user_id,event_type,Tarikh) " +
                            "VALUES(@user_id,@event_type,@Tarikh)";
            using SqlConnection cn = new SqlConnection(CnString);
            cn.Open();

            // The three values go in as parameters, not spliced into the SQL text, so a quote
            // inside a user, type or date string stays data.
            SqlCommand cm = new SqlCommand(strSql, cn);
            cm.Parameters.AddWithValue("@user_id", strUser);
            cm.Parameters.AddWithValue("@event_type", strType);
            cm.Parameters.AddWithValue("@Tarikh", strDate);
            cm.ExecuteNonQuery();
            cn.Close();
        }

        public DataSet GetList()
        {
            using SqlConnection cn = new SqlConnection(CnString);
            cn.Open();

            // The adapter runs the stored procedure, and Fill names the resulting table tbl_event
            // inside the returned DataSet.
            SqlDataAdapter da = new SqlDataAdapter("sp_GetEvent", cn);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;

            DataSet ds = new DataSet();
            da.Fill(ds, "tbl_event");
            cn.Close();
            return ds;
        }
    }
}
