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
        public FormTests()
        {
            var data = new myData();
            data.InsertClass("Tofel", "Ahmadi", "عمومی", 1000);
            data.InsertClass("Tolimo", "Karimi", "خصوصی", 2000);
            data.InsertClass("Tolimo", "Ahmadi", "عمومی", 3000);
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static int[] Ids(Form form)
        {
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
                Field<MenuStrip>(main, "menuStrip1").Items[0].PerformClick();
                Assert.Equal(new[] { 1, 2, 3 }, listed);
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

                Field<ComboBox>(form, "cmbName").SelectedIndex = 1;
                Assert.Equal(new[] { 1 }, Ids(form));

                Field<TextBox>(form, "txtMorabi").Text = "Ahmadi";
                Field<Button>(form, "btnShow").PerformClick();
                Assert.Equal(new[] { 1, 3 }, Ids(form));
            }
        }
    }
}
