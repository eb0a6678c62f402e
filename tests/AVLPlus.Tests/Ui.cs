using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AVLPlus.Tests
{
    /// <summary>
    /// Runs the program's windows on one dedicated STA thread, and answers its modal dialogs
    /// (login, fleet choice, message boxes, file dialogs) as a user would, from a timer on that thread.
    /// </summary>
    public static class Ui
    {
        static readonly Thread thread;
        static readonly Queue<Action> work = new Queue<Action>();
        static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            thread = new Thread(Loop) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static void Loop()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            while (true)
            {
                Action next = null;
                lock (work)
                {
                    if (work.Count > 0) next = work.Dequeue();
                }
                if (next != null) next();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static void Answer()
        {
            lock (answers)
                AnswerLocked();
        }

        static void AnswerLocked()
        {
            var open = new List<Form>(EnumerateOpenForms());
            answered.RemoveWhere(f => !open.Contains(f) || !f.Visible); // a dialog shown again is answered again
            foreach (Form f in open)
            {
                if (answered.Contains(f) || !f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (Messages) Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                }
                foreach (var a in answers.ToArray())
                {
                    if (a.Key(f))
                    {
                        answered.Add(f);
                        answers.Remove(a);
                        a.Value(f);
                        break;
                    }
                }
            }
        }

        static IEnumerable<Form> EnumerateOpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Next time a form of type T shows, run the action on it (once).</summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            lock (answers) answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
        }

        /// <summary>Next time a message box shows, close it with the given answer (once).</summary>
        public static void WhenMessage(DialogResult result)
        {
            lock (answers) answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result));
        }

        /// <summary>Next time a file dialog shows, type the path as its file name and accept it (once).</summary>
        public static void WhenSaveFile(string path)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            lock (answers) answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", flags).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            }));
        }

        /// <summary>Drops the answers given but not used yet.</summary>
        public static void Forget()
        {
            lock (answers) answers.Clear();
        }

        /// <summary>Runs the action on the windows' thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            lock (work)
            {
                work.Enqueue(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
            }
            if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("The windows did not answer.");
            if (error != null) throw new TargetInvocationException(error);
        }
    }
}
