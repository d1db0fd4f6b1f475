using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramCollection.Closing>
    {
        /// <summary>Ends the program's UI thread when the tests are done.</summary>
        public class Closing : IDisposable
        {
            public void Dispose() => Ui.Exit();
        }
    }

    /// <summary>
    /// The program, started once as Program.Main starts it, on its own UI thread; the tests drive
    /// its windows through that thread as a user would.
    /// </summary>
    public static class Ui
    {
        static readonly Lazy<FrmMain> Started = new Lazy<FrmMain>(() =>
        {
            var thread = new Thread(() => typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            FrmMain main = null;
            Until(() => (main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault()) != null && main.IsHandleCreated && main.Tool != null, 30000, false);
            return main;
        });

        public static FrmMain Main => Started.Value;

        public static void Exit()
        {
            if (Started.IsValueCreated)
                Main.Invoke(new Action(Application.ExitThread));
        }

        public static void Run(Action action) => Main.Invoke(action);

        public static T Run<T>(Func<T> func) => (T)Main.Invoke(func);

        /// <summary>Waits until the condition (asked on the UI thread) holds; fails after the timeout.</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 60000, bool onUi = true)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!(onUi ? Run(condition) : Safe(condition)))
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met; last log rows: " + LastLogs());
                Thread.Sleep(100);
            }
        }

        static string LastLogs()
        {
            try { return Run(() => string.Join(" | ", Get<AxLog>(Main.Tool, "Log").Datas.Skip(Math.Max(0, Get<AxLog>(Main.Tool, "Log").Datas.Count - 8)).Select(x => x.Message + " / " + x.Type))); }
            catch (Exception ex) { return ex.Message; }
        }

        static bool Safe(Func<bool> condition)
        {
            try { return condition(); } catch { return false; }
        }

        /// <summary>A private member of an object (field or property).</summary>
        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, flags);
                if (field != null) return (T)field.GetValue(target);
                var property = type.GetProperty(name, flags);
                if (property != null) return (T)property.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Waits for a message dialog, answers it (OK or Cancel) and gives its text.</summary>
        public static string Answer(bool ok, int timeoutMs = 60000)
        {
            UIMessageForm dialog = null;
            Until(() => (dialog = Application.OpenForms.OfType<UIMessageForm>().FirstOrDefault()) != null, timeoutMs);
            Run(() => (ok ? dialog.BtnOK : dialog.BtnCancel).PerformClick());
            Until(() => dialog.IsDisposed || !dialog.Visible);
            return dialog.Message;
        }

        /// <summary>Answers the next modal form of that type with the action, on the UI thread.</summary>
        public static void OnDialog<T>(Action<T> answer, int timeoutMs = 30000) where T : Form
        {
            T dialog = null;
            Until(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, timeoutMs);
            Run(() => answer(dialog));
        }
    }
}
