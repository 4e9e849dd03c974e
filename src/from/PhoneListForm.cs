using System.Data;

namespace temple.from
{
    /// <summary>
    /// Phone list: the believers' phone numbers on layout e1000_1.rpt, which has no parameters.
    /// </summary>
    public class PhoneListForm : ReportViewForm
    {
        public PhoneListForm(DataSet ds)
            : base(ds, "report//e1000_1.rpt", false)
        {
        }
    }
}
