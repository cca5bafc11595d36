using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.UserInterface;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BookReader.Tests
{
    /// <summary>
    /// Runs every test on one UI thread, over a copy of the program's folder, and answers the
    /// modal windows that a test opens.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly List<System.Windows.Forms.Timer> answerers = new List<System.Windows.Forms.Timer>();
        /// <summary>
        /// The copy of the program's folder that clsParameters.ApplicationPath points at.
        /// </summary>
        public static readonly string AppPath = Path.Combine(Path.GetTempPath(), "bookreader-" + Guid.NewGuid().ToString("N")) + "/";

        static Ui()
        {
            Directory.CreateDirectory(AppPath + "DataBase");
            string output = AppDomain.CurrentDomain.BaseDirectory + "/";
            foreach (string file in Directory.GetFiles(output + "DataBase"))
            {
                File.Copy(file, AppPath + "DataBase/" + Path.GetFileName(file));
            }
            File.Copy(output + "AccessDatabaseEngine_x64.exe", AppPath + "AccessDatabaseEngine_x64.exe");
            clsParameters.ApplicationPath = AppPath;
            // A fault in an event handler fails the test instead of opening Mono's error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs test on the UI thread, then closes every window it left open inside the main one.
        /// </summary>
        public static void Run(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // A window left unanswered fails the test instead of waiting for ever.
                string unanswered = null;
                System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer();
                guard.Interval = 8000;
                guard.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        unanswered = form.Text + " " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                guard.Start();
                // Each test starts with no book read before.
                clsParameters.BookTable.Clear();
                try
                {
                    try { test(); if (unanswered != null) throw new Exception("Unanswered window: " + unanswered); }
                    finally
                    {
                        answerers.ForEach(timer => timer.Dispose());
                        answerers.Clear();
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (!(form is frmMDI) && !form.IsDisposed && form.Visible) form.Close();
                        }
                        Pump(100);
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { guard.Dispose(); done.Set(); }
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// The main window, shown.
        /// </summary>
        public static frmMDI Main()
        {
            frmMDI mdi = frmMDI.GetInstance();
            if (!mdi.Visible) mdi.Show();
            Pump(50);
            return mdi;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(10); } while (watch.ElapsedMilliseconds < milliseconds);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks a button of the main window's toolbar.
        /// </summary>
        public static void Toolbar(string buttonName)
        {
            ((Button)Main().Controls["pnlTop"].Controls[buttonName]).PerformClick();
            Pump(50);
        }

        public static void Click(Control root, string buttonName)
        {
            Find<Button>(root, buttonName).PerformClick();
            Pump(50);
        }

        /// <summary>
        /// The item at the given path of captions, "&amp;" and spaces aside, in the menu the main
        /// window shows: under Mono, a maximized child's copy of the main menu. Each step opens
        /// its menu, as a click would.
        /// </summary>
        public static MenuItem Menu(params string[] path)
        {
            Menu menu = (Menu)typeof(Form).GetProperty("ActiveMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main());
            foreach (string caption in path)
            {
                menu = menu.MenuItems.Cast<MenuItem>().First(item => item.Text.Replace("&", "").Trim() == caption);
                typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { EventArgs.Empty });
            }
            return (MenuItem)menu;
        }

        /// <summary>
        /// Raises a protected On... event method, as a mouse or key would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { args.GetType() }, null).Invoke(control, new object[] { args });
            Pump(50);
        }

        /// <summary>
        /// Answers the next modal windows in turn: a DialogResult answers a message box, a string
        /// clicks that button of another dialog. Returns the texts of the message boxes answered.
        /// </summary>
        public static List<string> Answer(params object[] answers)
        {
            List<string> texts = new List<string>();
            Queue<object> queue = new Queue<object>(answers);
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            answerers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (queue.Count == 0) timer.Dispose();
                // A window answered in the last tick may still be closing.
                if (queue.Count == 0 || form == null || form == answered) { answered = null; return; }
                answered = form;
                object answer = queue.Dequeue();
                if (answer is DialogResult)
                {
                    texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = (DialogResult)answer;
                }
                else
                {
                    // Clicked after this tick, since a click may open a window to answer.
                    Button button = Find<Button>(form, (string)answer);
                    form.BeginInvoke((Action)button.PerformClick);
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>
        /// Opens a book as Open Book does, by Enter on its node in the book tree.
        /// </summary>
        public static frmBookViewer OpenBook(string bookTitle)
        {
            Toolbar("btnOpenBook");
            TreeView tree = Find<TreeView>(frmBooks.GetInstance(null), "trvBooksView");
            tree.ExpandAll();
            tree.SelectedNode = Nodes(tree.Nodes).First(node => node.Text == bookTitle);
            Raise(tree, "OnKeyPress", new KeyPressEventArgs('\r'));
            return Main().ActiveMdiChild as frmBookViewer;
        }

        /// <summary>
        /// Adds a copy of Vol1.mdb, changed by sql, to the first category as the book fileName,
        /// until the returned action takes it out again.
        /// </summary>
        public static Action AddBook(string fileName, string sql)
        {
            File.Copy(AppPath + "DataBase/Vol1.mdb", AppPath + "DataBase/" + fileName);
            if (sql.Length > 0) Sqlite(fileName, sql);
            Sqlite("Category.mdb", "INSERT INTO a25 SELECT MAX(a251) + 1, '" + fileName + "', '', '" + fileName + "', 1, 1 FROM a25;");
            return () =>
            {
                Sqlite("Category.mdb", "DELETE FROM a25 WHERE a254 = '" + fileName + "';");
                File.Delete(AppPath + "DataBase/" + fileName);
            };
        }

        private static void Sqlite(string fileName, string sql)
        {
            Process.Start("sqlite3", "\"" + AppPath + "DataBase/" + fileName + "\" \"" + sql + "\"").WaitForExit();
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Nodes(node.Nodes)));
        }
    }
}
