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
        /// <summary>
        /// Runs an action and closes every modal window it opens with the answers, in order (the
        /// last one repeats, OK when none is given). Returns their texts: "caption: message" for a
        /// message box, the title for a dialog.
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            int n = 0;
            return Watch(action, f => Close(f, answers, ++n));
        }

        /// <summary>
        /// Runs an action and hands every modal window it opens, in order, to onEachModal, which
        /// answers it as a user would (fills its controls, sets DialogResult or runs a handler);
        /// a window still open afterwards is closed, and a failure inside is thrown after the action.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> onEachModal)
        {
            Exception error = null;
            List<string> seen = Watch(action, f =>
            {
                try { onEachModal(f); }
                catch (Exception ex) { error = error ?? ex; }
                if (!f.IsDisposed && f.Visible) f.Close();
            });
            if (error != null) throw new InvalidOperationException("dialog failed", error);
            return seen;
        }

        /// <summary>
        /// As Answer, but each dialog that is not a message box is handed to onDialog, which works
        /// it (sets its controls, runs its handlers) from the dialog's own loop and closes it;
        /// message boxes take the answers.
        /// </summary>
        public static List<string> Work(Action action, Action<Form> onDialog, params DialogResult[] answers)
        {
            Exception error = null;
            int boxes = 0;
            List<string> seen = Watch(action, f =>
            {
                if (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                {
                    Close(f, answers, ++boxes);
                    return;
                }
                // Run from the dialog's own loop, so that the timer still answers what it opens.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try { onDialog(f); }
                    catch (Exception ex) { error = error ?? ex; f.Close(); }
                });
            });
            if (error != null) throw new InvalidOperationException("dialog failed", error);
            return seen;
        }

        /// <summary>
        /// Hands each modal window the action opens to handle, again each time it is shown.
        /// </summary>
        static List<string> Watch(Action action, Action<Form> handle)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(), busy = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                busy.RemoveWhere(f => !f.Visible);
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (before.Contains(f) || busy.Contains(f) || !f.Modal || !f.Visible) continue;
                    busy.Add(f);
                    seen.Add(TextOf(f));
                    handle(f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Runs an action and hands every modal window it opens, message boxes too, to onEachModal
        /// from the window's own loop, which may fill it in, run its handlers and set its
        /// DialogResult; the window is closed afterwards.
        /// </summary>
        public static List<string> Drive(Action action, Action<Form> onEachModal)
        {
            return Watch(action, f => f.BeginInvoke(new MethodInvoker(delegate { onEachModal(f); if (f.Visible) f.Close(); })));
        }

        static void Close(Form f, DialogResult[] answers, int n)
        {
            f.DialogResult = answers.Length >= n ? answers[n - 1] : (answers.Length > 0 ? answers[answers.Length - 1] : DialogResult.OK);
            f.Close();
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
