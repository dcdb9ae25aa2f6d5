/*
 * Opens the real forms in-process on a database seeded with three classes, reads their private
 * controls by reflection, and compares the IDs shown in their grids. A modal dialog blocks the
 * test thread inside its own message loop. Tests that open one therefore start a WinForms Timer,
 * which fires within that loop, and use it to inspect and close the forms that appear.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Edu.Tests
{
    /// <summary>
    /// Opens the real forms on a database with three classes and reads their grids.
    /// </summary>
    public class FormTests : DbTest
    {
        /// <summary>
        /// This runs after the DbTest constructor, so the database exists. Classes 1 to 3 are
        /// (Tofel, Ahmadi), (Tolimo, Karimi) and (Tolimo, Ahmadi).
        /// </summary>
        public FormTests()
        {
            var data = new myData();
            data.InsertClass("Tofel", "Ahmadi", "عمومی", 1000);
            data.InsertClass("Tolimo", "Karimi", "خصوصی", 2000);
            data.InsertClass("Tolimo", "Ahmadi", "عمومی", 3000);
        }

        private static T Field<T>(Form form, string name)
        {
            // Reads a designer field by name. GetField returns null for a misspelled name, so
            // GetValue then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static int[] Ids(Form form)
        {
            // Returns the ID cell of each grid row in display order. Convert accepts the long
            // values that SQLite returns.
            return Field<DataGridView>(form, "dgList").Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToInt32(r.Cells["ID"].Value)).ToArray();
        }

        [Fact]
        public void MainMenuOpensTheClassScreenListingEveryClass()
        {
            using (var main = new frmMain())
            {
                main.Show();
                int[] listed = null;
                // Every 50 ms the timer looks for an open frmClass. Once it finds one, it stops
                // itself so it runs only once, records the grid IDs and closes the form, which
                // lets PerformClick return.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form opened = Application.OpenForms.OfType<frmClass>().FirstOrDefault();
                    if (opened == null) return;
                    timer.Stop();
                    listed = Ids(opened);
                    opened.Close();
                };
                timer.Start();
                // Item 0 is mnuClass, the first item added to the menu strip.
                Field<MenuStrip>(main, "menuStrip1").Items[0].PerformClick();
                Assert.Equal(new[] { 1, 2, 3 }, listed);
            }
        }

        [Fact]
        public void ClassScreenSavesTheTypedClassAndAsksForAClearedTypeOrFee()
        {
            using (var form = new frmClass())
            {
                form.Show();
                int messages = 0;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Each form other than the one under test is counted and closed, so
                    // PerformClick can return from any modal box that a save opens.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        messages++;
                        box.Close();
                    }
                };
                timer.Start();
                var type = Field<ComboBox>(form, "cmbNoe");
                var fee = Field<MaskedTextBox>(form, "txtShahrie");
                var save = Field<Button>(form, "btnSave");
                // Three saves follow: the first has both type and fee filled, the second has the
                // fee cleared, and the third has the type cleared. Three boxes are expected in
                // total, but only one new row, class 4.
                Field<TextBox>(form, "txtMorabi").Text = "Rahimi";
                type.Text = "ویژه";
                fee.Text = "205000";
                save.PerformClick();
                fee.Text = "";
                save.PerformClick();
                type.Text = "";
                fee.Text = "5";
                save.PerformClick();
                timer.Stop();

                Assert.Equal(3, messages);
                Assert.Equal(new[] { 1, 2, 3, 4 }, Ids(form));
                var saved = new myData().GetClassListWhere(4).Tables[0].Rows[0];
                Assert.Equal("ویژه", saved["noe"]);
                // The saved fee comes back as a long, 205000.
                Assert.Equal(205000L, saved["shahrie"]);
            }
        }

        [Fact]
        public void ReportShowsAllOrTheClassesOfOneTitleOrOneInstructor()
        {
            using (var form = new frmReportA())
            {
                form.Show();
                Field<Button>(form, "btnAll").PerformClick();
                Assert.Equal(new[] { 1, 2, 3 }, Ids(form));

                // Changing the selection reloads the grid without a button click; index 1 leaves
                // only class 1.
                Field<ComboBox>(form, "cmbName").SelectedIndex = 1;
                Assert.Equal(new[] { 1 }, Ids(form));

                // Instructor Ahmadi teaches classes 1 and 3.
                Field<TextBox>(form, "txtMorabi").Text = "Ahmadi";
                Field<Button>(form, "btnShow").PerformClick();
                Assert.Equal(new[] { 1, 3 }, Ids(form));
            }
        }
    }
}
