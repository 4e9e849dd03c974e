/*
 * Shows a Crystal Reports document for one c4000 record in a viewer that fills the form. On form
 * load it loads report//c4000.rpt and queries joined detail rows for the value in
 * c4000.c1000_pnum. It fills header label columns on the first row from ac3000, pads the table to
 * twelve rows with a blank-line marker, and appends a copy of the a1000 table. It then passes the
 * converted total as a report parameter. The report document field is created with the form,
 * loaded and bound on load, and closed when the form is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CRM.BaseClass;
using CrystalDecisions.CrystalReports.Engine;

namespace temple.from
{
	/// <summary>
	/// c4000_r 的摘要描述。
	/// </summary>
	public class c4000_r : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		BaseOperate boperate = new BaseOperate();
		/// <summary>
		/// Loaded and bound in c4000_Load and closed in Dispose, so both methods depend on this one
		/// shared instance.
		/// </summary>
		protected CrystalDecisions.CrystalReports.Engine.ReportDocument c1000_rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument ();

		public c4000_r()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Runs only on explicit disposal, after the designer components are released, so
				// the loaded report is closed together with the form.
				c1000_rd.Close();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(c4000_r));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(786, 511);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
            // 
            // c4000_r
            // 
            this.ClientSize = new System.Drawing.Size(786, 511);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "c4000_r";
            this.Load += new System.EventHandler(this.c4000_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void c4000_Load(object sender, System.EventArgs e)
		{
            try
            {
                string path = "report//c4000.rpt";
                c1000_rd.Load(path);
                // Each num1 alias makes a column that later holds one header label from ac3000.
                // The where clause keeps rows with at least one flag or text field set and with
                // b1100.if_is false, ordered by c4100.ano. Convert.ToInt64 throws if c1000_pnum is
                // not numeric, and the catch reports it.
                DataSet ds = boperate.getds("SELECT c4000.ano, c4000.anum as anum123 ,b1100.name, c4000.c_date, b1000.tel, b1000.address, b1000.se1, b1000.se2, c4100.print_if, c4100.f_name, c4100.p1,  c4100.p2, c4100.p3,  c4100.p4, c4100.p5, c4100.p6, p_name ,total_m,pp , c4000.log_name ,num1 as p0_h ,num1 as p1_h ,num1 as p2_h ,num1 as p3_h ,num1 as p4_h,num1 as p5_h , num1 as p6_h FROM (b1000 INNER JOIN b1100 ON b1000.ano = b1100.b1100_no) INNER JOIN (c4100 INNER JOIN c4000 ON c4100.c1000_no = c4000.ano) ON b1100.ano = c4100.b1100_no  where ( pp =true or f_name <>'' or p2=true or p3=true  or p4=true or p5=true or p6<>'') and b1100.if_is = false and c4000.ano =" + Convert.ToInt64(c4000.c1000_pnum) + " order by c4100.ano ", "c4000_r");

                IDataReader dr = boperate.getread("select * from ac3000  ");
                // A label stays empty when ac3000 has no row with that cl_name. Rows with other
                // cl_name values are ignored, and if a cl_name repeats, the later row wins.
                string p0 = "";
                string p1 = "";
                string p2 = "";
                string p3 = "";
                string p4 = "";
                string p5 = "";
                string p6 = "";
                while (dr.Read())
                {
                    switch (dr["cl_name"].ToString())
                    {
                        case "p0":
                            p0 = dr["name"].ToString();
                            break;
                        case "p1":
                            p1 = dr["name"].ToString();
                            break;
                        case "p2":
                            p2 = dr["name"].ToString();
                            break;
                        case "p3":
                            p3 = dr["name"].ToString();
                            break;
                        case "p4":
                            p4 = dr["name"].ToString();
                            break;
                        case "p5":
                            p5 = dr["name"].ToString();
                            break;
                        case "p6":
                            p6 = dr["name"].ToString();
                            break;
                    }
                }
                dr.Close();
                int records = ds.Tables[0].Rows.Count;

                // Labels are written only to row 0; with no records there is no row yet to hold
                // them.
                if (records > 0)
                {
                    ds.Tables[0].Rows[0]["p0_h"] = p0;
                    ds.Tables[0].Rows[0]["p1_h"] = p1;
                    ds.Tables[0].Rows[0]["p2_h"] = p2;
                    ds.Tables[0].Rows[0]["p3_h"] = p3;
                    ds.Tables[0].Rows[0]["p4_h"] = p4;
                    ds.Tables[0].Rows[0]["p5_h"] = p5;
                    ds.Tables[0].Rows[0]["p6_h"] = p6;
                    
               }


                // Pads the table to a fixed 12 rows: 5 records add 7 empty rows, while 12 or more
                // records add none.
                if (records < 12)
                {
                    for (int i = 0; i < 12 - records ; i++)
                    {
                        ds.Tables[0].Rows.Add();
                    }
                }


                // The first padded row is at index records, the old row count, so the marker goes just
                // below the last real record; with 5 records it lands on row 5 of 12.
                if (records < ds.Tables[0].Rows.Count)
                    ds.Tables[0].Rows[records]["name"] = "   以下空白";

                DataSet ds2 = boperate.getds("select * from a1000", "c1000_r_a1000");
                // Copy is needed because a DataTable can belong to only one DataSet, so adding
                // ds2's own table would throw.
                ds.Tables.Add(ds2.Tables[0].Copy());

                string str_text;
                // Reads total_m from row 0. With no records, row 0 is a padding row whose empty
                // total_m fails conversion, and the catch shows the error.
                str_text = boperate.num_convert(Convert.ToInt64(ds.Tables[0].Rows[0]["total_m"].ToString()));


                
                c1000_rd.SetDataSource(ds);
                // s1 is the converted amount text, trimmed and wrapped in a fixed prefix and
                // suffix.
                c1000_rd.SetParameterValue("s1", "新台幣" + str_text.Trim() + "元整");

                crystalReportViewer1.ReportSource = c1000_rd;

                CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                connectionInfo.Password = "<password>";
                SetDBLoginForReport(connectionInfo);
            }
            catch (Exception ex)
            {
                // Any failure while loading, querying or binding ends here and shows the full
                // exception text.
                MessageBox.Show(ex.ToString());
            }

		}



        /// <summary>
        /// 設定報表伺服器的連接資訊
        /// </summary>
        /// <param name="connInfo"></param>
        private void SetDBLoginForReport(CrystalDecisions.Shared.ConnectionInfo connInfo)
        {

            CrystalDecisions.Shared.TableLogOnInfos oTableLogOnInfos = this.crystalReportViewer1.LogOnInfo;
            // Every table logon entry in the viewer receives the same ConnectionInfo object, so
            // all report tables share one set of credentials.
            foreach (CrystalDecisions.Shared.TableLogOnInfo myTableLogOnInfo in oTableLogOnInfos)
            {
                myTableLogOnInfo.ConnectionInfo = connInfo;
            }

        }

        /// <summary>
        /// 載入檢視器的時後動作
        /// </summary>
        private void crystalReportViewer1_Load(object sender, System.EventArgs e)
        {
           



        }
	}
}
