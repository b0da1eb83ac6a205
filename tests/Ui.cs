using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AutoScale.Tests
{
    /// <summary>
    /// Answers the windows that the code under test opens, so that no test waits on one: a message
    /// box is recorded and answered with Answer, and a dialog of a type given to On is handed to its
    /// handler. Windows open before it was made are left alone.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> seen;
        private readonly Timer timer = new Timer { Interval = 30 };

        public Dialogs()
        {
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        public Dialogs On<T>(Action<T> handler) where T : Form
        {
            handlers[typeof(T)] = f => handler((T)f);
            return this;
        }

        private void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (seen.Contains(form) || !form.Visible) continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    seen.Add(form);
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
                else if (handlers.ContainsKey(form.GetType()))
                {
                    seen.Add(form);
                    Action<Form> handler = handlers[form.GetType()];
                    // Run from the message loop, not inside this tick, so that the windows the
                    // handler opens are answered too.
                    form.BeginInvoke((Action)(() => handler(form)));
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>A designer field (control, column, menu item) of a form.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Starts from a new database, made from the shipped schema and seed.</summary>
        public static void FreshDatabase()
        {
            File.Delete(AutoScale.BLL.DbHelper.FilePath);
        }

        public static void SignIn(string userName, string groupNo)
        {
            UserAuthority.Common.Mtd.UserName = userName;
            UserAuthority.Common.Mtd.UserGroupNo = groupNo;
        }
    }
}
