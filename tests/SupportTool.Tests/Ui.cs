/*
 * Runs test code on one background STA thread with a message loop, created on first use, and
 * blocks the caller until that code finishes, times out or throws. A WinForms timer on that thread
 * answers modal message boxes and folder browser dialogs while the code waits inside them. It
 * records message box texts in Boxes, which each Run clears. Exceptions on the UI thread are
 * caught and rethrown on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SupportTool.Tests
{
    /// <summary>
    /// One long-lived UI thread with a message loop, as the program has; the forms of all tests live on it.
    /// Message boxes the code shows are answered from a timer, and their captions/texts are recorded.
    /// </summary>
    public static class Ui
    {
        private static Control s_Host;
        private static readonly object s_Lock = new object();

        /// <summary>Folder that a folder browser dialog opened by the code returns (null: it is cancelled).</summary>
        public static string FolderToPick { get; set; }

        /// <summary>Texts of the message boxes answered during the last <see cref="Run"/>.</summary>
        public static List<string> Boxes { get; } = new List<string>();

        private static Control Host
        {
            get
            {
                // The lock makes concurrent first callers share one UI thread instead of each
                // starting one.
                lock (s_Lock)
                {
                    if (s_Host == null)
                    {
                        var ready = new ManualResetEventSlim();
                        var t = new Thread(() =>
                        {
                            s_Host = new Control();
                            // CreateControl forces the handle to exist, which BeginInvoke from
                            // other threads needs.
                            s_Host.CreateControl();
                            ready.Set();
                            // Application.Run keeps the thread pumping messages for every later
                            // Run.
                            Application.Run();
                        });
                        // The thread is a background thread so it does not keep the test process
                        // alive. STA is needed for WinForms modal dialogs.
                        t.IsBackground = true;
                        t.SetApartmentState(ApartmentState.STA);
                        t.Start();
                        ready.Wait();
                    }
                    return s_Host;
                }
            }
        }

        /// <summary>Runs <paramref name="action"/> on the UI thread; message boxes get <paramref name="answer"/>.</summary>
        public static void Run(Action action, DialogResult answer = DialogResult.OK, int timeoutSeconds = 60)
        {
            Exception error = null;
            Boxes.Clear();
            var done = new ManualResetEventSlim();
            Host.BeginInvoke((MethodInvoker)(() =>
            {
                // The WinForms timer ticks on the UI thread. Ticks are still delivered while a
                // modal dialog pumps messages, which lets a blocked ShowDialog or message box be
                // answered every 150 ms.
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) => Answer(answer);
                timer.Start();
                // The exception is captured here because throwing on the UI thread would not reach
                // the test. The timer is disposed and done is set whatever happens.
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { timer.Dispose(); done.Set(); }
            }));
            if (!done.Wait(TimeSpan.FromSeconds(timeoutSeconds)))
            {
                // On timeout the names and captions of the open forms are listed, to show which
                // dialog did not close.
                throw new TimeoutException("UI action did not finish; open forms: " +
                    string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            }
            if (error != null)
            {
                throw new Exception("UI action failed", error);
            }
        }

        /// <summary>
        /// There is no timeout parameter, so the default of 60 seconds applies.
        /// </summary>
        public static T Run<T>(Func<T> func, DialogResult answer = DialogResult.OK)
        {
            T result = default(T);
            Run(() => { result = func(); }, answer);
            return result;
        }

        private static void Answer(DialogResult answer)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Visible message box forms are matched by type name. Their private msgbox_text is
                // read if present, otherwise the caption is used. Setting DialogResult closes the
                // modal form with the given answer.
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    var text = f.GetType().GetField("msgbox_text",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f);
                    Boxes.Add(Convert.ToString(text ?? f.Text));
                    f.DialogResult = answer;
                }
                else if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible)
                {
                    const System.Reflection.BindingFlags F = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    var owner = f.GetType().GetField("owner", F).GetValue(f) as FolderBrowserDialog;
                    // Common dialog forms not owned by a FolderBrowserDialog are left alone.
                    if (owner == null) continue;
                    typeof(FolderBrowserDialog).GetField("selectedPath", F).SetValue(owner, FolderToPick ?? string.Empty);
                    // A null FolderToPick cancels the dialog. Otherwise the dialog returns OK with
                    // that path stored as its selected path.
                    f.DialogResult = FolderToPick == null ? DialogResult.Cancel : DialogResult.OK;
                }
            }
        }
    }
}
