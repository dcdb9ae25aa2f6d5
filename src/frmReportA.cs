/*
 * Report view over class records. The grid shows either all classes, only those whose onvan is the
 * item picked in cmbName, or only those filtered by the morabi text typed into txtMorabi. Each
 * choice binds the grid to a new DataSet from myData, read from its tbl_Class table through the
 * designer columns. Picking from cmbName filters at once through SelectedIndexChanged, while the
 * morabi filter waits for the show button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Edu
{
    public class frmReportA : Form
    {

        private GroupBox groupBox1;
        private DataGridView dgList;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn onvan;
        private DataGridViewTextBoxColumn morabi;
        private DataGridViewTextBoxColumn noe;
        private DataGridViewTextBoxColumn shahrie;
        private Button btnCansel;
        private ComboBox cmbName;
        private Label label1;
        private Label label2;
        private TextBox txtMorabi;
        private Button btnAll;
        private Button btnShow;

        private IContainer components = null;

        public frmReportA()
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
            this.groupBox1 = new GroupBox();
            this.btnAll = new Button();
            this.btnShow = new Button();
            this.label2 = new Label();
            this.txtMorabi = new TextBox();
            this.cmbName = new ComboBox();
            this.label1 = new Label();
            this.btnCansel = new Button();
            this.dgList = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.onvan = new DataGridViewTextBoxColumn();
            this.morabi = new DataGridViewTextBoxColumn();
            this.noe = new DataGridViewTextBoxColumn();
            this.shahrie = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dgList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAll);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtMorabi);
            this.groupBox1.Controls.Add(this.cmbName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnCansel);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(768, 82);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " [ اطلاعات گزارش گیری ] ";
            // 
            // btnAll
            // 
            this.btnAll.Location = new Point(96, 31);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(75, 23);
            this.btnAll.TabIndex = 16;
            this.btnAll.Text = "نمایش همه";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(243, 33);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 15;
            this.btnShow.Text = "نمایش";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(441, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "به تفکیک مربی :";
            // 
            // txtMorabi
            // 
            this.txtMorabi.Location = new Point(324, 33);
            this.txtMorabi.MaxLength = 50;
            this.txtMorabi.Name = "txtMorabi";
            this.txtMorabi.Size = new Size(111, 21);
            this.txtMorabi.TabIndex = 13;
            // 
            // cmbName
            // 
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Items.AddRange(new object[] {
            "Tolimo",
            "Tofel",
            "InterChange"});
            this.cmbName.Location = new Point(547, 33);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(111, 21);
            this.cmbName.TabIndex = 12;
            this.cmbName.Text = "Tolimo";
            this.cmbName.SelectedIndexChanged += new EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(664, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "به تفکیک عنوان :";
            // 
            // btnCansel
            // 
            this.btnCansel.Location = new Point(15, 31);
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.Size = new Size(75, 23);
            this.btnCansel.TabIndex = 4;
            this.btnCansel.Text = "انصراف";
            this.btnCansel.UseVisualStyleBackColor = true;
            this.btnCansel.Click += new EventHandler(this.btnCansel_Click);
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
            this.dgList.Location = new Point(12, 110);
            this.dgList.Name = "dgList";
            this.dgList.ReadOnly = true;
            this.dgList.Size = new Size(768, 444);
            this.dgList.TabIndex = 5;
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
            // frmReportA
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(792, 566);
            this.Controls.Add(this.dgList);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.Name = "frmReportA";
            this.Opacity = 0.9D;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmReportA_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnCansel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            myData objClass = new myData();
            DataSet dsClass = objClass.GetClassList();

            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            myData objClass = new myData();
            DataSet dsClass = objClass.GetClassListByOnvan(cmbName.Text);

            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            myData objClass = new myData();
            // There is no emptiness check here, so an empty txtMorabi goes to GetClassListByMorabi
            // unchanged.
            DataSet dsClass = objClass.GetClassListByMorabi(txtMorabi.Text);

            dgList.AutoGenerateColumns = false;
            dgList.DataSource = dsClass;
            dgList.DataMember = "tbl_Class";
        }

        /// <summary>
        /// The handler is empty, so the grid has no data source until the show-all button or one of
        /// the filters binds one.
        /// </summary>
        private void frmReportA_Load(object sender, EventArgs e)
        {

        }

    }
}
