/*
 * A Windows Forms control panel that drives a native point-cloud viewer through Module1 calls.
 * Menu handlers open or update a project through loadProject, pick a render channel together with
 * the current classification mask, and apply or reject settings changes. The snap radio buttons
 * and lastSnap together let the snap mode be set, switched off and toggled back. Closing the form
 * frees native state with pcvFree, and disposal runs destroy, which disposes the components and
 * then fires the guiExit callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;   // Getting access to Files

// There is a concern here that pInvoke is not really intended to be used outside of a
// Main( ) method on an application's main thread.  It works if used only within the main thread
// but may have unwanted resultes if used outside the main thread.



namespace Gui
{
    public partial class UstnViewer : Form
    {
        public delegate void GuiExit();
        /// <summary>
        /// Optional callback fired at the end of destroy; when it is null, disposal notifies no
        /// one.
        /// </summary>
        public GuiExit guiExit = null;

        #region GUI-to-CE Callback

        public delegate void GetColorTable(IntPtr colorTableP);
        public GetColorTable getColorTable;
        #endregion

        /// <summary>
        /// Last render channel sent to Module1: 1 for RGB, 5 for intensity, 7 for classification,
        /// and 0 until a Rendering item is clicked.
        /// </summary>
        private int channelId = 0;

        public string terraStereoExePath;
        public string terraStereoDir;
        public Settings1 settings;
        /// <summary>
        /// Remembers the snap mode to restore when toggling out of Off: 1 is Data Point and 2 is
        /// Dynamic.
        /// </summary>
        public int lastSnap = 0;

        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only from Dispose(true). Disposing components also disposes timer1, because the
        /// timer was created with that container, and this happens before guiExit is invoked.
        /// </summary>
        private void destroy()     // automatically invoke from form
        {

            if (components != null)
                components.Dispose();

            if (guiExit != null)
                guiExit();
        }

        private ClassificationMask classificationMask;
        unsafe private uint* imageData;

        public UstnViewer()        // the constructor
        {
            InitializeComponent();
        }

        /// <summary>
        /// The views group, the snap group and the Rendering menu all start disabled. timer1 starts
        /// enabled with no Interval set, so it ticks at the Windows Forms default rate from
        /// construction onward.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxViews = new System.Windows.Forms.GroupBox();
            this.checkBoxView8 = new System.Windows.Forms.CheckBox();
            this.checkBoxView7 = new System.Windows.Forms.CheckBox();
            this.checkBoxView6 = new System.Windows.Forms.CheckBox();
            this.checkBoxView5 = new System.Windows.Forms.CheckBox();
            this.checkBoxView4 = new System.Windows.Forms.CheckBox();
            this.checkBoxView3 = new System.Windows.Forms.CheckBox();
            this.checkBoxView2 = new System.Windows.Forms.CheckBox();
            this.checkBoxView1 = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportDgnColorTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renderingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rgbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.classificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.maskWithClassificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxSnap = new System.Windows.Forms.GroupBox();
            this.radioButtonSnapOff = new System.Windows.Forms.RadioButton();
            this.radioButtonSnapDataPnt = new System.Windows.Forms.RadioButton();
            this.radioButtonSnapDynamic = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBoxViews.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBoxSnap.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxViews
            // 
            this.groupBoxViews.Controls.Add(this.checkBoxView8);
            this.groupBoxViews.Controls.Add(this.checkBoxView7);
            this.groupBoxViews.Controls.Add(this.checkBoxView6);
            this.groupBoxViews.Controls.Add(this.checkBoxView5);
            this.groupBoxViews.Controls.Add(this.checkBoxView4);
            this.groupBoxViews.Controls.Add(this.checkBoxView3);
            this.groupBoxViews.Controls.Add(this.checkBoxView2);
            this.groupBoxViews.Controls.Add(this.checkBoxView1);
            this.groupBoxViews.Enabled = false;
            this.groupBoxViews.Location = new System.Drawing.Point(204, 60);
            this.groupBoxViews.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxViews.Name = "groupBoxViews";
            this.groupBoxViews.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxViews.Size = new System.Drawing.Size(316, 167);
            this.groupBoxViews.TabIndex = 0;
            this.groupBoxViews.TabStop = false;
            this.groupBoxViews.Text = "Show Points in Views";
            // 
            // checkBoxView8
            // 
            this.checkBoxView8.AutoSize = true;
            this.checkBoxView8.Location = new System.Drawing.Point(240, 81);
            this.checkBoxView8.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView8.Name = "checkBoxView8";
            this.checkBoxView8.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView8.TabIndex = 7;
            this.checkBoxView8.Text = "8";
            this.checkBoxView8.UseVisualStyleBackColor = true;
            // 
            // checkBoxView7
            // 
            this.checkBoxView7.AutoSize = true;
            this.checkBoxView7.Location = new System.Drawing.Point(164, 81);
            this.checkBoxView7.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView7.Name = "checkBoxView7";
            this.checkBoxView7.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView7.TabIndex = 6;
            this.checkBoxView7.Text = "7";
            this.checkBoxView7.UseVisualStyleBackColor = true;
            // 
            // checkBoxView6
            // 
            this.checkBoxView6.AutoSize = true;
            this.checkBoxView6.Location = new System.Drawing.Point(88, 81);
            this.checkBoxView6.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView6.Name = "checkBoxView6";
            this.checkBoxView6.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView6.TabIndex = 5;
            this.checkBoxView6.Text = "6";
            this.checkBoxView6.UseVisualStyleBackColor = true;
            // 
            // checkBoxView5
            // 
            this.checkBoxView5.AutoSize = true;
            this.checkBoxView5.Location = new System.Drawing.Point(12, 81);
            this.checkBoxView5.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView5.Name = "checkBoxView5";
            this.checkBoxView5.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView5.TabIndex = 4;
            this.checkBoxView5.Text = "5";
            this.checkBoxView5.UseVisualStyleBackColor = true;
            // 
            // checkBoxView4
            // 
            this.checkBoxView4.AutoSize = true;
            this.checkBoxView4.Location = new System.Drawing.Point(240, 37);
            this.checkBoxView4.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView4.Name = "checkBoxView4";
            this.checkBoxView4.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView4.TabIndex = 3;
            this.checkBoxView4.Text = "4";
            this.checkBoxView4.UseVisualStyleBackColor = true;
            // 
            // checkBoxView3
            // 
            this.checkBoxView3.AutoSize = true;
            this.checkBoxView3.Location = new System.Drawing.Point(164, 37);
            this.checkBoxView3.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView3.Name = "checkBoxView3";
            this.checkBoxView3.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView3.TabIndex = 2;
            this.checkBoxView3.Text = "3";
            this.checkBoxView3.UseVisualStyleBackColor = true;
            // 
            // checkBoxView2
            // 
            this.checkBoxView2.AutoSize = true;
            this.checkBoxView2.Location = new System.Drawing.Point(88, 37);
            this.checkBoxView2.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView2.Name = "checkBoxView2";
            this.checkBoxView2.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView2.TabIndex = 1;
            this.checkBoxView2.Text = "2";
            this.checkBoxView2.UseVisualStyleBackColor = true;
            // 
            // checkBoxView1
            // 
            this.checkBoxView1.AutoSize = true;
            this.checkBoxView1.Location = new System.Drawing.Point(12, 37);
            this.checkBoxView1.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxView1.Name = "checkBoxView1";
            this.checkBoxView1.Size = new System.Drawing.Size(56, 29);
            this.checkBoxView1.TabIndex = 0;
            this.checkBoxView1.Text = "1";
            this.checkBoxView1.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.renderingToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(12, 4, 0, 4);
            this.menuStrip1.Size = new System.Drawing.Size(542, 46);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.updateProjectToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportDgnColorTableToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(64, 38);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // createProjectToolStripMenuItem
            // 
            this.createProjectToolStripMenuItem.Name = "createProjectToolStripMenuItem";
            this.createProjectToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.createProjectToolStripMenuItem.Text = "Create Project";
            this.createProjectToolStripMenuItem.Visible = false;
            this.createProjectToolStripMenuItem.Click += new System.EventHandler(this.createProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.openProjectToolStripMenuItem.Text = "Open Project";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // updateProjectToolStripMenuItem
            // 
            this.updateProjectToolStripMenuItem.Name = "updateProjectToolStripMenuItem";
            this.updateProjectToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.updateProjectToolStripMenuItem.Text = "Update Project";
            this.updateProjectToolStripMenuItem.Click += new System.EventHandler(this.updateProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(357, 6);
            // 
            // exportDgnColorTableToolStripMenuItem
            // 
            this.exportDgnColorTableToolStripMenuItem.Name = "exportDgnColorTableToolStripMenuItem";
            this.exportDgnColorTableToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.exportDgnColorTableToolStripMenuItem.Text = "Export Dgn Color Table";
            this.exportDgnColorTableToolStripMenuItem.Click += new System.EventHandler(this.exportDgnColorTableToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(357, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(360, 38);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // renderingToolStripMenuItem
            // 
            this.renderingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rgbToolStripMenuItem,
            this.intensityToolStripMenuItem,
            this.classificationToolStripMenuItem,
            this.toolStripSeparator1,
            this.maskWithClassificationToolStripMenuItem});
            this.renderingToolStripMenuItem.Enabled = false;
            this.renderingToolStripMenuItem.Name = "renderingToolStripMenuItem";
            this.renderingToolStripMenuItem.Size = new System.Drawing.Size(136, 38);
            this.renderingToolStripMenuItem.Text = "Rendering";
            // 
            // rgbToolStripMenuItem
            // 
            this.rgbToolStripMenuItem.Name = "rgbToolStripMenuItem";
            this.rgbToolStripMenuItem.Size = new System.Drawing.Size(349, 38);
            this.rgbToolStripMenuItem.Text = "RGB";
            this.rgbToolStripMenuItem.Click += new System.EventHandler(this.rgbToolStripMenuItem_Click);
            // 
            // intensityToolStripMenuItem
            // 
            this.intensityToolStripMenuItem.Name = "intensityToolStripMenuItem";
            this.intensityToolStripMenuItem.Size = new System.Drawing.Size(349, 38);
            this.intensityToolStripMenuItem.Text = "Intensity";
            this.intensityToolStripMenuItem.Click += new System.EventHandler(this.intensityToolStripMenuItem_Click);
            // 
            // classificationToolStripMenuItem
            // 
            this.classificationToolStripMenuItem.Name = "classificationToolStripMenuItem";
            this.classificationToolStripMenuItem.Size = new System.Drawing.Size(349, 38);
            this.classificationToolStripMenuItem.Text = "Classification";
            this.classificationToolStripMenuItem.Click += new System.EventHandler(this.classificationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(346, 6);
            // 
            // maskWithClassificationToolStripMenuItem
            // 
            this.maskWithClassificationToolStripMenuItem.Name = "maskWithClassificationToolStripMenuItem";
            this.maskWithClassificationToolStripMenuItem.Size = new System.Drawing.Size(349, 38);
            this.maskWithClassificationToolStripMenuItem.Text = "Classification Visibility";
            this.maskWithClassificationToolStripMenuItem.Click += new System.EventHandler(this.maskWithClassificationToolStripMenuItem_Click);
            // 
            // groupBoxSnap
            // 
            this.groupBoxSnap.Controls.Add(this.radioButtonSnapOff);
            this.groupBoxSnap.Controls.Add(this.radioButtonSnapDataPnt);
            this.groupBoxSnap.Controls.Add(this.radioButtonSnapDynamic);
            this.groupBoxSnap.Enabled = false;
            this.groupBoxSnap.Location = new System.Drawing.Point(24, 56);
            this.groupBoxSnap.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxSnap.Name = "groupBoxSnap";
            this.groupBoxSnap.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxSnap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxSnap.Size = new System.Drawing.Size(168, 167);
            this.groupBoxSnap.TabIndex = 2;
            this.groupBoxSnap.TabStop = false;
            this.groupBoxSnap.Text = "Snap";
            // 
            // radioButtonSnapOff
            // 
            this.radioButtonSnapOff.AutoSize = true;
            this.radioButtonSnapOff.Checked = true;
            this.radioButtonSnapOff.Location = new System.Drawing.Point(12, 123);
            this.radioButtonSnapOff.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonSnapOff.Name = "radioButtonSnapOff";
            this.radioButtonSnapOff.Size = new System.Drawing.Size(71, 29);
            this.radioButtonSnapOff.TabIndex = 2;
            this.radioButtonSnapOff.TabStop = true;
            this.radioButtonSnapOff.Text = "Off";
            this.radioButtonSnapOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonSnapDataPnt
            // 
            this.radioButtonSnapDataPnt.AutoSize = true;
            this.radioButtonSnapDataPnt.Location = new System.Drawing.Point(12, 79);
            this.radioButtonSnapDataPnt.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonSnapDataPnt.Name = "radioButtonSnapDataPnt";
            this.radioButtonSnapDataPnt.Size = new System.Drawing.Size(143, 29);
            this.radioButtonSnapDataPnt.TabIndex = 1;
            this.radioButtonSnapDataPnt.Text = "Data Point";
            this.radioButtonSnapDataPnt.UseVisualStyleBackColor = true;
            // 
            // radioButtonSnapDynamic
            // 
            this.radioButtonSnapDynamic.AutoSize = true;
            this.radioButtonSnapDynamic.Location = new System.Drawing.Point(12, 37);
            this.radioButtonSnapDynamic.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonSnapDynamic.Name = "radioButtonSnapDynamic";
            this.radioButtonSnapDynamic.Size = new System.Drawing.Size(126, 29);
            this.radioButtonSnapDynamic.TabIndex = 0;
            this.radioButtonSnapDynamic.Text = "Dynamic";
            this.radioButtonSnapDynamic.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 253);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 28, 0);
            this.statusStrip1.Size = new System.Drawing.Size(542, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(400, 31);
            this.toolStripProgressBar1.Visible = false;
            // 
            // UstnViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 275);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBoxSnap);
            this.Controls.Add(this.groupBoxViews);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "UstnViewer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "TerraStereo for CE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UstnViewer_FormClosing);
            this.groupBoxViews.ResumeLayout(false);
            this.groupBoxViews.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxSnap.ResumeLayout(false);
            this.groupBoxSnap.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.GroupBox groupBoxViews;
        private System.Windows.Forms.CheckBox checkBoxView8;
        private System.Windows.Forms.CheckBox checkBoxView7;
        private System.Windows.Forms.CheckBox checkBoxView6;
        private System.Windows.Forms.CheckBox checkBoxView5;
        private System.Windows.Forms.CheckBox checkBoxView4;
        private System.Windows.Forms.CheckBox checkBoxView3;
        private System.Windows.Forms.CheckBox checkBoxView2;
        private System.Windows.Forms.CheckBox checkBoxView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxSnap;
        private System.Windows.Forms.RadioButton radioButtonSnapOff;
        private System.Windows.Forms.RadioButton radioButtonSnapDataPnt;
        private System.Windows.Forms.RadioButton radioButtonSnapDynamic;
        private System.Windows.Forms.ToolStripMenuItem renderingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rgbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intensityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem classificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem maskWithClassificationToolStripMenuItem;
        
        #region TerraScan Input/Output
        private void createProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProject(false);
        }
        private void updateProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProject(true);
        }

        #endregion

        #region Menu Handlers

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of the values before the dialog so changes can be detected after it
            // closes. Convert throws FormatException if any of these text boxes holds non-numeric
            // text.
            bool settingNeedsRestart = false;
            bool enableJumbo = settings.checkBoxEnableJumboChannels.Checked;
            bool CPUState = settings.checkBoxCPU.Checked;
            bool sortSrc = settings.checkBoxSortSrc.Checked;
            int stereoMode = settings.comboBoxStereoMode.SelectedIndex;
            int imageWidth = Convert.ToInt32(settings.textBoxImageWidth.Text);
            int imageHeight = Convert.ToInt32(settings.textBoxImageHeight.Text);
            long gpuAlloc = Convert.ToInt64(settings.textBoxGPUMemoryAllocation.Text);

            settings.ShowDialog(this);

 
            if (sortSrc != settings.checkBoxSortSrc.Checked)
                 settingNeedsRestart = true;
            if (enableJumbo != settings.checkBoxEnableJumboChannels.Checked)
                settingNeedsRestart = true;          
            if (CPUState != settings.checkBoxCPU.Checked)
                settingNeedsRestart = true;
            if (stereoMode != settings.comboBoxStereoMode.SelectedIndex)
                settingNeedsRestart = true;
            // Image width and height force a restart only when enlarged: for example, 2048 to 1024
            // passes without a restart, but 1024 to 2048 does not.
            if (Convert.ToInt32(settings.textBoxImageWidth.Text) > imageWidth)
                settingNeedsRestart = true;
            if (Convert.ToInt32(settings.textBoxImageHeight.Text) > imageHeight)
                settingNeedsRestart = true;
            // Any change to the GPU allocation also forces a restart. Closing the form here raises
            // FormClosing, so pcvFree runs. Otherwise only the CPU memory limit is applied live,
            // and the Int64 value is cast to UInt64.
            if (Convert.ToInt64(settings.textBoxGPUMemoryAllocation.Text) != gpuAlloc || settingNeedsRestart)
           {             
                MessageBox.Show("Changes to settings require a restart.\nPlease restart the program\n", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
                Module1.pcvSetCpuMemoryUsageLimit((UInt64)Convert.ToInt64(settings.textBoxCPUMemoryLimit.Text));
        
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        unsafe private void rgbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The classification mask's cMask256 is sent along with the channel id, so switching
            // channels keeps the current visibility mask. The other two channel handlers follow
            // the same pattern.
            Module1.pcvSetProjectChannel(1u, classificationMask.cMask256);
            channelId = 1;
        }

        unsafe private void intensityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.pcvSetProjectChannel(5u, classificationMask.cMask256);
            channelId = 5;
        }

        unsafe private void classificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.pcvSetProjectChannel(7u, classificationMask.cMask256);
            channelId = 7;
        }

        #endregion


        private void UstnViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the restart path in the settings handler, so native
            // memory is released before disposal.
            Module1.pcvFree();
        }

        /// <summary>
        /// Locks the snap, views and rendering controls during processing. This method only
        /// disables them; re-enabling happens elsewhere.
        /// </summary>
        unsafe private void prepareProcessing()
        {
            groupBoxSnap.Enabled = false;
            groupBoxViews.Enabled = false;
            renderingToolStripMenuItem.Enabled = false;

        }


        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private ToolStripMenuItem exportDgnColorTableToolStripMenuItem;


        #region SnapControls
        public void snapDynamic()
        {
            radioButtonSnapDynamic.Checked = true;
            lastSnap = 2;
        }

        public void snapDataPoint()
        {
            radioButtonSnapDataPnt.Checked = true;
            lastSnap = 1;
        }

        /// <summary>
        /// Records the active mode before switching it off. If snap is already Off, Data Point is
        /// not checked, so lastSnap becomes 2: an earlier lastSnap of 1 is overwritten, and the
        /// next toggle restores Dynamic.
        /// </summary>
        public void snapOff()
        {
            if (radioButtonSnapDataPnt.Checked == true)
                lastSnap = 1;
            else
                lastSnap = 2;

            radioButtonSnapOff.Checked = true;
        }

        /// <summary>
        /// When snap is Off, restores the mode stored in lastSnap, where any value other than 1
        /// means Dynamic. Otherwise it switches snap off, and snapOff saves the current mode first.
        /// </summary>
        public void snapToggle()
        {
            if (radioButtonSnapOff.Checked == true)
            {
                if (lastSnap == 1)
                {
                    snapDataPoint();
                }
                else
                { 
                    snapDynamic();
                }
            }
            else
            {
                snapOff();
            }
        }


        #endregion

        #region Intel Controls

        /// <summary>
        /// On the disposing path, destroy runs first. The finally block makes base.Dispose(true)
        /// run even if components.Dispose or guiExit throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #endregion
    }
}
