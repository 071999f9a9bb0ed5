using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ModernPhysics;

namespace ModernPhysics.Tests
{
    /// <summary>
    /// Runs each test body on one thread of its own, the thread of every form and of the GL
    /// context, and drives the program as a user would: menus, bars, buttons and dialogs.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(delegate ()
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Opens the main form, runs the body with it, and closes it.
        /// </summary>
        public static void Run(Action<FormMain> body)
        {
            OnUiThread(delegate
            {
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    Pump(300);
                    body(form);
                }
            });
        }

        public static void OnUiThread(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(delegate
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the UI thread did not come back within 60 s");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Lets the message loop run, and with it the form's timer, for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Menu(Form form, string text)
        {
            foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items)
                foreach (ToolStripItem item in menu.DropDownItems)
                    if (item.Text == text)
                    {
                        item.PerformClick();
                        return;
                    }
            throw new ArgumentException("no menu item " + text);
        }

        /// <summary>
        /// Picks the simulation from the menu and lets the timer tick.
        /// </summary>
        public static void Start(Form form, string title)
        {
            Menu(form, title);
            Pump(400);
        }

        /// <summary>
        /// A private field of the main form, such as the simulation it runs now or its timer.
        /// </summary>
        public static T Field<T>(FormMain form, string name)
        {
            return (T)typeof(FormMain).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Picks the entry of the named list, as a click on it does, and lets the timer tick.
        /// </summary>
        public static void Pick(Form form, string comboName, int index)
        {
            Find<ComboBox>(form, comboName).SelectedIndex = index;
            Pump(300);
        }

        /// <summary>
        /// Moves a track bar as a drag does: the value, then the Scroll event.
        /// </summary>
        public static void Drag(Form form, int bar, int value)
        {
            Drag(Find<TrackBar>(form, "trackBar" + bar), value);
        }

        public static void Drag(TrackBar trackBar, int value)
        {
            trackBar.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(trackBar, new object[] { EventArgs.Empty });
            Pump(100);
        }

        /// <summary>
        /// Runs the action on the first dialog of type T that the action of the menu opens, which
        /// must close it.
        /// </summary>
        public static void Dialog<T>(Form form, string menuText, Action<T> onShown) where T : Form
        {
            Dialog<T>(delegate { Menu(form, menuText); }, onShown);
        }

        /// <summary>
        /// Runs onShown on the first modal dialog of type T that open shows, which must close it.
        /// </summary>
        public static void Dialog<T>(Action open, Action<T> onShown) where T : Form
        {
            Exception error = null;
            System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer();
            poll.Interval = 50;
            poll.Tick += delegate
            {
                foreach (Form shown in Application.OpenForms)
                {
                    T dialog = shown as T;
                    if (dialog == null || !dialog.Modal || !dialog.Visible)
                        continue;
                    poll.Stop();
                    try { onShown(dialog); }
                    catch (Exception e) { error = e; dialog.Close(); }
                    return;
                }
            };
            poll.Start();
            open();
            poll.Dispose();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Types the values into the rows of the Input dialog and presses OK.
        /// </summary>
        public static void Input(Form form, params string[] values)
        {
            Dialog<FormInput>(form, "Input", delegate (FormInput input)
            {
                for (int i = 0; i < values.Length; i++)
                    input.textBoxParams[i].Text = values[i];
                Find<Button>(input, "buttonOK").PerformClick();
            });
            Pump(200);
        }

        /// <summary>
        /// Opens the Results dialog and returns the value column of its rows.
        /// </summary>
        public static string[] Results(Form form)
        {
            string[] values = null;
            Dialog<FormOutput>(form, "Results", delegate (FormOutput output)
            {
                values = new string[FormOutput.N];
                for (int i = 0; i < FormOutput.N; i++)
                    values[i] = output.labelValues[i].IsDisposed ? null : output.labelValues[i].Text;
                Find<Button>(output, "buttonOK").PerformClick();
            });
            return values;
        }
    }
}
