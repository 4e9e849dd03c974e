using System.Data;

namespace temple.from
{
    /// <summary>
    /// 人數年度統計 report: the yearly counts on layout hc1000_1.rpt.
    /// </summary>
    public class StatisticsReportForm : ReportViewForm
    {
        public StatisticsReportForm(DataSet ds, string s1, string s_t1)
            : base(ds, "report//hc1000_1.rpt", true, "s1", s1, "s_t1", s_t1)
        {
        }
    }
}
