using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace braroNix.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: on one UI thread, answering modal dialogs when
    /// they appear, and reaching the forms' private members the designer and handlers use.
    /// </summary>
    internal static class Ui
    {
        public static readonly string SampleDb = Path.GetFullPath(Path.Combine(SourceFolder(), "../data/sample.nsf"));

        private static string SourceFolder([CallerFilePath] string path = "") => Path.GetDirectoryName(path);

        private static readonly Control marshal = StartUiThread();

        /// <summary>
        /// One UI thread for every test, as the program has: WinForms under Mono hands background
        /// workers' completion to the thread that first made a control.
        /// </summary>
        private static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                // File > Exit ends every message loop; the next test needs one again.
                while (true)
                {
                    Application.Run();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        /// <summary>Runs body on the UI thread and waits for it.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            marshal.BeginInvoke((MethodInvoker)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            if (!done.WaitOne(TimeSpan.FromSeconds(90)))
            {
                throw new TimeoutException("UI thread hangs");
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Once a visible form of type T is open (a modal dialog too), drive runs on it.</summary>
        public static void WhenShown<T>(Action<T> drive) where T : Form => WhenShown(typeof(T).Name, f => drive((T)f));

        /// <summary>The same for a form type the tests cannot name (an internal one).</summary>
        public static void WhenShown(string typeName, Action<Form> drive)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }

        /// <summary>Pumps messages until done() holds, or fails after the timeout.</summary>
        public static void Until(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Get(object owner, string name)
        {
            Type type = owner.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
                PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null)
                {
                    return property.GetValue(owner);
                }
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static T Get<T>(object owner, string name) => (T)Get(owner, name);

        public static void Set(object owner, string name, object value)
        {
            Type type = owner.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                field.SetValue(owner, value);
                return;
            }
            type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(method.IsStatic ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a designer-wired menu item or tool button, as a user would.</summary>
        public static void Click(object owner, string item) => Get<ToolStripItem>(owner, item).PerformClick();

        private static List<string> messages;

        /// <summary>From now on closes every message box that opens and records its text in the list returned.</summary>
        public static List<string> CatchMessages()
        {
            if (messages == null)
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + Get(box, "msgbox_text"));
                        box.Close();
                    }
                };
                timer.Start();
            }
            messages = new List<string>();
            return messages;
        }
    }
}
