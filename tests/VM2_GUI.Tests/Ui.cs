namespace VM2_GUI.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Runs the forms on one UI thread, clicks their controls and answers their modal windows.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        private static readonly HashSet<Form> Seen = new HashSet<Form>();

        static Ui()
        {
            // Mono's file dialog opens the folder it last showed, which an earlier run may have
            // left deleted; it then stops on an error box.
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config");
            if (File.Exists(config))
            {
                File.Delete(config);
            }
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs a test body on the UI thread in a scratch working folder.</summary>
        public static void Run(Action<string> body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "vm2test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try
                {
                    Environment.CurrentDirectory = folder;
                    body(folder);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                    form.Dispose();
                }

                done.Set();
            });
            done.Wait();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Shows the main window as Program does, which runs its Load.</summary>
        public static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        /// <summary>Pumps messages until the condition holds; fails after a generous deadline.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(90);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("The condition never held");
                }

                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Pumps until the form's named timer has ticked twice more.</summary>
        public static void WaitTwoTicks(Form form, string timer)
        {
            int ticks = 0;
            Get<System.Windows.Forms.Timer>(form, timer).Tick += (s, e) => ticks++;
            WaitFor(() => ticks >= 2);
        }

        /// <summary>
        /// Clicks the named control or menu item of the form, answering each modal window it opens
        /// in order: "OK", "Cancel", "Yes", "No", a file path for a file dialog, or an
        /// Action&lt;Form&gt; that works the window and after which it is closed. Returns what
        /// each window said.
        /// </summary>
        public static List<string> Click(Form form, string name, params object[] answers)
        {
            return Answer(() => Raise(form, name, "OnClick"), answers);
        }

        /// <summary>Raises an event of the named control, such as "OnDoubleClick".</summary>
        public static void Raise(Form form, string name, string method)
        {
            object target = Get<object>(form, name);
            target.GetType().GetMethod(method, Any, null, new[] { typeof(EventArgs) }, null).Invoke(target, new object[] { EventArgs.Empty });
        }

        /// <summary>Types the text into the open label edit of the named tree or list view and
        /// presses Enter.</summary>
        public static List<string> Type(Form form, string editor, string text, params object[] answers)
        {
            object owner = Get<object>(form, editor);
            TextBox box = Get<TextBox>(owner is ListView ? Get<object>(owner, "item_control") : owner, "edit_text_box");
            box.Text = text;
            return Answer(() => box.GetType().GetMethod("OnEditingFinished", Any).Invoke(box, new object[] { EventArgs.Empty }), answers);
        }

        public static List<string> Answer(Action action, params object[] answers)
        {
            var said = new List<string>();
            var pending = new Queue<object>(answers);
            Exception error = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A file dialog shows the same form each time.
                Seen.RemoveWhere(f => !f.Visible);
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !Seen.Contains(f)).ToList())
                {
                    Seen.Add(modal);
                    object answer = pending.Count > 0 ? pending.Dequeue() : "Cancel";
                    var text = modal.GetType().GetField("msgbox_text", Any);
                    said.Add(text != null ? (string)text.GetValue(modal) : modal.Text);
                    DialogResult result;
                    if (answer is Action<Form>)
                    {
                        try
                        {
                            ((Action<Form>)answer)(modal);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }

                        modal.Close();
                    }
                    else if (Enum.TryParse((string)answer, out result))
                    {
                        modal.DialogResult = result;
                    }
                    else
                    {
                        ChooseFile(modal, (string)answer);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            catch (TargetInvocationException ex)
            {
                error = ex.InnerException;
            }
            finally
            {
                timer.Dispose();
            }

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            return said;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in Controls(control))
                {
                    yield return child;
                }
            }
        }

        private static void ChooseFile(Form dialog, string path)
        {
            Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && !c.GetType().Name.StartsWith("Dir")).Text = path;
            Controls(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        /// <summary>Runs the action with this process's standard output, which the programs
        /// it starts inherit, going to a file; returns what was written.</summary>
        public static string CaptureOutput(Action action)
        {
            string file = Path.GetTempFileName();
            int saved = dup(1);
            using (var stream = new FileStream(file, FileMode.Create))
            {
                dup2((int)stream.SafeFileHandle.DangerousGetHandle(), 1);
                try
                {
                    action();
                }
                finally
                {
                    dup2(saved, 1);
                }
            }

            return File.ReadAllText(file);
        }
    }
}
