using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Security.Principal;
using System.Globalization;
using System.ComponentModel;
using NLog;
using PowerWaveManager.Properties;
using System.Configuration;

namespace PowerWaveManager
{
    /// <summary>
    /// Modal-style dialog; the OK button carries DialogResult.Cancel and is also the AcceptButton,
    /// so both Enter and a click close the dialog when it is shown with ShowDialog.
    /// </summary>
    class AboutForm : Form
    {
        #region Constants

        /// <summary>
        /// Bare file name that the GARSAREX accessors combine with the startup folder, so the file
        /// is expected to sit beside the executable.
        /// </summary>
        private const string WFile = "GARSAREX.dll";

        #endregion

        #region Designer Members

        private IContainer components;
        private TableLayoutPanel tlpContainer;
        private Label lblGARSAREXVersion;
        private Label lblProductName;
        private Label lblCopyright;
        private Button cmdOkButton;
        private Label lblVersion;
        private Label lblReleaseDate;
        private Label lblUser;
        private Label lblComputerName;
        private LinkLabel linkLabelEULA;
        private PictureBox pictureBox1;

        #endregion

        #region Private Members

        /// <summary>
        /// Per-class NLog logger; the shown code writes to it only when label filling fails.
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Captured once at construction; every path built by the accessors below is relative to
        /// this folder.
        /// </summary>
        private readonly string _wDirectory = Application.StartupPath;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        //============================================================
        public AboutForm()
        //============================================================
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels are still null before it runs
            // and the first assignment would throw into the catch, leaving the dialog unfilled.
            LoadAboutScreen();
            return;
        }
        #region Assembly Attribute Accessors

