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
                    f.DialogResult = answers.Length >= seen.Count ? answers[seen.Count - 1] : (answers.Length > 0 ? answers[answers.Length - 1] : DialogResult.OK);
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// As Answer, but each dialog that is not a message box is handed to onDialog, which works
        /// it (sets its controls, runs its handlers) and closes it; message boxes take the answers.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> onDialog, params DialogResult[] answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) handled.Add(f);
            Exception error = null;
            int boxes = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (handled.Contains(f) || !f.Modal || !f.Visible) continue;
                    handled.Add(f);
                    seen.Add(TextOf(f));
                    Form d = f;
                    if (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                    {
                        // Run from the dialog's own loop, so that the timer still answers what it opens.
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            try { onDialog(d); }
                            catch (Exception ex) { error = error ?? ex; d.Close(); }
                        });
                        continue;
                    }
                    boxes++;
                    f.DialogResult = answers.Length >= boxes ? answers[boxes - 1] : (answers.Length > 0 ? answers[answers.Length - 1] : DialogResult.OK);
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new InvalidOperationException("dialog failed", error);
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
