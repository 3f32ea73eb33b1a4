using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MenuManager.Tests
{
    // Drives the real forms under Mono and Xvfb: start shows a form (its own message loop), and the
    // steps run one after another on WinForms timers inside that loop, so that a step may open a
    // modal dialog which the next step drives. A step returns false to be tried again shortly.
    static class Ui
    {
        public static void Run(Action start, params Func<bool>[] steps)
        {
            Exception failure = null;
            int index = 0;
            // A random draw that no menu meets makes 5000 tries, each with a DoEvents that under Mono
            // may wait its minimum timer slice (15 ms): over a minute.
            DateTime deadline = DateTime.Now.AddSeconds(300);
            Action schedule = null;
            schedule = delegate
            {
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    timer.Stop();
                    timer.Dispose();
                    if (index >= steps.Length || failure != null)
                        return;
                    schedule();
                    int step = index++;
                    try
                    {
                        if (!steps[step]())
                        {
                            index = step;
                            if (DateTime.Now > deadline)
                                throw new TimeoutException("step " + step + " waited too long");
                        }
                    }
                    catch (Exception e)
                    {
                        failure = failure ?? e;
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        {
                            form.DialogResult = DialogResult.Cancel;
                            form.Close();
                        }
                    }
                };
                timer.Start();
            };
            schedule();
            start();
            if (failure != null)
                throw new Exception("UI step failed", failure);
        }

        public static Func<bool> Do(Action action)
        {
            return delegate { action(); return true; };
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        // A private field of the program's own object.
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static Func<bool> Click(Func<Form> form, string button)
        {
            return delegate
            {
                Form shown = form();
                if (shown == null || !shown.Visible)
                    return false;
                Get<Button>(shown, button).PerformClick();
                return true;
            };
        }

        // Answers the message box on top (Mono shows it as a form of its own).
        public static Func<bool> Answer(DialogResult answer)
        {
            return delegate
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return false;
                box.DialogResult = answer;
                return true;
            };
        }
    }
}
