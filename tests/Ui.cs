using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenraTec.Properties;

namespace FenraTec.Tests
{
    /// <summary>
    /// Drives the screens as a person would: reads and clicks their controls, and answers the
    /// windows that open meanwhile from a timer that ticks inside their modal loops. Message
    /// boxes take the queued answers, then OK; their texts are kept in Messages.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 30 };
        private readonly Queue<DialogResult> _answers;
        private readonly List<Tuple<Predicate<Form>, Func<Form, bool>>> _handlers =
            new List<Tuple<Predicate<Form>, Func<Form, bool>>>();
        private readonly HashSet<Form> _done = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        private Exception _error;

        public Ui(params DialogResult[] answers)
        {
            _answers = new Queue<DialogResult>(answers);
            _timer.Tick += Tick;
            _timer.Start();
        }

        /// <summary>
        /// Runs act on the form of type T once it shows; act returns false to be called again on
        /// a later tick, for example while the form still loads.
        /// </summary>
        public Ui On<T>(Func<T, bool> act) where T : Form
        {
            _handlers.Add(Tuple.Create<Predicate<Form>, Func<Form, bool>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>
        /// Types path into the file dialog dlg when it shows, and clicks its Open or Save button.
        /// </summary>
        public Ui Choose(FileDialog dlg, string path)
        {
            _handlers.Add(Tuple.Create<Predicate<Form>, Func<Form, bool>>(f => f.GetType().Name == "DialogForm", f =>
            {
                Get<ComboBox>(dlg, "fileNameComboBox").Text = path;
                Get<Button>(dlg, "openSaveButton").PerformClick();
                return true;
            }));
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || _done.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    _done.Add(f);
                    Messages.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = _answers.Count > 0 ? _answers.Dequeue() : DialogResult.OK;
                    continue;
                }
                var handler = _handlers.FirstOrDefault(h => h.Item1(f));
                if (handler != null)
                {
                    _done.Add(f);
                    Run(f, handler);
                }
            }
        }

        /// <summary>
        /// Mono fires no timer again while its Tick runs, so a handler runs from a timer of its
        /// own, and the windows it opens are still answered.
        /// </summary>
        private void Run(Form f, Tuple<Predicate<Form>, Func<Form, bool>> handler)
        {
            Timer once = new Timer { Interval = 1 };
            once.Tick += (s, e) =>
            {
                once.Stop();
                once.Dispose();
                bool finished;
                try
                {
                    finished = handler.Item2(f);
                }
                catch (Exception ex)
                {
                    // A failed assertion closes the form, and Dispose throws it again.
                    _error = _error ?? ex;
                    finished = true;
                    f.Close();
                }
                if (finished) _handlers.Remove(handler);
                else _done.Remove(f);
            };
            once.Start();
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            if (_error != null) throw new Exception("In a screen: " + _error.Message, _error);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Opens the menu as Program does on a first start, and from it the screen behind the
        /// button; returns that screen.
        /// </summary>
        public static T Open<T>(string button) where T : Form
        {
            CloseAll();
            Settings.Default.F00Extensions = ".db,.sqlite,.sqlite3";
            CC.IsFirstTime = true;
            F00_Menu menu = new F00_Menu();
            menu.Show();
            Click(menu, button);
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        /// <summary>
        /// Closes every open form, so each test starts with none.
        /// </summary>
        public static void CloseAll()
        {
            // A screen that closes shows a new menu, so this goes on until none is left.
            for (int i = 0; i < 5 && Application.OpenForms.Count > 0; i++)
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                Application.DoEvents();
            }
        }

        public static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>
        /// A new SQLite file holding what the statements make.
        /// </summary>
        public static string NewDb(params string[] sqls)
        {
            string path = TempFile(".db");
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + path))
            {
                cn.Open();
                foreach (string sql in sqls)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, cn)) cmd.ExecuteNonQuery();
                }
            }
            return path;
        }

        /// <summary>
        /// Each row's values joined by "|", NULL as "~".
        /// </summary>
        public static List<string> Rows(string db, string sql)
        {
            List<string> rows = new List<string>();
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + db))
            {
                cn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, cn))
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string[] vals = new string[dr.FieldCount];
                        for (int i = 0; i < vals.Length; i++) vals[i] = dr.IsDBNull(i) ? "~" : dr[i].ToString();
                        rows.Add(string.Join("|", vals));
                    }
                }
            }
            return rows;
        }
    }
}
