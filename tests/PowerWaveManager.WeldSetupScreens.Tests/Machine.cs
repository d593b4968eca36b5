using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The simulated machine of these screens, connected afresh as Form1 connects it.</summary>
    internal static class Machine
    {
        public const string Address = "127.0.8.1";
        /// <summary>The machine with a graphical (multi-process) user interface.</summary>
        public const string GraphicalInterface = "127.0.8.2";

        public static GARSAREX_Connection Connect(string address = Address)
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection;
        }

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Shows the screen inside a window, as Form1 shows it in its panel, so that it loads.</summary>
        public static T Open<T>(this T screen) where T : Form
        {
            var host = new Form();
            screen.Parent = host;
            host.Show();
            screen.Show();
            return screen;
        }

        /// <summary>A screen's own field, as its handlers use it.</summary>
        public static T Field<T>(this object screen, string name)
        {
            return (T)screen.GetType().GetField(name, Members).GetValue(screen);
        }

        public static void SetField(this object screen, string name, object value)
        {
            screen.GetType().GetField(name, Members).SetValue(screen, value);
        }

        /// <summary>Runs a screen's own method, as its buttons reach it.</summary>
        public static object Call(this object screen, string method, params object[] args)
        {
            return screen.GetType().GetMethod(method, Members).Invoke(screen, args);
        }

        /// <summary>
        /// Keeps the window's messages going until the task ends (or the condition holds), and
        /// answers the message boxes it shows with OK; gives their texts.
        /// </summary>
        public static string[] Pump(Task task, Func<bool> done = null, int seconds = 60)
        {
            var texts = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", Members).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!(task?.IsCompleted ?? false) && !(done?.Invoke() ?? false) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            task?.GetAwaiter().GetResult();
            return texts.ToArray();
        }
    }
}
