/*
 * Shows a voucher's lines in a Crystal Reports viewer. The constructor stores the voucher number
 * and type. When the form loads, the type picks the report layout, and rows of acc with that
 * number and if_con not 1 are fetched in ano order. Those rows are adjusted, padded and bound to
 * the report along with the s1 and temple_name parameters. After the viewer gets the report, one
 * connection info is applied to every table logon it holds, and disposing the form also closes the
 * report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace temple.from {
  public class AccountReport : System.Windows.Forms.Form {
    private CrystalDecisions.Windows.Forms.CrystalReportViewer
      crystalReportViewer1;

    /// <summary>
    ///   Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private CRM.BaseClass.BaseOperate boperate =
      new CRM.BaseClass.BaseOperate();

    protected CrystalDecisions.CrystalReports.Engine.ReportDocument Report =
      new CrystalDecisions.CrystalReports.Engine.ReportDocument();

    public string txt1_str;

    public string com_str;

    /// <summary>
    /// number is the voucher number. type picks the layout and amount column and is passed
    /// as s1.
    /// </summary>
    public AccountReport(string number, string type) {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      txt1_str = number;
      com_str = type;
    }

    private void acc_r_Load(object sender, System.EventArgs e) {
      try {
        string str_r_name = "";

        // Only the type "轉帳傳票" uses acc_1.rpt; every other type, including null, falls back to
        // acc.rpt.
        if (com_str == "轉帳傳票")
          str_r_name = "report//acc_1.rpt";
        else
          str_r_name = "report//acc.rpt";

        Report.Load(str_r_name);

        DataSet set_ds =
          boperate.getds(
            "SELECT * from acc where anum ='" + txt1_str.Trim().Replace("'", "''") +
            "' and if_con <> 1  order by acc.ano ", "acc_r");

        int int_count = set_ds.Tables["acc_r"].Rows.Count;
        int i;

        // For type "現金收入", each row's a_money is overwritten with its a_money_1 value before
        // binding, so the amount column shows that field.
        if (com_str == "現金收入") {
          for (i = 0; i < int_count; i++)
            set_ds.Tables[0].Rows[i]["a_money"] =
              set_ds.Tables[0].Rows[i]["a_money_1"];
        }

        // Pads the table to ten rows with empty rows, so 3 fetched rows get 7 blanks; 10 or more
        // rows are left as is.
        if (int_count < 10) {
          for (i = 0; i < 10 - int_count; i++) {
            set_ds.Tables["acc_r"].Rows.Add(new object[] {});
          }
        }

        DataSet c1000_r_ds = boperate.getds("select * from a1000", "c1000_r_a1000");

        Report.SetDataSource(set_ds);
        Report.SetParameterValue("s1", com_str);
        // Reads the first row of a1000; an empty table throws here, and the catch below shows the
        // exception text.
        Report.SetParameterValue("temple_name",
          c1000_r_ds.Tables[0].Rows[0]["a_name"].ToString());

        crystalReportViewer1.ReportSource = Report;

        CrystalDecisions.Shared.ConnectionInfo connInfo_c1000 =
          new CrystalDecisions.Shared.ConnectionInfo();
        connInfo_c1000.Password = "PASSWORD_PLACEHOLDER";
        SetDBLoginForReport(connInfo_c1000);
      } catch (Exception ex) {
        MessageBox.Show(ex.ToString());
      }
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
        // Releases the report document loaded in acc_r_Load.
        Report.Close();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof (AccountReport));
      this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
      this.SuspendLayout();

      //
      // crystalReportViewer1
      //
      crystalReportViewer1.ActiveViewIndex = -1;
      crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
      crystalReportViewer1.Cursor = Cursors.Default;
      crystalReportViewer1.DisplayGroupTree = false;
      crystalReportViewer1.Dock = DockStyle.Fill;
      crystalReportViewer1.Location = new Point(0, 0);
      crystalReportViewer1.Name = "crystalReportViewer1";
      crystalReportViewer1.SelectionFormula = "";
      crystalReportViewer1.Size = new Size(786, 511);
      crystalReportViewer1.TabIndex = 0;
      crystalReportViewer1.ViewTimeSelectionFormula = "";
      crystalReportViewer1.Load += new EventHandler(
        this.crystalReportViewer1_Load);

      this.ClientSize = new System.Drawing.Size(786, 511);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.
                                                                    crystalReportViewer1
                                                                });
      this.Icon = ((System.Drawing.Icon) (resources.
        GetObject("$this.Icon")));
      this.Name = "c1000_r";
      this.Load += new System.EventHandler(this.acc_r_Load);
      this.ResumeLayout(false);
    }

    private void SetDBLoginForReport(
      CrystalDecisions.Shared.ConnectionInfo connInfo) {
      CrystalDecisions.Shared.TableLogOnInfos tableLogOnInfos =
        crystalReportViewer1.LogOnInfo;

      foreach (CrystalDecisions.Shared.TableLogOnInfo tableLogOnInfo in
        tableLogOnInfos) {
        tableLogOnInfo.ConnectionInfo = connInfo;
      }
    }

    private void crystalReportViewer1_Load(object sender, EventArgs e) {

    }
  }
}
