using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using demo201;
using PlanServer;
using Socket.DataPackRecive;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The plan server stand-in on the port that this project's App.config names, and the program
    /// started by its own Main on a UI thread of its own.
    /// </summary>
    public sealed class Hosted : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly Server Server;
        private Thread ui;
        private readonly List<IAsyncResult> clicks = new List<IAsyncResult>();
        private static Exception failure;

        public Hosted()
        {
            Server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            Server.Start(int.Parse(ConfigurationManager.AppSettings["ServerPort"]));
            MainFormBase.mainForm = null;
            MainFormBase.planData = new PlanData();
        }

        public Login.Login Login => Forms().OfType<Login.Login>().FirstOrDefault();

        public MainForm201 Main => (MainForm201)MainFormBase.mainForm;

        public bool ProgramEnded => !ui.IsAlive;

        public void StartProgram()
        {
            failure = null;
            ui = new Thread(() =>
            {
                try
                {
                    typeof(MainFormBase).Assembly.GetType("demo201.Program").GetMethod("Main", Any).Invoke(null, null);
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>
        /// Starts the program, logs in, and waits for the plan window's draws and history.
        /// </summary>
        public MainForm201 LogIn(string user = "test", string password = "123456")
        {
            StartProgram();
            Type(user, password);
            return Loaded();
        }

        public MainForm201 Loaded()
        {
            WaitFor(() => Main != null && Ui(() => Get<ListView>(Main, "lvHistory").Items.Count > 0 && Main.allLable.Count > 0));
            return Main;
        }

        public void Type(string user, string password)
        {
            WaitFor(() => Login != null && Login.IsHandleCreated);
            Ui(() =>
            {
                Get<TextBox>(Login, "tbUser").Text = user;
                Get<TextBox>(Login, "tbPassword").Text = password;
                Get<Button>(Login, "btLogin").PerformClick();
                return 0;
            });
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)On((Control)Main ?? Login, f);
        }

        /// <summary>
        /// Runs d on the thread of control, and fails where that thread does not answer.
        /// </summary>
        public static object On(Control control, Delegate d)
        {
            IAsyncResult call = control.BeginInvoke(d);
            Assert.True(call.AsyncWaitHandle.WaitOne(15000), "the UI thread did not answer");
            return control.EndInvoke(call);
        }

        /// <summary>
        /// Runs a click that opens a dialog, so it does not wait for the dialog to close.
        /// </summary>
        public void Later(Action a)
        {
            clicks.Add(((Control)Main ?? Login).BeginInvoke(a));
        }

        public static T Get<T>(object o, string field)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(field);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>
        /// Reads a collection that the UI thread may change meanwhile, again where it did.
        /// </summary>
        private static T Read<T>(Func<T> read)
        {
            while (true)
            {
                try
                {
                    return read();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private static Form[] Forms() => Read(() => Application.OpenForms.Cast<Form>().ToArray());

        public static T Dialog<T>() where T : Form
        {
            WaitFor(() => Forms().OfType<T>().Any(i => i.Visible));
            return Forms().OfType<T>().First(i => i.Visible);
        }

        /// <summary>
        /// The layer that darkens the plan window under a dialog.
        /// </summary>
        public static Form DarkLayer(MainForm201 main)
        {
            return Forms().FirstOrDefault(i => i.Owner == main && i.BackColor == System.Drawing.Color.Black && i.Visible);
        }

        public static void Click(Form form, string button)
        {
            On(form, new Action(() => form.Controls.OfType<Button>().First(i => i.Text == button).PerformClick()));
        }

        /// <summary>
        /// The texts of the message boxes that are open now.
        /// </summary>
        public static string[] MessageBoxes()
        {
            return Forms().Where(i => i.GetType().Name == "MessageBoxForm" && i.Visible)
                .Select(i => Get<string>(i, "msgbox_text")).ToArray();
        }

        /// <summary>
        /// Waits for a message box with this text and closes it.
        /// </summary>
        public static void Dismiss(string text)
        {
            WaitFor(() => MessageBoxes().Contains(text));
            Form box = Forms().First(i => i.GetType().Name == "MessageBoxForm" && Get<string>(i, "msgbox_text") == text);
            On(box, new Action(box.Close));
        }

        /// <summary>
        /// The shown popup that hosts a control of type T.
        /// </summary>
        public static T Popup<T>() where T : Control
        {
            T found = null;
            WaitFor(() =>
            {
                var strips = (IList)typeof(ToolStripManager).GetField("toolstrips", Any).GetValue(null);
                found = Read(() => strips.Cast<WeakReference>().Select(i => i.Target).OfType<ToolStripDropDown>().Where(i => i.Visible)
                    .SelectMany(i => i.Items.OfType<ToolStripControlHost>()).Select(i => i.Control).OfType<T>().LastOrDefault());
                return found != null;
            });
            return found;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.Null(failure);
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting; message boxes: " + string.Join(" | ", MessageBoxes()));
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            try
            {
                foreach (string text in MessageBoxes())
                {
                    Dismiss(text);
                }
                // A dialog's click must have returned before the window closes, as it has when a
                // user clicks.
                Assert.All(clicks, i => Assert.True(i.AsyncWaitHandle.WaitOne(10000)));
                if (ui != null && ui.IsAlive)
                {
                    Form first = (Form)Main ?? Login;
                    if (first != null && !first.IsDisposed)
                    {
                        On(first, new Action(first.Close));
                    }
                    Assert.True(ui.Join(10000), "the program did not end");
                }
            }
            finally
            {
                Server.Stop();
            }
        }
    }
}
