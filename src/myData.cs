/*
 * Gives the program its data access for three tables: students, classes, and registrations that
 * link a student ID to a class ID. Each method opens a fresh SqlConnection from the one connection
 * string set in the constructor, runs a single parameterized command and closes the connection, so
 * no call depends on another having run first. Inserts and deletes catch every exception and turn
 * it into a status number, while reads return a disconnected DataSet or a string and let
 * exceptions propagate. The student methods repeat those of CsStudent line for line, but use their
 * own connection string.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows;


namespace Edu
{
    class myData
    {
        /// <summary>
        /// The only instance state; set once in the constructor and used by every method to open a
        /// new connection.
        /// </summary>
        string CnString;
        public myData() {
            // Fixed connection string using integrated security, so the named database must accept
            // the Windows account running the program.
            CnString="Data Source=localhost;Initial Catalog=Edu;Integrated Security=True";
        }
        /// <summary>
        /// Same behavior as CsStudent.InsertSt: 1 after the insert runs without an exception, 0 on
        /// any exception, and a null argument fails the command and gives 0.
        /// </summary>
        public int InsertSt(string strName,string strFamily,string strTell,string strAddress)
        {
            try
            {
                string CmdString = "INSERT INTO tbl_st (f_name,l_name,tell,address)" +
                                   "VALUES          (@f_name,@l_name,@tell,@address)";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(CmdString, myConnection);
                myCommand.Parameters.AddWithValue("@f_name", strName);
                myCommand.Parameters.AddWithValue("@l_name", strFamily);
                myCommand.Parameters.AddWithValue("@tell", strTell);
                myCommand.Parameters.AddWithValue("@address", strAddress);

                myCommand.ExecuteNonQuery();
                // Reached only when the insert succeeded. After a failure the exception skips this
                // line, and the using declaration still disposes the connection.
                myConnection.Close();
                
                return 1;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Returns all tbl_St rows in a disconnected DataSet; unlike the insert and delete methods,
        /// reads have no catch, so connection or query errors throw to the caller.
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
        /// <summary>
        /// Filters tbl_St by ID; the table is empty rather than missing when no row matches.
        /// </summary>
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
        /// Reads tbl_St_ByClass, not tbl_St, keeping rows with the given class_ID.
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
            // Tables[0] is the tbl_St table created by Fill, present even when no row matched, so
            // indexing it here does not fail.
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                // Joins the second and third columns of the first matching row by position,
                // trimmed, with ' - ' between; ' X ' and 'Y' give 'X - Y'. Reordering the columns
                // of tbl_St changes the output.
                return myDataSet.Tables[0].Rows[0][1].ToString().Trim()
                    + " - " + myDataSet.Tables[0].Rows[0][2].ToString().Trim();

            }
            // A miss returns this fixed message, which callers can tell apart from a found name
            // only by comparing the text.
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


                // Rows removed, 0 for an unknown ID; the catch returns -1, so callers can tell a
                // failed command from a missing row.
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
            // Any matching row makes this true; the table is found by the name passed to Fill.
            if (myDataSet.Tables["tbl_St"].Rows.Count < 1)
                return false;
            return true;
        }


        /// <summary>
        /// Returns 1 after the insert and 0 on any exception; intShahrie is sent as an integer
        /// parameter while the other three go as strings.
        /// </summary>
        public int InsertClass(string strOnvan, string strMorabi, string strNoe,int intShahrie)
        {
            try
            {
                string CmdString = "INSERT INTO tbl_class (onvan,morabi,noe,shahrie)" +
                                   "VALUES          (@onvan,@morabi,@noe,@shahrie)";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(CmdString, myConnection);
                myCommand.Parameters.AddWithValue("@onvan", strOnvan);
                myCommand.Parameters.AddWithValue("@morabi", strMorabi);
                myCommand.Parameters.AddWithValue("@noe", strNoe);
                myCommand.Parameters.AddWithValue("@shahrie", intShahrie);

                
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
        /// Returns every tbl_Class row under the table name tbl_Class.
        /// </summary>
        public DataSet GetClassList()
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            return myDataSet;
        }
        /// <summary>
        /// Filters tbl_Class by ID; the table is empty when no class matches.
        /// </summary>
        public DataSet GetClassListWhere(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            return myDataSet;
        }
        /// <summary>
        /// Exact equality on onvan, not a pattern match; the argument is bound as a parameter, so
        /// characters such as % or ' are compared literally.
        /// </summary>
        public DataSet GetClassListByOnvan(string strOnvan)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class Where onvan = @onvan";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@onvan", strOnvan);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            return myDataSet;
        }
        /// <summary>
        /// Same as the onvan lookup but on morabi; several classes can match, and none gives an
        /// empty table.
        /// </summary>
        public DataSet GetClassListByMorabi(string strMorabi)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class Where morabi = @morabi";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@morabi", strMorabi);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            return myDataSet;
        }

        public string GetClassNameWhere(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                // Unlike the student lookup this returns only the second column of the first row,
                // trimmed, so it relies on that column position in tbl_Class.
                return myDataSet.Tables[0].Rows[0][1].ToString().Trim();

            }
            // Fixed message for an unknown class ID, returned instead of null.
            return "کد کلاس معتبر نیست";
        }
        public int DeleteClassById(int intID)
        {
            try
            {
                int res;
                string strCmd = "Delete FROM tbl_Class WHERE  ID = @ID";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(strCmd, myConnection);
                myCommand.Parameters.AddWithValue("@ID", intID);


                // Number of tbl_Class rows deleted, 0 when the ID is unknown; any exception gives
                // -1 from the catch.
                res = myCommand.ExecuteNonQuery();
                myConnection.Close();

                return res;

            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// True when a row of tbl_Class has this ID.
        /// </summary>
        public Boolean IsIDExistClass(int intID)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Class Where ID = @ID";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ID", intID);
            myCommand.Fill(myDataSet, "tbl_Class");

            myConnection.Close();
            if (myDataSet.Tables["tbl_Class"].Rows.Count < 1)
                return false;
            return true;
        }

        /// <summary>
        /// Adds a row pairing a student ID with a class ID and the tarikh string; this method does
        /// not check either ID, and IsIDExistSt and IsIDExistClass are the checks this class
        /// offers. Returns 1 or 0 like the other inserts.
        /// </summary>
        public int InsertRegister(int intStID, int intClassID, string strTarikh)
        {
            try
            {
                string CmdString = "INSERT INTO tbl_Register (st_id,class_id,tarikh)" +
                                   "VALUES          (@st_id,@class_id,@tarikh)";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(CmdString, myConnection);
                myCommand.Parameters.AddWithValue("@st_id", intStID);
                myCommand.Parameters.AddWithValue("@class_id", intClassID);
                // strTarikh goes to the server as a string, so any conversion to the column's type
                // happens there, and a conversion error becomes the 0 result.
                myCommand.Parameters.AddWithValue("@tarikh", strTarikh);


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
        /// Rows come from tbl_Register alone, with no join to tbl_St or tbl_Class.
        /// </summary>
        public DataSet GetRegisterList()
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Register";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.Fill(myDataSet, "tbl_Register");

            myConnection.Close();
            return myDataSet;
        }
        /// <summary>
        /// Registrations are keyed by Serial rather than ID; returns the matching rows, empty when
        /// the serial is unknown.
        /// </summary>
        public DataSet GetRegisterListWhere(int intSerial)
        {
            SqlDataAdapter myCommand;
            DataSet myDataSet = new DataSet();

            using SqlConnection myConnection = new SqlConnection(CnString);
            myConnection.Open();

            string strCmd = "SELECT * FROM tbl_Register Where Serial = @Serial";
            myCommand = new SqlDataAdapter(strCmd, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@Serial", intSerial);
            myCommand.Fill(myDataSet, "tbl_Register");

            myConnection.Close();
            return myDataSet;
        }
        public int DeleteRegisterById(int intSerial)
        {
            try
            {
                int res;
                string strCmd = "Delete FROM tbl_Register WHERE  Serial = @Serial";

                using SqlConnection myConnection = new SqlConnection(CnString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(strCmd, myConnection);
                myCommand.Parameters.AddWithValue("@Serial", intSerial);


                // Rows removed for this Serial, 0 when none; -1 comes only from the catch.
                res = myCommand.ExecuteNonQuery();
                myConnection.Close();

                return res;

            }
            catch
            {
                return -1;
            }
        }

    }
}
