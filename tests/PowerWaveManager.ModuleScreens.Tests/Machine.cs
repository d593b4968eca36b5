using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The simulated machine of these screens, fresh for each test, as Form1 connects to it.</summary>
    internal static class Machine
    {
        public const string Address = "127.0.9.1";

        public static SimulatedMachine Connect(string address = Address)
        {
            answering?.Dispose();
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection.Machine;
        }

        /// <summary>The value the first object of the class holds for the attribute.</summary>
        public static object Value(this SimulatedMachine machine, GARSAREX.ArcLink.ObjectClass objectClass, Enum attribute)
        {
            return machine.Objects.Find(o => o.Class == objectClass).Values[SimulatedObject.Key(attribute)];
        }

        public static void Set(this SimulatedMachine machine, GARSAREX.ArcLink.ObjectClass objectClass, Enum attribute, object value)
        {
            machine.Objects.Find(o => o.Class == objectClass).Values[SimulatedObject.Key(attribute)] = value;
        }

        /// <summary>Shows the screen inside a window, as Form1 shows it in its panel, so that it loads.</summary>
        public static T Open<T>(this T screen) where T : System.Windows.Forms.Form
        {
            var host = new System.Windows.Forms.Form();
            screen.Parent = host;
            host.Show();
            screen.Show();
            return screen;
        }

        /// <summary>A screen's own field or handler, as its buttons reach them.</summary>
        public static object Field(this object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Press(this object form, string handler, object sender = null, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender ?? form, e ?? EventArgs.Empty });
        }

        private static Timer answering;

        /// <summary>Answers the dialogs a screen opens, one step a dialog in the order they show, as the user would.</summary>
        public static void Answer(params Action<Form>[] steps)
        {
            var timer = answering = new Timer { Interval = 50 };
            int next = 0;
            Form answered = null;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null || dialog == answered)
                    return;
                answered = dialog;
                if (++next == steps.Length)
                    timer.Dispose();
                steps[next - 1](dialog);
            };
            timer.Start();
        }
    }
}
