using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SF17.Tests
{
    /// <summary>
    /// Runs each test in its own process, reaches the forms' private members
    /// and answers the modal windows (MessageBox, dialogs) a job opens.
    /// </summary>
    static class Ui
    {
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        public static readonly List<string> Messages = new List<string>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static System.Windows.Forms.Timer timer;
        static bool child;

        /// <summary>
        /// The program finds its files next to the exe (Application.StartupPath), so each test runs in its own
        /// process started from this assembly (an exe in the test output), under MONO_IOMAP=all for the code's \ paths.
        /// </summary>
        public static void Run(Action test)
        {
            if (child)
            {
                test();
                return;
            }
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();
            string exe = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SF17.Tests.exe");   // not xunit's shadow copy
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + caller.DeclaringType.FullName + " " + caller.Name)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(start))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                var error = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(180000))
                {
                    p.Kill();
                    throw new TimeoutException(caller.Name + " hung (a window left open?)\n" + output.Result);
                }
                Assert.True(p.ExitCode == 0, output.Result + error.Result);
            }
        }

        [STAThread]
        static int Main(string[] args)
        {
            child = true;
            try
            {
                // the temp folder, as the program's start (Menu_Load) makes it
                typeof(Fro).Assembly.GetType("SF17.MyFunction").GetMethod("Temp_Folder_Create").Invoke(null, null);
                var type = typeof(Ui).Assembly.GetType(args[0]);
                type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return 1;
            }
        }

        /// <summary>The next modal window that opens is handed to answer (a MessageBox is also noted in Messages and closed).</summary>
        public static void OnDialog(Action<Form> answer)
        {
            answers.Enqueue(answer);
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                        seen.Add(f);
                        if (f.GetType().Name == "MessageBoxForm")
                            Messages.Add((string)Get(f, "msgbox_text"));
                        if (answers.Count > 0) answers.Dequeue()(f);
                        break;
                    }
                };
            }
            timer.Start();
        }

        /// <summary>Closes the next n MessageBoxes (or dialogs) with result r.</summary>
        public static void Answer(DialogResult r, int n = 1)
        {
            for (int i = 0; i < n; i++) OnDialog(f => f.DialogResult = r);
        }

        public static void Pump(int ms = 300)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static object Get(object o, string name) => Field(o.GetType(), name).GetValue(o);
        public static T Get<T>(object o, string name) => (T)Get(o, name);
        public static void Set(object o, string name, object v) => Field(o.GetType(), name).SetValue(o, v);

        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(m.IsStatic ? null : o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static void Click(object form, string handler, string menuItem) =>
            Call(form, handler, Get(form, menuItem), EventArgs.Empty);

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>One entry of Fro.Com_Info, read or written through reflection.</summary>
    class Cmd
    {
        public string Command_Name, Before_No, Next_No, Next_No2, Para;
        public int No, x, y;

        /// <summary>The entry as the save file writes it (null and "" alike).</summary>
        public override string ToString() => string.Join("-", No, Command_Name, x, y, Before_No, Next_No, Next_No2, Para);

        static Array Table(Fro f) => (Array)Ui.Get(f, "Com_Info");

        public static Cmd Of(Fro f, int r, int n)
        {
            object c = Table(f).GetValue(r, n);
            var cmd = new Cmd();
            foreach (var fi in typeof(Cmd).GetFields()) fi.SetValue(cmd, c.GetType().GetField(fi.Name).GetValue(c));
            return cmd;
        }

        public static void Put(Fro f, int r, int n, string name, int x, int y, string para, string next = null, string next2 = null, string before = null)
        {
            var table = Table(f);
            object c = table.GetValue(r, n);
            var t = c.GetType();
            t.GetField("No").SetValue(c, n);
            t.GetField("Command_Name").SetValue(c, name);
            t.GetField("x").SetValue(c, x);
            t.GetField("y").SetValue(c, y);
            t.GetField("Para").SetValue(c, para);
            t.GetField("Next_No").SetValue(c, next);
            t.GetField("Next_No2").SetValue(c, next2);
            t.GetField("Before_No").SetValue(c, before);
            table.SetValue(c, r, n);
        }
    }
}
