/*
 * Runs the program's main window, whose three menu items each open another form. Every click
 * creates a new form and shows it with ShowDialog, so the main window is blocked until that form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Edu
{
    /// <summary>
    /// Main window: its menu opens the class form, the class report and the about box.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuClass;
        private ToolStripMenuItem mnuReportA;
        private ToolStripMenuItem mnuAbout;

        private IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.mnuClass = new ToolStripMenuItem();
            this.mnuReportA = new ToolStripMenuItem();
            this.mnuAbout = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.mnuClass,
            this.mnuReportA,
            this.mnuAbout});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(644, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuClass
            // 
            this.mnuClass.Name = "mnuClass";
            this.mnuClass.Text = "تعریف کلاس";
            this.mnuClass.Click += new EventHandler(this.mnuClass_Click);
            // 
            // mnuReportA
            // 
            this.mnuReportA.Name = "mnuReportA";
            this.mnuReportA.Text = "گزارش کلاس ها";
            this.mnuReportA.Click += new EventHandler(this.mnuReportA_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "درباره برنامه";
            this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(644, 318);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "آموزشگاه زبان";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void mnuClass_Click(object sender, EventArgs e)
        {
            // A new frmClass is built on each click, so it starts from a fresh state every time it
            // opens.
            new frmClass().ShowDialog();
        }

        private void mnuReportA_Click(object sender, EventArgs e)
        {
            new frmReportA().ShowDialog();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog();
        }
    }
}
