/*
 * Windows form with a two-button toolbar. The first button runs a query against b3000 through the
 * shared BaseOperate instance. If the query returns at least one row, it opens the result in a
 * ReportViewForm; otherwise it shows a notice. The second button asks for confirmation and then
 * closes the form. A second pair of handlers follows the same pattern: one confirms and closes,
 * and the other loads b2000 phone rows into a PhoneListForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CRM.BaseClass;
using temple.Properties;

namespace temple.from
{
    public class RepresentativeListForm : System.Windows.Forms.Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator3;
        private IContainer components = null;

        /// <summary>
        /// A single BaseOperate instance per form, used by both query handlers.
        /// </summary>
        BaseOperate boperate = new BaseOperate();
        /// <summary>
        /// 初期化関数
        /// </summary>
        public RepresentativeListForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RepresentativeListForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("標楷體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.toolStrip1.ImageScalingSize = new Size(30, 30);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.MinimumSize = new Size(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(368, 32);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(127, 29);
            this.toolStripButton1.Text = "列印清單";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 32);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(85, 29);
            this.toolStripButton2.Text = "離開";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 32);
            // 
            // RepresentativeListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.BurlyWood;
            this.ClientSize = new Size(368, 150);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "fb3000";
            this.Text = "信徒代表清單";
            this.Load += new EventHandler(this.RepresentativeListForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void RepresentativeListForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// (程式)程式請離信徒資料->(按鈕)離開
        /// </summary>
        /// <param name="sender">事件來源</param>
        /// <param name="e">事件參數</param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("確定要離開表單??",
                "詢問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
                this.Close();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            DataSet ds = null;                 //回傳DataSet     
            string mySelectQuery="";           //Query 語法
            try
            {       
                // Rows are sorted by ano. In SQL Server, space(10) yields ten blanks, so bcall is
                // an empty placeholder column for the report.
                mySelectQuery = "SELECT  bname as name ,ano, bpos as pos ,badd  as address ,btel as tel, space(10) as bcall FROM b3000  order by ano ";
                ds = boperate.getds(mySelectQuery, "fb2000_r");
                // A count of zero falls through to the notice, and no report window opens.
                if (ds.Tables[0].Rows.Count >= 1)
                {
                    // The report window is shown without blocking, so this form stays usable.
                    ReportViewForm f1 = new ReportViewForm(ds, this.Text, "", 3);
                    f1.Show();
                    return;
                }
                else
                {
                   MessageBox.Show("沒有資料，請重新選擇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                   return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
    }


        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("確定要離開表單??",
                "詢問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Choosing Cancel leaves the form open.
            if (dr == DialogResult.OK)
                this.Close();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            DataSet ds = null;                 //回傳DataSet

            try
            {
                // Under SQL comparison rules, btel1 <> '' also drops rows where btel1 is NULL.
                // DISTINCT collapses repeated name/ano/tel1 triples.
                ds = boperate.getds("SELECT distinct bname as name ,ano, btel1 as tel1 FROM b2000 where btel1 <> '' ", "e1000_r");
                if (ds.Tables[0].Rows.Count >= 1)
                {
                    PhoneListForm mg = new PhoneListForm(ds);
                    mg.Show();
                    return;
                }
                else
                {
                    MessageBox.Show("沒有資料，請重新選擇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
