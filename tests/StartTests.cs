/*
 * Drives the start of the program: login against one account row clerk/Secret, then the main
 * menu's buttons.
 */
using System.Linq;
using System.Windows.Forms;
using temple.from;
using Xunit;

namespace temple.Tests
{
    public class StartTests : WindowTest
    {
        static login Start()
        {
            Db.Clear("account");
            Db.Insert("account", "name,password", "clerk", "Secret");
            var form = new login();
            form.Show();
            return form;
        }

        static string[] LogIn(login form, string name, string password)
        {
            Ui.Type(form, "textBox1", name);
            Ui.Type(form, "textBox2", password);
            // Types both boxes, clicks 登入, and returns the texts of any message boxes shown.
            return Ui.Click(form, "toolStripButton1").ToArray();
        }

        [Fact]
        public void Login_refuses_a_wrong_or_empty_password_and_opens_the_main_window_for_a_right_one()
        {
            var form = Start();

            // "secret" differs from the stored "Secret" only in case, and the test expects it
            // refused. The empty password is refused before any query.
            Assert.Equal(new[] { "帳號或密碼錯誤，請重新輸入" }, LogIn(form, "clerk", "secret"));
            Assert.Equal(new[] { "帳號或密碼錯誤，請重新輸入" }, LogIn(form, "clerk", ""));
            Assert.True(form.Visible);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());

            Assert.Empty(LogIn(form, "clerk", "Secret"));
            Assert.True(Ui.Open<MainForm>().Visible);
            // A right pair shows no message, makes the main menu visible and hides the login
            // window.
            Assert.False(form.Visible);
        }

        [Fact]
        public void Main_window_opens_the_list_screens_and_ends_the_program_on_ok()
        {
            var form = Start();
            LogIn(form, "clerk", "Secret");
            var main = Ui.Open<MainForm>();
            var print = (ToolStripDropDownButton)main.Controls.OfType<ToolStrip>().Single().Items["toolStripButton1"];

            print.DropDownItems["representativeListItem"].PerformClick();
            print.DropDownItems["yearlyStatisticsItem"].PerformClick();
            Assert.True(Ui.Open<RepresentativeListForm>().Visible);
            Assert.True(Ui.Open<YearlyStatisticsForm>().Visible);

            // Cancel on the exit question keeps the main window open.
            Assert.Equal(new[] { "確定要結束系統??" }, Ui.Click(main, "toolStripButton2", DialogResult.Cancel));
            Assert.False(main.IsDisposed);
            Ui.Click(main, "toolStripButton2");
            Assert.True(main.IsDisposed);
            // OK disposes the main window, and its FormClosed handler disposes the login window
            // too.
            Assert.True(form.IsDisposed);
        }
    }
}
