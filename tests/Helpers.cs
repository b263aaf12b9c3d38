using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Smart6.Tests
{
    /// <summary>
    /// Gives each test its own stand-in state (TimeWarp engine, BIOS password record), reaches
    /// the parts' private members, and answers the dialogs that a job opens.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected readonly string StateFile;
        protected readonly string PasswordRecord;

        protected TestBase()
        {
            Directory.CreateDirectory(Folder);
            StateFile = Path.Combine(Folder, "timewarp.txt");
            PasswordRecord = Path.Combine(Folder, "bpass.txt");
            Environment.SetEnvironmentVariable("TIMEWARP_STATE", StateFile);
            Environment.SetEnvironmentVariable("BPASS_RECORD", PasswordRecord);
        }

        public void Dispose()
        {
            // A dialog takes the quit message that Application.Exit may have left, which would
            // otherwise end the next test's first dialog at once.
            Run(() => new Form().ShowDialog());
            Directory.Delete(Folder, true);
        }

        /// <summary>The TimeWarp stand-in's state, key by key.</summary>
        protected Dictionary<string, string> State()
        {
            return File.ReadAllLines(StateFile).ToDictionary(l => l.Split('\t')[0], l => l.Substring(l.IndexOf('\t') + 1));
        }

        protected void WriteState(params string[] pairs)
        {
            File.AppendAllLines(StateFile, pairs.Select(p => p.Replace('=', '\t')));
        }

        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Calls a method of an object, or a static one of a Type.</summary>
        protected static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, All).Invoke(target is Type ? null : target, args);
        }

        protected static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, All).GetValue(target is Type ? null : target);
        }

        protected static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }

        /// <summary>
        /// Runs the action. Each message box it shows is recorded and closed with the answer;
        /// each other form that opens is handed once to drive, or closed when there is none.
        /// </summary>
        protected static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> drive = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> driven = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add(Get<string>(form, "msgbox_text"));
                        form.DialogResult = answer;
                        form.Close();
                    }
                    else if (form.Visible && driven.Add(form))
                    {
                        // Posted, so that a message box it opens meets this timer free again.
                        if (drive != null) form.BeginInvoke(drive, form);
                        else form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
