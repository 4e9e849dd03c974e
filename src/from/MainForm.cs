/*
 * Builds the main menu in code. The 報表列印 drop-down opens the representative-list and
 * yearly-statistics windows, and 結束系統 asks before closing this window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using temple.Properties;

namespace temple.from
{
    /// <summary>
    /// 主選單: opens the list screens; 結束系統 ends the program.
    /// </summary>
    public class MainForm : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripButton1;
        private ToolStripMenuItem representativeListItem;
        private ToolStripMenuItem yearlyStatisticsItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripDropDownButton();
            this.representativeListItem = new ToolStripMenuItem();
            this.yearlyStatisticsItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Font = new Font("標楷體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.toolStrip1.ImageScalingSize = new Size(30, 30);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2});
            this.toolStrip1.MinimumSize = new Size(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.representativeListItem,
            this.yearlyStatisticsItem});
            this.toolStripButton1.Image = Resources.報表列印;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "報表列印";
            this.representativeListItem.Name = "representativeListItem";
            this.representativeListItem.Text = "信徒代表清單";
            this.representativeListItem.Click += new EventHandler(this.representativeListItem_Click);
            this.yearlyStatisticsItem.Name = "yearlyStatisticsItem";
            this.yearlyStatisticsItem.Text = "人數年度統計";
            this.yearlyStatisticsItem.Click += new EventHandler(this.yearlyStatisticsItem_Click);
            this.toolStripButton2.Image = Resources.結束系統;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "結束系統";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.BackColor = Color.BurlyWood;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.toolStrip1);
            this.Icon = Resources.廟;
            this.Name = "MainForm";
            this.Text = "主選單";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void representativeListItem_Click(object sender, EventArgs e)
        {
            // Each click makes a new window and shows it without blocking, so clicking twice opens
            // two copies; no reference to them is kept here.
            new RepresentativeListForm().Show();
        }

        private void yearlyStatisticsItem_Click(object sender, EventArgs e)
        {
            new YearlyStatisticsForm().Show();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("確定要結束系統??",
                "詢問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only OK closes. Closing this window also closes the hidden login window, through the
            // FormClosed handler that login attached.
            if (dr == DialogResult.OK)
                this.Close();
        }
    }
}
