/*
 * Checks the representative-list window: printing b3000 through ReportViewForm, the empty-list
 * message, the leave button, and the phone list built from b2000.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using temple.from;
using Xunit;

namespace temple.Tests
{
    public class RepresentativeListTests : WindowTest
    {
        [Fact]
        public void Print_shows_the_representatives_sorted_by_ano_under_the_caption()
        {
            Db.Clear("b3000");
            Db.Insert("b3000", "ano,bname,bpos,badd,btel", 2, "王小明", "主委", "台北市", "02-1234");
            Db.Insert("b3000", "ano,bname,bpos,badd,btel", 1, "李大華", "委員", "新北市", "02-5678");
            var form = new RepresentativeListForm();
            form.Show();

            // The print click must show no message box; it opens a ReportViewForm with i = 3.
            Assert.Empty(Ui.Click(form, "toolStripButton1"));

            var report = Ui.Report(Ui.Open<ReportViewForm>());
            Assert.Equal("report//fb2000_3.rpt", report.FileName);
            Assert.Equal("信徒代表清單", report.Values["s1"]);
            Assert.Equal("", report.Values["s2"]);
            Assert.Equal("測試宮", report.Values["temple_name"]);
            DataTable rows = report.DataSource.Tables["fb2000_r"];
            // The rows were inserted as ano 2 then ano 1 and come back sorted by ano: 李大華 first.
            Assert.Equal(new object[] { "李大華", "王小明" }, rows.Rows.Cast<DataRow>().Select(r => r["name"]));
        }

        [Fact]
        public void An_empty_list_gives_a_message_and_leave_closes_only_on_ok()
        {
            Db.Clear("b3000");
            var form = new RepresentativeListForm();
            form.Show();

            Assert.Equal(new[] { "沒有資料，請重新選擇!" }, Ui.Click(form, "toolStripButton1"));
            // With no rows no viewer opens; only the message appears.
            Assert.Empty(Application.OpenForms.OfType<ReportViewForm>());

            Assert.Equal(new[] { "確定要離開表單??" }, Ui.Click(form, "toolStripButton2", DialogResult.Cancel));
            // Cancel keeps the form; OK closes it, and closing a form that was shown with Show
            // disposes it.
            Assert.False(form.IsDisposed);
            Ui.Click(form, "toolStripButton2");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Phone_list_shows_each_believer_with_a_phone_once()
        {
            Db.Clear("b2000");
            Db.Insert("b2000", "ano,bname,btel1", 1, "陳一", "0912-345678");
            Db.Insert("b2000", "ano,bname,btel1", 1, "陳一", "0912-345678");
            Db.Insert("b2000", "ano,bname,btel1", 2, "林二", "");
            var form = new RepresentativeListForm();

            // The private handler is called through reflection with null sender and args, on a
            // form that was never shown.
            Assert.Empty(Ui.Answering(DialogResult.OK, () =>
                typeof(RepresentativeListForm).GetMethod("toolStripButton3_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, null })));

            var report = Ui.Report(Ui.Open<PhoneListForm>());
            Assert.Equal("report//e1000_1.rpt", report.FileName);
            Assert.Empty(report.Values);
            DataRow row = report.DataSource.Tables["e1000_r"].Rows.Cast<DataRow>().Single();
            // The duplicate 陳一 rows become one, 林二 with a blank phone is left out, and the columns
            // are exactly name, ano, phone.
            Assert.Equal(new object[] { "陳一", 1, "0912-345678" }, row.ItemArray);
        }
    }
}
