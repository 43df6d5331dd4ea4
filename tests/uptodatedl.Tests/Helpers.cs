/*
 * Provides the test tools: a local HTTP file server, a watcher that answers dialogs, and
 * reflection helpers for the forms' private members. TestServer serves byte arrays on a free
 * loopback port, with one handler per path on pool threads. OnDialog uses a Windows Forms timer,
 * which keeps ticking inside ShowDialog and MessageBox loops, to act on forms that would otherwise
 * block the test thread. Ui reads private fields and calls private methods, pumps messages while
 * waiting for a condition, and resets Global and the settings. Tests call Ui.Fresh, add items, and
 * only then Ui.Open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using uptodatedl.Properties;
using Xunit;

namespace uptodatedl.Tests
{
    /// <summary>Files served from 127.0.0.1; a handler per path, each request on its own thread.</summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Keys are absolute paths such as "/a.bin". Assigning a key again replaces its handler for
        /// every later request.
        /// </summary>
        public readonly Dictionary<string, Action<HttpListenerContext>> Routes = new Dictionary<string, Action<HttpListenerContext>>();
        public readonly string Url;

        public TestServer()
        {
            // Binding port 0 makes the OS pick a free port. The probe is released at once so that
            // HttpListener can register that port in its prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                // The loop ends once Dispose closes the listener. The GetContext call blocked at
                // that moment throws, and the exception is swallowed.
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        // Each request is handed to the thread pool, so a slow response does not
                        // hold up others.
                        ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                    }
                    catch { }
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(HttpListenerContext ctx)
        {
            try
            {
                Action<HttpListenerContext> handler;
                // An unknown path gets 404 with an empty body.
                if (Routes.TryGetValue(ctx.Request.Url.AbsolutePath, out handler)) handler(ctx);
                else ctx.Response.StatusCode = 404;
                // Closing the response finishes the request after the handler has written to it.
                ctx.Response.Close();
            }
            catch { }
        }

        /// <summary>Serves bytes with a date, in four parts with a pause after each when slow is set.</summary>
        public void File(string path, byte[] data, DateTime lastModified, string type = "application/octet-stream", int slow = 0, bool chunked = false)
        {
            // Replaces any earlier handler for the same path. The arguments are captured, so each
            // request sends this exact data.
            Routes[path] = ctx =>
            {
                ctx.Response.ContentType = type;
                // The "r" format is the RFC 1123 date that HTTP expects, taken from the UTC value.
                ctx.Response.Headers["Last-Modified"] = lastModified.ToUniversalTime().ToString("r");
                // Exactly one of chunked transfer or a fixed Content-Length is used, never both.
                if (chunked) ctx.Response.SendChunked = true; else ctx.Response.ContentLength64 = data.Length;
                // Rounds the part size up so that four parts cover everything. For example, 4000
                // bytes give parts of 1000, and 10 bytes give 3, 3, 3, 1. Without slow, one part
                // holds the whole array, and empty data writes nothing.
                int part = slow > 0 ? (data.Length + 3) / 4 : data.Length;
                for (int pos = 0; pos < data.Length; pos += part)
                {
                    ctx.Response.OutputStream.Write(data, pos, Math.Min(part, data.Length - pos));
                    ctx.Response.OutputStream.Flush();
                    Thread.Sleep(slow);
                }
            };
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>Acts once on each form of the given type that shows up, from a timer that runs in modal loops too.</summary>
    public sealed class OnDialog : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so act can touch controls directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Remembers the forms already handled, so each dialog instance is acted on once even if it
        /// stays visible for several ticks.
        /// </summary>
        private readonly HashSet<Form> done = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();

        public OnDialog(string typeName, Action<Form> act)
        {
            timer.Tick += (s, e) =>
            {
                // The matches are copied with ToList first, because act may close forms and change
                // OpenForms while it is being looked at.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == typeName && f.Visible).ToList())
                {
                    if (!done.Add(form)) continue;
                    // The caption is recorded before act runs, so for message boxes Texts
                    // alternates caption and message: even indexes hold captions, odd ones hold
                    // messages.
                    Texts.Add(form.Text);
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>Clicks the named button of every message box and records its text.</summary>
        public static OnDialog MessageBox(string button = "OK")
        {
            // The variable is assigned before the first tick can fire, so the lambda sees the
            // finished object.
            OnDialog dialog = null;
            dialog = new OnDialog("MessageBoxForm", form =>
            {
                dialog.Texts.Add(Ui.Get<string>(form, "msgbox_text"));
                // The "&" mnemonic marker is stripped before matching the caption; First throws if
                // no button carries that text.
                Ui.Get<Button[]>(form, "buttons").First(b => b != null && b.Text.Replace("&", "") == button).PerformClick();
            });
            return dialog;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        public static object Field(object obj, string name)
        {
            // Reads public or private instance fields; an unknown name gives a null FieldInfo and
            // a NullReferenceException.
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)Field(obj, name);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            // Finds only non-public instance methods.
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        public static void Click(object form, string menu)
        {
            Get<ToolStripItem>(form, menu).PerformClick();
        }

        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            // Pumps messages while waiting, so the form's UI work and OnDialog timers run on this
            // thread.
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(10);
            }
            // The condition is checked once more after the deadline, so a state reached during the
            // last sleep still counts.
            return condition();
        }

        public static string Status(Form1 form)
        {
            return Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        public static ListView List(Form1 form)
        {
            return Get<ListView>(form, "listView1");
        }

        public static string[] Rows(Form1 form)
        {
            // Each row becomes "name|text of the second column", the form the tests compare
            // against.
            return List(form).Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
        }

        /// <summary>Empty list, settings at their defaults, a new download folder.</summary>
        public static string Fresh()
        {
            // Installs a Windows Forms synchronization context on the test thread, so work the
            // form posts back through it runs when messages are pumped here.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // No saved file (Mono's provider keeps it at UserLocalFullPath): every setting back to
            // its default instance, as on a first start.
            var provider = typeof(SettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider");
            File.Delete((string)provider.GetProperty("UserLocalFullPath", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null));
            // Reload makes Settings.Default re-read from the now missing file, so every setting
            // returns to its default.
            Settings.Default.Reload();
            Global.usList.Clear();
            Global.listviewInfoType = listviewInfoEnum.directUrl;
            Global.parallelDlMax = 3;
            Global.playSound = false;
            Global.addChecksumFile = false;
            Global.isCancel = false;
            // A new GUID folder for each test keeps files from earlier runs out of the assertions.
            string folder = Path.Combine(Path.GetTempPath(), "utd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Global.dlFolder = folder;
            return folder;
        }

        /// <summary>A list item as the Add dialog leaves it.</summary>
        public static urlStruct Item(string fileName, string url, bool enabled = true)
        {
            urlStruct item;
            // Start from the initialized defaults, then set both names and both URLs, since the
            // form reads each pair in different places.
            Global.urlStructInit(out item);
            item.fileName = item.fileNameOrig = fileName;
            item.fileUrl = item.fileDirectUrl = url;
            item.enabled = enabled;
            return item;
        }

        public static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            // Pumps messages for 200 ms so the form's Load and first layout finish before the test
            // interacts with it.
            WaitFor(() => false, 200);
            return form;
        }
    }
}
