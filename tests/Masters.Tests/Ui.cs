using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Masters.Tests
{
    /// <summary>
    /// Runs the forms on one UI thread, answers the message boxes they raise (recording their text) and hands
    /// the modal forms they open to the test.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Button texts to click on the next message boxes; "OK" or "Yes" when empty.</summary>
        public static readonly Queue<string> Answers = new Queue<string>();
        static readonly List<KeyValuePair<Type, Action<Form>>> oHandlers = new List<KeyValuePair<Type, Action<Form>>>();
        static BlockingCollection<Action> oWork;
        static Shared.Tools oTools;
        static System.Diagnostics.Process oWebApi;
        static Exception oHandlerError;
        static Control oMarshal;

        static Ui()
        {
            StartUiThread();
        }

        /// <summary>A UI thread of its own, with the timer that answers dialogs, working off oWork.</summary>
        static void StartUiThread()
        {
            var oQueue = oWork = new BlockingCollection<Action>();
            var oThread = new Thread(() =>
            {
                oMarshal = new Control();
                oMarshal.CreateControl();
                var oTimer = new System.Windows.Forms.Timer { Interval = 100 };
                oTimer.Tick += (s, e) => Answer();
                oTimer.Start();
                foreach (Action a in oQueue.GetConsumingEnumerable())
                    a();
            }) { IsBackground = true };
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
        }

        public static Shared.Tools Tools => oTools ?? (oTools = Program.CreateTools());

        /// <summary>Starts the web API stand-in on the address and database of the settings, once.</summary>
        public static void StartWebApi()
        {
            if (oWebApi != null)
                return;
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(sDir, "Masters.sln")))
                sDir = System.IO.Path.GetDirectoryName(sDir.TrimEnd('/'));
            var oUri = new Uri(System.Configuration.ConfigurationManager.AppSettings["WebApiUrl"]);
            // A stand-in left over from an earlier run would hold the port with a stale database.
            System.Diagnostics.Process.Start("pkill", "-f \"WebApiStub.exe --port " + oUri.Port + " \"").WaitForExit();
            oWebApi = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "stubs/WebApi/bin/Debug/net48/WebApiStub.exe --port " + oUri.Port + " --db \"" +
                System.Configuration.ConfigurationManager.ConnectionStrings["Masters"].ConnectionString + "\"")
            { WorkingDirectory = sDir, UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { oWebApi.Kill(); } catch { } };
            for (int i = 0; i < 50; i++)
            {
                try { using (var c = new System.Net.Sockets.TcpClient("127.0.0.1", oUri.Port)) return; }
                catch { Thread.Sleep(200); }
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action a)
        {
            Exception oErr = null;
            using (var oDone = new ManualResetEventSlim())
            {
                oWork.Add(() => { try { a(); } catch (Exception ex) { oErr = ex; } finally { oDone.Set(); } });
                if (!oDone.Wait(TimeSpan.FromSeconds(60)))
                {
                    // Close what the stuck action left open, so that its modal loops end and the next test
                    // finds the UI thread free.
                    oMarshal.BeginInvoke((Action)(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                            f.Close();
                    }));
                    if (!oDone.Wait(TimeSpan.FromSeconds(10)))
                    {
                        // The thread does not even pump messages: leave it and give the next tests a new one.
                        oWork.CompleteAdding();
                        Application.OpenForms.Cast<Form>().ToList().ForEach(f => { try { f.Visible = false; } catch { } });
                        oHandlers.Clear();
                        StartUiThread();
                    }
                    throw new TimeoutException("The UI did not finish");
                }
            }
            oErr = oErr ?? oHandlerError;
            oHandlerError = null;
            if (oErr != null)
                throw new Exception("UI action failed", oErr);
        }

        /// <summary>When a form of type T opens (modal or not), the action gets it once.</summary>
        public static void When<T>(Action<T> a) where T : Form
        {
            oHandlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => a((T)f)));
        }

        /// <summary>When the file dialog opens (Mono's CommonDialog form), it gets sPath as the file name and Open is pressed.</summary>
        public static void WhenFileDialog(string sPath)
        {
            Type t = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            oHandlers.Add(new KeyValuePair<Type, Action<Form>>(t, f =>
            {
                var oAll = new List<Control>();
                var oTodo = new Stack<Control>(f.Controls.Cast<Control>());
                while (oTodo.Count > 0) { var c = oTodo.Pop(); oAll.Add(c); foreach (Control x in c.Controls) oTodo.Push(x); }
                oAll.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sPath;
                oAll.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            }));
        }

        public static T Open<T>() where T : Form
        {
            var f = (T)Program.OpenForm(typeof(T).FullName, Tools);
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static void Reset()
        {
            Messages.Clear();
            Answers.Clear();
            oHandlers.Clear();
        }

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    if (f.Tag as string == "answered")
                        continue;
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    var oButtons = f.Controls.OfType<Button>().ToList();
                    string sWant = Answers.Count > 0 ? Answers.Dequeue() : null;
                    Button b = oButtons.FirstOrDefault(x => x.Text.Replace("&", "") == sWant)
                        ?? oButtons.FirstOrDefault(x => x.Text.Replace("&", "") == "OK")
                        ?? oButtons.FirstOrDefault(x => x.Text.Replace("&", "") == "Yes") ?? oButtons.First();
                    f.Tag = "answered";
                    b.PerformClick();
                    return;
                }
                int i = oHandlers.FindIndex(h => h.Key.IsInstanceOfType(f));
                if (i >= 0 && f.Visible)
                {
                    var h = oHandlers[i];
                    oHandlers.RemoveAt(i);
                    // Run outside the timer's tick: a busy timer does not tick again, and the handler may
                    // raise message boxes of its own.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { h.Value(f); }
                        catch (Exception ex) { oHandlerError = ex; f.Close(); }
                    }));
                    return;
                }
            }
        }

        public static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Click(object o, string sButton)
        {
            object b = o.GetType().GetField(sButton, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
            if (b is ToolStripItem t) t.PerformClick();
            else ((Button)b).PerformClick();
            Application.DoEvents();
        }

        public static DataTable Query(string sSql)
        {
            var ds = new DataSet();
            string sErr = "";
            Assert.Equal(1, Tools.GetData(Tools.Native, new[] { "*," + sSql }, ref ds, ref sErr));
            return ds.Tables[0];
        }

        public static void Exec(string sSql)
        {
            string[] o = new string[1];
            string sErr = "";
            Assert.True(Tools.ExecuteSQL(Tools.Native, new[] { sSql }, ref o, ref sErr) == 1, sErr);
        }
    }
}
