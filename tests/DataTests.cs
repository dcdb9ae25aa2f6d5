/*
 * Tests the data classes myData, CsStudent and CsAmaliat against a real SQLite database. xUnit
 * creates a new test object for each test, so the DbTest constructor builds a fresh edu.db from
 * edu.sql before every test, and Dispose deletes it afterwards. Because the database is new each
 * time, IDs start at 1 in insertion order, and the tests rely on that. The tests also check return
 * values: 1 for each row inserted or deleted, 0 when no row is affected, and -1 when a delete is
 * refused.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Xunit;

// The database folder is named by one environment variable, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Edu.Tests
{
    /// <summary>
    /// Gives each test a fresh database made from src/edu.sql, in a temp folder named by
    /// SQLSERVER_DATA, as the README's start command makes it.
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        /// <summary>
        /// This initializer runs once per test object, so every test gets its own random folder and
        /// no test sees another test's data.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected DbTest()
        {
            Directory.CreateDirectory(folder);
            // UseShellExecute must be false for standard input to be redirected; sqlite3 creates
            // edu.db when it opens the file.
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", Path.Combine(folder, "edu.db"))
            { UseShellExecute = false, RedirectStandardInput = true });
            sqlite.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "edu.sql")));
            // Closing standard input sends end of file, which lets sqlite3 finish the script and
            // exit; without it, WaitForExit would wait forever.
            sqlite.StandardInput.Close();
            sqlite.WaitForExit();
            // The variable is set only after the database exists, and it names this test's folder
            // for any connection created from here on.
            Environment.SetEnvironmentVariable("SQLSERVER_DATA", folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes edu.db along with the folder.
            Directory.Delete(folder, true);
        }
    }

    public class DataTests : DbTest
    {
        /// <summary>
        /// C# runs a derived class's field initializers before the base constructor, so this object
        /// is created before DbTest sets up the folder and SQLSERVER_DATA.
        /// </summary>
        private readonly myData data = new myData();

        private static DataRowCollection Rows(DataSet ds, string table)
        {
            return ds.Tables[table].Rows;
        }

        [Fact]
        public void ClassRecordsAreSavedFoundAndDeleted()
        {
            Assert.Equal(1, data.InsertClass("Tofel", "Ahmadi", "عمومی", 1000));
            Assert.Equal(1, data.InsertClass("Tolimo", "Karimi", "خصوصی", 2000));

            Assert.Equal(2, Rows(data.GetClassList(), "tbl_Class").Count);
            DataRow row = Rows(data.GetClassListWhere(2), "tbl_Class")[0];
            Assert.Equal("Karimi", row["morabi"]);
            Assert.Equal(2000, Convert.ToInt32(row["shahrie"]));
            // SQLite returns integer columns as long values, so the IDs are compared with 1L and
            // 2L rather than with int values.
            Assert.Equal(1L, Rows(data.GetClassListByOnvan("Tofel"), "tbl_Class")[0]["ID"]);
            Assert.Equal(2L, Rows(data.GetClassListByMorabi("Karimi"), "tbl_Class")[0]["ID"]);
            // The name lookup returns the class's title, so class 2 gives "Tolimo".
            Assert.Equal("Tolimo", data.GetClassNameWhere(2));

            Assert.True(data.IsIDExistClass(1));
            Assert.Equal(1, data.DeleteClassById(1));
            Assert.False(data.IsIDExistClass(1));
            Assert.Equal(1, Rows(data.GetClassList(), "tbl_Class").Count);
        }

        [Fact]
        public void StudentRecordsAreSavedFoundAndDeleted()
        {
            var students = new CsStudent();
            // The first name goes in padded with spaces; the name read back later is "Ali -
            // Rezaei", so the spaces are dropped and the two names are joined with " - ".
            Assert.Equal(1, students.InsertSt(" Ali ", "Rezaei", "0912", "Tehran"));
            // myData names the catalog "Edu", CsStudent "edu": both reach the one database.
            Assert.Equal(1, data.InsertSt("Sara", "Karimi", "0935", "Shiraz"));

            // Both rows are counted even though each was inserted through a different class, which
            // shows that both classes use the same database.
            Assert.Equal(2, Rows(students.GetStList(), "tbl_St").Count);
            Assert.Equal("Sara", Rows(students.GetStListWhere(2), "tbl_St")[0]["f_name"]);
            Assert.Equal("Ali - Rezaei", students.GetStNameWhere(1));

            Assert.True(students.IsIDExistSt(2));
            Assert.Equal(1, students.DeleteStById(2));
            Assert.False(students.IsIDExistSt(2));
            // The count is read through myData to show that a delete made through CsStudent is
            // visible to it.
            Assert.Equal(1, Rows(data.GetStList(), "tbl_St").Count);
        }

        [Fact]
        public void EnrolmentsAreSavedListedByClassAndDeleted()
        {
            data.InsertSt("Ali", "Rezaei", "0912", "Tehran");
            data.InsertSt("Sara", "Karimi", "0935", "Shiraz");
            data.InsertClass("Tofel", "Ahmadi", "عمومی", 1000);
            data.InsertClass("Tolimo", "Karimi", "خصوصی", 2000);
            // The arguments are student ID, then class ID. Enrolments (1,1) and (2,1) put students
            // 1 and 2 into class 1, and (2,2) puts student 2 into class 2.
            Assert.Equal(1, data.InsertRegister(1, 1, "1391/07/01"));
            Assert.Equal(1, data.InsertRegister(2, 1, "1391/07/02"));
            Assert.Equal(1, data.InsertRegister(2, 2, "1391/07/03"));

            Assert.Equal(3, Rows(data.GetRegisterList(), "tbl_Register").Count);
            DataRow row = Rows(data.GetRegisterListWhere(3), "tbl_Register")[0];
            Assert.Equal(2L, row["class_id"]);
            Assert.Equal("1391/07/03", row["tarikh"]);

            // The per-class list comes back in student order: Rezaei (student 1) first, then Sara
            // (student 2).
            DataRowCollection inClass = Rows(data.GetStListByClassCode(1), "tbl_St_ByClass");
            Assert.Equal(2, inClass.Count);
            Assert.Equal("Rezaei", inClass[0]["l_name"]);
            Assert.Equal("Sara", inClass[1]["f_name"]);

            Assert.Equal(1, data.DeleteRegisterById(3));
            Assert.Equal(2, Rows(data.GetRegisterList(), "tbl_Register").Count);
        }

        [Fact]
        public void EventsAreLoggedAndListed()
        {
            var events = new CsAmaliat();
            // InsertEvent's return value is not checked; the test only checks the row it stores.
            events.InsertEvent("admin", "ثبت کلاس", "1391/07/01");

            DataRow row = Rows(events.GetList(), "tbl_event")[0];
            Assert.Equal("admin", row["user_id"]);
            Assert.Equal("ثبت کلاس", row["event_type"]);
            Assert.Equal("1391/07/01", row["Tarikh"]);
        }

        [Fact]
        public void UnknownIdsGiveTheNotValidStringsAndDeleteNothing()
        {
            // For an unknown ID, the name lookups return these fixed strings instead of throwing.
            Assert.Equal("کد دانش آموز معتبر نیست", data.GetStNameWhere(99));
            Assert.Equal("کد کلاس معتبر نیست", data.GetClassNameWhere(99));
            Assert.Equal(0, data.DeleteStById(99));
            Assert.Equal(0, data.DeleteClassById(99));
            Assert.Equal(0, data.DeleteRegisterById(99));
        }

        [Fact]
        public void AStudentOrClassWithEnrolmentsFailsToDelete()
        {
            data.InsertSt("Ali", "Rezaei", "0912", "Tehran");
            data.InsertClass("Tofel", "Ahmadi", "عمومی", 1000);
            data.InsertRegister(1, 1, "1391/07/01");

            // The enrolment still references student 1 and class 1, so each delete is refused and
            // reported as -1. The next assertions confirm that both rows remain.
            Assert.Equal(-1, new CsStudent().DeleteStById(1));
            Assert.Equal(-1, data.DeleteClassById(1));
            Assert.True(data.IsIDExistSt(1));
            Assert.True(data.IsIDExistClass(1));
        }

        [Fact]
        public void AnInsertThatFailsReturnsZero()
        {
            // No student 1 nor class 1 exists for the enrolment to reference.
            Assert.Equal(0, data.InsertRegister(1, 1, "1391/07/01"));
            // A refused insert leaves no partial row behind.
            Assert.Equal(0, Rows(data.GetRegisterList(), "tbl_Register").Count);
        }
    }
}