        //============================================================
        public string AssemblyTitle
        //============================================================
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An attribute holding an empty title is treated like a missing one and falls
                    // through to the file name.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI string, and GetFileNameWithoutExtension keeps only its last
                // segment without the extension, so ".../PowerWaveManager.exe" yields
                // "PowerWaveManager".
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        //============================================================
        public string AssemblyVersion
        //============================================================
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString(); ;
            }
        }

        //============================================================
        public string AssemblyDescription
        //============================================================
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        //============================================================
        public string AssemblyProduct
        //============================================================	
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        //============================================================
        public string AssemblyCopyright
        //============================================================	
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        //============================================================
        public string AssemblyCompany
        //============================================================	
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        // Property get read-only for build date time stamp
        //============================================================
        public string AppBuiltOnDateTimeStamp
        //============================================================
        {
            get
            {
                // ManifestModule.Name is only the module's file name, with no folder, so the
                // startup folder is joined on to locate it.
                string AppFile = Assembly.GetExecutingAssembly().ManifestModule.Name;
                // The invariant culture keeps the output stable, with an English three-letter
                // month and a 24-hour clock, whatever the user's regional settings are.
                return File.GetLastWriteTime(Path.Combine(_wDirectory, AppFile)).ToString("MMM dd yyyy, HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }
        //============================================================
        public string GARSAREXBuiltOnDateTimeStamp
        //============================================================
        {
            get
            {
                return File.GetLastWriteTime(Path.Combine(_wDirectory, WFile)).ToString("MMM dd yyyy, HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        //============================================================
        public string GetGarsarexProductVersion
        //============================================================
        {
            get
            {
                FileVersionInfo myFileVersionInfo;

                // GetVersionInfo throws if the file is not in the startup folder; the getter does
                // not catch this, so it reaches the caller.
                myFileVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(_wDirectory, WFile));
                // Reads the product version from the file's version resource, which can differ
                // from its file version.
                return myFileVersionInfo.ProductVersion;
            }
        }

        #endregion

        //============================================================
        void LoadAboutScreen()
        //============================================================
        {
            try
            {
                this.lblProductName.Text = Application.ProductName;
                this.lblVersion.Text = "Version " + Application.ProductVersion;

                // The resource string is parsed with US rules, so a numeric date is read month
                // first; text it cannot parse throws, and every later label then keeps its
                // placeholder.
                DateTime releaseDate = DateTime.Parse(Resources.BuildDate, CultureInfo.GetCultureInfo("en-US"));
                // The output uses the full month name, a two-digit day and a four-digit year.
                this.lblReleaseDate.Text = "Release date: " + releaseDate.ToString("MMMM dd yyyy", CultureInfo.InvariantCulture);

                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                this.lblCopyright.Text = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                // Uses the name and version held on Program rather than WFile or the GARSAREX
                // accessors above.
                this.lblGARSAREXVersion.Text = "Using " + Program.FileNameOfGARSAREX + " version " + Program.FileVersionOfGARSAREX;
                this.lblComputerName.Text = "Name of computer: " + System.Environment.MachineName;
                this.lblUser.Text = "Current user: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            }
            catch (Exception ex)
            {
                // Only logs the exception; the dialog still opens with whatever text was already
                // set.
                logger.Warn(ex);
            }

            return;
        }

        // License Clicked event
        //============================================================
        private void OnEULALinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        //============================================================
        {
            try
            {
                // Any exception from opening the link lands in the catch below, not only failures
                // to start the browser.
                OpenEULALink();
            }
            catch (Exception)
            {
                // Shows a fixed message; the exception itself is neither shown nor logged.
                MessageBox.Show("Unable to open link to Zalberix Electric License agreement.");
            }

            return;
        }

        // Use the current default browser to open the License agreement.
        //============================================================
        private void OpenEULALink()
        //============================================================
        {
            // Set before the launch, so the link looks visited even when opening it then fails.
            linkLabelEULA.LinkVisited = true;
            // The built-in address is used only when the LicenseURL key is absent; an empty value
            // is still passed to Process.Start, which then throws into the caller's catch.
            Process.Start(ConfigurationManager.AppSettings["LicenseURL"] ?? "https://ch-delivery.example/api/public/content/EULA");

            return;
        }

        /// <summary>
        /// Releases the managed and unmanaged resources used by this <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        //============================================================
        protected override void Dispose(bool disposing)
        //============================================================
        {
            // Only the managed container is released when disposing is true, and the guard also
            // covers a container that was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs so the base Form releases its window handle and child controls.
            base.Dispose(disposing);
            return;
        }

        //============================================================
        private void InitializeComponent()
        //============================================================
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.tlpContainer = new TableLayoutPanel();
            this.lblUser = new Label();
            this.lblComputerName = new Label();
            this.lblReleaseDate = new Label();
            this.lblVersion = new Label();
            this.lblProductName = new Label();
            this.lblGARSAREXVersion = new Label();
            this.lblCopyright = new Label();
            this.cmdOkButton = new Button();
            this.linkLabelEULA = new LinkLabel();
            this.pictureBox1 = new PictureBox();
            this.tlpContainer.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpContainer
            // 
            this.tlpContainer.AutoSize = true;
            this.tlpContainer.ColumnCount = 2;
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.64384F));
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 88.35616F));
            this.tlpContainer.Controls.Add(this.lblUser, 1, 8);
            this.tlpContainer.Controls.Add(this.lblComputerName, 1, 7);
            this.tlpContainer.Controls.Add(this.lblReleaseDate, 1, 9);
            this.tlpContainer.Controls.Add(this.lblVersion, 1, 4);
            this.tlpContainer.Controls.Add(this.lblProductName, 1, 2);
            this.tlpContainer.Controls.Add(this.lblGARSAREXVersion, 1, 10);
            this.tlpContainer.Controls.Add(this.lblCopyright, 1, 5);
            this.tlpContainer.Controls.Add(this.cmdOkButton, 1, 13);
            this.tlpContainer.Controls.Add(this.linkLabelEULA, 1, 12);
            this.tlpContainer.Controls.Add(this.pictureBox1, 0, 0);
            this.tlpContainer.Dock = DockStyle.Fill;
            this.tlpContainer.Location = new Point(9, 9);
            this.tlpContainer.Name = "tlpContainer";
            this.tlpContainer.RowCount = 14;
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.Size = new Size(360, 344);
            this.tlpContainer.TabIndex = 0;
            // 
            // lblUser
            // 
            this.lblUser.Dock = DockStyle.Fill;
            this.lblUser.Location = new Point(47, 231);
            this.lblUser.Margin = new Padding(6, 0, 3, 0);
            this.lblUser.MaximumSize = new Size(0, 17);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(310, 17);
            this.lblUser.TabIndex = 28;
            this.lblUser.Text = "User:";
            this.lblUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblComputerName
            // 
            this.lblComputerName.Dock = DockStyle.Fill;
            this.lblComputerName.Location = new Point(47, 214);
            this.lblComputerName.Margin = new Padding(6, 0, 3, 0);
            this.lblComputerName.MaximumSize = new Size(0, 17);
            this.lblComputerName.Name = "lblComputerName";
            this.lblComputerName.Size = new Size(310, 17);
            this.lblComputerName.TabIndex = 27;
            this.lblComputerName.Text = "Computer:";
            this.lblComputerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.Dock = DockStyle.Fill;
            this.lblReleaseDate.Location = new Point(47, 248);
            this.lblReleaseDate.Margin = new Padding(6, 0, 3, 0);
            this.lblReleaseDate.MaximumSize = new Size(0, 17);
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.Size = new Size(310, 17);
            this.lblReleaseDate.TabIndex = 26;
            this.lblReleaseDate.Text = "Release date:";
            this.lblReleaseDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = DockStyle.Fill;
            this.lblVersion.Location = new Point(47, 161);
            this.lblVersion.Margin = new Padding(6, 0, 3, 0);
            this.lblVersion.MaximumSize = new Size(0, 17);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(310, 17);
            this.lblVersion.TabIndex = 25;
            this.lblVersion.Text = "Version ";
            this.lblVersion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = DockStyle.Fill;
            this.lblProductName.Location = new Point(47, 124);
            this.lblProductName.Margin = new Padding(6, 0, 3, 0);
            this.lblProductName.MaximumSize = new Size(0, 17);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(310, 17);
            this.lblProductName.TabIndex = 19;
            this.lblProductName.Text = "Power Wave Manager";
            this.lblProductName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblGARSAREXVersion
            // 
            this.lblGARSAREXVersion.Dock = DockStyle.Fill;
            this.lblGARSAREXVersion.Location = new Point(47, 265);
            this.lblGARSAREXVersion.Margin = new Padding(6, 0, 3, 0);
            this.lblGARSAREXVersion.MaximumSize = new Size(0, 17);
            this.lblGARSAREXVersion.Name = "lblGARSAREXVersion";
            this.lblGARSAREXVersion.Size = new Size(310, 17);
            this.lblGARSAREXVersion.TabIndex = 0;
            this.lblGARSAREXVersion.Text = "GARSAREX Version";
            this.lblGARSAREXVersion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Dock = DockStyle.Fill;
            this.lblCopyright.Location = new Point(47, 178);
            this.lblCopyright.Margin = new Padding(6, 0, 3, 0);
            this.lblCopyright.MaximumSize = new Size(0, 17);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(310, 16);
            this.lblCopyright.TabIndex = 21;
            this.lblCopyright.Text = "Copyright";
            this.lblCopyright.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmdOkButton
            // 
            this.cmdOkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdOkButton.DialogResult = DialogResult.Cancel;
            this.cmdOkButton.Location = new Point(282, 318);
            this.cmdOkButton.Name = "cmdOkButton";
            this.cmdOkButton.Size = new Size(75, 26);
            this.cmdOkButton.TabIndex = 24;
            this.cmdOkButton.Text = "&OK";
            // 
            // linkLabelEULA
            // 
            this.linkLabelEULA.AutoSize = true;
            this.linkLabelEULA.Location = new Point(44, 302);
            this.linkLabelEULA.Name = "linkLabelEULA";
            this.linkLabelEULA.Size = new Size(98, 13);
            this.linkLabelEULA.TabIndex = 29;
            this.linkLabelEULA.TabStop = true;
            this.linkLabelEULA.Text = "License Agreement";
            this.linkLabelEULA.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnEULALinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlpContainer.SetColumnSpan(this.pictureBox1, 2);
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(354, 98);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.cmdOkButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(378, 362);
            this.Controls.Add(this.tlpContainer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Power Wave Manager";
            this.tlpContainer.ResumeLayout(false);
            this.tlpContainer.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
