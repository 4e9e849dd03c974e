/*
 * Checks a typed name and password against the account table. On a match it opens the main menu
 * and hides itself; an empty field, a wrong pair or a failed query leaves the window as it is and
 * shows a message. The hidden login window lives until the main menu closes, and then closes too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CRM.BaseClass;
using MySqlConnector;
using temple.Properties;

namespace temple.from
{
    /// <summary>
    /// 登入: name and password are checked against the account table; the main window opens for
    /// a right pair, and closing it ends the program.
    /// </summary>
    public class login : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;

        BaseOperate boperate = new BaseOperate();

        public login()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Font = new Font("標楷體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.toolStrip1.ImageScalingSize = new Size(30, 30);
            this.toolStrip1.Items.Add(this.toolStripButton1);
            this.toolStrip1.MinimumSize = new Size(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "登入";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("標楷體", 14.25F, FontStyle.Bold);
            this.label1.ForeColor = Color.Maroon;
            this.label1.Location = new Point(34, 58);
            this.label1.Text = "帳號";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("標楷體", 14.25F, FontStyle.Bold);
            this.label2.ForeColor = Color.Maroon;
            this.label2.Location = new Point(34, 98);
            this.label2.Text = "密碼";
            this.textBox1.Font = new Font("新細明體", 12F);
            this.textBox1.Location = new Point(100, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(180, 27);
            this.textBox2.Font = new Font("新細明體", 12F);
            this.textBox2.Location = new Point(100, 95);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new Size(180, 27);
            this.BackColor = Color.BurlyWood;
            this.ClientSize = new Size(330, 150);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = Resources.廟;
            this.Name = "login";
            this.Text = "登入";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            toolStrip1.Focus();
            try
            {
                // The name is trimmed but the password is compared exactly as typed. If either
                // field is empty the check fails before any query runs. Both values go in as query
                // parameters.
                if (textBox1.Text.Trim() == "" || textBox2.Text == "" ||
                    boperate.getds("SELECT name FROM account WHERE name = @name AND password = @password", "account",
                        new MySqlParameter("@name", textBox1.Text.Trim()),
                        new MySqlParameter("@password", textBox2.Text)).Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("帳號或密碼錯誤，請重新輸入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                MainForm main = new MainForm();
                // The login window is hidden rather than closed. Closing the main window closes it
                // through this handler.
                main.FormClosed += delegate { this.Close(); };
                main.Show();
                this.Hide();
            }
            catch (Exception ex)
            {
                // A database or connection error shows only its message, and the login window
                // stays open.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
