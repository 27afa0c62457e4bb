using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the programs' own forms: private members, message boxes and the message loop.</summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Texts of the message boxes closed by <see cref="Run"/>, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>A field or property of the object (or of the type, for a static one).</summary>
        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(target, null);
            }
            throw new MissingMemberException(o.ToString(), name);
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, value); return; }
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) { p.SetValue(target, value, null); return; }
            }
            throw new MissingMemberException(o.ToString(), name);
        }

        /// <summary>The Text of a named control of a form.</summary>
        public static string Text(object form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>Calls a method of the object (a handler such as btnScan_Click) by name.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            for (; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(o.ToString(), method);
        }

        /// <summary>Calls a click-style handler with (sender, EventArgs.Empty).</summary>
        public static object Click(object form, string handler)
        {
            return Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Sends a key to a form's KeyDown handler.</summary>
        public static void Key(object form, string handler, Keys key)
        {
            Call(form, handler, form, new KeyEventArgs(key));
        }

        /// <summary>
        /// Runs the action while a timer watches for modal windows: each message box is recorded in
        /// <see cref="Messages"/> and answered with its first button (OK, Yes); any other modal form is handed to
        /// <paramref name="onDialog"/> (which closes it), or closed with Cancel.
        /// </summary>
        public static void Run(Action action, Func<Form, bool> onDialog = null)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Visible || !f.Modal) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                        f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                    }
                    else if (onDialog == null || !onDialog(f))
                    {
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Pumps the message loop (timers tick) until the condition holds or the time is up.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>The last message box text shown, or null.</summary>
        public static string LastMessage
        {
            get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
        }
    }
}
