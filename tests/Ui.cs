using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace IxroTia.Tests
{
    /// <summary>
    /// Answers the modal windows (message boxes, dialogs) that a handler opens, so that a test can
    /// run a form's own handlers, and keeps what each one said.
    /// </summary>
    static class Ui
    {
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            int n = 0;
            return Answer(action, f => { n++; f.DialogResult = answers.Length >= n ? answers[n - 1] : (answers.Length > 0 ? answers[answers.Length - 1] : DialogResult.OK); });
        }

        /// <summary>
        /// Runs an action and hands every modal window it opens to onEachModal, which fills it in and
        /// sets its DialogResult; returns their texts as Answer does.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> onEachModal)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (before.Contains(f) || !f.Modal || !f.Visible) continue;
                    seen.Add(TextOf(f));
                    onEachModal(f);
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static string TextOf(Form f)
        {
            FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return msg != null ? f.Text + ": " + msg.GetValue(f) : f.Text;
        }

        /// <summary>
        /// A control or field of a form, by its name in the form's code.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs one of the form's own event handlers, as its control would.
        /// </summary>
        public static void Run(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Starts the program's data on a new database: the file beside the program is made anew
        /// from ElbeNix.sql on the next connection.
        /// </summary>
        public static void NewDatabase()
        {
            File.Delete(Path.Combine(Application.StartupPath, "ElbeNix.mdb"));
        }
    }
}
