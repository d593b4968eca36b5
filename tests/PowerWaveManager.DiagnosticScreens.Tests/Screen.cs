/*
 * Shared helpers for the diagnostic screen tests. Connect resets the simulated machine and
 * installs a new connection for GARSAREXHelper. Open hosts a screen in a docked panel of a shown
 * form, and Pump runs the message loop while a test waits. Field and Call reach members by
 * reflection, and Set writes an attribute straight into the simulated machine.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>Connects to the screens' simulated machine and opens a screen in a panel, as Form1 does.</summary>
    internal static class Screen
    {
        public const string Address = "127.0.7.1";

        /// <summary>A fresh machine (the settings file's values), connected as the program's -ip does.</summary>
        public static SimulatedMachine Connect(string address = Address)
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(address, false);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection.Machine;
        }

        public static T Open<T>(T screen) where T : Form
        {
            var main = new Form();
            var panel = new Panel { Parent = main, Dock = DockStyle.Fill };
            main.Show();
            screen.Parent = panel;
            screen.Dock = DockStyle.Fill;
            screen.Show();
            // The condition is never true, so this always pumps for the full 200 ms while the
            // screen loads.
            Pump(() => false, 200);
            return screen;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            // Checks the condition before each pass and sleeps 10 ms between passes.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checks once more so the result reflects the state after the last pass, also on a
            // timeout.
            return done();
        }

        public static T Field<T>(object owner, string name)
        {
            // Searches public and non-public instance fields of the runtime type; for a missing
            // field GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            // An exception inside the invoked method arrives wrapped in a
            // TargetInvocationException.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static void Set(SimulatedMachine machine, int objectId, Enum attribute, object value)
        {
            machine.Object(objectId).Values[SimulatedObject.Key(attribute)] = value;
        }
    }
}
