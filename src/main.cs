/*
 * A Windows Forms launcher that reads and writes settings for a game executable: the audio offset,
 * full screen or windowed, background videos and video renderer. On startup the constructor checks
 * that the ini file and game.exe exist, then loads each setting from the registry key, falling
 * back to the ini file. It mirrors each setting into the radio buttons and text box. Each control
 * handler writes its value to the ini file and then calls UpdateRegistry, which copies the current
 * control states back into the registry. The form can also launch the game or delete the saved
 * records folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MGD3Config
{
    public class Main : Form
    {
        // Constants
        private const String PATH_INIFILE = @"./Data/Mungyodance.ini";
        /// <summary>
        /// Both paths are relative, so the file checks resolve them against the process's current
        /// working directory rather than the executable's folder.
        /// </summary>
        private const String PATH_GAMEEXE = @"./Program/game.exe";
        /// <summary>
        /// Key under which UpdateRegistry keeps its own copy of the four settings and the first-run
        /// marker LauncherRun.
        /// </summary>
        private const String REGKEY       = @"Software\Belneto\Mungyodance 3";

        // Private members
        private bool                    initialized;
        /// <summary>
        /// Null if the constructor returned early because a required file was missing.
        /// </summary>
        private Ini.IniFile             iniMGD3Config;
        private Win32Reg.RegistryHKCU   registry;
        /// <summary>
        /// The user error dialog collects missing-file messages at startup, while the error dialog
        /// shows exception details when launching fails.
        /// </summary>
        private UserErrorDialog         usrErrDlg;
        private ErrorDialog             errDlg;

        // Designer members
        private IContainer      components;
        private Button          btnStartGame;
        private Button          btnExit;
        private Label           lblOffset;
        private TextBox         tbOffset;
        private Button          btnUpOffset;
        private Button          btnDownOffset;
        private Panel           pnlFSWnd;
        private RadioButton     rbWindowed;
        private RadioButton     rbFullscreen;
        private Label           lblFSWnd;
        private Panel           pnlBGVideos;
        private RadioButton     rbVideosOn;
        private Label           lblBGVid;
        private RadioButton     rbVideosOff;
        private Button          btnClearMachineProfile;
        private PictureBox      pictureBox1;
        private Panel           pnlRenderer;
        private Label           lblNotice;
        private RadioButton     rbOGL;
        private RadioButton     rbD3D;
        private Label           lblRenderer;
        private Label           lblVersion;

        // Constructor
        public Main()
        {
          // Must run first, because every control used below is created here and its event
          // handlers are attached here.
          InitializeComponent();

          // Create dialogs
          errDlg    = new ErrorDialog();
          usrErrDlg = new UserErrorDialog();
          // Starts empty so that each missing file appends its message, and a non-empty result
          // means at least one check failed.
          usrErrDlg.ErrorMessage = String.Empty;

          // Verify files exist
          if (System.IO.File.Exists(PATH_INIFILE) == false)
            usrErrDlg.ErrorMessage += "Mungyodance.ini could not be found!\r\n\r\n";
          if (System.IO.File.Exists(PATH_GAMEEXE) == false)
            usrErrDlg.ErrorMessage += "game.exe could not be found!\r\n\r\n";

          // Don't run if pieces aren't there
          if (usrErrDlg.ErrorMessage != String.Empty)
          {
            // Returning here leaves the ini and registry objects null and initialized false. It
            // also leaves lblVersion with its designer text, which Main_Load tests.
            usrErrDlg.ShowDialog();
            return;
          }

          // Create ini file
          iniMGD3Config = new Ini.IniFile(PATH_INIFILE);
          // LauncherRun is "0", or absent when "0" is passed as the fallback, only before this
          // branch has stored 1, so this runs on the first launch.
          registry = new Win32Reg.RegistryHKCU();

          // First time running
          if (registry.GetValue(REGKEY, "LauncherRun", "0") == "0")
          {
            // Vista and above default Direct3D
            if (System.Environment.OSVersion.Version.Major == 6)
            {
              // Only OS major version 6 picks Direct3D. Every other major version, lower or
              // higher, falls to OpenGL.
              rbD3D.Checked = true;
              iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "d3d,opengl");
            }
            // XP and lower default OpenGL
            else
            {
              rbOGL.Checked = true;
              iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "opengl,d3d");
            }
            // After this write the else branch is taken on later launches.
            registry.SetValue(REGKEY, "LauncherRun", 1);
          }
          // Not first time
          else
          {
            // A stored "ogl" or "d3d" overrides the ini file, and the ini is rewritten to match.
            // Null or any other value falls to the default branch.
            switch (registry.GetValue(REGKEY, "VideoRenderers", null))
            {
              case "ogl":
                rbOGL.Checked = true;
                iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "opengl,d3d");
                break;
              case "d3d":
                rbD3D.Checked = true;
                iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "d3d,opengl");
                break;
              // Something odd happened, go back to ini
              default:
                // Only the exact string "d3d,opengl" selects Direct3D. Any other ini value,
                // including a missing one, selects OpenGL.
                if (iniMGD3Config.IniReadValue("Options", "VideoRenderers") == "d3d,opengl")
                  rbD3D.Checked = true;
                else
                  rbOGL.Checked = true;
                break;
            }
          }

                // Set audio offset
                tbOffset.Text = registry.GetValue(REGKEY, "GlobalOffsetSeconds", iniMGD3Config.IniReadValue("Options", "GlobalOffsetSeconds"));

                // Set full screen / windowed
                if (registry.GetValue(REGKEY, "Windowed", iniMGD3Config.IniReadValue("Options", "Windowed")) == "1") // 1 = Windowed
                    rbWindowed.Checked = true;
                else // 0 = Full Screen
                    rbFullscreen.Checked = true;

                // Set background videos
                if (registry.GetValue(REGKEY, "BackgroundMode", iniMGD3Config.IniReadValue("Options", "BackgroundMode")) == "2") // 2 = Background Videos
                    rbVideosOn.Checked = true;
                else // 0 = Dancing Stick
                    rbVideosOff.Checked = true;

                // Done with initialization
                initialized = true;

                // Set initial registry values
                UpdateRegistry();

                // Update version label
                lblVersion.Text = "v" + Application.ProductVersion.Substring(0, 3);
        }

        // Update the Windows registry if an option was changed
        private void UpdateRegistry()
        {
            // Don't do anything if we're not fully loaded yet
            if (initialized == false)
                return;

            // Video renderer
            if (rbD3D.Checked == true)
                registry.SetValue(REGKEY, "VideoRenderers", "d3d");
            else
                registry.SetValue(REGKEY, "VideoRenderers", "ogl");

            // Audio offset
            registry.SetValue(REGKEY, "GlobalOffsetSeconds", tbOffset.Text);

            // Full screen / windowed
            if (rbWindowed.Checked == true)
                registry.SetValue(REGKEY, "Windowed", "1"); // 1 = Windowed
            else
                registry.SetValue(REGKEY, "Windowed", "0"); // 0 = Full Screen

            // Background videos
            if (rbVideosOn.Checked == true)
                registry.SetValue(REGKEY, "BackgroundMode", "2"); // 2 = Background Videos
            else
                registry.SetValue(REGKEY, "BackgroundMode", "0"); // 0 = Dancing Stick
        }

        #region GUI Functions
        // All of these functions are linked to GUI objects.

        // Exit button - just close the application
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Start game button
        private void btnStartGame_Click(object sender, EventArgs e)
        {
            try
            {
                // On success the configurator closes itself. If Start throws, Close is skipped and
                // the form stays open behind the error dialog.
                System.Diagnostics.Process.Start(PATH_GAMEEXE);
                // Close configurator after game is launched
                Close();
            }
            catch (System.Exception ex)
            {
                // ShowDialog(this) makes the dialog modal to this form.
                errDlg.ErrorMessage = BuildErrorMessage("Error launching Mungyodance 3!", ex);
                errDlg.ShowDialog(this);
            }
        }

        // For when there's an exception, record error, stack trace, and file info
        private String BuildErrorMessage(String message, System.Exception ex)
        {
            // The result is the caller's message, then the exception message, then the stack
            // trace, then one existence line for each of the two constant paths.
            return message + "\r\n\r\nTechnical type message: " + ex.Message +
                "\r\n\r\nStack Trace\r\n-----------\r\n" + ex.StackTrace +
                "\r\n\r\nOther Info\r\n----------\r\n" + errDoesFileExist(Main.PATH_INIFILE) +
                errDoesFileExist(Main.PATH_GAMEEXE);
        }
        // For BuildErrorMessage, check if file is there
        private String errDoesFileExist(String filename)
        {
            // For example, a missing game.exe yields "./Program/game.exe DOES NOT exist!" followed
            // by CRLF.
            String message = filename + " ";
            if (System.IO.File.Exists(filename) == true)
                message += "DOES";
            else
                message += "DOES NOT";
            return message + " exist!\r\n";
        }

        // Clear Records
        private void btnClearMachineProfile_Click(object sender, EventArgs e)
        {
            String title = "Clear Records and Settings";
            try
            {
                // There are seven confirmations in a row. Any answer other than Yes returns
                // without deleting anything.
                if (MessageBox.Show("Are you SURE?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("Are you REALLY SURE?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("That's a LOT of unlocking you'll have to do all over again.", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("You're wasting hours of your life by doing this, you know.", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("What's the point in doing this, anyways? It's not going to increase replay value.", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("Okay, one last warning: Are you SURE?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                if (MessageBox.Show("Are you SURE you want to play FREE BIRD?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                {
                    // The recursive flag removes the folder with all its files and subfolders.
                    System.IO.Directory.Delete(@"./Data/MachineProfile", true);
                    MessageBox.Show("RECORDS DELETED HAVE FUN", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                // This bare catch receives any exception from the prompts or the delete, not only
                // a missing folder, and shows the same message whatever the cause.
                MessageBox.Show("No saved data found.  Please create some before you try to delete it. :)");
            }
        }

        // Audio offset up
        private void btnUpOffset_Click(object sender, EventArgs e)
        {
            // tbOffset is disabled, so its text changes only through these buttons or the loaded
            // setting. An empty value counts as zero.
            if (tbOffset.Text == String.Empty)
                tbOffset.Text = "0";
            double offset = Convert.ToDouble(tbOffset.Text, System.Globalization.CultureInfo.InvariantCulture) + 0.0025; // .0025 = arcade game setting
            // Invariant culture keeps a dot as the decimal separator, so the value round-trips
            // through ini and registry on any locale.
            tbOffset.Text = offset.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The ini file is written before UpdateRegistry, so both stores hold the same text.
            iniMGD3Config.IniWriteValue("Options", "GlobalOffsetSeconds", tbOffset.Text);

            // Update registry
            UpdateRegistry();
        }
        // Audio offset down
        private void btnDownOffset_Click(object sender, EventArgs e)
        {
            if (tbOffset.Text == String.Empty)
                tbOffset.Text = "0";
            // Each press subtracts the same step as the up button. For example, "0" becomes
            // -0.0025, so negative offsets are allowed.
            double offset = Convert.ToDouble(tbOffset.Text, System.Globalization.CultureInfo.InvariantCulture) - 0.0025; // .0025 = arcade game setting
            tbOffset.Text = offset.ToString(System.Globalization.CultureInfo.InvariantCulture);
            iniMGD3Config.IniWriteValue("Options", "GlobalOffsetSeconds", tbOffset.Text);

            // Update registry
            UpdateRegistry();
        }

        // Full Screen
        private void rbFullscreen_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers run when a button is checked and also when it is unchecked, and they
            // don't read Checked. UpdateRegistry reads the current Checked states instead, so the
            // registry always ends on the final selection.
            iniMGD3Config.IniWriteValue("Options", "Windowed", "0");
            UpdateRegistry();
        }
        // Windowed
        private void rbWindowed_CheckedChanged(object sender, EventArgs e)
        {
            iniMGD3Config.IniWriteValue("Options", "Windowed", "1");
            UpdateRegistry();
        }

        // Background videos on
        private void rbVideosOn_CheckedChanged(object sender, EventArgs e)
        {
            // BackgroundMode uses 2 for background videos and 0 for the dancing stick, matching
            // the values UpdateRegistry stores.
            iniMGD3Config.IniWriteValue("Options", "BackgroundMode", "2");

            // Update registry
            UpdateRegistry();
        }
        // Background videos off (Dancing Stick)
        private void rbVideosOff_CheckedChanged(object sender, EventArgs e)
        {
            iniMGD3Config.IniWriteValue("Options", "BackgroundMode", "0");

            // Update registry
            UpdateRegistry();
        }

        // Direct3D
        private void rbD3D_CheckedChanged(object sender, EventArgs e)
        {
            // The ini value lists both renderers with the chosen one first, while the registry
            // stores only the short name "d3d" or "ogl".
            iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "d3d,opengl");
            UpdateRegistry();
        }
        // OpenGL
        private void rbOGL_CheckedChanged(object sender, EventArgs e)
        {
            iniMGD3Config.IniWriteValue("Options", "VideoRenderers", "opengl,d3d");
            UpdateRegistry();
        }

        #endregion

        // Make sure it's not forked
        void Main_Load(object sender, EventArgs e)
        {
            // The constructor replaces the designer text with "v" plus the version, so this exit
            // happens only when the constructor returned early after the missing-file dialog.
            if (lblVersion.Text == "VALMETRO")
                Application.Exit();
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and positions every control and wires the Click and CheckedChanged handlers.
        /// tbOffset is disabled, and lblVersion starts as "VALMETRO", the value Main_Load tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStartGame = new Button();
            this.btnExit = new Button();
            this.lblOffset = new Label();
            this.tbOffset = new TextBox();
            this.btnUpOffset = new Button();
            this.btnDownOffset = new Button();
            this.pnlFSWnd = new Panel();
            this.rbWindowed = new RadioButton();
            this.rbFullscreen = new RadioButton();
            this.lblFSWnd = new Label();
            this.pnlBGVideos = new Panel();
            this.rbVideosOff = new RadioButton();
            this.rbVideosOn = new RadioButton();
            this.lblBGVid = new Label();
            this.btnClearMachineProfile = new Button();
            this.pictureBox1 = new PictureBox();
            this.pnlRenderer = new Panel();
            this.lblNotice = new Label();
            this.rbOGL = new RadioButton();
            this.rbD3D = new RadioButton();
            this.lblRenderer = new Label();
            this.lblVersion = new Label();
            this.pnlFSWnd.SuspendLayout();
            this.pnlBGVideos.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlRenderer.SuspendLayout();
            this.SuspendLayout();
            //
            // btnStartGame
            //
            this.btnStartGame.Location = new Point(12, 253);
            this.btnStartGame.Name = "btnStartGame";
            this.btnStartGame.Size = new Size(75, 23);
            this.btnStartGame.TabIndex = 0;
            this.btnStartGame.Text = "Start Game";
            this.btnStartGame.UseVisualStyleBackColor = true;
            this.btnStartGame.Click += new EventHandler(this.btnStartGame_Click);
            //
            // btnExit
            //
            this.btnExit.Location = new Point(197, 253);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            //
            // lblOffset
            //
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new Point(9, 70);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new Size(65, 13);
            this.lblOffset.TabIndex = 2;
            this.lblOffset.Text = "Audio Offset";
            //
            // tbOffset
            //
            this.tbOffset.Enabled = false;
            this.tbOffset.Location = new Point(80, 67);
            this.tbOffset.Name = "tbOffset";
            this.tbOffset.Size = new Size(100, 20);
            this.tbOffset.TabIndex = 3;
            //
            // btnUpOffset
            //
            this.btnUpOffset.Location = new Point(186, 64);
            this.btnUpOffset.Name = "btnUpOffset";
            this.btnUpOffset.Size = new Size(36, 23);
            this.btnUpOffset.TabIndex = 4;
            this.btnUpOffset.Text = "+";
            this.btnUpOffset.UseVisualStyleBackColor = true;
            this.btnUpOffset.Click += new EventHandler(this.btnUpOffset_Click);
            //
            // btnDownOffset
            //
            this.btnDownOffset.Location = new Point(228, 64);
            this.btnDownOffset.Name = "btnDownOffset";
            this.btnDownOffset.Size = new Size(36, 23);
            this.btnDownOffset.TabIndex = 5;
            this.btnDownOffset.Text = "-";
            this.btnDownOffset.UseVisualStyleBackColor = true;
            this.btnDownOffset.Click += new EventHandler(this.btnDownOffset_Click);
            //
            // pnlFSWnd
            //
            this.pnlFSWnd.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFSWnd.Controls.Add(this.rbWindowed);
            this.pnlFSWnd.Controls.Add(this.rbFullscreen);
            this.pnlFSWnd.Controls.Add(this.lblFSWnd);
            this.pnlFSWnd.Location = new Point(12, 93);
            this.pnlFSWnd.Name = "pnlFSWnd";
            this.pnlFSWnd.Size = new Size(260, 23);
            this.pnlFSWnd.TabIndex = 6;
            //
            // rbWindowed
            //
            this.rbWindowed.AutoSize = true;
            this.rbWindowed.Location = new Point(158, 2);
            this.rbWindowed.Name = "rbWindowed";
            this.rbWindowed.Size = new Size(39, 17);
            this.rbWindowed.TabIndex = 2;
            this.rbWindowed.TabStop = true;
            this.rbWindowed.Text = "No";
            this.rbWindowed.UseVisualStyleBackColor = true;
            this.rbWindowed.CheckedChanged += new EventHandler(this.rbWindowed_CheckedChanged);
            //
            // rbFullscreen
            //
            this.rbFullscreen.AutoSize = true;
            this.rbFullscreen.Location = new Point(109, 2);
            this.rbFullscreen.Name = "rbFullscreen";
            this.rbFullscreen.Size = new Size(43, 17);
            this.rbFullscreen.TabIndex = 1;
            this.rbFullscreen.TabStop = true;
            this.rbFullscreen.Text = "Yes";
            this.rbFullscreen.UseVisualStyleBackColor = true;
            this.rbFullscreen.CheckedChanged += new EventHandler(this.rbFullscreen_CheckedChanged);
            //
            // lblFSWnd
            //
            this.lblFSWnd.AutoSize = true;
            this.lblFSWnd.Location = new Point(43, 4);
            this.lblFSWnd.Name = "lblFSWnd";
            this.lblFSWnd.Size = new Size(60, 13);
            this.lblFSWnd.TabIndex = 0;
            this.lblFSWnd.Text = "Full Screen";
            //
            // pnlBGVideos
            //
            this.pnlBGVideos.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBGVideos.Controls.Add(this.rbVideosOff);
            this.pnlBGVideos.Controls.Add(this.rbVideosOn);
            this.pnlBGVideos.Controls.Add(this.lblBGVid);
            this.pnlBGVideos.Location = new Point(12, 122);
            this.pnlBGVideos.Name = "pnlBGVideos";
            this.pnlBGVideos.Size = new Size(260, 23);
            this.pnlBGVideos.TabIndex = 7;
            //
            // rbVideosOff
            //
            this.rbVideosOff.AutoSize = true;
            this.rbVideosOff.Location = new Point(158, 3);
            this.rbVideosOff.Name = "rbVideosOff";
            this.rbVideosOff.Size = new Size(39, 17);
            this.rbVideosOff.TabIndex = 8;
            this.rbVideosOff.TabStop = true;
            this.rbVideosOff.Text = "Off";
            this.rbVideosOff.UseVisualStyleBackColor = true;
            this.rbVideosOff.CheckedChanged += new EventHandler(this.rbVideosOff_CheckedChanged);
            //
            // rbVideosOn
            //
            this.rbVideosOn.AutoSize = true;
            this.rbVideosOn.Location = new Point(110, 3);
            this.rbVideosOn.Name = "rbVideosOn";
            this.rbVideosOn.Size = new Size(39, 17);
            this.rbVideosOn.TabIndex = 1;
            this.rbVideosOn.TabStop = true;
            this.rbVideosOn.Text = "On";
            this.rbVideosOn.UseVisualStyleBackColor = true;
            this.rbVideosOn.CheckedChanged += new EventHandler(this.rbVideosOn_CheckedChanged);
            //
            // lblBGVid
            //
            this.lblBGVid.AutoSize = true;
            this.lblBGVid.Location = new Point(4, 5);
            this.lblBGVid.Name = "lblBGVid";
            this.lblBGVid.Size = new Size(100, 13);
            this.lblBGVid.TabIndex = 0;
            this.lblBGVid.Text = "Background Videos";
            //
            // btnClearMachineProfile
            //
            this.btnClearMachineProfile.Location = new Point(12, 224);
            this.btnClearMachineProfile.Name = "btnClearMachineProfile";
            this.btnClearMachineProfile.Size = new Size(260, 23);
            this.btnClearMachineProfile.TabIndex = 8;
            this.btnClearMachineProfile.Text = "Clear Records and Unlocks";
            this.btnClearMachineProfile.UseVisualStyleBackColor = true;
            this.btnClearMachineProfile.Click += new EventHandler(this.btnClearMachineProfile_Click);
            //
            // pictureBox1
            //
            this.pictureBox1.ErrorImage = MGD3Config.Properties.Resources.header;
            this.pictureBox1.Image = MGD3Config.Properties.Resources.header;
            this.pictureBox1.InitialImage = MGD3Config.Properties.Resources.header;
            this.pictureBox1.Location = new Point(12, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(260, 50);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            //
            // pnlRenderer
            //
            this.pnlRenderer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlRenderer.Controls.Add(this.lblNotice);
            this.pnlRenderer.Controls.Add(this.rbOGL);
            this.pnlRenderer.Controls.Add(this.rbD3D);
            this.pnlRenderer.Controls.Add(this.lblRenderer);
            this.pnlRenderer.Location = new Point(12, 151);
            this.pnlRenderer.Name = "pnlRenderer";
            this.pnlRenderer.Size = new Size(260, 67);
            this.pnlRenderer.TabIndex = 9;
            //
            // lblNotice
            //
            this.lblNotice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNotice.Location = new Point(6, 44);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new Size(246, 19);
            this.lblNotice.TabIndex = 9;
            this.lblNotice.Text = "Only change this if you are having issues!";
            this.lblNotice.TextAlign = ContentAlignment.MiddleCenter;
            //
            // rbOGL
            //
            this.rbOGL.AutoSize = true;
            this.rbOGL.Location = new Point(109, 24);
            this.rbOGL.Name = "rbOGL";
            this.rbOGL.Size = new Size(65, 17);
            this.rbOGL.TabIndex = 8;
            this.rbOGL.TabStop = true;
            this.rbOGL.Text = "OpenGL";
            this.rbOGL.UseVisualStyleBackColor = true;
            this.rbOGL.CheckedChanged += new EventHandler(this.rbOGL_CheckedChanged);
            //
            // rbD3D
            //
            this.rbD3D.AutoSize = true;
            this.rbD3D.Location = new Point(109, 3);
            this.rbD3D.Name = "rbD3D";
            this.rbD3D.Size = new Size(67, 17);
            this.rbD3D.TabIndex = 1;
            this.rbD3D.TabStop = true;
            this.rbD3D.Text = "Direct3D";
            this.rbD3D.UseVisualStyleBackColor = true;
            this.rbD3D.CheckedChanged += new EventHandler(this.rbD3D_CheckedChanged);
            //
            // lblRenderer
            //
            this.lblRenderer.AutoSize = true;
            this.lblRenderer.Location = new Point(22, 5);
            this.lblRenderer.Name = "lblRenderer";
            this.lblRenderer.Size = new Size(81, 13);
            this.lblRenderer.TabIndex = 0;
            this.lblRenderer.Text = "Video Renderer";
            //
            // lblVersion
            //
            this.lblVersion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblVersion.Location = new Point(93, 258);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(98, 19);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "VALMETRO";
            this.lblVersion.TextAlign = ContentAlignment.TopCenter;
            //
            // Main
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 286);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pnlRenderer);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnClearMachineProfile);
            this.Controls.Add(this.pnlBGVideos);
            this.Controls.Add(this.pnlFSWnd);
            this.Controls.Add(this.btnDownOffset);
            this.Controls.Add(this.btnUpOffset);
            this.Controls.Add(this.tbOffset);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnStartGame);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "Mungyodance 3 Configuration";
            this.Load += new EventHandler(this.Main_Load);
            this.pnlFSWnd.ResumeLayout(false);
            this.pnlFSWnd.PerformLayout();
            this.pnlBGVideos.ResumeLayout(false);
            this.pnlBGVideos.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlRenderer.ResumeLayout(false);
            this.pnlRenderer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
