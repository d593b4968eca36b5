using System;
using System.Linq;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;
using Xunit.Abstractions;

namespace PowerWaveManager.Screens9.Tests
{
    public class Probe
    {
        private readonly ITestOutputHelper output;
        public Probe(ITestOutputHelper output) { this.output = output; }

        static void Dump(Control c, ITestOutputHelper o, string indent)
        {
            o.WriteLine(indent + c.GetType().Name + " " + c.Name + " '" + c.Text + "' vis=" + c.Visible);
            foreach (Control k in c.Controls) Dump(k, o, indent + "  ");
        }

        [Fact]
        public void FeedHead()
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection("127.0.9.1");
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            var form = new PowerWaveManager.Feedhead.FeedHeadDiagForm(null, 1, 1, false, 0);
            form.Show();
            Application.DoEvents();
            Dump(form, output, "");
        }
    }
}
