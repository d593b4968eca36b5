/*
 * A WinForms user control with four rows (CA certificate, client certificate, client private key,
 * SSL certificate), each with a status box, a file picker, a path box and send and delete buttons.
 * Sending reads the chosen file and uploads it to the object numbered ObjectId through
 * GARSAREXHelper.BLConnection.Action in three stages: open, 250-byte chunks, close. Deleting sends
 * a single file-type byte. InitializeActions must be called and ObjectId set to zero or more
 * first, or send and delete return without doing anything. The host is asked through
 * PauseUpdateDisplay to pause its display updates while a transfer runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GarroRix;
using GARSAREXSerial;

namespace PowerWaveManager
{
    public class TLSCertificateFileBox : UserControl
    {
        private bool supportsSSL;
        private bool supportsDelete;

        /// <summary>
        /// Called with true before talking to the device and with false in each finally block.
        /// </summary>
        public Action<bool> PauseUpdateDisplay { get; set; }

        /// <summary>
        /// The enum value is cast to a byte and sent to the device: CACertificate 0,
        /// ClientCertificate 1, ClientPrivateKey 2, SSLCertificate 3.
        /// </summary>
        public enum TLSCertificateFileType { CACertificate, ClientCertificate, ClientPrivateKey, SSLCertificate };

        /// <summary>
        /// Setting this shows or hides the SSL row and resizes the control. The default is false,
        /// so the constructor starts with the row hidden.
        /// </summary>
        public bool SupportsSSL
        {
            get { return supportsSSL; }
            set { supportsSSL = value; UpdateSSL(); }
        }

        /// <summary>
        /// Enables or disables all four delete buttons. DeleteCertFile also checks this flag.
        /// </summary>
        public bool SupportsDelete
        {
            get { return supportsDelete; }
            set { supportsDelete = value; UpdateDelete(); }
        }

        /// <summary>
        /// Stays at -1 until the host sets it, and any negative value makes send and delete do
        /// nothing.
        /// </summary>
        public int ObjectId { get; set; } = -1;
        private bool initializedActions = false;

        /// <summary>
        /// Opaque handles that are passed unchanged to BLConnection.Action; this control never
        /// inspects them.
        /// </summary>
        private object action_openCertFile;
        private object action_sendCertFileData;
        private object action_closeCertFile;
        private object action_deleteCertFile;

        /// <summary>
        /// The designer heights, captured once so UpdateSSL always works from the full size and
        /// repeated toggling does not keep shrinking the control.
        /// </summary>
        private readonly int groupBoxHeight;
        private readonly int tableLayoutPanelHeight;

        private IContainer components;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cb_status_PKey;
        private CheckBox cb_status_CC;
        private Button btn_delete_PKey_file;
        private Button btn_delete_CC_file;
        private Button btn_delete_CA_file;
        private Button btn_get_CA_file;
        private Button btn_get_CC_file;
        private Button btn_get_PKey_file;
        private TextBox tb_CA_file;
        private TextBox tb_CC_file;
        private TextBox tb_PKey_file;
        private Button btn_send_CA_file;
        private Button btn_send_CC_file;
        private Button btn_send_PKey_file;
        private CheckBox cb_status_CA;
        private OpenFileDialog openFileDialog1;
        private Button btn_delete_SSL_file;
        private Button btn_send_SSL_file;
        private TextBox tb_SSL_file;
        private Button btn_get_SSL_file;
        private CheckBox cb_status_SSL;
        private ToolTip toolTip1;

        public TLSCertificateFileBox()
        {
            InitializeComponent();
            // These must be read before UpdateSSL runs, because UpdateSSL changes both heights.
            groupBoxHeight = groupBox1.Height;
            tableLayoutPanelHeight = tableLayoutPanel1.Height;
            UpdateSSL();
            UpdateDelete();
        }

        /// <summary>
        /// Sets the action handles; until this runs, SendCertFile and DeleteCertFile return at
        /// once.
        /// </summary>
        public void InitializeActions(object action_openCertFile, object action_sendCertFileData, object action_closeCertFile,
                                        object action_deleteCertFile)
        {
            this.action_openCertFile = action_openCertFile;
            this.action_sendCertFileData = action_sendCertFileData;
            this.action_closeCertFile = action_closeCertFile;
            this.action_deleteCertFile = action_deleteCertFile;
            this.initializedActions = true;
        }

        /// <summary>
        /// The status boxes have AutoCheck and Enabled set to false, so this method is the only way
        /// their ticks change.
        /// </summary>
        public void SetStatus(TLSCertificateFileType fileType, bool status)
        {
            switch (fileType)
            {
                case TLSCertificateFileType.CACertificate:
                    cb_status_CA.Checked = status;
                    break;
                case TLSCertificateFileType.ClientCertificate:
                    cb_status_CC.Checked = status;
                    break;
                case TLSCertificateFileType.ClientPrivateKey:
                    cb_status_PKey.Checked = status;
                    break;
                case TLSCertificateFileType.SSLCertificate:
                    cb_status_SSL.Checked = status;
                    break;
            }
        }

        /// <summary>
        /// Replaces the designer's English captions and tooltips. Every Send button shares the key
        /// tls_Send and every Delete button shares tls_Delete.
        /// </summary>
        public void UpdateTranslations()
        {
            groupBox1.Text = Localizer.GetLocalizedUIString("tls_CertificateFilesLabel");
            btn_get_CA_file.Text = Localizer.GetLocalizedUIString("tls_CACertificate");
            btn_send_CA_file.Text = Localizer.GetLocalizedUIString("tls_Send");
            btn_delete_CA_file.Text = Localizer.GetLocalizedUIString("tls_Delete");

            btn_get_CC_file.Text = Localizer.GetLocalizedUIString("tls_ClientCertificate");
            btn_send_CC_file.Text = Localizer.GetLocalizedUIString("tls_Send");
            btn_delete_CC_file.Text = Localizer.GetLocalizedUIString("tls_Delete");

            btn_get_PKey_file.Text = Localizer.GetLocalizedUIString("tls_ClientPrivateKey");
            btn_send_PKey_file.Text = Localizer.GetLocalizedUIString("tls_Send");
            btn_delete_PKey_file.Text = Localizer.GetLocalizedUIString("tls_Delete");

            btn_get_SSL_file.Text = Localizer.GetLocalizedUIString("tls_SSLCertificate");
            btn_send_SSL_file.Text = Localizer.GetLocalizedUIString("tls_Send");
            btn_delete_SSL_file.Text = Localizer.GetLocalizedUIString("tls_Delete");

            toolTip1.SetToolTip(btn_get_CA_file, Localizer.GetLocalizedUIString("tls_CACertificate"));
            toolTip1.SetToolTip(btn_send_CA_file, Localizer.GetLocalizedUIString("tls_SendCACertificate"));
            toolTip1.SetToolTip(btn_delete_CA_file, Localizer.GetLocalizedUIString("tls_DeleteCACertificate"));

            toolTip1.SetToolTip(btn_get_CC_file, Localizer.GetLocalizedUIString("tls_ClientCertificate"));
            toolTip1.SetToolTip(btn_send_CC_file, Localizer.GetLocalizedUIString("tls_SendClientCertificate"));
            toolTip1.SetToolTip(btn_delete_CC_file, Localizer.GetLocalizedUIString("tls_DeleteClientCertificate"));

            toolTip1.SetToolTip(btn_get_PKey_file, Localizer.GetLocalizedUIString("tls_ClientPrivateKey"));
            toolTip1.SetToolTip(btn_send_PKey_file, Localizer.GetLocalizedUIString("tls_SendClientPrivateKey"));
            toolTip1.SetToolTip(btn_delete_PKey_file, Localizer.GetLocalizedUIString("tls_DeleteClientPrivateKey"));

            toolTip1.SetToolTip(btn_get_SSL_file, Localizer.GetLocalizedUIString("tls_SSLCertificate"));
            toolTip1.SetToolTip(btn_send_SSL_file, Localizer.GetLocalizedUIString("tls_SendSSLCertificate"));
            toolTip1.SetToolTip(btn_delete_SSL_file, Localizer.GetLocalizedUIString("tls_DeleteSSLCertificate"));
        }

        private void UpdateSSL()
        {
            // Hiding the SSL row removes the height of row 0 from both stored heights. For
            // example, if that row measures 30 pixels, the group box goes from 150 to 120 and the
            // panel from 120 to 90.
            int deleteRowHeights = SupportsSSL ? 0 : tableLayoutPanel1.GetRowHeights()[0];
            groupBox1.Height = groupBoxHeight - deleteRowHeights;
            tableLayoutPanel1.Height = tableLayoutPanelHeight - deleteRowHeights;
            cb_status_SSL.Visible = tb_SSL_file.Visible = btn_get_SSL_file.Visible =
                btn_send_SSL_file.Visible = btn_delete_SSL_file.Visible = SupportsSSL;
        }

        /// <summary>
        /// Only changes the Enabled state; the buttons stay visible.
        /// </summary>
        private void UpdateDelete()
        {
            btn_delete_CA_file.Enabled = btn_delete_CC_file.Enabled = btn_delete_PKey_file.Enabled =
                btn_delete_SSL_file.Enabled = SupportsDelete;
        }

        /// <summary>
        /// PEM is the default filter, and only the SSL row passes a DER filter. If the dialog is
        /// cancelled, the text box keeps its old path.
        /// </summary>
        private void GetCertFile(TextBox resultBox, string fileType = "PEM files (*.pem)|*.pem")
        {
            openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();
            openFileDialog1.Filter = fileType;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // get file name
                resultBox.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Uploads fileName as file type fileType. It opens the transfer with the size and type,
        /// sends the numbered chunks, checks each echoed index, and sends close only if every chunk
        /// was acknowledged.
        /// </summary>
        private void SendCertFile(TLSCertificateFileType fileType, string fileName)
        {
            try
            {
                // These early returns still run the finally block, so PauseUpdateDisplay(false) is
                // called even though true was never sent.
                if (!initializedActions || ObjectId < 0)
                {
                    return;
                }
                if (GARSAREXHelper.BLConnection == null)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_ErrorNotConnected"), Localizer.GetLocalizedUIString("msg_Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Stop gui updating registers (close would have happened)
                PauseUpdateDisplay?.Invoke(true);

                Cursor = Cursors.WaitCursor;

                // openFileParams holds a 4-byte size followed by a type byte. sendFileParams holds
                // a 2-byte chunk index, a 2-byte length and up to 250 data bytes.
                byte[] openFileParams = new byte[5];
                byte[] sendFileParams = new byte[254];
                bool success = true;

                // An empty path returns after the pause has started; the finally block ends the
                // pause.
                if (fileName == string.Empty)
                {
                    return;
                }

                // File OpenStream
                FileStream iStream = File.OpenRead(fileName);
                long openFileSize;
                BinaryReader bReader = new BinaryReader(iStream);
                openFileSize = iStream.Length;
                // An empty file is dropped before any open action is sent to the device.
                if (0 == openFileSize)
                {
                    bReader.Close();
                    return;
                }
                int nLoops;
                ushort certLength;
                ushort transferIndex;
                ushort transmitLength;
                int i;

                // This is ceiling division into 250-byte chunks. For example, a 600-byte file
                // gives 600/250 = 2 with 100 left over, so 3 chunks of 250, 250 and 100 bytes.
                nLoops = (int)(openFileSize / 250);
                if ((openFileSize % 250) != 0)
                {
                    nLoops++;
                }
                // The size goes through Functions.conv_endian before its bytes are copied, and the
                // file type goes in the last byte.
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((uint)openFileSize)), 0, openFileParams, 0, 4);
                openFileParams[4] = (byte)fileType;
                // The reply to the open action is not checked; any failure has to come back as an
                // exception.
                GARSAREXHelper.BLConnection.Action(ObjectId, action_openCertFile, openFileParams);
                // Store file
                i = (int)openFileSize;
                // The whole file is read into memory before the first chunk is sent.
                byte[] fileData = bReader.ReadBytes(i);
                bReader.Close();

                // Send File
                certLength = (ushort)openFileSize;
                transferIndex = 0;
                i = 0;
                for (int Index = 0; Index < nLoops; Index++)
                {
                    // Full 250-byte chunks advance the read position i and reduce the remaining
                    // count. The last chunk copies only what is left, and i is not advanced after
                    // it because the loop ends.
                    if (certLength > 250)
                    {
                        transmitLength = 250;
                        Array.Copy(fileData, i, sendFileParams, 4, 250);
                        i += 250;
                        certLength -= 250;
                    }
                    else
                    {
                        transmitLength = certLength;
                        Array.Copy(fileData, i, sendFileParams, 4, certLength);
                    }

                    // Offset 0; Length 2; Data 4
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian(transferIndex)), 0, sendFileParams, 0, 2);
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian(transmitLength)), 0, sendFileParams, 2, 2);

                    // The reply must hold at least two bytes; a shorter one makes Array.Copy
                    // throw, and the catch block reports that error.
                    byte[] rData = GARSAREXHelper.BLConnection.Action(ObjectId, action_sendCertFileData, sendFileParams);

                    byte[] cOffset = new byte[2];
                    Array.Copy(rData, 0, cOffset, 0, 2);
                    // The first two reply bytes are read with the first byte as the high byte, and
                    // they must match the chunk index just sent. This is a counter (0, 1, 2…), not
                    // a byte offset. On a mismatch the loop stops and the close action is skipped.
                    if ((ushort)((cOffset[0] << 8) + cOffset[1]) != transferIndex)
                    {
                        success = false;
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("tls_ErrorFileSend"), Localizer.GetLocalizedUIString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    transferIndex++;
                }

                // Close is sent only after every chunk has been acknowledged.
                if (success)
                {
                    GARSAREXHelper.BLConnection.Action(ObjectId, action_closeCertFile, null);
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("tls_DownloadSuccessMessage"), Localizer.GetLocalizedUIString("tls_DownloadSuccessCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Localizer.GetLocalizedUIString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block runs on every exit, including exceptions and early returns, so
                // the display resumes and the cursor is reset.
                PauseUpdateDisplay?.Invoke(false);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks the device to delete one file type, then clears the matching path box. The status
        /// box is not changed here; the host updates it through SetStatus.
        /// </summary>
        private void DeleteCertFile(TLSCertificateFileType fileType, TextBox resultBox)
        {
            try
            {
                if (!initializedActions || ObjectId < 0 ||!SupportsDelete)
                {
                    return;
                }

                // Stop gui updating registers (close would have happened)
                PauseUpdateDisplay?.Invoke(true);

                Cursor = Cursors.WaitCursor;

                // The single parameter byte is the enum value, for example 2 for ClientPrivateKey.
                byte[] deleteFileParam = { (byte)fileType };
                GARSAREXHelper.BLConnection.Action(ObjectId, action_deleteCertFile, deleteFileParam);
                resultBox.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Localizer.GetLocalizedUIString("msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                PauseUpdateDisplay?.Invoke(false);
                Cursor = Cursors.Default;
            }
        }

        private void btn_get_CA_file_Click(object sender, EventArgs e)
        {
            GetCertFile(tb_CA_file);
        }

        private void btn_get_CC_file_Click(object sender, EventArgs e)
        {
            GetCertFile(tb_CC_file);
        }

        private void btn_get_PKey_file_Click(object sender, EventArgs e)
        {
            GetCertFile(tb_PKey_file);
        }

        /// <summary>
        /// Only this row expects DER files; the other three use the default PEM filter.
        /// </summary>
        private void btn_get_SSL_file_Click(object sender, EventArgs e)
        {
            GetCertFile(tb_SSL_file, "DER files (*.der)|*.der");
        }

        private void btn_send_CA_file_Click(object sender, EventArgs e)
        {
            SendCertFile(TLSCertificateFileType.CACertificate, tb_CA_file.Text);
        }

        private void btn_send_CC_file_Click(object sender, EventArgs e)
        {
            SendCertFile(TLSCertificateFileType.ClientCertificate, tb_CC_file.Text);
        }

        private void btn_send_PKey_file_Click(object sender, EventArgs e)
        {
            SendCertFile(TLSCertificateFileType.ClientPrivateKey, tb_PKey_file.Text);
        }

        private void btn_send_SSL_file_Click(object sender, EventArgs e)
        {
            SendCertFile(TLSCertificateFileType.SSLCertificate, tb_SSL_file.Text);
        }

        private void btn_delete_CA_file_Click(object sender, EventArgs e)
        {
            DeleteCertFile(TLSCertificateFileType.CACertificate, tb_CA_file);
        }

        private void btn_delete_CC_file_Click(object sender, EventArgs e)
        {
            DeleteCertFile(TLSCertificateFileType.ClientCertificate, tb_CC_file);
        }

        private void btn_delete_PKey_file_Click(object sender, EventArgs e)
        {
            DeleteCertFile(TLSCertificateFileType.ClientPrivateKey, tb_PKey_file);
        }

        private void btn_delete_SSL_file_Click(object sender, EventArgs e)
        {
            DeleteCertFile(TLSCertificateFileType.SSLCertificate, tb_SSL_file);
        }

        /// <summary>
        /// components owns toolTip1, so disposing components also disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 4-row by 5-column table with columns for status, choose, path, send
        /// and delete. The SSL row's style is 0 pixels high, and UpdateSSL adjusts the surrounding
        /// heights.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btn_delete_SSL_file = new Button();
            this.btn_send_SSL_file = new Button();
            this.tb_SSL_file = new TextBox();
            this.btn_get_SSL_file = new Button();
            this.cb_status_SSL = new CheckBox();
            this.cb_status_PKey = new CheckBox();
            this.cb_status_CC = new CheckBox();
            this.btn_delete_PKey_file = new Button();
            this.btn_delete_CC_file = new Button();
            this.btn_delete_CA_file = new Button();
            this.btn_get_CA_file = new Button();
            this.btn_get_CC_file = new Button();
            this.btn_get_PKey_file = new Button();
            this.tb_CA_file = new TextBox();
            this.tb_CC_file = new TextBox();
            this.tb_PKey_file = new TextBox();
            this.btn_send_CA_file = new Button();
            this.btn_send_CC_file = new Button();
            this.btn_send_PKey_file = new Button();
            this.cb_status_CA = new CheckBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(447, 150);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Certificate Files";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Controls.Add(this.btn_delete_SSL_file, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_send_SSL_file, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_SSL_file, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_get_SSL_file, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_status_SSL, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_status_PKey, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_status_CC, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_delete_PKey_file, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_delete_CC_file, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_delete_CA_file, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_get_CA_file, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_get_CC_file, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_get_PKey_file, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_CA_file, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_CC_file, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_PKey_file, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_send_CA_file, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_send_CC_file, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_send_PKey_file, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_status_CA, 0, 0);
            this.tableLayoutPanel1.Location = new Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new Size(435, 120);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btn_delete_SSL_file
            // 
            this.btn_delete_SSL_file.Location = new Point(372, 93);
            this.btn_delete_SSL_file.Name = "btn_delete_SSL_file";
            this.btn_delete_SSL_file.Size = new Size(60, 23);
            this.btn_delete_SSL_file.TabIndex = 42;
            this.btn_delete_SSL_file.Text = "Delete";
            this.btn_delete_SSL_file.UseVisualStyleBackColor = true;
            this.btn_delete_SSL_file.Click += new EventHandler(this.btn_delete_SSL_file_Click);
            // 
            // btn_send_SSL_file
            // 
            this.btn_send_SSL_file.Location = new Point(306, 93);
            this.btn_send_SSL_file.Name = "btn_send_SSL_file";
            this.btn_send_SSL_file.Size = new Size(60, 23);
            this.btn_send_SSL_file.TabIndex = 41;
            this.btn_send_SSL_file.Text = "Send";
            this.btn_send_SSL_file.UseVisualStyleBackColor = true;
            this.btn_send_SSL_file.Click += new EventHandler(this.btn_send_SSL_file_Click);
            // 
            // tb_SSL_file
            // 
            this.tb_SSL_file.Location = new Point(135, 93);
            this.tb_SSL_file.Name = "tb_SSL_file";
            this.tb_SSL_file.Size = new Size(165, 20);
            this.tb_SSL_file.TabIndex = 40;
            // 
            // btn_get_SSL_file
            // 
            this.btn_get_SSL_file.Location = new Point(20, 93);
            this.btn_get_SSL_file.Name = "btn_get_SSL_file";
            this.btn_get_SSL_file.Size = new Size(109, 23);
            this.btn_get_SSL_file.TabIndex = 39;
            this.btn_get_SSL_file.Text = "SSL CA Certificate";
            this.btn_get_SSL_file.UseVisualStyleBackColor = true;
            this.btn_get_SSL_file.Click += new EventHandler(this.btn_get_SSL_file_Click);
            // 
            // cb_status_SSL
            // 
            this.cb_status_SSL.Anchor = AnchorStyles.Top;
            this.cb_status_SSL.AutoCheck = false;
            this.cb_status_SSL.AutoSize = true;
            this.cb_status_SSL.Enabled = false;
            this.cb_status_SSL.Location = new Point(2, 92);
            this.cb_status_SSL.Margin = new Padding(2);
            this.cb_status_SSL.Name = "cb_status_SSL";
            this.cb_status_SSL.Padding = new Padding(0, 6, 0, 0);
            this.cb_status_SSL.Size = new Size(13, 20);
            this.cb_status_SSL.TabIndex = 38;
            this.cb_status_SSL.UseVisualStyleBackColor = true;
            // 
            // cb_status_PKey
            // 
            this.cb_status_PKey.Anchor = AnchorStyles.Top;
            this.cb_status_PKey.AutoCheck = false;
            this.cb_status_PKey.AutoSize = true;
            this.cb_status_PKey.Enabled = false;
            this.cb_status_PKey.Location = new Point(2, 62);
            this.cb_status_PKey.Margin = new Padding(2);
            this.cb_status_PKey.Name = "cb_status_PKey";
            this.cb_status_PKey.Padding = new Padding(0, 6, 0, 0);
            this.cb_status_PKey.Size = new Size(13, 20);
            this.cb_status_PKey.TabIndex = 37;
            this.cb_status_PKey.UseVisualStyleBackColor = true;
            // 
            // cb_status_CC
            // 
            this.cb_status_CC.Anchor = AnchorStyles.Top;
            this.cb_status_CC.AutoCheck = false;
            this.cb_status_CC.AutoSize = true;
            this.cb_status_CC.Enabled = false;
            this.cb_status_CC.Location = new Point(2, 32);
            this.cb_status_CC.Margin = new Padding(2);
            this.cb_status_CC.Name = "cb_status_CC";
            this.cb_status_CC.Padding = new Padding(0, 6, 0, 0);
            this.cb_status_CC.Size = new Size(13, 20);
            this.cb_status_CC.TabIndex = 36;
            this.cb_status_CC.UseVisualStyleBackColor = true;
            // 
            // btn_delete_PKey_file
            // 
            this.btn_delete_PKey_file.Location = new Point(372, 63);
            this.btn_delete_PKey_file.Name = "btn_delete_PKey_file";
            this.btn_delete_PKey_file.Size = new Size(60, 23);
            this.btn_delete_PKey_file.TabIndex = 34;
            this.btn_delete_PKey_file.Text = "Delete";
            this.btn_delete_PKey_file.UseVisualStyleBackColor = true;
            this.btn_delete_PKey_file.Click += new EventHandler(this.btn_delete_PKey_file_Click);
            // 
            // btn_delete_CC_file
            // 
            this.btn_delete_CC_file.Location = new Point(372, 33);
            this.btn_delete_CC_file.Name = "btn_delete_CC_file";
            this.btn_delete_CC_file.Size = new Size(60, 23);
            this.btn_delete_CC_file.TabIndex = 33;
            this.btn_delete_CC_file.Text = "Delete";
            this.btn_delete_CC_file.UseVisualStyleBackColor = true;
            this.btn_delete_CC_file.Click += new EventHandler(this.btn_delete_CC_file_Click);
            // 
            // btn_delete_CA_file
            // 
            this.btn_delete_CA_file.Location = new Point(372, 3);
            this.btn_delete_CA_file.Name = "btn_delete_CA_file";
            this.btn_delete_CA_file.Size = new Size(60, 23);
            this.btn_delete_CA_file.TabIndex = 32;
            this.btn_delete_CA_file.Text = "Delete";
            this.btn_delete_CA_file.UseVisualStyleBackColor = true;
            this.btn_delete_CA_file.Click += new EventHandler(this.btn_delete_CA_file_Click);
            // 
            // btn_get_CA_file
            // 
            this.btn_get_CA_file.Location = new Point(20, 3);
            this.btn_get_CA_file.Name = "btn_get_CA_file";
            this.btn_get_CA_file.Size = new Size(109, 23);
            this.btn_get_CA_file.TabIndex = 15;
            this.btn_get_CA_file.Text = "CA Certificiate";
            this.btn_get_CA_file.UseVisualStyleBackColor = true;
            this.btn_get_CA_file.Click += new EventHandler(this.btn_get_CA_file_Click);
            // 
            // btn_get_CC_file
            // 
            this.btn_get_CC_file.Location = new Point(20, 33);
            this.btn_get_CC_file.Name = "btn_get_CC_file";
            this.btn_get_CC_file.Size = new Size(109, 23);
            this.btn_get_CC_file.TabIndex = 16;
            this.btn_get_CC_file.Text = "Client Certificate";
            this.btn_get_CC_file.UseVisualStyleBackColor = true;
            this.btn_get_CC_file.Click += new EventHandler(this.btn_get_CC_file_Click);
            // 
            // btn_get_PKey_file
            // 
            this.btn_get_PKey_file.Location = new Point(20, 63);
            this.btn_get_PKey_file.Name = "btn_get_PKey_file";
            this.btn_get_PKey_file.Size = new Size(109, 23);
            this.btn_get_PKey_file.TabIndex = 17;
            this.btn_get_PKey_file.Text = "Client Private Key";
            this.btn_get_PKey_file.UseVisualStyleBackColor = true;
            this.btn_get_PKey_file.Click += new EventHandler(this.btn_get_PKey_file_Click);
            // 
            // tb_CA_file
            // 
            this.tb_CA_file.Location = new Point(135, 3);
            this.tb_CA_file.Name = "tb_CA_file";
            this.tb_CA_file.Size = new Size(165, 20);
            this.tb_CA_file.TabIndex = 25;
            // 
            // tb_CC_file
            // 
            this.tb_CC_file.Location = new Point(135, 33);
            this.tb_CC_file.Name = "tb_CC_file";
            this.tb_CC_file.Size = new Size(165, 20);
            this.tb_CC_file.TabIndex = 26;
            // 
            // tb_PKey_file
            // 
            this.tb_PKey_file.Location = new Point(135, 63);
            this.tb_PKey_file.Name = "tb_PKey_file";
            this.tb_PKey_file.Size = new Size(165, 20);
            this.tb_PKey_file.TabIndex = 27;
            // 
            // btn_send_CA_file
            // 
            this.btn_send_CA_file.Location = new Point(306, 3);
            this.btn_send_CA_file.Name = "btn_send_CA_file";
            this.btn_send_CA_file.Size = new Size(60, 23);
            this.btn_send_CA_file.TabIndex = 29;
            this.btn_send_CA_file.Text = "Send";
            this.btn_send_CA_file.UseVisualStyleBackColor = true;
            this.btn_send_CA_file.Click += new EventHandler(this.btn_send_CA_file_Click);
            // 
            // btn_send_CC_file
            // 
            this.btn_send_CC_file.Location = new Point(306, 33);
            this.btn_send_CC_file.Name = "btn_send_CC_file";
            this.btn_send_CC_file.Size = new Size(60, 23);
            this.btn_send_CC_file.TabIndex = 30;
            this.btn_send_CC_file.Text = "Send";
            this.btn_send_CC_file.UseVisualStyleBackColor = true;
            this.btn_send_CC_file.Click += new EventHandler(this.btn_send_CC_file_Click);
            // 
            // btn_send_PKey_file
            // 
            this.btn_send_PKey_file.Location = new Point(306, 63);
            this.btn_send_PKey_file.Name = "btn_send_PKey_file";
            this.btn_send_PKey_file.Size = new Size(60, 23);
            this.btn_send_PKey_file.TabIndex = 31;
            this.btn_send_PKey_file.Text = "Send";
            this.btn_send_PKey_file.UseVisualStyleBackColor = true;
            this.btn_send_PKey_file.Click += new EventHandler(this.btn_send_PKey_file_Click);
            // 
            // cb_status_CA
            // 
            this.cb_status_CA.Anchor = AnchorStyles.Top;
            this.cb_status_CA.AutoCheck = false;
            this.cb_status_CA.AutoSize = true;
            this.cb_status_CA.Enabled = false;
            this.cb_status_CA.Location = new Point(2, 2);
            this.cb_status_CA.Margin = new Padding(2);
            this.cb_status_CA.Name = "cb_status_CA";
            this.cb_status_CA.Padding = new Padding(0, 6, 0, 0);
            this.cb_status_CA.Size = new Size(13, 20);
            this.cb_status_CA.TabIndex = 35;
            this.cb_status_CA.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TLSCertificateFileBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.groupBox1);
            this.Name = "TLSCertFileBox";
            this.Size = new Size(447, 150);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
