/*
 * Shared test helpers. Db writes rows straight to the database named by the "temple" connection
 * string, and Ui drives the windows and answers their message boxes. WindowTest gives every test
 * the same starting point. The tests share one database and the open-forms list, so the assembly
 * turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace temple.Tests
{
    static class Db
    {
        public static void Clear(params string[] tables)
        {
            foreach (string table in tables)
                Run("DELETE FROM " + table);
        }

        public static void Insert(string table, string columns, params object[] values)
        {
            string names = string.Join(",", values.Select((v, i) => "@p" + i));
            Run("INSERT INTO " + table + " (" + columns + ") VALUES (" + names + ")", values);
        }

        static void Run(string sql, params object[] values)
        {
            // Each call opens and closes its own connection, so nothing is held between calls.
            using (var conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["temple"].ConnectionString))
            using (var command = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>Writes the temple's name that every report reads, and closes the windows a test leaves open.</summary>
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts with a1000 holding the
        /// one row 測試宮 that the report windows read.
        /// </summary>
        protected WindowTest()
        {
            Db.Clear("a1000");
            Db.Insert("a1000", "a_name", "測試宮");
        }

        public void Dispose() => Ui.CloseAll();
    }

    static class Ui
    {
        /// <summary>Runs action; every message box it shows is answered with answer and its text kept.</summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            // This is a WinForms timer, so it ticks on the UI thread while a modal message box
            // runs its own message loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only boxes still unanswered are taken, so a box found on one tick is not counted
                // again on the next. ToList copies the list before answering changes it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                {
                    // The box text is read from the private field msgbox_text through reflection.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    // Setting DialogResult ends the modal box, and its Show call returns answer to
                    // the code under test.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            // The timer is disposed even if the action throws. The texts come back in the order
            // the boxes appeared, and the list is empty if none appeared.
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Clicks a tool strip button; returns the texts of the message boxes it showed.</summary>
        public static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK) =>
            Answering(answer, ((ToolStripItem)form.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items[button]).PerformClick);

        /// <summary>Shows the window; returns the texts of the message boxes its Load showed.</summary>
        public static List<string> Show(Form form) => Answering(DialogResult.OK, form.Show);

        public static void Type(Form form, string box, string text) =>
            form.Controls.Find(box, true).Single().Text = text;

        /// <summary>
        /// Throws unless exactly one window of type T is open.
        /// </summary>
        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single();

        /// <summary>The report that the form's viewer was handed.</summary>
        public static ReportDocument Report(Form form) =>
            (ReportDocument)form.Controls.OfType<CrystalReportViewer>().Single().ReportSource;

        public static void CloseAll()
        {
            // The list is copied first, because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
