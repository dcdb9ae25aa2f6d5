using System.Data.SqlClient;

namespace Edu
{
    //create a base class includes some protected fields that 
    //will inherited by another classes
    public abstract class BaseClass
    {
        //a connection string using to access to database
        protected string CnString;
        protected int Count;
        //a string follows karbar name
        public static string strKarbar;

        /// <summary>
        /// Every derived class connects to the local "edu" database with Windows authentication.
        /// </summary>
        public BaseClass()
        {
            CnString = "Data Source=localhost;Initial Catalog=edu;Integrated Security=True";
        }
    }
}
