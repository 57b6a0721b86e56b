using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ULPipe3.Tests
{
    /// <summary>
    /// Reaches the program's private handlers and fields the way its own events do, and gives each
    /// test a fresh HOME so the application-data folder is a new temporary one.
    /// </summary>
    static class H
    {
        public static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "ulpipe3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            // Mono reads HOME once per process, XDG_CONFIG_HOME at every call.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            return home;
        }

        public static string AppData
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SampleWorks\\ULPipe3"); }
        }

        /// <summary>
        /// Starts the program as Main does, with the given ULPipe3.ini text (null: none).
        /// </summary>
        public static Form1 Start(string ini)
        {
            NewHome();
            if (ini != null)
            {
                Directory.CreateDirectory(AppData);
                File.WriteAllText(Path.Combine(AppData, "ULPipe3.ini"), ini);
            }
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Panel<T>(Form1 form) where T : CFormBase
        {
            return Get<List<CFormBase>>(form, "m_children").OfType<T>().Single();
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(name);
        }

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Drops files on a form through its DragDrop event, as the desktop does.
        /// </summary>
        public static void Drop(Form target, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Call(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public static void DoubleClick(Form target)
        {
            Call(target, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 20, 0));
        }

        /// <summary>
        /// Runs the message loop until the condition holds (a worker's completion is posted to it).
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ulpipe3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Opens a modal dialog through the given call and runs the steps on it once it is shown.
        /// </summary>
        public static void WithDialog<T>(Action open, Action<T> steps) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) => {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dlg == null || !dlg.Visible) return;
                timer.Stop();
                steps(dlg);
            };
            timer.Start();
            open();
            timer.Dispose();
        }
    }
}
