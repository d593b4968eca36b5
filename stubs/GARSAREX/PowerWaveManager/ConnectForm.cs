// Stand-in for the GARSAREX library's connect dialog, as PowerWaveManager embeds it: an address
// box and a Connect button. Connecting raises OnBeginConnect, opens a connection to the address
// (a simulated machine, see SimulatedMachines.ini) and raises OnEndConnect, with resultConnection
// set when it succeeded; a failure shows the library's error first.
using System;
using System.Drawing;
using System.Windows.Forms;
using GarroRix;

namespace GARSAREX
{
    public class ConnectForm : Form
    {
        public delegate void ConnectionStateHandler();

        public event ConnectionStateHandler OnBeginConnect;
        public event ConnectionStateHandler OnEndConnect;

        /// <summary>The open connection after a successful connect, else null.</summary>
        public GARSAREX_Connection resultConnection;

        public Button cmdConnect;
        public Button cmdCancel;
        public TextBox txtAddress;
        private Label lblAddress;
        private readonly ConnectOptions options;

        public ConnectForm(ConnectOptions options)
        {
            this.options = options ?? new ConnectOptions();
            Name = "ConnectForm";
            Text = Localizer.GetLocalizedUIString("connect_Title");
            KeyPreview = true;

            lblAddress = new Label { Text = Localizer.GetLocalizedUIString("connect_lblAddress"), AutoSize = true, Location = new Point(16, 20) };
            txtAddress = new TextBox { Name = "txtAddress", Location = new Point(16, 42), Width = 200 };
            cmdConnect = new Button { Name = "cmdConnect", Text = Localizer.GetLocalizedUIString("connect_cmdConnect"), Location = new Point(226, 40), AutoSize = true };
            cmdCancel = new Button { Name = "cmdCancel", Text = Localizer.GetLocalizedUIString("msg_Cancel"), Location = new Point(316, 40), AutoSize = true, DialogResult = DialogResult.Cancel };
            cmdConnect.Click += (s, e) => DoConnect();
            cmdCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblAddress, txtAddress, cmdConnect, cmdCancel });
            AcceptButton = cmdConnect;
            KeyDown += ConnectForm_KeyDown;
        }

        /// <summary>Enter connects, Escape cancels.</summary>
        public void ConnectForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                DoConnect();
            else if (e.KeyCode == Keys.Escape && cmdCancel.Visible)
                Close();
        }

        private void DoConnect()
        {
            string address = txtAddress.Text.Trim();
            if (address.Length == 0)
                return;
            OnBeginConnect?.Invoke();
            resultConnection = null;
            GARSAREX_Connection connection = options.IsForcedUDP
                ? new GARSAREX_UdpConnection(address, options.KeepConnectionAlive, options.AutoReconnect)
                : new GARSAREX_TcpConnection(address, options.KeepConnectionAlive);
            try
            {
                connection.Connect();
                resultConnection = connection;
            }
            catch (ServerException ex)
            {
                MessageBox.Show(this, ex.Message, Localizer.GetLocalizedUIString("connect_Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            OnEndConnect?.Invoke();
        }
    }
}
