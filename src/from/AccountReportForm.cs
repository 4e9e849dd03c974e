/*
 * Shows a Crystal Reports layout in a viewer that fills the form, bound to a DataSet supplied by
 * the caller. The constructor only stores the data, title, rad text, layout number and count. The
 * form's Load event does the work: it picks the layout file, binds the data, reads a name from the
 * first row of table a1000 through BaseOperate, sets the report parameters and then gives each
 * table of the viewer a connection. Report stays open until the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CRM;
using CRM.BaseClass;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace temple.from
{
    /// <summary>
    /// 报表运行窗口
    /// </summary>
    public class AccountReportForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        
        /// <summary>
        /// 基本操作类
        /// </summary>
        private BaseOperate boperate = new BaseOperate();
        protected ReportDocument Report = new ReportDocument();
        private System.Data.DataSet ds = null;
        private string s_title = "";
        private string s_rad_t = "";
        /// <summary>
        /// Picks the layout file acc_c1 to acc_c5; only values 1 to 5 map to a file.
        /// </summary>
        private int i_layout = 0; 
        /// <summary>
        /// Passed to the report only when i_layout is 3.
        /// </summary>
        private int i_count = 0;

        
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountReportForm(System.Data.DataSet ds1,string title,string rad,int layout,int count)
        {
            InitializeComponent();
            ds=ds1;
            s_title=title;
            s_rad_t=rad;
            i_layout=layout;
            i_count=count;
        }
        protected override void Dispose(bool disposing)
        {
            // Report is closed only on an explicit dispose, not from the finalizer path.
            if (disposing)
                Report.Close();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads layout acc_c&lt;i_layout&gt;.rpt, binds the supplied DataSet, sets its parameters and
        /// shows it. Any exception is shown in a message box instead of closing the form.
        /// </summary>
        private void acc_c_r_Load(object sender, EventArgs e)
        {
            try
            {
                // A layout outside 1 to 5 leaves rpt_name unset. Any failure from Load is then
                // shown by the catch below.
                string rpt_name="";
                if(i_layout==1)
                    rpt_name="report//acc_c1.rpt";
                if(i_layout==2)
                    rpt_name="report//acc_c2.rpt";
                if(i_layout==3)
                    rpt_name="report//acc_c3.rpt";
                if(i_layout==4)
                    rpt_name="report//acc_c4.rpt";
                if(i_layout==5)
                    rpt_name="report//acc_c5.rpt";

                Report.Load(rpt_name);

                //连接数据库
                System.Data.DataSet d1000=this.boperate.getds("select * from a1000","c1000_r_a1000");
                Report.SetDataSource(ds);



                Report.SetParameterValue("s1",s_title);
                // The first row's a_name becomes the temple_name parameter. An empty a1000 table
                // makes Rows[0] throw, and the message box reports it.
                Report.SetParameterValue("temple_name", d1000.Tables[0].Rows[0]["a_name"].ToString());
                Report.SetParameterValue("rad", s_rad_t);
                
                // Only layout 3 receives the i_count parameter.
                if(i_layout==3)
                    Report.SetParameterValue("i_count", i_count);

                // SetDBLoginForReport reads the viewer's LogOnInfo, so the report source is
                // assigned before it runs.
                crystalReportViewer1.ReportSource = Report;

                //数据库登陆
                CrystalDecisions.Shared.ConnectionInfo connInfo = new CrystalDecisions.Shared.ConnectionInfo();
                connInfo.Password = "<DB_PASSWORD>";
                SetDBLoginForReport(connInfo);
            }
            catch (Exception a)
            {
                System.Windows.Forms.MessageBox.Show(a.ToString());
            }
        }


        /// <summary>
        /// 数据库登陆
        /// </summary>
        /// <param name="connInfo"></param>
        private void SetDBLoginForReport(CrystalDecisions.Shared.ConnectionInfo connInfo)
        {
            TableLogOnInfos tableLogOnInfos = crystalReportViewer1.LogOnInfo;
            // The same ConnectionInfo object is assigned to every table, so they all share one
            // password.
            foreach (TableLogOnInfo tableLogOnInfo in tableLogOnInfos)
            {
                tableLogOnInfo.ConnectionInfo = connInfo;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountReportForm));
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
            // AccountReportForm
            // 
            this.ClientSize = new System.Drawing.Size(786, 511);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "acc_c_r ";
            this.Load += new System.EventHandler(this.acc_c_r_Load);
            this.ResumeLayout(false);

        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }

    }
}
