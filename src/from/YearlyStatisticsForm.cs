/*
 * Collects a start year and an end year, builds a table of yearly counts per name from several
 * database queries, and opens that table in a report form. The first toolbar button checks that
 * the span covers one to five years. It then seeds a table with names tagged by a type number from
 * 1 to 5 and, for each year in turn, fills columns y1, y2 and so on with counts matched back to
 * those names. A name that appears in a year's counts but is not yet in the table is appended with
 * the type of the query that returned it. All database reads go through the form's single
 * BaseOperate instance, and an exception during the build is shown in a message box rather than
 * propagated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace temple.from
{
    public class YearlyStatisticsForm : Form
    {
        /// <summary>
        /// Start year of the range; read as a 16-bit integer when the report is built.
        /// </summary>
        private TextBox textBox1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// End year of the range; must be 0 to 4 years after the start year.
        /// </summary>
        private TextBox textBox2;
        private Label label1;
        private Label label2;
        private IContainer components = null;

        /// <summary>
        /// Every query in the report build goes through this instance's getds, whose returned
        /// DataSet is read only through Tables[0].
        /// </summary>
        CRM.BaseClass.BaseOperate boperate = new CRM.BaseClass.BaseOperate();
        public YearlyStatisticsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the two year boxes with the tilde label between them, and a toolbar
        /// whose first button runs the statistics and whose second closes the form. Layout is
        /// suspended while properties are set and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(YearlyStatisticsForm));
            this.textBox1 = new TextBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("新細明體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.textBox1.Location = new Point(63, 84);
            this.textBox1.Margin = new Padding(2, 2, 2, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(95, 27);
            this.textBox1.TabIndex = 101;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("標楷體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.toolStrip1.ImageScalingSize = new Size(30, 30);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.MinimumSize = new Size(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(363, 32);
            this.toolStrip1.TabIndex = 100;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(127, 29);
            this.toolStripButton1.Text = "列印清單";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 32);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(85, 29);
            this.toolStripButton2.Text = "離開";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 32);
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("新細明體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.textBox2.Location = new Point(190, 84);
            this.textBox2.Margin = new Padding(2, 2, 2, 2);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(95, 27);
            this.textBox2.TabIndex = 102;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("標楷體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Maroon;
            this.label1.Location = new Point(34, 51);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(294, 19);
            this.label1.TabIndex = 110;
            this.label1.Text = "請輸入年度數字(最多統計5年)";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("標楷體", 10.8F, FontStyle.Bold);
            this.label2.ForeColor = Color.Maroon;
            this.label2.Location = new Point(161, 89);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(24, 15);
            this.label2.TabIndex = 111;
            this.label2.Text = "～";
            // 
            // YearlyStatisticsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.BurlyWood;
            this.ClientSize = new Size(363, 132);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "YearlyStatisticsForm";
            this.Text = "人數年度統計";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the statistics table in a fixed order: seed rows, then per-year counts. A name
        /// with no count in a given year keeps an empty cell in that year's column.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            toolStrip1.Focus();
            DataSet mod1 = null;
            DataSet ds = null;

            try
            {
                // The difference must fall in 0 to 4. For example, 2020 to 2024 gives 4 and is
                // accepted, 2020 to 2025 gives 5 and is rejected, and 2022 to 2020 gives -2 and is
                // rejected. Empty or non-numeric text makes Convert.ToInt16 throw, and the catch
                // below reports it.
                if (Convert.ToInt16(textBox2.Text) - Convert.ToInt16(textBox1.Text) >= 5 ||
                     Convert.ToInt16(textBox2.Text) - Convert.ToInt16(textBox1.Text) < 0)
                {
                    MessageBox.Show("年度輸入錯誤，請重新輸入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // This result supplies the columns name, type and y1 onward that every later step
                // writes, so it must have y1 through y5 for a five-year span.
                mod1 = boperate.getds("SELECT * from h1000_t where name='abcde!' ", "hc1000_r");

                // Row index 0 is later used to hold the year numbers in each yN column.
                mod1.Tables[0].Rows.Add();//先建一個空行
                
                ds = boperate.getds("SELECT name from ac1000 where name<>''  ", "ac1000_t");//爐層資料

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // An Add with a one-element array fills only the first column, so this relies
                    // on that column being the one later compared as "name".
                    mod1.Tables[0].Rows.Add(new object[] { ds.Tables[0].Rows[i][0] });
                    mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 1;
                }

                mod1.Tables[0].Rows.Add();//先建一個空行 
                // The count query for this fixed type 2 row has no append branch, so the row must
                // exist before the year loop.
                mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["name"] = "太歲";//代入
                mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 2;

                ds = boperate.getds("SELECT name from ac3000 where name<>''   ", "ac1000_t");//副歲

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    mod1.Tables[0].Rows.Add(new object[] { ds.Tables[0].Rows[i][0] });
                    mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 3;
                }

                ds = boperate.getds("SELECT name from ac4000 where name<>''  ", "ac1000_t");//文昌

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    mod1.Tables[0].Rows.Add(new object[] { ds.Tables[0].Rows[i][0] });
                    mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 4;
                }

                ds = boperate.getds("SELECT name from a_c2000 where name<>''  ", "ac1000_t");//職司

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    mod1.Tables[0].Rows.Add(new object[] { ds.Tables[0].Rows[i][0] });
                    mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 5;
                }

                int no = 0;
                DataSet r1 = null;

                
                // Column names count up with the year. For example, 2021 to 2023 writes 2021 to
                // y1, 2022 to y2 and 2023 to y3 in row 0.
                for (int i = Convert.ToInt16(textBox1.Text); i <= Convert.ToInt16(textBox2.Text); i++)//年度
                {
                    no++;
                    string yno = "y" + no.ToString();
                    mod1.Tables[0].Rows[0][yno] = i;


                    // Counts rows per p1_T value for year i, skipping blank values and rows whose
                    // if_is is true.
                    r1 = boperate.getds(@"SELECT p1_T as name ,count( p1_T)as cout  FROM c1000 INNER JOIN c1100 ON c1000.ano = c1100.c1000_no where p1_t<>' ' and c1000.if_is = false and c_year = " + i + "   group by  p1_t   ", "ac1001_t");

                    for (int j = 0; j <= r1.Tables[0].Rows.Count - 1; j++)
                    {
                        int n1 = 0;
                        for (int h = 0; h <= mod1.Tables[0].Rows.Count - 1; h++)
                        {

                            // Matching is by name across rows of every type; the break makes the
                            // first matching row the only one that receives the count.
                            if (mod1.Tables[0].Rows[h]["name"].ToString() == r1.Tables[0].Rows[j]["name"].ToString())
                            {
                                mod1.Tables[0].Rows[h][yno] = r1.Tables[0].Rows[j]["cout"];
                                n1 = 1;
                                break;
                            }

                        }
                        // An unmatched name is appended as type 1, so counts for names absent from
                        // the seed lists still appear.
                        if (n1 == 0)
                        {

                            mod1.Tables[0].Rows.Add();

                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["name"] = r1.Tables[0].Rows[j]["name"].ToString();
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1][yno] = r1.Tables[0].Rows[j]["cout"];
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 1;

                        }
                    }

                    // Returns a single row named 太歲 holding the count of rows where p2 is true; it
                    // updates only the pre-seeded row.
                    r1 = boperate.getds(@"SELECT '太歲' as name ,count( p2 )as cout  FROM c1000 INNER JOIN c1100 ON c1000.ano = c1100.c1000_no where p2 = true and c1000.if_is = false and c_year = " + i + "", "ac1001_t");

                    for (int j = 0; j <= r1.Tables[0].Rows.Count - 1; j++)
                    {

                        for (int h = 0; h <= mod1.Tables[0].Rows.Count - 1; h++)
                        {

                            if (mod1.Tables[0].Rows[h]["name"].ToString() == r1.Tables[0].Rows[j]["name"].ToString())
                            {
                                mod1.Tables[0].Rows[h][yno] = r1.Tables[0].Rows[j]["cout"];
                                break;
                            }

                        }


                    }


                    // Same matching as above for p3_T values; unmatched names are appended as type
                    // 3.
                    r1 = boperate.getds(@"SELECT p3_T as name ,count( p3_T)as cout  FROM c1000 INNER JOIN c1100 ON c1000.ano = c1100.c1000_no where p3_t<>' ' and c1000.if_is = false and c_year = " + i + " group by  p3_t   ", "ac1001_t");

                    for (int j = 0; j <= r1.Tables[0].Rows.Count - 1; j++)
                    {
                        int n1 = 0;
                        for (int h = 0; h <= mod1.Tables[0].Rows.Count - 1; h++)
                        {

                            if (mod1.Tables[0].Rows[h]["name"].ToString() == r1.Tables[0].Rows[j]["name"].ToString())
                            {
                                mod1.Tables[0].Rows[h][yno] = r1.Tables[0].Rows[j]["cout"];
                                n1 = 1;
                                break;
                            }

                        }
                        if (n1 == 0)
                        {

                            mod1.Tables[0].Rows.Add();

                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["name"] = r1.Tables[0].Rows[j]["name"].ToString();
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1][yno] = r1.Tables[0].Rows[j]["cout"];
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 3;

                        }
                    }

                    // Same matching for p4_T values; unmatched names are appended as type 4.
                    r1 = boperate.getds(@"SELECT p4_T as name ,count( p4_T)as cout  FROM c1000 INNER JOIN c1100 ON c1000.ano = c1100.c1000_no where p4_t<>' ' and c1000.if_is = false and c_year = " + i + " group by  p4_t   ", "ac1001_t");

                    for (int j = 0; j <= r1.Tables[0].Rows.Count - 1; j++)
                    {
                        int n1 = 0;
                        for (int h = 0; h <= mod1.Tables[0].Rows.Count - 1; h++)
                        {

                            if (mod1.Tables[0].Rows[h]["name"].ToString() == r1.Tables[0].Rows[j]["name"].ToString())
                            {
                                mod1.Tables[0].Rows[h][yno] = r1.Tables[0].Rows[j]["cout"];
                                n1 = 1;
                                break;
                            }

                        }
                        if (n1 == 0)
                        {

                            mod1.Tables[0].Rows.Add();

                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["name"] = r1.Tables[0].Rows[j]["name"].ToString();
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1][yno] = r1.Tables[0].Rows[j]["cout"];
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 4;

                        }
                    }

                    // Counts ctype from c2000 alone, not the joined tables, using the same year
                    // and if_is filters; unmatched names are appended as type 5.
                    r1 = boperate.getds(@"SELECT ctype as name ,count( ctype)as cout  FROM c2000 where ctype <>' ' and if_is = false and c_year = " + i + " group by  ctype  ", "ac1001_t");

                    for (int j = 0; j <= r1.Tables[0].Rows.Count - 1; j++)
                    {
                        int n1 = 0;
                        for (int h = 0; h <= mod1.Tables[0].Rows.Count - 1; h++)
                        {

                            if (mod1.Tables[0].Rows[h]["name"].ToString() == r1.Tables[0].Rows[j]["name"].ToString())
                            {
                                mod1.Tables[0].Rows[h][yno] = r1.Tables[0].Rows[j]["cout"];
                                n1 = 1;
                                break;
                            }

                        }
                        if (n1 == 0)
                        {

                            mod1.Tables[0].Rows.Add();

                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["name"] = r1.Tables[0].Rows[j]["name"].ToString();
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1][yno] = r1.Tables[0].Rows[j]["cout"];
                            mod1.Tables[0].Rows[mod1.Tables[0].Rows.Count - 1]["type"] = 5;

                        }
                    }
                }






                // Passes the filled table and this form's title. Show does not block, so each
                // press opens another report window.
                StatisticsReportForm reportForm = new StatisticsReportForm(mod1,Text,"");
                reportForm.Show();
            }
            catch (Exception ex)
            {
                // Parse errors, validation overflow and query failures all end here; the report is
                // not opened.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the form only when the user confirms with OK; Cancel leaves it open.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("確定要離開表單??", "詢問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
