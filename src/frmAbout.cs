/*
 * Shows a small fixed-size dialog with a WPF control on top, hosted through an ElementHost, and a
 * single button below it that closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Edu
{
    public class frmAbout : Form
    {
        private System.Windows.Forms.Button btnCansel;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// This WPF control is set as elementHost1's Child, which is how it renders inside this
        /// Windows Forms dialog.
        /// </summary>
        private myWPF myWPF1;

        private IContainer components = null;

        public frmAbout()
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
            this.btnCansel = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.myWPF1 = new myWPF();
            this.SuspendLayout();
            // 
            // btnCansel
            // 
            this.btnCansel.Location = new Point(12, 113);
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.Size = new Size(75, 23);
            this.btnCansel.TabIndex = 4;
            this.btnCansel.Text = "تائید";
            this.btnCansel.UseVisualStyleBackColor = true;
            this.btnCansel.Click += new EventHandler(this.btnCansel_Click);
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = DockStyle.Top;
            this.elementHost1.Location = new Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new Size(294, 97);
            this.elementHost1.TabIndex = 5;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.myWPF1;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(294, 148);
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.btnCansel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Opacity = 0.9D;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void btnCansel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
