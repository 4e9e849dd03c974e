/*
 * Loads a report layout, binds the caller's DataSet to it, sets its parameters from name/value
 * pairs, and can add the temple's name read from a1000. The finished document then goes to a
 * viewer that fills the window. All of this runs in the Load handler, so nothing is read or
 * checked until the window is shown. The report document belongs to the form and is closed when
 * the form is disposed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CRM.BaseClass;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using temple.Properties;

namespace temple.from
{
    /// <summary>
    /// 報表列印窗口: shows the caller's rows on a layout. StatisticsReportForm and PhoneListForm
    /// are this window on their own layouts.
    /// </summary>
    public class ReportViewForm : Form
    {
        private CrystalReportViewer crystalReportViewer1;
        private BaseOperate boperate = new BaseOperate();
        protected ReportDocument Report = new ReportDocument();
        private DataSet ds;
        private string rpt_name;
        private bool with_temple_name;
        private string[] names_values;

        /// <summary>
        /// Shows the rows on layout fb2000_&lt;i&gt;.rpt with s1, s2 and the temple name.
        /// </summary>
        public ReportViewForm(DataSet ds1, string s1, string s2, int i)
            : this(ds1, "report//fb2000_" + i + ".rpt", true, "s1", s1, "s2", s2)
        {
        }

        /// <summary>
        /// names_values holds parameter names and their values in turn; with_temple_name adds
        /// temple_name, read from the first a1000 row.
        /// </summary>
        protected ReportViewForm(DataSet ds1, string rpt, bool with_temple_name, params string[] names_values)
        {
            InitializeComponent();
            ds = ds1;
            rpt_name = rpt;
            this.with_temple_name = with_temple_name;
            // The arguments are only stored here; they are applied in ReportViewForm_Load, after
            // the layout has been loaded.
            this.names_values = names_values;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Report.Close();
            base.Dispose(disposing);
        }

        private void ReportViewForm_Load(object sender, EventArgs e)
        {
            try
            {
                Report.Load(rpt_name);
                Report.SetDataSource(ds);
                // Pairs are read two at a time. The fb2000 constructor passes {"s1", s1, "s2",
                // s2}: i=0 sets s1 and i=2 sets s2. An odd count overruns the array, and the catch
                // reports it.
                for (int i = 0; i < names_values.Length; i += 2)
                    Report.SetParameterValue(names_values[i], names_values[i + 1]);
                // Only the first a1000 row is read. An empty table throws, and that error lands in
                // the catch below.
                if (with_temple_name)
                    Report.SetParameterValue("temple_name",
                        boperate.getds("select * from a1000", "c1000_r_a1000").Tables[0].Rows[0]["a_name"].ToString());

                crystalReportViewer1.ReportSource = Report;
                // This runs after ReportSource is set, so it covers the log-on entries that belong
                // to the assigned report.
                SetDBLoginForReport(new ConnectionInfo());
            }
            catch (Exception a)
            {
                // Any failure, such as a missing layout, shows the full exception text and leaves
                // the viewer without a report.
                MessageBox.Show(a.ToString());
            }
        }

        private void SetDBLoginForReport(ConnectionInfo connInfo)
        {
            foreach (TableLogOnInfo tableLogOnInfo in crystalReportViewer1.LogOnInfo)
            {
                tableLogOnInfo.ConnectionInfo = connInfo;
            }
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.ClientSize = new System.Drawing.Size(786, 511);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = Resources.廟;
            this.Load += new EventHandler(this.ReportViewForm_Load);
            this.ResumeLayout(false);
        }
    }
}
