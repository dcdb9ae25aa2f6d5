/*
 * Reads and writes student rows in a SQL Server database through an insert, a delete by ID, three
 * DataSet queries, a name lookup and an existence check. Every method opens its own connection
 * from CnString, runs one parameterized command and closes it, so calls share no state and need no
 * order. Writes catch every exception and report a status number, while reads let exceptions reach
 * the caller.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows;

namespace Edu
{
    /// <summary>
    /// CnString is not declared here, so it comes from BaseClass; every method depends on it
    /// holding a usable connection string.
    /// </summary>
    class CsStudent:BaseClass
    {
        public CsStudent() {
        }
        /// <summary>
        /// Returns 1 once the insert runs without an exception and 0 on any exception, from a
        /// failed open to a rejected row; the affected-row count is not checked.
        /// </summary>
        public int InsertSt(string strName, string strFamily, string strTell, string strAddress)
        {
            try
            {
                string CmdString = "INSERT INTO tbl_st (f_name,l_name,tell,address)" +
                                   "VALUES          (@f_name,@l_name,@tell,@address)";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(CmdString, myConnection);
                // A null argument leaves the parameter value null, which ADO.NET treats as not
                // supplied, so the command fails and the method returns 0.
                myCommand.Parameters.AddWithValue("@f_name", strName);
                myCommand.Parameters.AddWithValue("@l_name", strFamily);
                myCommand.Parameters.AddWithValue("@tell", strTell);
                myCommand.Parameters.AddWithValue("@address", strAddress);

                myCommand.ExecuteNonQuery();
                myConnection.Close();

                return 1;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Returns every row of tbl_St in a table named tbl_St; the DataSet stays readable after
        /// the connection closes.
        /// </summary>
        public DataSet GetStList()
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_St";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.Fill(myDataSet, "tbl_St");

            myConnection.Close();
            return myDataSet;
        }
        public DataSet GetStListWhere(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_St Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_St");

            myConnection.Close();
            return myDataSet;
        }
        /// <summary>
        /// Queries tbl_St_ByClass rather than tbl_St, keeping rows whose class_ID equals the
        /// argument; the table is empty when none match.
        /// </summary>
        public DataSet GetStListByClassCode(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_St_ByClass Where class_ID = @class_ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@class_ID", intID);
            myCommand.Fill(myDataSet, "tbl_St_ByClass");

            myConnection.Close();
            return myDataSet;
        }
        public string GetStNameWhere(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_St Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_St");

            myConnection.Close();
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                // Takes the second and third columns of the first row by position, so it depends
                // on the column order of tbl_St; for example ' X ' and 'Y' become 'X - Y'.
                return myDataSet.Tables[0].Rows[0][1].ToString().Trim()
                    + " - " + myDataSet.Tables[0].Rows[0][2].ToString().Trim();

            }
            // An unknown ID returns this fixed message instead of null or an exception, so callers
            // detect a miss only by comparing the text.
            return "کد دانش آموز معتبر نیست";
        }
        public int DeleteStById(int intID)
        {
            try
            {
                int res;
                string strCmd = "Delete FROM tbl_St WHERE  ID = @ID";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(strCmd, myConnection);
                myCommand.Parameters.AddWithValue("@ID", intID);


                // ExecuteNonQuery gives the number of rows removed, 0 when no row has this ID; -1
                // is reserved for exceptions in the catch below.
                res = myCommand.ExecuteNonQuery();
                myConnection.Close();

                return res;
                
            }
            catch
            {
                return -1;
            }
        }
        public Boolean IsIDExistSt(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_St Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_St");

            myConnection.Close();
            // The table is looked up by the name given to Fill; one or more returned rows make the
            // result true.
            if (myDataSet.Tables["tbl_St"].Rows.Count < 1)
                return false;
            return true;
        }
    }
}
