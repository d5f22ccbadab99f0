using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxlaZo.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would, on a thread of their own: answers each
    /// message box (noting its text), types the queued paths into file dialogs, and hands any
    /// other dialog to the test.
    /// </summary>
    public sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Files = new Queue<string>();
        public Action<Form> Dialog;
        readonly HashSet<Form> seen = new HashSet<Form>();
        Form answering;

        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Ui ui = new Ui();
                // a crash in painting, which the toolkit hands to this event instead of throwing, fails the test
                ThreadExceptionEventHandler crash = (s, e) => error = error ?? e.Exception;
                Application.ThreadException += crash;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => ui.Answer();
                    timer.Start();
                    try { body(ui); }
                    catch (Exception e) { error = error ?? e; }
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
                Application.ThreadException -= crash;
                // libgdiplus frees fonts unsafely when the finalizer thread does it while a window
                // draws, so the test's garbage is finalized here, where nothing draws
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(4))) throw new TimeoutException("the window hangs");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Opens a project as Main does and waits until it is shown.</summary>
        public DataShow Open(string can)
        {
            DataShow ds = new DataShow { OpenProjectFile = can };
            ds.Show();
            Until(() => ds.pro != null && ds.pro.OldData != null && Get<DataGridView>(ds, "dataGridView21").RowCount > 0);
            return ds;
        }

        public void Until(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("waited in vain; messages: " + string.Join(" | ", Messages) + "; windows: " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : " (hidden)"))));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        void Answer()
        {
            if (answering != null && !answering.Visible)
            {
                answering = null;
                Files.Dequeue();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = f.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    if (!seen.Add(f)) continue;
                    Messages.Add(Get<string>(f, "msgbox_text"));
                    MessageBoxButtons b = Get<MessageBoxButtons>(f, "msgbox_buttons");
                    f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
                else if (type == "DialogForm" && f.Visible)
                {
                    object dialog = Get<object>(f, "owner");
                    if (!(dialog is FileDialog)) continue;
                    if (Files.Count == 0) { f.DialogResult = DialogResult.Cancel; continue; }
                    // the path is typed again on each tick until the dialog has taken it
                    answering = f;
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = Files.Peek();
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (f.Visible && Dialog != null && !(f is DataShow) && !(f is Pop) && seen.Add(f))
                {
                    Dialog(f);
                }
            }
        }

        /// <summary>The picture's pixels, to tell whether a redraw changed it.</summary>
        public static int[] Pixels(System.Drawing.Image image)
        {
            System.Drawing.Bitmap b = (System.Drawing.Bitmap)image;
            System.Drawing.Imaging.BitmapData d = b.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, b.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int[] p = new int[b.Width * b.Height];
            System.Runtime.InteropServices.Marshal.Copy(d.Scan0, p, 0, p.Length);
            b.UnlockBits(d);
            return p;
        }

        /// <summary>A private field of the program's code or of the toolkit.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a private method of the window, as its event would.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(o, args);
        }
    }
}
