// Stand-in for the Crystal Reports runtime, which no registry serves and which has no build for
// Mono or Linux. It holds only the members that the report windows call. A layout (.rpt) is a
// plain text file listing its parameter fields, one a line; the viewer shows the parameter values
// and the rows of each table as text instead of rendering the layout.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public class TableLogOnInfos : List<TableLogOnInfo>
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal string FileName;
        internal DataSet DataSource;
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private List<string> fields = new List<string>();

        public void Load(string filename)
        {
            // A missing file throws FileNotFoundException in this stub, unlike the Crystal engine,
            // which throws its own load exception.
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed: " + filename, filename);
            FileName = filename;
            fields = new List<string>();
            foreach (string line in File.ReadAllLines(filename))
                if (line.Trim() != "")
                    fields.Add(line.Trim());
            Values.Clear();
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetParameterValue(string name, object val)
        {
            if (!fields.Contains(name))
                throw new ArgumentException("The layout " + FileName + " has no parameter field " + name);
            Values[name] = val;
        }

        public void Close()
        {
            FileName = null;
            DataSource = null;
            fields = new List<string>();
            Values.Clear();
        }

        internal string Render()
        {
            StringBuilder text = new StringBuilder(FileName + "\r\n");
            foreach (string name in fields)
                text.Append(name + " = " + (Values.ContainsKey(name) ? Values[name] : "") + "\r\n");
            if (DataSource == null)
                return text.ToString();
            foreach (DataTable table in DataSource.Tables)
            {
                text.Append("\r\n[" + table.TableName + "]\r\n");
                foreach (DataColumn column in table.Columns)
                    text.Append(column.ColumnName + "\t");
                text.Append("\r\n");
                foreach (DataRow row in table.Rows)
                    text.Append(string.Join("\t", row.ItemArray) + "\r\n");
            }
            return text.ToString();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(view);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public TableLogOnInfos LogOnInfo { get; private set; } = new TableLogOnInfos();

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                // This stub casts the value to ReportDocument, so any other value throws. The
                // Crystal viewer also accepts a layout file path here.
                ReportDocument report = (ReportDocument)value;
                LogOnInfo = new TableLogOnInfos();
                if (report.DataSource != null)
                    foreach (DataTable table in report.DataSource.Tables)
                        LogOnInfo.Add(new TableLogOnInfo { ConnectionInfo = new ConnectionInfo() });
                view.Text = report.Render();
            }
        }
    }
}
