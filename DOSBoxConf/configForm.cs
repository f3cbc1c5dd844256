/*
 * Runs a fixed-size options dialog for the emulator. Form_Load reads user settings into the radio
 * buttons and check boxes. Apply turns the controls back into static fields and Settings.Default,
 * then WriteConf builds dosbox.conf from those fields. Form_Closing copies the fields into the
 * settings unless Cancel set isCancel, and always calls Save. The hover, leave and mouse-down
 * handlers show a hand cursor and open a help page only while Ctrl is held, and the timer puts one
 * control's cursor back once Ctrl is released.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DOSBoxConf.Properties;

namespace DOSBoxConf {
    /// <summary>
    /// This dialog edits the emulator options, keeps them in user settings, and writes dosbox.conf,
    /// which mounts the current directory as C and runs the game executable.
    /// </summary>
    public class configForm : Form {
        /// <summary>
        /// Each MouseDown handler below passes one of these three pages to OpenInfoLink: output,
        /// SDL and window-size options use the first, scaler buttons the second, and the aspect box
        /// the third.
        /// </summary>
        private const string SdlWikiUrl = "http://www.dosbox.com/wiki/Configuration:SDL";
        private const string ScalerWikiUrl = "http://www.dosbox.com/wiki/Configuration#scaler_.3D_none_.7C_normal2x_.7C_normal3x_.7C_tv2x_.7C_tv3x_.7C_rgb2x_.7C_rgb3x_.7C_scan2x_.7C_scan3x_.7C_advmame2x_.7C_advmame3x_.7C_advinterp2x_.7C_advinterp3x_.7C_2xsai_.7C_super2xsai_.7C_supereagle_.7C_hq2x_.7C_hq3x";
        private const string AspectWikiUrl = "http://www.dosbox.com/wiki/Configuration#aspect_.3D_true_.7C_false";

        /// <summary>
        /// Holds the ToolTip and Timer created in InitializeComponent, so Dispose releases them
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox outputGroupBox;
        private RadioButton dDrawRB;
        private RadioButton openGLNBRB;
        private RadioButton openGLRB;
        private RadioButton overlayRB;
        private RadioButton surfaceRB;
        private GroupBox sdlGroupBox;
        private CheckBox fullScreenChkBox;
        private CheckBox autolockChkBox;
        private GroupBox renderGroupBox;
        private RadioButton scanRB;
        private RadioButton rgbRB;
        private RadioButton tvRB;
        private RadioButton supereagleRB;
        private RadioButton supersaiRB;
        private RadioButton saiRB;
        private RadioButton hqRB;
        private RadioButton advinterpRB;
        private RadioButton advmameRB;
        private RadioButton normalRB;
        private RadioButton noneRB;
        private GroupBox windowSizeGroupBox;
        private RadioButton largeRB;
        private RadioButton smallRB;
        private Button defaultsBtn;
        /// <summary>
        /// These three buttons are internal rather than private, so other code in the same assembly
        /// can reach them.
        /// </summary>
        internal Button applyBtn;
        internal Button okBtn;
        internal Button cancelBtn;
        private ToolTip toolTip;
        private CheckBox aspectChkBox;
        private TextBox hintTextBox;
        /// <summary>
        /// It is started in Form_Load, and each Tick polls the Ctrl key. Its Interval is not set,
        /// so it runs at the WinForms default of 100 ms.
        /// </summary>
        private Timer timer;
        private CheckBox capturesChkBox;

        /// <summary>
        /// These static fields are read once when the type initializes and are shared by every
        /// instance of the form.
        /// </summary>
        private static Point formLocation = Settings.Default.formLocation;
        /// <summary>
        /// This is nullable so WriteConf can tell an unset value apart. It is forced to false there
        /// before use.
        /// </summary>
        private static bool? capturesInFolder = Settings.Default.capturesInFolder;
        /// <summary>
        /// ShowLinkCursor sets this to true and ResetLinkCursor sets it back to false.
        /// </summary>
        private static bool infoLink = false;
        /// <summary>
        /// btnCancel_Click sets this, and Form_Closing reads it and then clears it.
        /// </summary>
        private static bool isCancel = false;
        private static string gameName = null;
        /// <summary>
        /// Static initializers run in text order, and concatenating a null string adds nothing, so
        /// this starts as "DOSBox Options for " with no name after it. Form_Load uses it only when
        /// gameName is non-empty.
        /// </summary>
        private static string title = "DOSBox Options for " + gameName;
        /// <summary>
        /// gameMachine, gameEXE, gameCore, gameCycles and gameCD go verbatim into WriteConf's text,
        /// and none of them is changed anywhere in this form.
        /// </summary>
        private static string gameMachine = "svga_s3";
        /// <summary>
        /// This is the captures path used unless the captures box is checked. WriteConf also
        /// rebuilds the same path if this field is ever empty.
        /// </summary>
        private static string gameCaptures = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DOSBox\\capture";
        private static string gameEXE = "SIERRA.EXE";
        private static string gameCore = "dynamic";
        private static string gameCycles = "max";
        /// <summary>
        /// This is appended right after "mount c ." with no separator, so any value must carry its
        /// own leading space.
        /// </summary>
        private static string gameCD = null;
        /// <summary>
        /// These are copies of the settings taken once. Apply overwrites them, and Form_Closing
        /// writes them back to the settings.
        /// </summary>
        private static string output = Settings.Default.output;
        private static string render = Settings.Default.render;
        private static string sai = Settings.Default.sai;
        private static string windowSize = Settings.Default.windowSize;
        private static string windowResolution = Settings.Default.windowResolution;
        private static string languageFile = Settings.Default.languageFile;
        private static string autoLock = Settings.Default.autoLock;
        private static string fullScreen = Settings.Default.fullScreen;
        /// <summary>
        /// This is not read from the settings, so every process starts with "false" and the aspect
        /// box unchecked at its first load.
        /// </summary>
        private static string aspect = "false";

        /// <summary>
        /// The constructor only builds the controls. Saved values are applied later, in the Load
        /// event.
        /// </summary>
        public configForm() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A radio button clears its siblings only inside its own parent. The output, scaler and
        /// window-size choices therefore each sit in a separate GroupBox. The equal MinimumSize and
        /// MaximumSize keep the form from being resized.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(configForm));
            this.outputGroupBox = new GroupBox();
            this.dDrawRB = new RadioButton();
            this.openGLNBRB = new RadioButton();
            this.openGLRB = new RadioButton();
            this.overlayRB = new RadioButton();
            this.surfaceRB = new RadioButton();
            this.sdlGroupBox = new GroupBox();
            this.aspectChkBox = new CheckBox();
            this.fullScreenChkBox = new CheckBox();
            this.autolockChkBox = new CheckBox();
            this.renderGroupBox = new GroupBox();
            this.scanRB = new RadioButton();
            this.rgbRB = new RadioButton();
            this.tvRB = new RadioButton();
            this.supereagleRB = new RadioButton();
            this.supersaiRB = new RadioButton();
            this.saiRB = new RadioButton();
            this.hqRB = new RadioButton();
            this.advinterpRB = new RadioButton();
            this.advmameRB = new RadioButton();
            this.normalRB = new RadioButton();
            this.noneRB = new RadioButton();
            this.windowSizeGroupBox = new GroupBox();
            this.largeRB = new RadioButton();
            this.smallRB = new RadioButton();
            this.defaultsBtn = new Button();
            this.applyBtn = new Button();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.toolTip = new ToolTip(this.components);
            this.hintTextBox = new TextBox();
            this.timer = new Timer(this.components);
            this.capturesChkBox = new CheckBox();
            this.outputGroupBox.SuspendLayout();
            this.sdlGroupBox.SuspendLayout();
            this.renderGroupBox.SuspendLayout();
            this.windowSizeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.outputGroupBox.Controls.Add(this.dDrawRB);
            this.outputGroupBox.Controls.Add(this.openGLNBRB);
            this.outputGroupBox.Controls.Add(this.openGLRB);
            this.outputGroupBox.Controls.Add(this.overlayRB);
            this.outputGroupBox.Controls.Add(this.surfaceRB);
            this.outputGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.outputGroupBox.Location = new Point(12, 12);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new Size(410, 73);
            this.outputGroupBox.TabIndex = 4;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "Output";
            // 
            // dDrawRB
            // 
            this.dDrawRB.AutoSize = true;
            this.dDrawRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dDrawRB.Location = new Point(346, 19);
            this.dDrawRB.Name = "dDrawRB";
            this.dDrawRB.Size = new Size(58, 17);
            this.dDrawRB.TabIndex = 8;
            this.dDrawRB.Text = "DDraw";
            this.toolTip.SetToolTip(this.dDrawRB, "Supports scaling, faster than surface.");
            this.dDrawRB.UseVisualStyleBackColor = true;
            this.dDrawRB.MouseDown += new MouseEventHandler(this.dDrawRB_MouseDown);
            this.dDrawRB.MouseLeave += new EventHandler(this.dDrawRB_MouseLeave);
            this.dDrawRB.MouseHover += new EventHandler(this.dDrawRB_MouseHover);
            // 
            // openGLNBRB
            // 
            this.openGLNBRB.AutoSize = true;
            this.openGLNBRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.openGLNBRB.Location = new Point(171, 42);
            this.openGLNBRB.Name = "openGLNBRB";
            this.openGLNBRB.Size = new Size(83, 17);
            this.openGLNBRB.TabIndex = 7;
            this.openGLNBRB.Text = "OpenGL NB";
            this.toolTip.SetToolTip(this.openGLNBRB, "Use OpenGL with no bilinear filtering *");
            this.openGLNBRB.UseVisualStyleBackColor = true;
            this.openGLNBRB.MouseDown += new MouseEventHandler(this.openGLNBRB_MouseDown);
            this.openGLNBRB.MouseLeave += new EventHandler(this.openGLNBRB_MouseLeave);
            this.openGLNBRB.MouseHover += new EventHandler(this.openGLNBRB_MouseHover);
            // 
            // openGLRB
            // 
            this.openGLRB.AutoSize = true;
            this.openGLRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.openGLRB.Location = new Point(171, 19);
            this.openGLRB.Name = "openGLRB";
            this.openGLRB.Size = new Size(65, 17);
            this.openGLRB.TabIndex = 5;
            this.openGLRB.Text = "OpenGL";
            this.toolTip.SetToolTip(this.openGLRB, "Use OpenGL with bilinear filtering *");
            this.openGLRB.UseVisualStyleBackColor = true;
            this.openGLRB.MouseDown += new MouseEventHandler(this.openGLRB_MouseDown);
            this.openGLRB.MouseLeave += new EventHandler(this.openGLRB_MouseLeave);
            this.openGLRB.MouseHover += new EventHandler(this.openGLRB_MouseHover);
            // 
            // overlayRB
            // 
            this.overlayRB.AutoSize = true;
            this.overlayRB.Checked = true;
            this.overlayRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.overlayRB.Location = new Point(6, 42);
            this.overlayRB.Name = "overlayRB";
            this.overlayRB.Size = new Size(61, 17);
            this.overlayRB.TabIndex = 6;
            this.overlayRB.Text = "Overlay";
            this.toolTip.SetToolTip(this.overlayRB, "Use GDI, suports scaling");
            this.overlayRB.UseVisualStyleBackColor = true;
            this.overlayRB.MouseDown += new MouseEventHandler(this.overlayRB_MouseDown);
            this.overlayRB.MouseLeave += new EventHandler(this.overlayRB_MouseLeave);
            this.overlayRB.MouseHover += new EventHandler(this.overlayRB_MouseHover);
            // 
            // surfaceRB
            // 
            this.surfaceRB.AutoSize = true;
            this.surfaceRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.surfaceRB.Location = new Point(6, 19);
            this.surfaceRB.Name = "surfaceRB";
            this.surfaceRB.Size = new Size(62, 17);
            this.surfaceRB.TabIndex = 5;
            this.surfaceRB.Text = "Surface";
            this.toolTip.SetToolTip(this.surfaceRB, "Use GDI, does not support scaling. ");
            this.surfaceRB.UseVisualStyleBackColor = true;
            this.surfaceRB.MouseDown += new MouseEventHandler(this.surfaceRB_MouseDown);
            this.surfaceRB.MouseLeave += new EventHandler(this.surfaceRB_MouseLeave);
            this.surfaceRB.MouseHover += new EventHandler(this.surfaceRB_MouseHover);
            // 
            // sdlGroupBox
            // 
            this.sdlGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sdlGroupBox.Controls.Add(this.aspectChkBox);
            this.sdlGroupBox.Controls.Add(this.fullScreenChkBox);
            this.sdlGroupBox.Controls.Add(this.autolockChkBox);
            this.sdlGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sdlGroupBox.Location = new Point(12, 91);
            this.sdlGroupBox.Name = "sdlGroupBox";
            this.sdlGroupBox.Size = new Size(410, 42);
            this.sdlGroupBox.TabIndex = 8;
            this.sdlGroupBox.TabStop = false;
            this.sdlGroupBox.Text = "SDL";
            this.toolTip.SetToolTip(this.sdlGroupBox, "Automatically lock mouse in window.");
            // 
            // aspectChkBox
            // 
            this.aspectChkBox.AutoSize = true;
            this.aspectChkBox.Checked = true;
            this.aspectChkBox.CheckState = CheckState.Checked;
            this.aspectChkBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.aspectChkBox.Location = new Point(171, 19);
            this.aspectChkBox.Name = "aspectChkBox";
            this.aspectChkBox.Size = new Size(110, 17);
            this.aspectChkBox.TabIndex = 8;
            this.aspectChkBox.Text = "Aspect Correction";
            this.aspectChkBox.UseVisualStyleBackColor = true;
            this.aspectChkBox.Visible = false;
            this.aspectChkBox.MouseDown += new MouseEventHandler(this.aspectChkBox_MouseDown);
            this.aspectChkBox.MouseLeave += new EventHandler(this.aspectChkBox_MouseLeave);
            this.aspectChkBox.MouseHover += new EventHandler(this.aspectChkBox_MouseHover);
            // 
            // fullScreenChkBox
            // 
            this.fullScreenChkBox.AutoSize = true;
            this.fullScreenChkBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fullScreenChkBox.Location = new Point(325, 19);
            this.fullScreenChkBox.Name = "fullScreenChkBox";
            this.fullScreenChkBox.Size = new Size(79, 17);
            this.fullScreenChkBox.TabIndex = 9;
            this.fullScreenChkBox.Text = "Full Screen";
            this.toolTip.SetToolTip(this.fullScreenChkBox, "Start the game full screen.");
            this.fullScreenChkBox.UseVisualStyleBackColor = true;
            this.fullScreenChkBox.MouseDown += new MouseEventHandler(this.fullScreenChkBox_MouseDown);
            this.fullScreenChkBox.MouseLeave += new EventHandler(this.fullScreenChkBox_MouseLeave);
            this.fullScreenChkBox.MouseHover += new EventHandler(this.fullScreenChkBox_MouseHover);
            // 
            // autolockChkBox
            // 
            this.autolockChkBox.AutoSize = true;
            this.autolockChkBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.autolockChkBox.Location = new Point(6, 19);
            this.autolockChkBox.Name = "autolockChkBox";
            this.autolockChkBox.Size = new Size(103, 17);
            this.autolockChkBox.TabIndex = 3;
            this.autolockChkBox.Text = "Autolock Mouse";
            this.toolTip.SetToolTip(this.autolockChkBox, "Mouse will automatically lock, if you click on the screen");
            this.autolockChkBox.UseVisualStyleBackColor = true;
            this.autolockChkBox.MouseDown += new MouseEventHandler(this.autolockChkBox_MouseDown);
            this.autolockChkBox.MouseLeave += new EventHandler(this.autolockChkBox_MouseLeave);
            this.autolockChkBox.MouseHover += new EventHandler(this.autolockChkBox_MouseHover);
            // 
            // renderGroupBox
            // 
            this.renderGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.renderGroupBox.Controls.Add(this.scanRB);
            this.renderGroupBox.Controls.Add(this.rgbRB);
            this.renderGroupBox.Controls.Add(this.tvRB);
            this.renderGroupBox.Controls.Add(this.supereagleRB);
            this.renderGroupBox.Controls.Add(this.supersaiRB);
            this.renderGroupBox.Controls.Add(this.saiRB);
            this.renderGroupBox.Controls.Add(this.hqRB);
            this.renderGroupBox.Controls.Add(this.advinterpRB);
            this.renderGroupBox.Controls.Add(this.advmameRB);
            this.renderGroupBox.Controls.Add(this.normalRB);
            this.renderGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.renderGroupBox.Location = new Point(12, 139);
            this.renderGroupBox.Name = "renderGroupBox";
            this.renderGroupBox.Size = new Size(410, 73);
            this.renderGroupBox.TabIndex = 6;
            this.renderGroupBox.TabStop = false;
            this.renderGroupBox.Text = "Render Mode";
            // 
            // scanRB
            // 
            this.scanRB.AutoSize = true;
            this.scanRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.scanRB.Location = new Point(287, 42);
            this.scanRB.Name = "scanRB";
            this.scanRB.Size = new Size(50, 17);
            this.scanRB.TabIndex = 17;
            this.scanRB.Text = "Scan";
            this.toolTip.SetToolTip(this.scanRB, "Like Normal, but with horizontal black lines");
            this.scanRB.UseVisualStyleBackColor = true;
            this.scanRB.MouseDown += new MouseEventHandler(this.scanRB_MouseDown);
            this.scanRB.MouseLeave += new EventHandler(this.scanRB_MouseLeave);
            this.scanRB.MouseHover += new EventHandler(this.scanRB_MouseHover);
            // 
            // rgbRB
            // 
            this.rgbRB.AutoSize = true;
            this.rgbRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rgbRB.Location = new Point(287, 19);
            this.rgbRB.Name = "rgbRB";
            this.rgbRB.Size = new Size(48, 17);
            this.rgbRB.TabIndex = 16;
            this.rgbRB.Text = "RGB";
            this.toolTip.SetToolTip(this.rgbRB, "Simulates the phosphors on a dot trio CRT");
            this.rgbRB.UseVisualStyleBackColor = true;
            this.rgbRB.MouseDown += new MouseEventHandler(this.rgbRB_MouseDown);
            this.rgbRB.MouseLeave += new EventHandler(this.rgbRB_MouseLeave);
            this.rgbRB.MouseHover += new EventHandler(this.rgbRB_MouseHover);
            // 
            // tvRB
            // 
            this.tvRB.AutoSize = true;
            this.tvRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvRB.Location = new Point(363, 42);
            this.tvRB.Name = "tvRB";
            this.tvRB.Size = new Size(39, 17);
            this.tvRB.TabIndex = 15;
            this.tvRB.Text = "TV";
            this.toolTip.SetToolTip(this.tvRB, "Like Scan, but with darkened versions of the data instead of black lines.");
            this.tvRB.UseVisualStyleBackColor = true;
            this.tvRB.MouseDown += new MouseEventHandler(this.tvRB_MouseDown);
            this.tvRB.MouseLeave += new EventHandler(this.tvRB_MouseLeave);
            this.tvRB.MouseHover += new EventHandler(this.tvRB_MouseHover);
            // 
            // supereagleRB
            // 
            this.supereagleRB.AutoSize = true;
            this.supereagleRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.supereagleRB.Location = new Point(189, 42);
            this.supereagleRB.Name = "supereagleRB";
            this.supereagleRB.Size = new Size(80, 17);
            this.supereagleRB.TabIndex = 14;
            this.supereagleRB.Text = "SuperEagle";
            this.toolTip.SetToolTip(this.supereagleRB, "Similar to the SaI, but does more blending");
            this.supereagleRB.UseVisualStyleBackColor = true;
            this.supereagleRB.MouseDown += new MouseEventHandler(this.supereagleRB_MouseDown);
            this.supereagleRB.MouseLeave += new EventHandler(this.supereagleRB_MouseLeave);
            this.supereagleRB.MouseHover += new EventHandler(this.supereagleRB_MouseHover);
            // 
            // supersaiRB
            // 
            this.supersaiRB.AutoSize = true;
            this.supersaiRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.supersaiRB.Location = new Point(189, 19);
            this.supersaiRB.Name = "supersaiRB";
            this.supersaiRB.Size = new Size(69, 17);
            this.supersaiRB.TabIndex = 13;
            this.supersaiRB.Text = "SuperSaI";
            this.toolTip.SetToolTip(this.supersaiRB, "Similar to SaI but sharper");
            this.supersaiRB.UseVisualStyleBackColor = true;
            this.supersaiRB.MouseDown += new MouseEventHandler(this.supersaiRB_MouseDown);
            this.supersaiRB.MouseLeave += new EventHandler(this.supersaiRB_MouseLeave);
            this.supersaiRB.MouseHover += new EventHandler(this.supersaiRB_MouseHover);
            // 
            // saiRB
            // 
            this.saiRB.AutoSize = true;
            this.saiRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.saiRB.Location = new Point(363, 19);
            this.saiRB.Name = "saiRB";
            this.saiRB.Size = new Size(41, 17);
            this.saiRB.TabIndex = 12;
            this.saiRB.Text = "SaI";
            this.toolTip.SetToolTip(this.saiRB, "Similar to AdvMAME but with much softer color gradients and edges");
            this.saiRB.UseVisualStyleBackColor = true;
            this.saiRB.MouseDown += new MouseEventHandler(this.saiRB_MouseDown);
            this.saiRB.MouseLeave += new EventHandler(this.saiRB_MouseLeave);
            this.saiRB.MouseHover += new EventHandler(this.saiRB_MouseHover);
            // 
            // hqRB
            // 
            this.hqRB.AutoSize = true;
            this.hqRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hqRB.Location = new Point(99, 19);
            this.hqRB.Name = "hqRB";
            this.hqRB.Size = new Size(41, 17);
            this.hqRB.TabIndex = 11;
            this.hqRB.Text = "HQ";
            this.toolTip.SetToolTip(this.hqRB, "A high quality scaler which delivers a cleaner and sharper image than AdvMAME or SaI scalers");
            this.hqRB.UseVisualStyleBackColor = true;
            this.hqRB.MouseDown += new MouseEventHandler(this.hqRB_MouseDown);
            this.hqRB.MouseLeave += new EventHandler(this.hqRB_MouseLeave);
            this.hqRB.MouseHover += new EventHandler(this.hqRB_MouseHover);
            // 
            // advinterpRB
            // 
            this.advinterpRB.AutoSize = true;
            this.advinterpRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.advinterpRB.Location = new Point(6, 42);
            this.advinterpRB.Name = "advinterpRB";
            this.advinterpRB.Size = new Size(71, 17);
            this.advinterpRB.TabIndex = 10;
            this.advinterpRB.Text = "AdvInterp";
            this.toolTip.SetToolTip(this.advinterpRB, "Identical to AdvMAME");
            this.advinterpRB.UseVisualStyleBackColor = true;
            this.advinterpRB.MouseDown += new MouseEventHandler(this.advinterpRB_MouseDown);
            this.advinterpRB.MouseLeave += new EventHandler(this.advinterpRB_MouseLeave);
            this.advinterpRB.MouseHover += new EventHandler(this.advinterpRB_MouseHover);
            // 
            // advmameRB
            // 
            this.advmameRB.AutoSize = true;
            this.advmameRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.advmameRB.Location = new Point(99, 42);
            this.advmameRB.Name = "advmameRB";
            this.advmameRB.Size = new Size(76, 17);
            this.advmameRB.TabIndex = 9;
            this.advmameRB.Text = "AdvMAME";
            this.toolTip.SetToolTip(this.advmameRB, "Smooths corners and removes aliasing from diagonal lines");
            this.advmameRB.UseVisualStyleBackColor = true;
            this.advmameRB.MouseDown += new MouseEventHandler(this.advmameRB_MouseDown);
            this.advmameRB.MouseLeave += new EventHandler(this.advmameRB_MouseLeave);
            this.advmameRB.MouseHover += new EventHandler(this.advmameRB_MouseHover);
            // 
            // normalRB
            // 
            this.normalRB.AutoSize = true;
            this.normalRB.Checked = true;
            this.normalRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.normalRB.Location = new Point(6, 19);
            this.normalRB.Name = "normalRB";
            this.normalRB.Size = new Size(58, 17);
            this.normalRB.TabIndex = 8;
            this.normalRB.TabStop = true;
            this.normalRB.Text = "Normal";
            this.toolTip.SetToolTip(this.normalRB, "Nearest-neighbor scaling (square pixels)");
            this.normalRB.UseVisualStyleBackColor = true;
            this.normalRB.MouseDown += new MouseEventHandler(this.normalRB_MouseDown);
            this.normalRB.MouseLeave += new EventHandler(this.normalRB_MouseLeave);
            this.normalRB.MouseHover += new EventHandler(this.normalRB_MouseHover);
            // 
            // noneRB
            // 
            this.noneRB.AutoSize = true;
            this.noneRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.noneRB.Location = new Point(280, 246);
            this.noneRB.Name = "noneRB";
            this.noneRB.Size = new Size(51, 17);
            this.noneRB.TabIndex = 7;
            this.noneRB.Text = "None";
            this.toolTip.SetToolTip(this.noneRB, "No scaling");
            this.noneRB.UseVisualStyleBackColor = true;
            this.noneRB.Visible = false;
            this.noneRB.MouseDown += new MouseEventHandler(this.noneRB_MouseDown);
            this.noneRB.MouseLeave += new EventHandler(this.noneRB_MouseLeave);
            this.noneRB.MouseHover += new EventHandler(this.noneRB_MouseHover);
            // 
            // windowSizeGroupBox
            // 
            this.windowSizeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.windowSizeGroupBox.Controls.Add(this.largeRB);
            this.windowSizeGroupBox.Controls.Add(this.smallRB);
            this.windowSizeGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.windowSizeGroupBox.Location = new Point(12, 218);
            this.windowSizeGroupBox.Name = "windowSizeGroupBox";
            this.windowSizeGroupBox.Size = new Size(203, 48);
            this.windowSizeGroupBox.TabIndex = 5;
            this.windowSizeGroupBox.TabStop = false;
            this.windowSizeGroupBox.Text = "Window Size";
            // 
            // largeRB
            // 
            this.largeRB.AutoSize = true;
            this.largeRB.Checked = true;
            this.largeRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.largeRB.Location = new Point(104, 19);
            this.largeRB.Name = "largeRB";
            this.largeRB.Size = new Size(94, 17);
            this.largeRB.TabIndex = 7;
            this.largeRB.TabStop = true;
            this.largeRB.Text = "Large Window";
            this.toolTip.SetToolTip(this.largeRB, "Play game in a large Window (800px x 500px)");
            this.largeRB.UseVisualStyleBackColor = true;
            this.largeRB.MouseDown += new MouseEventHandler(this.largeRB_MouseDown);
            this.largeRB.MouseLeave += new EventHandler(this.largeRB_MouseLeave);
            this.largeRB.MouseHover += new EventHandler(this.largeRB_MouseHover);
            // 
            // smallRB
            // 
            this.smallRB.AutoSize = true;
            this.smallRB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.smallRB.Location = new Point(6, 19);
            this.smallRB.Name = "smallRB";
            this.smallRB.Size = new Size(92, 17);
            this.smallRB.TabIndex = 6;
            this.smallRB.Text = "Small Window";
            this.toolTip.SetToolTip(this.smallRB, "Play game in a small Window (640px x 400px)");
            this.smallRB.UseVisualStyleBackColor = true;
            this.smallRB.MouseDown += new MouseEventHandler(this.smallRB_MouseDown);
            this.smallRB.MouseLeave += new EventHandler(this.smallRB_MouseLeave);
            this.smallRB.MouseHover += new EventHandler(this.smallRB_MouseHover);
            // 
            // defaultsBtn
            // 
            this.defaultsBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.defaultsBtn.Location = new Point(347, 243);
            this.defaultsBtn.Name = "defaultsBtn";
            this.defaultsBtn.Size = new Size(75, 23);
            this.defaultsBtn.TabIndex = 16;
            this.defaultsBtn.Text = "Defaults";
            this.toolTip.SetToolTip(this.defaultsBtn, "Set DOSBox setting to defaults");
            this.defaultsBtn.UseVisualStyleBackColor = true;
            this.defaultsBtn.Click += new EventHandler(this.btnDefaults_Click);
            // 
            // applyBtn
            // 
            this.applyBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.applyBtn.Location = new Point(347, 307);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new Size(75, 23);
            this.applyBtn.TabIndex = 19;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new EventHandler(this.btnApply_Click);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBtn.Location = new Point(185, 307);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 17;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.btnOK_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(266, 307);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 18;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.btnCancel_Click);
            // 
            // hintTextBox
            // 
            this.hintTextBox.BorderStyle = BorderStyle.None;
            this.hintTextBox.Location = new Point(18, 272);
            this.hintTextBox.Multiline = true;
            this.hintTextBox.Name = "hintTextBox";
            this.hintTextBox.ReadOnly = true;
            this.hintTextBox.Size = new Size(249, 26);
            this.hintTextBox.TabIndex = 20;
            this.hintTextBox.Text = "Hover the cursor over a setting to see its description (CTRL + click for more information)";
            // 
            // timer
            // 
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // capturesChkBox
            // 
            this.capturesChkBox.AutoSize = true;
            this.capturesChkBox.Location = new Point(280, 218);
            this.capturesChkBox.Name = "capturesChkBox";
            this.capturesChkBox.Size = new Size(142, 17);
            this.capturesChkBox.TabIndex = 21;
            this.capturesChkBox.Text = "Captures in Game Folder";
            this.capturesChkBox.UseVisualStyleBackColor = true;
            this.capturesChkBox.CheckedChanged += new EventHandler(this.capturesChkBox_CheckedChanged);
            // 
            // configForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 342);
            this.Controls.Add(this.capturesChkBox);
            this.Controls.Add(this.applyBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.noneRB);
            this.Controls.Add(this.defaultsBtn);
            this.Controls.Add(this.windowSizeGroupBox);
            this.Controls.Add(this.renderGroupBox);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.sdlGroupBox);
            this.Controls.Add(this.hintTextBox);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(450, 380);
            this.MinimumSize = new Size(450, 380);
            this.Name = "configForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DOSBox Options";
            this.FormClosing += new FormClosingEventHandler(this.Form_Closing);
            this.Load += new EventHandler(this.Form_Load);
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.sdlGroupBox.ResumeLayout(false);
            this.sdlGroupBox.PerformLayout();
            this.renderGroupBox.ResumeLayout(false);
            this.renderGroupBox.PerformLayout();
            this.windowSizeGroupBox.ResumeLayout(false);
            this.windowSizeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form_Load(object sender, EventArgs e) {
            // Only whether this is empty is checked here. The position actually applied comes from
            // the static field.
            Point savedLocation = Settings.Default.formLocation;
            // A location of (0,0) is treated as never saved, so the form stays centred.
            if (!savedLocation.IsEmpty) {
                // The static formLocation holds either the setting read at type initialization or
                // the position saved by the last close in this process.
                Location = formLocation;
            } else {
                StartPosition = FormStartPosition.CenterScreen;
            }
            // Starting the timer here lets timer_Tick reset the autolock cursor while the dialog
            // is open.
            timer.Start();
            if (!string.IsNullOrEmpty(gameName)) {
                Text = title;
            }

            // Each button gets the result of its own comparison. For example, "opengl" sets
            // openGLRB to true and the other four to false. A string that matches none of the five
            // leaves no output button checked.
            string savedOutput = Settings.Default.output;
            if (savedOutput != "") {
                surfaceRB.Checked = savedOutput == "surface";
                overlayRB.Checked = savedOutput == "overlay";
                openGLRB.Checked = savedOutput == "opengl";
                openGLNBRB.Checked = savedOutput == "openglnb";
                dDrawRB.Checked = savedOutput == "ddraw";
            } else {
                // An empty setting falls back to overlay, the same value that WriteConf uses for
                // an empty output.
                overlayRB.Checked = true;
            }

            LoadCheckBox(autolockChkBox, Settings.Default.autoLock);
            LoadCheckBox(fullScreenChkBox, Settings.Default.fullScreen);

            // Super SaI is stored as render "super". Plain SaI stores an empty render, so saiRB is
            // not in this list and is handled below.
            string savedRender = Settings.Default.render;
            if (savedRender != null) {
                noneRB.Checked = savedRender == "none";
                normalRB.Checked = savedRender == "normal";
                advmameRB.Checked = savedRender == "advmame";
                advinterpRB.Checked = savedRender == "advinterp";
                hqRB.Checked = savedRender == "hq";
                supersaiRB.Checked = savedRender == "super";
                supereagleRB.Checked = savedRender == "supereagle";
                tvRB.Checked = savedRender == "tv";
                rgbRB.Checked = savedRender == "rgb";
                scanRB.Checked = savedRender == "scan";
            }

            string savedSai = Settings.Default.sai;
            if (savedSai != null) {
                // Super SaI stores sai as "sai" too, so its render keeps SaI from taking its place.
                saiRB.Checked = savedSai == "sai" && savedRender != "super";
            }
            // An empty render counts as SaI only when sai is "sai", which matches what
            // SetScaler("", "sai") stores. Any other empty render falls back to Normal.
            if (savedRender != null && savedSai != null && savedRender == "" && savedSai != "sai") {
                normalRB.Checked = true;
            }

            string savedWindowSize = Settings.Default.windowSize;
            if (savedWindowSize != null) {
                // "2x" means the small window and "3x" the large one. Any other value leaves the
                // designer default, Large. The resolution setting is updated here to match, but it
                // is not saved until the form closes.
                if (savedWindowSize == "2x") {
                    smallRB.Checked = true;
                    largeRB.Checked = false;
                    Settings.Default.windowResolution = "640x480";
                }
                if (savedWindowSize == "3x") {
                    smallRB.Checked = false;
                    largeRB.Checked = true;
                    Settings.Default.windowResolution = "800x600";
                }
            }

            LoadCheckBox(autolockChkBox, Settings.Default.autoLock);
            // This uses the static aspect, not a setting. On the first load in a process "false"
            // clears the designer's checked state, and later loads show what the last Apply chose.
            LoadCheckBox(aspectChkBox, aspect);

            // Setting Checked to true here raises CheckedChanged, which also switches gameCaptures
            // to the game folder. This keeps the captures path in step with the saved choice
            // before any Apply.
            capturesChkBox.Checked = capturesInFolder == true;
        }

        /// <summary>
        /// Only the exact lowercase strings "true" and "false" change the box. Anything else,
        /// including null, leaves its current state.
        /// </summary>
        private static void LoadCheckBox(CheckBox checkBox, string value) {
            if (value == "true") {
                checkBox.Checked = true;
            } else if (value == "false") {
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// The form position is saved even on Cancel, and Save runs on every close. The other
        /// settings come from the static fields as the last Apply left them, not from the controls.
        /// Closing without Apply therefore keeps what was loaded.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e) {
            // The location is taken before the settings are written. The static field is also
            // updated, so a dialog opened again in this process starts where this one closed.
            formLocation = Location;
            Settings.Default.formLocation = formLocation;
            // isCancel is set by btnCancel_Click before Close, so it must be read here rather than
            // later.
            if (!isCancel) {
                // A null value counts as false, so the bool setting always gets a definite value.
                Settings.Default.capturesInFolder = capturesInFolder.HasValue && capturesInFolder.Value;
                Settings.Default.output = output;
                Settings.Default.render = render;
                Settings.Default.windowSize = windowSize;
                Settings.Default.windowResolution = windowResolution;
                Settings.Default.autoLock = autoLock;
                Settings.Default.fullScreen = fullScreen;
            }
            // Cleared so that a dialog opened again in this process saves on OK.
            isCancel = false;
            // Apply already writes Settings.Default directly, so a Cancel after an Apply still
            // saves the applied values. Form_Load's windowResolution change is also saved on any
            // close.
            Settings.Default.Save();
        }

        /// <summary>
        /// A plain click only selects the option. The wiki page opens in the default browser only
        /// while Ctrl is held.
        /// </summary>
        private static void OpenInfoLink(string url) {
            // The equality test means Ctrl alone. Ctrl+Shift or Ctrl+Alt make ModifierKeys a
            // different value, so no page opens.
            if (Control.ModifierKeys == Keys.Control) {
                System.Diagnostics.Process.Start(url);
            }
        }

        /// <summary>
        /// The hand cursor appears only if Ctrl is already down when the hover fires.
        /// </summary>
        private static void ShowLinkCursor(Control control) {
            infoLink = true;
            // ModifierKeys is read only at the moment of the hover. Pressing Ctrl afterwards does
            // not change the cursor until the next hover.
            if (Control.ModifierKeys == Keys.Control) {
                control.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// This runs on MouseLeave, so the hand cursor never stays on a control after the pointer
        /// has left it.
        /// </summary>
        private static void ResetLinkCursor(Control control) {
            infoLink = false;
            control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Every option has the same three handlers, and only the URL differs. A plain click still
        /// checks the control as usual, because these handlers never cancel the click.
        /// </summary>
        private void surfaceRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void surfaceRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(surfaceRB); }
        private void surfaceRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(surfaceRB); }

        private void overlayRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void overlayRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(overlayRB); }
        private void overlayRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(overlayRB); }

        private void openGLRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void openGLRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(openGLRB); }
        private void openGLRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(openGLRB); }

        private void openGLNBRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void openGLNBRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(openGLNBRB); }
        private void openGLNBRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(openGLNBRB); }

        private void dDrawRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void dDrawRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(dDrawRB); }
        private void dDrawRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(dDrawRB); }

        private void autolockChkBox_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void autolockChkBox_MouseHover(object sender, EventArgs e) { ShowLinkCursor(autolockChkBox); }
        private void autolockChkBox_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(autolockChkBox); }

        private void fullScreenChkBox_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void fullScreenChkBox_MouseHover(object sender, EventArgs e) { ShowLinkCursor(fullScreenChkBox); }
        private void fullScreenChkBox_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(fullScreenChkBox); }

        /// <summary>
        /// All scaler buttons, including the hidden noneRB, link to the scaler page.
        /// </summary>
        private void noneRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void noneRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(noneRB); }
        private void noneRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(noneRB); }

        private void normalRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void normalRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(normalRB); }
        private void normalRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(normalRB); }

        private void advmameRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void advmameRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(advmameRB); }
        private void advmameRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(advmameRB); }

        private void advinterpRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void advinterpRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(advinterpRB); }
        private void advinterpRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(advinterpRB); }

        private void hqRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void hqRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(hqRB); }
        private void hqRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(hqRB); }

        private void saiRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void saiRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(saiRB); }
        private void saiRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(saiRB); }

        private void supersaiRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void supersaiRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(supersaiRB); }
        private void supersaiRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(supersaiRB); }

        private void supereagleRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void supereagleRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(supereagleRB); }
        private void supereagleRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(supereagleRB); }

        private void tvRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void tvRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(tvRB); }
        private void tvRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(tvRB); }

        private void rgbRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void rgbRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(rgbRB); }
        private void rgbRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(rgbRB); }

        private void scanRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(ScalerWikiUrl); }
        private void scanRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(scanRB); }
        private void scanRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(scanRB); }

        /// <summary>
        /// The window-size buttons use the same page as the output options.
        /// </summary>
        private void smallRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void smallRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(smallRB); }
        private void smallRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(smallRB); }

        private void largeRB_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(SdlWikiUrl); }
        private void largeRB_MouseHover(object sender, EventArgs e) { ShowLinkCursor(largeRB); }
        private void largeRB_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(largeRB); }

        /// <summary>
        /// The aspect box is the only control that links to the third page.
        /// </summary>
        private void aspectChkBox_MouseDown(object sender, MouseEventArgs e) { OpenInfoLink(AspectWikiUrl); }
        private void aspectChkBox_MouseHover(object sender, EventArgs e) { ShowLinkCursor(aspectChkBox); }
        private void aspectChkBox_MouseLeave(object sender, EventArgs e) { ResetLinkCursor(aspectChkBox); }

        /// <summary>
        /// This runs on user clicks and on the assignment at the end of Form_Load. Assigning the
        /// value the box already has raises no event, so in that case gameCaptures keeps its
        /// initializer or last value.
        /// </summary>
        private void capturesChkBox_CheckedChanged(object sender, EventArgs e) {
            if (capturesChkBox.Checked) {
                // "." is written as-is into captures=, a path relative to the directory the
                // emulator runs in.
                gameCaptures = ".";
                // This reaches the settings only through Form_Closing, and only when the form is
                // not cancelled.
                capturesInFolder = true;
            } else {
                gameCaptures = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DOSBox\\capture";
                capturesInFolder = false;
            }
        }

        /// <summary>
        /// This changes only the controls. Nothing is saved or written until Apply or OK. Captures
        /// and aspect are not touched.
        /// </summary>
        private void btnDefaults_Click(object sender, EventArgs e) {
            // Checking one radio button clears the others in its GroupBox, so these lines reset
            // output, scaler and window size. A still-checked noneRB makes no difference, because
            // Apply handles normal after none and the last call wins.
            overlayRB.Checked = true;
            normalRB.Checked = true;
            fullScreenChkBox.Checked = false;
            largeRB.Checked = true;
            autolockChkBox.Checked = false;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Apply must run before Close so that Form_Closing saves the values just chosen.
            Apply();
            Close();
        }

        /// <summary>
        /// cancelBtn also has DialogResult.Cancel, which closes the form when it is shown modally.
        /// The explicit Close covers a modeless form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Close raises FormClosing at once, so the flag has to be set before that call.
            isCancel = true;
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e) {
            // Apply writes dosbox.conf right away and updates Settings.Default, but the settings
            // are not saved to disk until the form closes.
            Apply();
        }

        /// <summary>
        /// Both the static field and the setting are updated, so WriteConf and the next load see
        /// the same scaler.
        /// </summary>
        private static void SetScaler(string newRender, string newSai) {
            // For example, SetScaler("super", "sai") stores render "super" and sai "sai".
            // WriteConf then emits "super" + "2x" + "sai".
            render = newRender;
            sai = newSai;
            Settings.Default.render = render;
            Settings.Default.sai = sai;
        }

        /// <summary>
        /// Apply stores the choices in Settings.Default but does not call Save. Saving happens in
        /// Form_Closing.
        /// </summary>
        private void Apply() {
            // The output group allows at most one checked button. If none is checked, output keeps
            // its previous value, and WriteConf replaces an empty one with "overlay".
            if (surfaceRB.Checked) output = "surface";
            if (overlayRB.Checked) output = "overlay";
            if (openGLRB.Checked) output = "opengl";
            if (openGLNBRB.Checked) output = "openglnb";
            if (dDrawRB.Checked) output = "ddraw";
            Settings.Default.output = output;

            // The values are stored as lowercase "true"/"false" strings, because LoadCheckBox and
            // the conf file both expect that form.
            autoLock = autolockChkBox.Checked ? "true" : "false";
            Settings.Default.autoLock = autoLock;

            fullScreen = fullScreenChkBox.Checked ? "true" : "false";
            Settings.Default.fullScreen = fullScreen;

            // noneRB sits on the form rather than in renderGroupBox, so checking it does not clear
            // the other scaler buttons. The calls run in this order, and the last checked button
            // wins, so any scaler below overrides "none".
            if (noneRB.Checked) SetScaler("none", "");
            if (normalRB.Checked) SetScaler("normal", "");
            if (advmameRB.Checked) SetScaler("advmame", "");
            if (advinterpRB.Checked) SetScaler("advinterp", "");
            if (hqRB.Checked) SetScaler("hq", "");
            // SaI stores an empty render, so the scaler line becomes "" + "2x" + "sai" = "2xsai".
            // Form_Load recognises this pair as SaI.
            if (saiRB.Checked) SetScaler("", "sai");
            // This shares sai "sai" with SaI. Form_Load tells the two apart by render "super", and
            // WriteConf emits "super2xsai".
            if (supersaiRB.Checked) SetScaler("super", "sai");
            if (supereagleRB.Checked) SetScaler("supereagle", "");
            if (tvRB.Checked) SetScaler("tv", "");
            if (rgbRB.Checked) SetScaler("rgb", "");
            if (scanRB.Checked) SetScaler("scan", "");

            // smallRB and largeRB share windowSizeGroupBox, so at most one of these blocks runs.
            if (smallRB.Checked) {
                // With the Normal scaler, this size gives "normal2x" in the conf file. Any scaler
                // other than SaI, Super SaI and SuperEagle takes this suffix.
                windowSize = "2x";
                windowResolution = "640x480";
                Settings.Default.windowSize = windowSize;
                Settings.Default.windowResolution = windowResolution;
            }
            if (largeRB.Checked) {
                // With the HQ scaler, this size gives "hq3x".
                windowSize = "3x";
                windowResolution = "800x600";
                Settings.Default.windowSize = windowSize;
                Settings.Default.windowResolution = windowResolution;
            }

            // Aspect goes only into the conf file and is not kept in the settings.
            aspect = aspectChkBox.Checked ? "true" : "false";

            // WriteConf reads only the static fields, so it must run after all of them have been
            // set above. An exception from the file write is not caught in this class. On OK, a
            // failed write therefore stops before Close runs.
            WriteConf();
        }

        /// <summary>
        /// Empty or null values are filled with defaults before formatting so that no key is
        /// written blank. sai and aspect are left as they are, because an empty sai is a valid part
        /// of the scaler name, and so is the empty render that SaI stores.
        /// </summary>
        private static void WriteConf() {
            // No line of the file text uses this value. Only gameCaptures decides the captures
            // line.
            if (!capturesInFolder.HasValue) {
                capturesInFolder = false;
            }
            if (string.IsNullOrEmpty(gameCaptures)) {
                gameCaptures = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DOSBox\\capture";
            }
            if (string.IsNullOrEmpty(output)) {
                output = "overlay";
            }
            // An empty render is kept only for SaI, whose name comes from the 2x suffix and sai.
            // For example, render "" with sai "" becomes "normal", and with windowSize "3x" gives
            // "normal3x".
            if (string.IsNullOrEmpty(render) && sai != "sai") {
                render = "normal";
            }
            if (string.IsNullOrEmpty(windowSize)) {
                windowSize = "3x";
            }
            if (string.IsNullOrEmpty(windowResolution)) {
                windowResolution = "800x600";
            }
            if (string.IsNullOrEmpty(autoLock)) {
                autoLock = "false";
            }
            if (string.IsNullOrEmpty(fullScreen)) {
                fullScreen = "false";
            }

            // The scaler value is render, then windowSize, then sai, joined with nothing between
            // them. So "normal" + "3x" + "" gives "normal3x". SaI and Super SaI exist only at 2x
            // ("2xsai", "super2xsai") and SuperEagle takes no size, whatever the window.
            // A null gameCD adds nothing, so the mount line stays "mount c .".
            string conf = string.Concat(new string[] {
                "[sdl]\r\noutput= ", output,
                "\r\nfullresolution= 0x0\r\nwindowresolution= ", windowResolution,
                "\r\nfullscreen= ", fullScreen,
                "\r\nautolock= ", autoLock,
                "\r\n\r\n[dosbox]\r\nmachine= ", gameMachine,
                "\r\ncaptures= ", gameCaptures,
                "\r\n\r\n[render]\r\naspect= ", aspect,
                "\r\nscaler= ", render, sai == "sai" ? "2x" : render == "supereagle" ? "" : windowSize, sai,
                "\r\n\r\n[cpu]\r\ncore= ", gameCore,
                "\r\ncycles= ", gameCycles,
                "\r\n\r\n[autoexec]\r\ncls\r\n@ECHO OFF\r\nmount c .", gameCD,
                "\r\nc:\r\ncd \\\r\n", gameEXE,
                "\r\nexit\r\n"
            });
            // This overwrites dosbox.conf in the current working directory. It is the same
            // directory that "mount c ." mounts as drive C.
            File.WriteAllText(Environment.CurrentDirectory + "\\dosbox.conf", conf);
        }

        /// <summary>
        /// The timer polls Ctrl and restores the default cursor once it is released. It does this
        /// only for autolockChkBox. Other controls reset their cursor on MouseLeave.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            // The check uses equality, so holding Ctrl with another modifier also counts as
            // released and resets the cursor.
            if (Control.ModifierKeys != Keys.Control) {
                autolockChkBox.Cursor = Cursors.Default;
            }
        }
    }
}
