/*
 * Manages class records. The grid lists every class from myData when the form loads, the
 * right-hand group saves a new class, and the left-hand group searches for or deletes one by its
 * numeric code. Each handler creates its own myData. Save and delete both rebind the grid to a
 * fresh GetClassList result afterwards, and every binding reads the table named tbl_Class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Edu
{
    public class frmClass : Form
    {
        private Label label6;
        private MaskedTextBox txtSerial;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private TextBox txtMorabi;
        private Button btnSave;
        private Button btnCansel;

        private Button btnDelete;
        private Button btnSearch;
        private DataGridView dgList;
        private ComboBox cmbNoe;
        private MaskedTextBox txtShahrie;

        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn onvan;
        private DataGridViewTextBoxColumn morabi;
        private DataGridViewTextBoxColumn noe;
        private DataGridViewTextBoxColumn shahrie;
        private ComboBox cmbName;

        private IContainer components = null;

        public frmClass()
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
            this.groupBox2 = new GroupBox();
            this.btnCansel = new Button();
            this.btnDelete = new Button();
            this.btnSearch = new Button();
            this.label6 = new Label();
            this.txtSerial = new MaskedTextBox();
            this.groupBox1 = new GroupBox();
            this.txtShahrie = new MaskedTextBox();
            this.cmbNoe = new ComboBox();
            this.btnSave = new Button();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtMorabi = new TextBox();
            this.dgList = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.onvan = new DataGridViewTextBoxColumn();
            this.morabi = new DataGridViewTextBoxColumn();
            this.noe = new DataGridViewTextBoxColumn();
            this.shahrie = new DataGridViewTextBoxColumn();
            this.cmbName = new ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dgList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCansel);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtSerial);
            this.groupBox2.Location = new Point(11, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 135);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " [ جستجو / حذف ] ";
            // 
            // btnCansel
            // 
            this.btnCansel.Location = new Point(6, 106);
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.Size = new Size(75, 23);
            this.btnCansel.TabIndex = 3;
            this.btnCansel.Text = "انصراف";
            this.btnCansel.UseVisualStyleBackColor = true;
            this.btnCansel.Click += new EventHandler(this.btnCansel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(6, 79);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "حذف";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(6, 50);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(147, 79);
            this.label6.Name = "label6";
            this.label6.Size = new Size(47, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "کد کلاس";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new Point(91, 103);
            this.txtSerial.Mask = "00000";
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.PromptChar = ' ';
            this.txtSerial.Size = new Size(100, 21);
            this.txtSerial.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbName);
            this.groupBox1.Controls.Add(this.txtShahrie);
            this.groupBox1.Controls.Add(this.cmbNoe);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMorabi);
            this.groupBox1.Location = new Point(217, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(416, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " [ اطلاعات کلاس ] ";
            // 
            // txtShahrie
            // 
            this.txtShahrie.Location = new Point(10, 30);
            this.txtShahrie.Mask = "00000000";
            this.txtShahrie.Name = "txtShahrie";
            this.txtShahrie.PromptChar = ' ';
            this.txtShahrie.Size = new Size(105, 21);
            this.txtShahrie.TabIndex = 3;
            this.txtShahrie.Text = "1";
            // 
            // cmbNoe
            // 
            this.cmbNoe.FormattingEnabled = true;
            this.cmbNoe.Items.AddRange(new object[] {
            "خصوصی",
            "عمومی"});
            this.cmbNoe.Location = new Point(168, 83);
            this.cmbNoe.Name = "cmbNoe";
            this.cmbNoe.Size = new Size(155, 21);
            this.cmbNoe.TabIndex = 2;
            this.cmbNoe.Text = "خصوصی";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(10, 108);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(119, 30);
            this.label5.Name = "label5";
            this.label5.Size = new Size(45, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "شهریه :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(349, 91);
            this.label4.Name = "label4";
            this.label4.Size = new Size(58, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "نوع کلاس :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(368, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "مربی :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(367, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "عنوان :";
            // 
            // txtMorabi
            // 
            this.txtMorabi.Location = new Point(168, 54);
            this.txtMorabi.MaxLength = 50;
            this.txtMorabi.Name = "txtMorabi";
            this.txtMorabi.Size = new Size(155, 21);
            this.txtMorabi.TabIndex = 1;
            // 
            // dgList
            // 
            this.dgList.AllowUserToAddRows = false;
            this.dgList.AllowUserToDeleteRows = false;
            this.dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgList.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.onvan,
            this.morabi,
            this.noe,
            this.shahrie});
            this.dgList.Location = new Point(13, 156);
            this.dgList.Name = "dgList";
            this.dgList.ReadOnly = true;
            this.dgList.Size = new Size(620, 150);
            this.dgList.TabIndex = 2;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "کد";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // onvan
            // 
            this.onvan.DataPropertyName = "onvan";
            this.onvan.HeaderText = "عنوان";
            this.onvan.Name = "onvan";
            this.onvan.ReadOnly = true;
            this.onvan.Width = 120;
            // 
            // morabi
            // 
            this.morabi.DataPropertyName = "morabi";
            this.morabi.HeaderText = "مربی";
            this.morabi.Name = "morabi";
            this.morabi.ReadOnly = true;
            this.morabi.Width = 120;
            // 
            // noe
            // 
            this.noe.DataPropertyName = "noe";
            this.noe.HeaderText = "نوع کلاس";
            this.noe.Name = "noe";
            this.noe.ReadOnly = true;
            // 
            // shahrie
            // 
            this.shahrie.DataPropertyName = "shahrie";
            this.shahrie.HeaderText = "شهریه";
            this.shahrie.Name = "shahrie";
            this.shahrie.ReadOnly = true;
            // 
            // cmbName
            // 
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Items.AddRange(new object[] {
            "Tolimo",
            "Tofel",
            "InterChange"});
            this.cmbName.Location = new Point(168, 27);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(155, 21);
            this.cmbName.TabIndex = 10;
            this.cmbName.Text = "Tolimo";
            // 
            // frmClass
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(644, 318);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgList);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClass";
            this.Opacity = 0.9D;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmClass_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmClass_Load(object sender, EventArgs e)
        {
            myData objClass = new myData();
            DataSet dsClass = objClass.GetClassList();

            // Column generation is turned off before binding, so the grid keeps only the
            // designer's five columns, which pick their tbl_Class fields by DataPropertyName.
            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int ret;
            myData objClass = new myData();

            // All four inputs must be non-empty. The fee mask allows eight digits, so its largest
            // value, 99999999, stays below Int32.MaxValue and Convert.ToInt32 does not overflow.
            if (cmbName.Text != "" && txtMorabi.Text != "" && cmbNoe.Text != "" && txtShahrie.Text != "")
            {
                ret = objClass.InsertClass(cmbName.Text,txtMorabi.Text, cmbNoe.Text,
                    Convert.ToInt32(txtShahrie.Text));
                // The insert counts as a success only when InsertClass returns exactly 1; any
                // other value shows the error message.
                if (ret == 1)
                { MessageBox.Show("اطلاعات با موفقیت ثبت شد"); }
                else
                { MessageBox.Show("خطا در انجام عمل ثبت"); }
            }
            else
                MessageBox.Show(" لطفا فیلد های خالی را پر کنید");

            // The grid is reloaded whether or not the insert ran, including after the empty-field
            // warning.
            DataSet dsClass = objClass.GetClassList();

            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }
        
        private void btnCansel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A code is required here; its mask admits up to five digits, so 99999 is the largest
            // value that can be converted.
            if (txtSerial.Text != "")
            {
                myData objClass = new myData();
                DataSet dsClass = objClass.GetClassListWhere(Convert.ToInt32(txtSerial.Text));

                dgList.AutoGenerateColumns = false;
                dgList.DataSource = dsClass;
                dgList.DataMember = "tbl_Class";
                // A search with no matches still rebinds the grid, leaving it empty, before the
                // not-found message appears.
                if (dsClass.Tables["tbl_Class"].Rows.Count < 1)
                {
                    MessageBox.Show("موردی یافت نشد");
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int ret;
            myData objClass = new myData();

            if (txtSerial.Text != "")
            {
                ret = objClass.DeleteClassById(Convert.ToInt32(txtSerial.Text));
                // The result is read three ways: -1 shows the failure message, 0 means no row
                // matched, and any other count, such as 1, reports success.
                if (ret == -1)
                { MessageBox.Show("خطا در انجام عملیات حذف"); }
                else
                {
                    if (ret != 0)
                    { MessageBox.Show("عملیات با موفقیت انجام شد"); }
                    else
                    { MessageBox.Show("موردی برای حذف پیدا نشد"); }
                }
            }
            else
                MessageBox.Show(" لطفا فیلد کد را پر کنید");

            DataSet dsClass = objClass.GetClassList();

            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }
    }
}
