namespace Gui
{
	partial class Form1
	{
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Codeeditor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.pointCoordinatesLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripProgressLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateProjectFromLAS = new System.Windows.Forms.ToolStripMenuItem();
			this.ConvertTerraScanProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importTexturedModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemClassificationMask = new System.Windows.Forms.ToolStripMenuItem();
			this.channelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.intensityRawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.intensityAdjustedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.densityCrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.classificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elevationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surfaceWithElevationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surfaceWithRGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trajectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.classificaitonWithIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeStampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageRGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qRDSUrfaceWithRGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eigenvaluesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageEigenvaluesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qEVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surfaceWithIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.edgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terraScanNormalVectorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.rGBIntensityChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terraScanGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kDistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.createMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.densityCrChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surfaceChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rGBChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.intensityChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.classificationChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trajectoryChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeStampChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageIntensityChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageRGBChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eigenvalueChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageEigenvalueChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.edgeChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terraScanNormalVectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terraScanGoupsChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectivityChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kDistanceChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elevationChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reconvertProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importObjModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importSurfaceModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearModelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importRawTetrahedrawModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveRecordedPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.activeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.identifyShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAllShapesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importShapesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createVisualizationTrajectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.digitizeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singlePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.interpretPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.betweenLastTwoPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inTheMiddleOfTheSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importShapeFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importTetraHedraModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.convertRawModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openLineStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closedLineStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filledPolygonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renderingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transparentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dimmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transparentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.hiresStillImageRenderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.treeOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lockHorizonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recordViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recordResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.takeASnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createAHiresSnapshotiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.attachToTrajectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reattachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fitViewdclickWheelButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetZoomAndPerspectiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.useTopDownViewOnAttachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.automaticMovementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defineCrossSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lockElevationToPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defineMappingCrossSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setFrontClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setBackClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.controlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mouseWheelOperationModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elevationHighlightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.debugToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.enableProgilingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.getTrianglesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stripIndexesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stereoImageReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectViewPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.trackBarPointSize = new System.Windows.Forms.TrackBar();
			this.trackBarMovementSpeed = new System.Windows.Forms.TrackBar();
			this.tabLayers = new System.Windows.Forms.TabControl();
			this.tabPageDisplay = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBoxFitView = new System.Windows.Forms.GroupBox();
			this.comboBoxScene = new System.Windows.Forms.ComboBox();
			this.comboBoxOrientation = new System.Windows.Forms.ComboBox();
			this.buttonFit = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.radioButtonRenderingFine = new System.Windows.Forms.RadioButton();
			this.radioButtonRenderingStandard = new System.Windows.Forms.RadioButton();
			this.radioButtonRenderingFast = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonContrastStrong = new System.Windows.Forms.RadioButton();
			this.radioButtonContrastMedium = new System.Windows.Forms.RadioButton();
			this.radioButtonContrastOff = new System.Windows.Forms.RadioButton();
			this.groupBoxViewLock = new System.Windows.Forms.GroupBox();
			this.radioButtonViewLockOn = new System.Windows.Forms.RadioButton();
			this.radioButtonViewLockOff = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.trackBarPerspective = new System.Windows.Forms.TrackBar();
			this.radioButtonCameraOn = new System.Windows.Forms.RadioButton();
			this.radioButtonCameraOff = new System.Windows.Forms.RadioButton();
			this.groupBoxStereo = new System.Windows.Forms.GroupBox();
			this.radioButtonStereoOff = new System.Windows.Forms.RadioButton();
			this.radioButtonStereoAuto = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.comboBoxLines = new System.Windows.Forms.ComboBox();
			this.comboBoxShapes = new System.Windows.Forms.ComboBox();
			this.comboBoxCursor = new System.Windows.Forms.ComboBox();
			this.trackBarStereoDepth = new System.Windows.Forms.TrackBar();
			this.tabPageTrj = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.comboBoxTrj = new System.Windows.Forms.ComboBox();
			this.buttonTrjDetach = new System.Windows.Forms.Button();
			this.buttonTrjAttach = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label8 = new System.Windows.Forms.Label();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.trackBar6 = new System.Windows.Forms.TrackBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.trackBar7 = new System.Windows.Forms.TrackBar();
			this.label16 = new System.Windows.Forms.Label();
			this.trackBar8 = new System.Windows.Forms.TrackBar();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.trackBar3 = new System.Windows.Forms.TrackBar();
			this.label9 = new System.Windows.Forms.Label();
			this.trackBar4 = new System.Windows.Forms.TrackBar();
			this.label11 = new System.Windows.Forms.Label();
			this.trackBar5 = new System.Windows.Forms.TrackBar();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBoxSurface = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBarDetailBrightness = new System.Windows.Forms.TrackBar();
			this.trackBarDetailContrast = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.trackBarGroundGradientContrast = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBarGroundLevel = new System.Windows.Forms.TrackBar();
			this.groupBoxRGBI = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.trackBarIntensityLowLimit = new System.Windows.Forms.TrackBar();
			this.label20 = new System.Windows.Forms.Label();
			this.trackBarGammaIntensity = new System.Windows.Forms.TrackBar();
			this.label26 = new System.Windows.Forms.Label();
			this.trackBarRgbIntensityRatio = new System.Windows.Forms.TrackBar();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.labelClip = new System.Windows.Forms.Label();
			this.trackBarDensity = new System.Windows.Forms.TrackBar();
			this.groupBoxElevation = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarStartElevation = new System.Windows.Forms.TrackBar();
			this.textBoxStartElevation = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.trackBarElevationEnd = new System.Windows.Forms.TrackBar();
			this.textBoxEndElevation = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPointSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMovementSpeed)).BeginInit();
			this.tabLayers.SuspendLayout();
			this.tabPageDisplay.SuspendLayout();
			this.flowLayoutPanel10.SuspendLayout();
			this.groupBoxFitView.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxViewLock.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPerspective)).BeginInit();
			this.groupBoxStereo.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarStereoDepth)).BeginInit();
			this.tabPageTrj.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			this.tabPage5.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar8)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar5)).BeginInit();
			this.tabPageChannel.SuspendLayout();
			this.flowLayoutPanel12.SuspendLayout();
			this.groupBoxSurface.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDetailBrightness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDetailContrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGroundGradientContrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGroundLevel)).BeginInit();
			this.groupBoxRGBI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarIntensityLowLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGammaIntensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRgbIntensityRatio)).BeginInit();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDensity)).BeginInit();
			this.groupBoxElevation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarStartElevation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarElevationEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointCoordinatesLabel,
            this.toolStripProgressBar1,
            this.toolStripProgressLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 821);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(3, 0, 21, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1399, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// pointCoordinatesLabel
			// 
			this.pointCoordinatesLabel.Name = "pointCoordinatesLabel";
			this.pointCoordinatesLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripProgressBar1.AutoToolTip = true;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(750, 24);
			this.toolStripProgressBar1.Step = 1;
			this.toolStripProgressBar1.ToolTipText = "Click on the progress bar to interrupt operation";
			this.toolStripProgressBar1.Visible = false;
			this.toolStripProgressBar1.Click += new System.EventHandler(this.toolStripProgressBar1_Click);
			this.toolStripProgressBar1.ProgressBar.Click += new System.EventHandler(this.toolStripProgressBar1_Click);
			// 
			// toolStripProgressLabel
			// 
			this.toolStripProgressLabel.Name = "toolStripProgressLabel";
			this.toolStripProgressLabel.Size = new System.Drawing.Size(200, 25);
			this.toolStripProgressLabel.Text = "Click on Bar to Interrupt";
			this.toolStripProgressLabel.Visible = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.vectorsToolStripMenuItem,
            this.pointsToolStripMenuItem,
            this.renderingToolStripMenuItem,
            this.cameraToolStripMenuItem,
            this.controlsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.debugToolStripMenuItem1,
            this.stereoImageReferenceToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
			this.menuStrip1.Size = new System.Drawing.Size(1399, 35);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateProjectFromLAS,
            this.ConvertTerraScanProjectToolStripMenuItem,
            this.importTexturedModelToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItemClassificationMask,
            this.channelsMenuItem,
            this.toolStripSeparator1,
            this.createMenuItem,
            this.toolStripSeparator3,
            this.updateToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(50, 29);
			this.toolStripMenuItem1.Text = "File";
			// 
			// toolStripMenuItemCreateProjectFromLAS
			// 
			this.toolStripMenuItemCreateProjectFromLAS.Name = "toolStripMenuItemCreateProjectFromLAS";
			this.toolStripMenuItemCreateProjectFromLAS.Size = new System.Drawing.Size(347, 30);
			this.toolStripMenuItemCreateProjectFromLAS.Text = "Create Project from LAS Files";
			this.toolStripMenuItemCreateProjectFromLAS.Click += new System.EventHandler(this.toolStripMenuItemCreateProjectFromLAS_Click);
			// 
			// ConvertTerraScanProjectToolStripMenuItem
			// 
			this.ConvertTerraScanProjectToolStripMenuItem.Name = "ConvertTerraScanProjectToolStripMenuItem";
			this.ConvertTerraScanProjectToolStripMenuItem.Size = new System.Drawing.Size(347, 30);
			this.ConvertTerraScanProjectToolStripMenuItem.Text = "Open/Convert TerraScan Project";
			this.ConvertTerraScanProjectToolStripMenuItem.Click += new System.EventHandler(this.ConvertTerraScanProjectToolStripMenuItem_Click);
			// 
			// importTexturedModelToolStripMenuItem
			// 
			this.importTexturedModelToolStripMenuItem.Name = "importTexturedModelToolStripMenuItem";
			this.importTexturedModelToolStripMenuItem.Size = new System.Drawing.Size(347, 30);
			this.importTexturedModelToolStripMenuItem.Text = "Import Textured Model";
			this.importTexturedModelToolStripMenuItem.Visible = false;
			this.importTexturedModelToolStripMenuItem.Click += new System.EventHandler(this.importTexturedModelToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(344, 6);
			// 
			// toolStripMenuItemClassificationMask
			// 
			this.toolStripMenuItemClassificationMask.Name = "toolStripMenuItemClassificationMask";
			this.toolStripMenuItemClassificationMask.Size = new System.Drawing.Size(347, 30);
			this.toolStripMenuItemClassificationMask.Text = "Classification Visibility";
			this.toolStripMenuItemClassificationMask.Click += new System.EventHandler(this.toolStripMenuItemClassificationMask_Click);
			// 
			// channelsMenuItem
			// 
			this.channelsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intensityRawToolStripMenuItem,
            this.rGBToolStripMenuItem,
            this.intensityAdjustedToolStripMenuItem,
            this.densityCrToolStripMenuItem,
            this.surfaceToolStripMenuItem,
            this.classificationToolStripMenuItem,
            this.elevationToolStripMenuItem,
            this.surfaceWithElevationToolStripMenuItem,
            this.surfaceWithRGBToolStripMenuItem,
            this.trajectoryToolStripMenuItem,
            this.classificaitonWithIntensityToolStripMenuItem,
            this.timeStampToolStripMenuItem,
            this.averageIntensityToolStripMenuItem,
            this.averageRGBToolStripMenuItem,
            this.qRDSUrfaceWithRGBToolStripMenuItem,
            this.eigenvaluesToolStripMenuItem,
            this.averageEigenvaluesToolStripMenuItem,
            this.qEVToolStripMenuItem,
            this.surfaceWithIntensityToolStripMenuItem,
            this.edgeToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.terraScanNormalVectorToolStripMenuItem1,
            this.rGBIntensityChannelToolStripMenuItem,
            this.terraScanGroupsToolStripMenuItem,
            this.connectivityToolStripMenuItem,
            this.kDistanceToolStripMenuItem});
			this.channelsMenuItem.Name = "channelsMenuItem";
			this.channelsMenuItem.Size = new System.Drawing.Size(347, 30);
			this.channelsMenuItem.Text = "Channels";
			// 
			// intensityRawToolStripMenuItem
			// 
			this.intensityRawToolStripMenuItem.Name = "intensityRawToolStripMenuItem";
			this.intensityRawToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.intensityRawToolStripMenuItem.Text = "Black & White";
			this.intensityRawToolStripMenuItem.Click += new System.EventHandler(this.intensityRawToolStripMenuItem_Click);
			// 
			// rGBToolStripMenuItem
			// 
			this.rGBToolStripMenuItem.Name = "rGBToolStripMenuItem";
			this.rGBToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.rGBToolStripMenuItem.Text = "RGB";
			this.rGBToolStripMenuItem.Click += new System.EventHandler(this.rGBToolStripMenuItem_Click);
			// 
			// intensityAdjustedToolStripMenuItem
			// 
			this.intensityAdjustedToolStripMenuItem.Name = "intensityAdjustedToolStripMenuItem";
			this.intensityAdjustedToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.intensityAdjustedToolStripMenuItem.Text = "Intensity";
			this.intensityAdjustedToolStripMenuItem.Click += new System.EventHandler(this.intensityAdjustedToolStripMenuItem_Click);
			// 
			// densityCrToolStripMenuItem
			// 
			this.densityCrToolStripMenuItem.Name = "densityCrToolStripMenuItem";
			this.densityCrToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.densityCrToolStripMenuItem.Text = "Local Density";
			this.densityCrToolStripMenuItem.Click += new System.EventHandler(this.densityCrToolStripMenuItem_Click);
			// 
			// surfaceToolStripMenuItem
			// 
			this.surfaceToolStripMenuItem.Name = "surfaceToolStripMenuItem";
			this.surfaceToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.surfaceToolStripMenuItem.Text = "Surface";
			this.surfaceToolStripMenuItem.Click += new System.EventHandler(this.surfaceToolStripMenuItem_Click);
			// 
			// classificationToolStripMenuItem
			// 
			this.classificationToolStripMenuItem.Name = "classificationToolStripMenuItem";
			this.classificationToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.classificationToolStripMenuItem.Text = "Classification";
			this.classificationToolStripMenuItem.Click += new System.EventHandler(this.classificationToolStripMenuItem_Click);
			// 
			// elevationToolStripMenuItem
			// 
			this.elevationToolStripMenuItem.Name = "elevationToolStripMenuItem";
			this.elevationToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.elevationToolStripMenuItem.Text = "Elevation";
			this.elevationToolStripMenuItem.Click += new System.EventHandler(this.elevationToolStripMenuItem_Click);
			// 
			// surfaceWithElevationToolStripMenuItem
			// 
			this.surfaceWithElevationToolStripMenuItem.Name = "surfaceWithElevationToolStripMenuItem";
			this.surfaceWithElevationToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.surfaceWithElevationToolStripMenuItem.Text = "Surface with Elevation";
			this.surfaceWithElevationToolStripMenuItem.Click += new System.EventHandler(this.surfaceWithElevationToolStripMenuItem_Click);
			// 
			// surfaceWithRGBToolStripMenuItem
			// 
			this.surfaceWithRGBToolStripMenuItem.Name = "surfaceWithRGBToolStripMenuItem";
			this.surfaceWithRGBToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.surfaceWithRGBToolStripMenuItem.Text = "Surface with RGB";
			this.surfaceWithRGBToolStripMenuItem.Click += new System.EventHandler(this.surfaceWithRGBToolStripMenuItem_Click);
			// 
			// trajectoryToolStripMenuItem
			// 
			this.trajectoryToolStripMenuItem.Name = "trajectoryToolStripMenuItem";
			this.trajectoryToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.trajectoryToolStripMenuItem.Text = "Trajectory";
			this.trajectoryToolStripMenuItem.Click += new System.EventHandler(this.trajectoryToolStripMenuItem_Click);
			// 
			// classificaitonWithIntensityToolStripMenuItem
			// 
			this.classificaitonWithIntensityToolStripMenuItem.Name = "classificaitonWithIntensityToolStripMenuItem";
			this.classificaitonWithIntensityToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.classificaitonWithIntensityToolStripMenuItem.Text = "Classification with Intensity";
			this.classificaitonWithIntensityToolStripMenuItem.Click += new System.EventHandler(this.classificaitonWithIntensityToolStripMenuItem_Click);
			// 
			// timeStampToolStripMenuItem
			// 
			this.timeStampToolStripMenuItem.Name = "timeStampToolStripMenuItem";
			this.timeStampToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.timeStampToolStripMenuItem.Text = "Time Stamp";
			this.timeStampToolStripMenuItem.Click += new System.EventHandler(this.timeStampToolStripMenuItem_Click);
			// 
			// averageIntensityToolStripMenuItem
			// 
			this.averageIntensityToolStripMenuItem.Name = "averageIntensityToolStripMenuItem";
			this.averageIntensityToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.averageIntensityToolStripMenuItem.Text = "Average Intensity";
			this.averageIntensityToolStripMenuItem.Click += new System.EventHandler(this.averageIntensityToolStripMenuItem_Click);
			// 
			// averageRGBToolStripMenuItem
			// 
			this.averageRGBToolStripMenuItem.Name = "averageRGBToolStripMenuItem";
			this.averageRGBToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.averageRGBToolStripMenuItem.Text = "Average RGB";
			this.averageRGBToolStripMenuItem.Click += new System.EventHandler(this.averageRGBToolStripMenuItem_Click);
			// 
			// qRDSUrfaceWithRGBToolStripMenuItem
			// 
			this.qRDSUrfaceWithRGBToolStripMenuItem.Name = "qRDSUrfaceWithRGBToolStripMenuItem";
			this.qRDSUrfaceWithRGBToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.qRDSUrfaceWithRGBToolStripMenuItem.Text = "QRD Surface with RGB";
			this.qRDSUrfaceWithRGBToolStripMenuItem.Visible = false;
			this.qRDSUrfaceWithRGBToolStripMenuItem.Click += new System.EventHandler(this.qRDSUrfaceWithRGBToolStripMenuItem_Click);
			// 
			// eigenvaluesToolStripMenuItem
			// 
			this.eigenvaluesToolStripMenuItem.Name = "eigenvaluesToolStripMenuItem";
			this.eigenvaluesToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.eigenvaluesToolStripMenuItem.Text = "Geometry";
			this.eigenvaluesToolStripMenuItem.Visible = false;
			this.eigenvaluesToolStripMenuItem.Click += new System.EventHandler(this.eigenvaluesToolStripMenuItem_Click);
			// 
			// averageEigenvaluesToolStripMenuItem
			// 
			this.averageEigenvaluesToolStripMenuItem.Name = "averageEigenvaluesToolStripMenuItem";
			this.averageEigenvaluesToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.averageEigenvaluesToolStripMenuItem.Text = "Triangle Edge";
			this.averageEigenvaluesToolStripMenuItem.Visible = false;
			this.averageEigenvaluesToolStripMenuItem.Click += new System.EventHandler(this.averageEigenvaluesToolStripMenuItem_Click);
			// 
			// qEVToolStripMenuItem
			// 
			this.qEVToolStripMenuItem.Name = "qEVToolStripMenuItem";
			this.qEVToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.qEVToolStripMenuItem.Text = "QEV";
			this.qEVToolStripMenuItem.Visible = false;
			this.qEVToolStripMenuItem.Click += new System.EventHandler(this.qEVToolStripMenuItem_Click);
			// 
			// surfaceWithIntensityToolStripMenuItem
			// 
			this.surfaceWithIntensityToolStripMenuItem.Name = "surfaceWithIntensityToolStripMenuItem";
			this.surfaceWithIntensityToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.surfaceWithIntensityToolStripMenuItem.Text = "Surface with Intensity";
			this.surfaceWithIntensityToolStripMenuItem.Click += new System.EventHandler(this.surfaceWithIntensityToolStripMenuItem_Click);
			// 
			// edgeToolStripMenuItem
			// 
			this.edgeToolStripMenuItem.Name = "edgeToolStripMenuItem";
			this.edgeToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.edgeToolStripMenuItem.Text = "Edge";
			this.edgeToolStripMenuItem.Visible = false;
			this.edgeToolStripMenuItem.Click += new System.EventHandler(this.edgeToolStripMenuItem_Click);
			// 
			// debugToolStripMenuItem
			// 
			this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
			this.debugToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.debugToolStripMenuItem.Text = "Debug";
			this.debugToolStripMenuItem.Visible = false;
			this.debugToolStripMenuItem.Click += new System.EventHandler(this.debugToolStripMenuItem_Click);
			// 
			// terraScanNormalVectorToolStripMenuItem1
			// 
			this.terraScanNormalVectorToolStripMenuItem1.Name = "terraScanNormalVectorToolStripMenuItem1";
			this.terraScanNormalVectorToolStripMenuItem1.Size = new System.Drawing.Size(308, 30);
			this.terraScanNormalVectorToolStripMenuItem1.Text = "TerraScan Normal Vector";
			this.terraScanNormalVectorToolStripMenuItem1.Click += new System.EventHandler(this.terraScanNormalVectorToolStripMenuItem1_Click);
			// 
			// rGBIntensityChannelToolStripMenuItem
			// 
			this.rGBIntensityChannelToolStripMenuItem.Name = "rGBIntensityChannelToolStripMenuItem";
			this.rGBIntensityChannelToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.rGBIntensityChannelToolStripMenuItem.Text = "RGB Intensity Channel";
			this.rGBIntensityChannelToolStripMenuItem.Click += new System.EventHandler(this.rGBIntensityChannelToolStripMenuItem1_Click);
			// 
			// terraScanGroupsToolStripMenuItem
			// 
			this.terraScanGroupsToolStripMenuItem.Name = "terraScanGroupsToolStripMenuItem";
			this.terraScanGroupsToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.terraScanGroupsToolStripMenuItem.Text = "TerraScan Groups";
			this.terraScanGroupsToolStripMenuItem.Click += new System.EventHandler(this.terraScanGroupsToolStripMenuItem_Click);
			// 
			// connectivityToolStripMenuItem
			// 
			this.connectivityToolStripMenuItem.Name = "connectivityToolStripMenuItem";
			this.connectivityToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.connectivityToolStripMenuItem.Text = "Connectivity";
			this.connectivityToolStripMenuItem.Visible = false;
			this.connectivityToolStripMenuItem.Click += new System.EventHandler(this.connectivityToolStripMenuItem_Click);
			// 
			// kDistanceToolStripMenuItem
			// 
			this.kDistanceToolStripMenuItem.Name = "kDistanceToolStripMenuItem";
			this.kDistanceToolStripMenuItem.Size = new System.Drawing.Size(308, 30);
			this.kDistanceToolStripMenuItem.Text = "K Distance";
			this.kDistanceToolStripMenuItem.Visible = false;
			this.kDistanceToolStripMenuItem.Click += new System.EventHandler(this.kDistanceToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(344, 6);
			// 
			// createMenuItem
			// 
			this.createMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.densityCrChannelToolStripMenuItem,
            this.surfaceChannelToolStripMenuItem,
            this.rGBChannelToolStripMenuItem,
            this.intensityChannelToolStripMenuItem,
            this.classificationChannelToolStripMenuItem,
            this.trajectoryChannelToolStripMenuItem,
            this.timeStampChannelToolStripMenuItem,
            this.averageIntensityChannelToolStripMenuItem,
            this.averageRGBChannelToolStripMenuItem,
            this.eigenvalueChannelToolStripMenuItem,
            this.averageEigenvalueChannelToolStripMenuItem,
            this.edgeChannelToolStripMenuItem,
            this.terraScanNormalVectorToolStripMenuItem,
            this.terraScanGoupsChannelToolStripMenuItem,
            this.connectivityChannelToolStripMenuItem,
            this.kDistanceChannelToolStripMenuItem,
            this.elevationChannelToolStripMenuItem});
			this.createMenuItem.Name = "createMenuItem";
			this.createMenuItem.Size = new System.Drawing.Size(347, 30);
			this.createMenuItem.Text = "Create";
			// 
			// densityCrChannelToolStripMenuItem
			// 
			this.densityCrChannelToolStripMenuItem.Name = "densityCrChannelToolStripMenuItem";
			this.densityCrChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.densityCrChannelToolStripMenuItem.Text = "Local Density Channel";
			this.densityCrChannelToolStripMenuItem.Click += new System.EventHandler(this.densityCrChannelToolStripMenuItem_Click);
			// 
			// surfaceChannelToolStripMenuItem
			// 
			this.surfaceChannelToolStripMenuItem.Name = "surfaceChannelToolStripMenuItem";
			this.surfaceChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.surfaceChannelToolStripMenuItem.Text = "Surface Channel";
			this.surfaceChannelToolStripMenuItem.Click += new System.EventHandler(this.surfaceChannelToolStripMenuItem_Click);
			// 
			// rGBChannelToolStripMenuItem
			// 
			this.rGBChannelToolStripMenuItem.Name = "rGBChannelToolStripMenuItem";
			this.rGBChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.rGBChannelToolStripMenuItem.Text = "RGB Channel";
			this.rGBChannelToolStripMenuItem.Click += new System.EventHandler(this.rGBChannelToolStripMenuItem_Click);
			// 
			// intensityChannelToolStripMenuItem
			// 
			this.intensityChannelToolStripMenuItem.Name = "intensityChannelToolStripMenuItem";
			this.intensityChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.intensityChannelToolStripMenuItem.Text = "Intensity Channel";
			this.intensityChannelToolStripMenuItem.Click += new System.EventHandler(this.intensityChannelToolStripMenuItem_Click);
			// 
			// classificationChannelToolStripMenuItem
			// 
			this.classificationChannelToolStripMenuItem.Name = "classificationChannelToolStripMenuItem";
			this.classificationChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.classificationChannelToolStripMenuItem.Text = "Classification Channel";
			this.classificationChannelToolStripMenuItem.Click += new System.EventHandler(this.classificationChannelToolStripMenuItem_Click);
			// 
			// trajectoryChannelToolStripMenuItem
			// 
			this.trajectoryChannelToolStripMenuItem.Name = "trajectoryChannelToolStripMenuItem";
			this.trajectoryChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.trajectoryChannelToolStripMenuItem.Text = "Trajectory Channel";
			this.trajectoryChannelToolStripMenuItem.Click += new System.EventHandler(this.trajectoryChannelToolStripMenuItem_Click);
			// 
			// timeStampChannelToolStripMenuItem
			// 
			this.timeStampChannelToolStripMenuItem.Name = "timeStampChannelToolStripMenuItem";
			this.timeStampChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.timeStampChannelToolStripMenuItem.Text = "Time Stamp Channel";
			this.timeStampChannelToolStripMenuItem.Click += new System.EventHandler(this.timeStampChannelToolStripMenuItem_Click);
			// 
			// averageIntensityChannelToolStripMenuItem
			// 
			this.averageIntensityChannelToolStripMenuItem.Name = "averageIntensityChannelToolStripMenuItem";
			this.averageIntensityChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.averageIntensityChannelToolStripMenuItem.Text = "Average Intensity Channel";
			this.averageIntensityChannelToolStripMenuItem.Click += new System.EventHandler(this.averageIntensityChannelToolStripMenuItem_Click);
			// 
			// averageRGBChannelToolStripMenuItem
			// 
			this.averageRGBChannelToolStripMenuItem.Name = "averageRGBChannelToolStripMenuItem";
			this.averageRGBChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.averageRGBChannelToolStripMenuItem.Text = "Average RGB Channel";
			this.averageRGBChannelToolStripMenuItem.Click += new System.EventHandler(this.averageRGBChannelToolStripMenuItem_Click);
			// 
			// eigenvalueChannelToolStripMenuItem
			// 
			this.eigenvalueChannelToolStripMenuItem.Name = "eigenvalueChannelToolStripMenuItem";
			this.eigenvalueChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.eigenvalueChannelToolStripMenuItem.Text = "Geometry Channel";
			this.eigenvalueChannelToolStripMenuItem.Visible = false;
			this.eigenvalueChannelToolStripMenuItem.Click += new System.EventHandler(this.eigenvalueChannelToolStripMenuItem_Click);
			// 
			// averageEigenvalueChannelToolStripMenuItem
			// 
			this.averageEigenvalueChannelToolStripMenuItem.Name = "averageEigenvalueChannelToolStripMenuItem";
			this.averageEigenvalueChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.averageEigenvalueChannelToolStripMenuItem.Text = "Triangle Edge Channel";
			this.averageEigenvalueChannelToolStripMenuItem.Visible = false;
			this.averageEigenvalueChannelToolStripMenuItem.Click += new System.EventHandler(this.averageEigenvalueChannelToolStripMenuItem_Click);
			// 
			// edgeChannelToolStripMenuItem
			// 
			this.edgeChannelToolStripMenuItem.Name = "edgeChannelToolStripMenuItem";
			this.edgeChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.edgeChannelToolStripMenuItem.Text = "Edge Channel";
			this.edgeChannelToolStripMenuItem.Visible = false;
			this.edgeChannelToolStripMenuItem.Click += new System.EventHandler(this.edgeChannelToolStripMenuItem_Click);
			// 
			// terraScanNormalVectorToolStripMenuItem
			// 
			this.terraScanNormalVectorToolStripMenuItem.Name = "terraScanNormalVectorToolStripMenuItem";
			this.terraScanNormalVectorToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.terraScanNormalVectorToolStripMenuItem.Text = "TerraScan Normal Vector";
			this.terraScanNormalVectorToolStripMenuItem.Click += new System.EventHandler(this.terraScanNormalVectorToolStripMenuItem_Click);
			// 
			// terraScanGoupsChannelToolStripMenuItem
			// 
			this.terraScanGoupsChannelToolStripMenuItem.Name = "terraScanGoupsChannelToolStripMenuItem";
			this.terraScanGoupsChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.terraScanGoupsChannelToolStripMenuItem.Text = "TerraScan Goups";
			this.terraScanGoupsChannelToolStripMenuItem.Click += new System.EventHandler(this.terraScanGoupsChannelToolStripMenuItem_Click);
			// 
			// connectivityChannelToolStripMenuItem
			// 
			this.connectivityChannelToolStripMenuItem.Name = "connectivityChannelToolStripMenuItem";
			this.connectivityChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.connectivityChannelToolStripMenuItem.Text = "Connectivity Channel";
			this.connectivityChannelToolStripMenuItem.Visible = false;
			this.connectivityChannelToolStripMenuItem.Click += new System.EventHandler(this.connectivityChannelToolStripMenuItem_Click);
			// 
			// kDistanceChannelToolStripMenuItem
			// 
			this.kDistanceChannelToolStripMenuItem.Name = "kDistanceChannelToolStripMenuItem";
			this.kDistanceChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.kDistanceChannelToolStripMenuItem.Text = "K Distance Channel";
			this.kDistanceChannelToolStripMenuItem.Visible = false;
			this.kDistanceChannelToolStripMenuItem.Click += new System.EventHandler(this.kDistanceChannelToolStripMenuItem_Click);
			// 
			// elevationChannelToolStripMenuItem
			// 
			this.elevationChannelToolStripMenuItem.Name = "elevationChannelToolStripMenuItem";
			this.elevationChannelToolStripMenuItem.Size = new System.Drawing.Size(301, 30);
			this.elevationChannelToolStripMenuItem.Text = "Elevation Channel";
			this.elevationChannelToolStripMenuItem.Click += new System.EventHandler(this.elevationChannelToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(344, 6);
			// 
			// updateToolStripMenuItem
			// 
			this.updateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reconvertProjectToolStripMenuItem});
			this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
			this.updateToolStripMenuItem.Size = new System.Drawing.Size(347, 30);
			this.updateToolStripMenuItem.Text = "Update";
			// 
			// reconvertProjectToolStripMenuItem
			// 
			this.reconvertProjectToolStripMenuItem.Name = "reconvertProjectToolStripMenuItem";
			this.reconvertProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
			this.reconvertProjectToolStripMenuItem.Text = "Reconvert project";
			this.reconvertProjectToolStripMenuItem.Click += new System.EventHandler(this.reconvertProjectToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(347, 30);
			this.settingsToolStripMenuItem.Text = "Settings";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(344, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(347, 30);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// vectorsToolStripMenuItem
			// 
			this.vectorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importObjModelToolStripMenuItem,
            this.importSurfaceModelToolStripMenuItem,
            this.clearModelsToolStripMenuItem,
            this.importRawTetrahedrawModelToolStripMenuItem});
			this.vectorsToolStripMenuItem.Name = "vectorsToolStripMenuItem";
			this.vectorsToolStripMenuItem.Size = new System.Drawing.Size(82, 29);
			this.vectorsToolStripMenuItem.Text = "Vectors";
			// 
			// importObjModelToolStripMenuItem
			// 
			this.importObjModelToolStripMenuItem.Name = "importObjModelToolStripMenuItem";
			this.importObjModelToolStripMenuItem.Size = new System.Drawing.Size(452, 30);
			this.importObjModelToolStripMenuItem.Text = "Import Textured Triangles (Wave Front) - beta";
			this.importObjModelToolStripMenuItem.Click += new System.EventHandler(this.importObjModelToolStripMenuItem_Click);
			// 
			// importSurfaceModelToolStripMenuItem
			// 
			this.importSurfaceModelToolStripMenuItem.Name = "importSurfaceModelToolStripMenuItem";
			this.importSurfaceModelToolStripMenuItem.Size = new System.Drawing.Size(452, 30);
			this.importSurfaceModelToolStripMenuItem.Text = "Import Surface Model (Wave Front) - beta";
			this.importSurfaceModelToolStripMenuItem.Visible = false;
			this.importSurfaceModelToolStripMenuItem.Click += new System.EventHandler(this.importSurfaceModelToolStripMenuItem_Click);
			// 
			// clearModelsToolStripMenuItem
			// 
			this.clearModelsToolStripMenuItem.Name = "clearModelsToolStripMenuItem";
			this.clearModelsToolStripMenuItem.Size = new System.Drawing.Size(452, 30);
			this.clearModelsToolStripMenuItem.Text = "Clear Models";
			this.clearModelsToolStripMenuItem.Click += new System.EventHandler(this.clearModelsToolStripMenuItem_Click);
			// 
			// importRawTetrahedrawModelToolStripMenuItem
			// 
			this.importRawTetrahedrawModelToolStripMenuItem.Name = "importRawTetrahedrawModelToolStripMenuItem";
			this.importRawTetrahedrawModelToolStripMenuItem.Size = new System.Drawing.Size(452, 30);
			this.importRawTetrahedrawModelToolStripMenuItem.Text = "Import Raw Tetrahedraw Model";
			this.importRawTetrahedrawModelToolStripMenuItem.Visible = false;
			this.importRawTetrahedrawModelToolStripMenuItem.Click += new System.EventHandler(this.importRawTetrahedrawModelToolStripMenuItem_Click);
			// 
			// pointsToolStripMenuItem
			// 
			this.pointsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveRecordedPointsToolStripMenuItem,
            this.clearSelectionToolStripMenuItem,
            this.identifyShapeToolStripMenuItem,
            this.exportAllShapesToolStripMenuItem,
            this.importShapesToolStripMenuItem,
            this.createVisualizationTrajectoryToolStripMenuItem,
            this.selectShapeToolStripMenuItem,
            this.digitizeModeToolStripMenuItem,
            this.interpretPointToolStripMenuItem,
            this.importShapeFilesToolStripMenuItem,
            this.importTetraHedraModelToolStripMenuItem,
            this.convertRawModelToolStripMenuItem,
            this.closeShapeToolStripMenuItem});
			this.pointsToolStripMenuItem.Name = "pointsToolStripMenuItem";
			this.pointsToolStripMenuItem.Size = new System.Drawing.Size(72, 29);
			this.pointsToolStripMenuItem.Text = "Points";
			// 
			// saveRecordedPointsToolStripMenuItem
			// 
			this.saveRecordedPointsToolStripMenuItem.Name = "saveRecordedPointsToolStripMenuItem";
			this.saveRecordedPointsToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.saveRecordedPointsToolStripMenuItem.Text = "Export Shape <e> / <dclick right button>";
			this.saveRecordedPointsToolStripMenuItem.Visible = false;
			this.saveRecordedPointsToolStripMenuItem.Click += new System.EventHandler(this.saveRecordedPointsToolStripMenuItem_Click);
			// 
			// clearSelectionToolStripMenuItem
			// 
			this.clearSelectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeToolStripMenuItem,
            this.allToolStripMenuItem});
			this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
			this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.clearSelectionToolStripMenuItem.Text = "Clear Shape";
			// 
			// activeToolStripMenuItem
			// 
			this.activeToolStripMenuItem.Name = "activeToolStripMenuItem";
			this.activeToolStripMenuItem.Size = new System.Drawing.Size(144, 30);
			this.activeToolStripMenuItem.Text = "Active";
			this.activeToolStripMenuItem.Click += new System.EventHandler(this.activeToolStripMenuItem_Click);
			// 
			// allToolStripMenuItem
			// 
			this.allToolStripMenuItem.Name = "allToolStripMenuItem";
			this.allToolStripMenuItem.Size = new System.Drawing.Size(144, 30);
			this.allToolStripMenuItem.Text = "All";
			this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
			// 
			// identifyShapeToolStripMenuItem
			// 
			this.identifyShapeToolStripMenuItem.Name = "identifyShapeToolStripMenuItem";
			this.identifyShapeToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.identifyShapeToolStripMenuItem.Text = "Identify Shape <p>";
			this.identifyShapeToolStripMenuItem.Visible = false;
			this.identifyShapeToolStripMenuItem.Click += new System.EventHandler(this.identifyShapeToolStripMenuItem_Click);
			// 
			// exportAllShapesToolStripMenuItem
			// 
			this.exportAllShapesToolStripMenuItem.Name = "exportAllShapesToolStripMenuItem";
			this.exportAllShapesToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.exportAllShapesToolStripMenuItem.Text = "Export all Shapes";
			this.exportAllShapesToolStripMenuItem.Click += new System.EventHandler(this.exportAllShapesToolStripMenuItem_Click);
			// 
			// importShapesToolStripMenuItem
			// 
			this.importShapesToolStripMenuItem.Name = "importShapesToolStripMenuItem";
			this.importShapesToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.importShapesToolStripMenuItem.Text = "Import Shapes";
			this.importShapesToolStripMenuItem.Click += new System.EventHandler(this.importShapesToolStripMenuItem_Click);
			// 
			// createVisualizationTrajectoryToolStripMenuItem
			// 
			this.createVisualizationTrajectoryToolStripMenuItem.Name = "createVisualizationTrajectoryToolStripMenuItem";
			this.createVisualizationTrajectoryToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.createVisualizationTrajectoryToolStripMenuItem.Text = "CreateVisualization Trajectory";
			this.createVisualizationTrajectoryToolStripMenuItem.Click += new System.EventHandler(this.createVisualizationTrajectoryToolStripMenuItem_Click);
			// 
			// selectShapeToolStripMenuItem
			// 
			this.selectShapeToolStripMenuItem.Name = "selectShapeToolStripMenuItem";
			this.selectShapeToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.selectShapeToolStripMenuItem.Text = "Select Shape";
			this.selectShapeToolStripMenuItem.Click += new System.EventHandler(this.selectShapeToolStripMenuItem_Click);
			// 
			// digitizeModeToolStripMenuItem
			// 
			this.digitizeModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singlePointToolStripMenuItem,
            this.chainToolStripMenuItem});
			this.digitizeModeToolStripMenuItem.Name = "digitizeModeToolStripMenuItem";
			this.digitizeModeToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.digitizeModeToolStripMenuItem.Text = "Digitize Mode";
			// 
			// singlePointToolStripMenuItem
			// 
			this.singlePointToolStripMenuItem.Name = "singlePointToolStripMenuItem";
			this.singlePointToolStripMenuItem.Size = new System.Drawing.Size(189, 30);
			this.singlePointToolStripMenuItem.Text = "Single Point";
			this.singlePointToolStripMenuItem.Click += new System.EventHandler(this.singlePointToolStripMenuItem_Click);
			// 
			// chainToolStripMenuItem
			// 
			this.chainToolStripMenuItem.Checked = true;
			this.chainToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chainToolStripMenuItem.Name = "chainToolStripMenuItem";
			this.chainToolStripMenuItem.Size = new System.Drawing.Size(189, 30);
			this.chainToolStripMenuItem.Text = "Chain";
			this.chainToolStripMenuItem.Click += new System.EventHandler(this.chainToolStripMenuItem_Click);
			// 
			// interpretPointToolStripMenuItem
			// 
			this.interpretPointToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.betweenLastTwoPointsToolStripMenuItem,
            this.inTheMiddleOfTheSegmentToolStripMenuItem});
			this.interpretPointToolStripMenuItem.Name = "interpretPointToolStripMenuItem";
			this.interpretPointToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.interpretPointToolStripMenuItem.Text = "Interpret Point";
			// 
			// betweenLastTwoPointsToolStripMenuItem
			// 
			this.betweenLastTwoPointsToolStripMenuItem.Name = "betweenLastTwoPointsToolStripMenuItem";
			this.betweenLastTwoPointsToolStripMenuItem.Size = new System.Drawing.Size(327, 30);
			this.betweenLastTwoPointsToolStripMenuItem.Text = "Between last two points <d>";
			this.betweenLastTwoPointsToolStripMenuItem.Click += new System.EventHandler(this.betweenLastTwoPointsToolStripMenuItem_Click);
			// 
			// inTheMiddleOfTheSegmentToolStripMenuItem
			// 
			this.inTheMiddleOfTheSegmentToolStripMenuItem.Name = "inTheMiddleOfTheSegmentToolStripMenuItem";
			this.inTheMiddleOfTheSegmentToolStripMenuItem.Size = new System.Drawing.Size(327, 30);
			this.inTheMiddleOfTheSegmentToolStripMenuItem.Text = "In the middle of the segment";
			this.inTheMiddleOfTheSegmentToolStripMenuItem.Click += new System.EventHandler(this.inTheMiddleOfTheSegmentToolStripMenuItem_Click);
			// 
			// importShapeFilesToolStripMenuItem
			// 
			this.importShapeFilesToolStripMenuItem.Name = "importShapeFilesToolStripMenuItem";
			this.importShapeFilesToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.importShapeFilesToolStripMenuItem.Text = "Import Shape Files";
			this.importShapeFilesToolStripMenuItem.Click += new System.EventHandler(this.importShapeFilesToolStripMenuItem_Click);
			// 
			// importTetraHedraModelToolStripMenuItem
			// 
			this.importTetraHedraModelToolStripMenuItem.Name = "importTetraHedraModelToolStripMenuItem";
			this.importTetraHedraModelToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.importTetraHedraModelToolStripMenuItem.Text = "Import TetraHedra Model";
			this.importTetraHedraModelToolStripMenuItem.Visible = false;
			this.importTetraHedraModelToolStripMenuItem.Click += new System.EventHandler(this.importTetraHedraModelToolStripMenuItem_Click);
			// 
			// convertRawModelToolStripMenuItem
			// 
			this.convertRawModelToolStripMenuItem.Name = "convertRawModelToolStripMenuItem";
			this.convertRawModelToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.convertRawModelToolStripMenuItem.Text = "Convert Raw Model";
			this.convertRawModelToolStripMenuItem.Visible = false;
			this.convertRawModelToolStripMenuItem.Click += new System.EventHandler(this.convertRawModelToolStripMenuItem_Click);
			// 
			// closeShapeToolStripMenuItem
			// 
			this.closeShapeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLineStringToolStripMenuItem,
            this.closedLineStringToolStripMenuItem,
            this.filledPolygonToolStripMenuItem});
			this.closeShapeToolStripMenuItem.Name = "closeShapeToolStripMenuItem";
			this.closeShapeToolStripMenuItem.Size = new System.Drawing.Size(425, 30);
			this.closeShapeToolStripMenuItem.Text = "Close Shape";
			// 
			// openLineStringToolStripMenuItem
			// 
			this.openLineStringToolStripMenuItem.Name = "openLineStringToolStripMenuItem";
			this.openLineStringToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.openLineStringToolStripMenuItem.Text = "Open LineString <E>";
			this.openLineStringToolStripMenuItem.Click += new System.EventHandler(this.openLineStringToolStripMenuItem_Click);
			// 
			// closedLineStringToolStripMenuItem
			// 
			this.closedLineStringToolStripMenuItem.Name = "closedLineStringToolStripMenuItem";
			this.closedLineStringToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.closedLineStringToolStripMenuItem.Text = "Closed LineString <S>";
			this.closedLineStringToolStripMenuItem.Click += new System.EventHandler(this.closedLineStringToolStripMenuItem_Click);
			// 
			// filledPolygonToolStripMenuItem
			// 
			this.filledPolygonToolStripMenuItem.Name = "filledPolygonToolStripMenuItem";
			this.filledPolygonToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.filledPolygonToolStripMenuItem.Text = "Filled Polygon <P>";
			this.filledPolygonToolStripMenuItem.Click += new System.EventHandler(this.filledPolygonToolStripMenuItem_Click);
			// 
			// renderingToolStripMenuItem
			// 
			this.renderingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transparentToolStripMenuItem,
            this.hiresStillImageRenderToolStripMenuItem,
            this.treeOnlyToolStripMenuItem});
			this.renderingToolStripMenuItem.Name = "renderingToolStripMenuItem";
			this.renderingToolStripMenuItem.Size = new System.Drawing.Size(104, 29);
			this.renderingToolStripMenuItem.Text = "Rendering";
			// 
			// transparentToolStripMenuItem
			// 
			this.transparentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.dimmedToolStripMenuItem,
            this.blackToolStripMenuItem,
            this.transparentToolStripMenuItem1});
			this.transparentToolStripMenuItem.Name = "transparentToolStripMenuItem";
			this.transparentToolStripMenuItem.Size = new System.Drawing.Size(277, 30);
			this.transparentToolStripMenuItem.Text = "Show Inverse Surfaces";
			this.transparentToolStripMenuItem.Visible = false;
			// 
			// normalToolStripMenuItem
			// 
			this.normalToolStripMenuItem.Checked = true;
			this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
			this.normalToolStripMenuItem.Size = new System.Drawing.Size(256, 30);
			this.normalToolStripMenuItem.Text = "Normal";
			this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
			// 
			// dimmedToolStripMenuItem
			// 
			this.dimmedToolStripMenuItem.Name = "dimmedToolStripMenuItem";
			this.dimmedToolStripMenuItem.Size = new System.Drawing.Size(256, 30);
			this.dimmedToolStripMenuItem.Text = "Dimmed";
			this.dimmedToolStripMenuItem.Click += new System.EventHandler(this.dimmedToolStripMenuItem_Click);
			// 
			// blackToolStripMenuItem
			// 
			this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
			this.blackToolStripMenuItem.Size = new System.Drawing.Size(256, 30);
			this.blackToolStripMenuItem.Text = "Black";
			this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
			// 
			// transparentToolStripMenuItem1
			// 
			this.transparentToolStripMenuItem1.Name = "transparentToolStripMenuItem1";
			this.transparentToolStripMenuItem1.Size = new System.Drawing.Size(256, 30);
			this.transparentToolStripMenuItem1.Text = "Transparent <enter>";
			this.transparentToolStripMenuItem1.Click += new System.EventHandler(this.transparentToolStripMenuItem1_Click);
			// 
			// hiresStillImageRenderToolStripMenuItem
			// 
			this.hiresStillImageRenderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
			this.hiresStillImageRenderToolStripMenuItem.Name = "hiresStillImageRenderToolStripMenuItem";
			this.hiresStillImageRenderToolStripMenuItem.Size = new System.Drawing.Size(277, 30);
			this.hiresStillImageRenderToolStripMenuItem.Text = "Hires still image render";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(156, 30);
			this.toolStripMenuItem4.Text = "#1 <1>";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(156, 30);
			this.toolStripMenuItem5.Text = "#2 <2>";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(156, 30);
			this.toolStripMenuItem6.Text = "#3 <3>";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(156, 30);
			this.toolStripMenuItem7.Text = "#4 <4>";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
			// 
			// treeOnlyToolStripMenuItem
			// 
			this.treeOnlyToolStripMenuItem.Name = "treeOnlyToolStripMenuItem";
			this.treeOnlyToolStripMenuItem.Size = new System.Drawing.Size(277, 30);
			this.treeOnlyToolStripMenuItem.Text = "Tree only";
			this.treeOnlyToolStripMenuItem.Click += new System.EventHandler(this.treeOnlyToolStripMenuItem_Click);
			// 
			// cameraToolStripMenuItem
			// 
			this.cameraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockHorizonToolStripMenuItem,
            this.recordViewToolStripMenuItem,
            this.recordResetToolStripMenuItem,
            this.takeASnapshotToolStripMenuItem,
            this.createAHiresSnapshotiToolStripMenuItem,
            this.attachToTrajectoryToolStripMenuItem,
            this.detachToolStripMenuItem,
            this.reattachToolStripMenuItem,
            this.fitViewdclickWheelButtonToolStripMenuItem,
            this.resetZoomAndPerspectiveToolStripMenuItem,
            this.useTopDownViewOnAttachToolStripMenuItem,
            this.automaticMovementToolStripMenuItem,
            this.positionToolStripMenuItem,
            this.defineCrossSectionToolStripMenuItem,
            this.kViewToolStripMenuItem,
            this.lockElevationToPointsToolStripMenuItem,
            this.defineMappingCrossSectionToolStripMenuItem,
            this.clipToolStripMenuItem});
			this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
			this.cameraToolStripMenuItem.Size = new System.Drawing.Size(84, 29);
			this.cameraToolStripMenuItem.Text = "Camera";
			// 
			// lockHorizonToolStripMenuItem
			// 
			this.lockHorizonToolStripMenuItem.Checked = true;
			this.lockHorizonToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lockHorizonToolStripMenuItem.Name = "lockHorizonToolStripMenuItem";
			this.lockHorizonToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.lockHorizonToolStripMenuItem.Text = "Lock Horizon";
			this.lockHorizonToolStripMenuItem.Visible = false;
			this.lockHorizonToolStripMenuItem.Click += new System.EventHandler(this.lockHorizonToolStripMenuItem_Click);
			// 
			// recordViewToolStripMenuItem
			// 
			this.recordViewToolStripMenuItem.Name = "recordViewToolStripMenuItem";
			this.recordViewToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.recordViewToolStripMenuItem.Text = "Record view <r>";
			this.recordViewToolStripMenuItem.Click += new System.EventHandler(this.recordViewToolStripMenuItem_Click);
			// 
			// recordResetToolStripMenuItem
			// 
			this.recordResetToolStripMenuItem.Name = "recordResetToolStripMenuItem";
			this.recordResetToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.recordResetToolStripMenuItem.Text = "Record reset";
			this.recordResetToolStripMenuItem.Click += new System.EventHandler(this.recordResetToolStripMenuItem_Click);
			// 
			// takeASnapshotToolStripMenuItem
			// 
			this.takeASnapshotToolStripMenuItem.Name = "takeASnapshotToolStripMenuItem";
			this.takeASnapshotToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.takeASnapshotToolStripMenuItem.Text = "Take a snapshot <s>";
			this.takeASnapshotToolStripMenuItem.Click += new System.EventHandler(this.takeASnapshotToolStripMenuItem_Click);
			// 
			// createAHiresSnapshotiToolStripMenuItem
			// 
			this.createAHiresSnapshotiToolStripMenuItem.Name = "createAHiresSnapshotiToolStripMenuItem";
			this.createAHiresSnapshotiToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.createAHiresSnapshotiToolStripMenuItem.Text = "Create a hires snapshot <i>";
			this.createAHiresSnapshotiToolStripMenuItem.Click += new System.EventHandler(this.createAHiresSnapshotiToolStripMenuItem_Click);
			// 
			// attachToTrajectoryToolStripMenuItem
			// 
			this.attachToTrajectoryToolStripMenuItem.Name = "attachToTrajectoryToolStripMenuItem";
			this.attachToTrajectoryToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.attachToTrajectoryToolStripMenuItem.Text = "Attach to Trajectory";
			this.attachToTrajectoryToolStripMenuItem.Click += new System.EventHandler(this.attachToTrajectoryToolStripMenuItem_Click);
			// 
			// detachToolStripMenuItem
			// 
			this.detachToolStripMenuItem.Name = "detachToolStripMenuItem";
			this.detachToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.detachToolStripMenuItem.Text = "Detach";
			this.detachToolStripMenuItem.Click += new System.EventHandler(this.detachToolStripMenuItem_Click);
			// 
			// reattachToolStripMenuItem
			// 
			this.reattachToolStripMenuItem.Name = "reattachToolStripMenuItem";
			this.reattachToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.reattachToolStripMenuItem.Text = "Re-Attach";
			this.reattachToolStripMenuItem.Click += new System.EventHandler(this.reattachToolStripMenuItem_Click);
			// 
			// fitViewdclickWheelButtonToolStripMenuItem
			// 
			this.fitViewdclickWheelButtonToolStripMenuItem.Name = "fitViewdclickWheelButtonToolStripMenuItem";
			this.fitViewdclickWheelButtonToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.fitViewdclickWheelButtonToolStripMenuItem.Text = "Fit view <dclick wheel button>";
			this.fitViewdclickWheelButtonToolStripMenuItem.Click += new System.EventHandler(this.fitViewdclickWheelButtonToolStripMenuItem_Click);
			// 
			// resetZoomAndPerspectiveToolStripMenuItem
			// 
			this.resetZoomAndPerspectiveToolStripMenuItem.Name = "resetZoomAndPerspectiveToolStripMenuItem";
			this.resetZoomAndPerspectiveToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.resetZoomAndPerspectiveToolStripMenuItem.Text = "Remove Clip<esc>";
			this.resetZoomAndPerspectiveToolStripMenuItem.Click += new System.EventHandler(this.resetZoomAndPerspectiveToolStripMenuItem_Click);
			// 
			// useTopDownViewOnAttachToolStripMenuItem
			// 
			this.useTopDownViewOnAttachToolStripMenuItem.Name = "useTopDownViewOnAttachToolStripMenuItem";
			this.useTopDownViewOnAttachToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.useTopDownViewOnAttachToolStripMenuItem.Text = "Use Top-Down view on Attach";
			this.useTopDownViewOnAttachToolStripMenuItem.Click += new System.EventHandler(this.useTopDownViewOnAttachToolStripMenuItem_Click);
			// 
			// automaticMovementToolStripMenuItem
			// 
			this.automaticMovementToolStripMenuItem.Name = "automaticMovementToolStripMenuItem";
			this.automaticMovementToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.automaticMovementToolStripMenuItem.Text = "Automatic Movement <a>";
			this.automaticMovementToolStripMenuItem.Click += new System.EventHandler(this.automaticMovementToolStripMenuItem_Click);
			// 
			// positionToolStripMenuItem
			// 
			this.positionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.saveToolStripMenuItem});
			this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
			this.positionToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.positionToolStripMenuItem.Text = "Position";
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Size = new System.Drawing.Size(155, 30);
			this.restoreToolStripMenuItem.Text = "Restore";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(155, 30);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// defineCrossSectionToolStripMenuItem
			// 
			this.defineCrossSectionToolStripMenuItem.Name = "defineCrossSectionToolStripMenuItem";
			this.defineCrossSectionToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.defineCrossSectionToolStripMenuItem.Text = "Define Cross Section";
			this.defineCrossSectionToolStripMenuItem.Click += new System.EventHandler(this.defineCrossSectionToolStripMenuItem_Click);
			// 
			// kViewToolStripMenuItem
			// 
			this.kViewToolStripMenuItem.Name = "kViewToolStripMenuItem";
			this.kViewToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.kViewToolStripMenuItem.Text = "Toggle Single/Dual View Mode <shift + esc>";
			this.kViewToolStripMenuItem.Click += new System.EventHandler(this.kViewToolStripMenuItem_Click);
			// 
			// lockElevationToPointsToolStripMenuItem
			// 
			this.lockElevationToPointsToolStripMenuItem.CheckOnClick = true;
			this.lockElevationToPointsToolStripMenuItem.Name = "lockElevationToPointsToolStripMenuItem";
			this.lockElevationToPointsToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.lockElevationToPointsToolStripMenuItem.Text = "Attach Camera to Points <shift + A>";
			// 
			// defineMappingCrossSectionToolStripMenuItem
			// 
			this.defineMappingCrossSectionToolStripMenuItem.Name = "defineMappingCrossSectionToolStripMenuItem";
			this.defineMappingCrossSectionToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.defineMappingCrossSectionToolStripMenuItem.Text = "Define Mapping Cross Section";
			this.defineMappingCrossSectionToolStripMenuItem.Click += new System.EventHandler(this.defineMappingCrossSectionToolStripMenuItem_Click);
			// 
			// clipToolStripMenuItem
			// 
			this.clipToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setFrontClipToolStripMenuItem,
            this.setBackClipToolStripMenuItem,
            this.resetClipToolStripMenuItem});
			this.clipToolStripMenuItem.Name = "clipToolStripMenuItem";
			this.clipToolStripMenuItem.Size = new System.Drawing.Size(449, 30);
			this.clipToolStripMenuItem.Text = "Clip";
			// 
			// setFrontClipToolStripMenuItem
			// 
			this.setFrontClipToolStripMenuItem.Name = "setFrontClipToolStripMenuItem";
			this.setFrontClipToolStripMenuItem.Size = new System.Drawing.Size(243, 30);
			this.setFrontClipToolStripMenuItem.Text = "Set Front Clip <C>";
			this.setFrontClipToolStripMenuItem.Click += new System.EventHandler(this.setFrontClipToolStripMenuItem_Click);
			// 
			// setBackClipToolStripMenuItem
			// 
			this.setBackClipToolStripMenuItem.Name = "setBackClipToolStripMenuItem";
			this.setBackClipToolStripMenuItem.Size = new System.Drawing.Size(243, 30);
			this.setBackClipToolStripMenuItem.Text = "Set Back Clip <U>";
			this.setBackClipToolStripMenuItem.Click += new System.EventHandler(this.setBackClipToolStripMenuItem_Click);
			// 
			// resetClipToolStripMenuItem
			// 
			this.resetClipToolStripMenuItem.Name = "resetClipToolStripMenuItem";
			this.resetClipToolStripMenuItem.Size = new System.Drawing.Size(243, 30);
			this.resetClipToolStripMenuItem.Text = "Reset Clip <Esc>";
			this.resetClipToolStripMenuItem.Click += new System.EventHandler(this.resetClipToolStripMenuItem_Click);
			// 
			// controlsToolStripMenuItem
			// 
			this.controlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mouseWheelOperationModeToolStripMenuItem});
			this.controlsToolStripMenuItem.Name = "controlsToolStripMenuItem";
			this.controlsToolStripMenuItem.Size = new System.Drawing.Size(91, 29);
			this.controlsToolStripMenuItem.Text = "Controls";
			// 
			// mouseWheelOperationModeToolStripMenuItem
			// 
			this.mouseWheelOperationModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomToolStripMenuItem,
            this.elevationHighlightToolStripMenuItem});
			this.mouseWheelOperationModeToolStripMenuItem.Name = "mouseWheelOperationModeToolStripMenuItem";
			this.mouseWheelOperationModeToolStripMenuItem.Size = new System.Drawing.Size(383, 30);
			this.mouseWheelOperationModeToolStripMenuItem.Text = "Mouse Wheel Operation Mode <w>";
			// 
			// zoomToolStripMenuItem
			// 
			this.zoomToolStripMenuItem.Checked = true;
			this.zoomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
			this.zoomToolStripMenuItem.Size = new System.Drawing.Size(245, 30);
			this.zoomToolStripMenuItem.Text = "Zoom/Move";
			this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
			// 
			// elevationHighlightToolStripMenuItem
			// 
			this.elevationHighlightToolStripMenuItem.Name = "elevationHighlightToolStripMenuItem";
			this.elevationHighlightToolStripMenuItem.Size = new System.Drawing.Size(245, 30);
			this.elevationHighlightToolStripMenuItem.Text = "Elevation Highlight";
			this.elevationHighlightToolStripMenuItem.Click += new System.EventHandler(this.elevationHighlightToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem,
            this.projectInfoToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(238, 30);
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(238, 30);
			this.aboutToolStripMenuItem.Text = "About TerraStereo";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// projectInfoToolStripMenuItem
			// 
			this.projectInfoToolStripMenuItem.Name = "projectInfoToolStripMenuItem";
			this.projectInfoToolStripMenuItem.Size = new System.Drawing.Size(238, 30);
			this.projectInfoToolStripMenuItem.Text = "Project Info";
			this.projectInfoToolStripMenuItem.Click += new System.EventHandler(this.projectInfoToolStripMenuItem_Click);
			// 
			// debugToolStripMenuItem1
			// 
			this.debugToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableProgilingToolStripMenuItem,
            this.getTrianglesToolStripMenuItem,
            this.stripIndexesToolStripMenuItem});
			this.debugToolStripMenuItem1.Name = "debugToolStripMenuItem1";
			this.debugToolStripMenuItem1.Size = new System.Drawing.Size(78, 29);
			this.debugToolStripMenuItem1.Text = "Debug";
			this.debugToolStripMenuItem1.Visible = false;
			// 
			// enableProgilingToolStripMenuItem
			// 
			this.enableProgilingToolStripMenuItem.Name = "enableProgilingToolStripMenuItem";
			this.enableProgilingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt;
			this.enableProgilingToolStripMenuItem.Size = new System.Drawing.Size(279, 30);
			this.enableProgilingToolStripMenuItem.Text = "Enable profiling";
			this.enableProgilingToolStripMenuItem.Click += new System.EventHandler(this.enableProgilingToolStripMenuItem_Click);
			// 
			// getTrianglesToolStripMenuItem
			// 
			this.getTrianglesToolStripMenuItem.Name = "getTrianglesToolStripMenuItem";
			this.getTrianglesToolStripMenuItem.Size = new System.Drawing.Size(279, 30);
			this.getTrianglesToolStripMenuItem.Text = "Get Triangles";
			this.getTrianglesToolStripMenuItem.Click += new System.EventHandler(this.getTrianglesToolStripMenuItem_Click);
			// 
			// stripIndexesToolStripMenuItem
			// 
			this.stripIndexesToolStripMenuItem.Name = "stripIndexesToolStripMenuItem";
			this.stripIndexesToolStripMenuItem.Size = new System.Drawing.Size(279, 30);
			this.stripIndexesToolStripMenuItem.Text = "Strip Indexes ";
			this.stripIndexesToolStripMenuItem.Click += new System.EventHandler(this.stripIndexesToolStripMenuItem_Click);
			// 
			// stereoImageReferenceToolStripMenuItem
			// 
			this.stereoImageReferenceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectViewPointToolStripMenuItem});
			this.stereoImageReferenceToolStripMenuItem.Name = "stereoImageReferenceToolStripMenuItem";
			this.stereoImageReferenceToolStripMenuItem.Size = new System.Drawing.Size(210, 29);
			this.stereoImageReferenceToolStripMenuItem.Text = "Stereo Image Reference";
			this.stereoImageReferenceToolStripMenuItem.Visible = false;
			// 
			// selectViewPointToolStripMenuItem
			// 
			this.selectViewPointToolStripMenuItem.Name = "selectViewPointToolStripMenuItem";
			this.selectViewPointToolStripMenuItem.Size = new System.Drawing.Size(229, 30);
			this.selectViewPointToolStripMenuItem.Text = "Select View Point";
			this.selectViewPointToolStripMenuItem.Visible = false;
			this.selectViewPointToolStripMenuItem.Click += new System.EventHandler(this.selectViewPointToolStripMenuItem_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// trackBarPointSize
			// 
			this.trackBarPointSize.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarPointSize.LargeChange = 2000;
			this.trackBarPointSize.Location = new System.Drawing.Point(115, 45);
			this.trackBarPointSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarPointSize.Maximum = 1000000;
			this.trackBarPointSize.Name = "trackBarPointSize";
			this.trackBarPointSize.Size = new System.Drawing.Size(90, 69);
			this.trackBarPointSize.TabIndex = 23;
			this.trackBarPointSize.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarPointSize.Value = 10000;
			this.trackBarPointSize.Scroll += new System.EventHandler(this.trackBarPointSize_Scroll);
			// 
			// trackBarMovementSpeed
			// 
			this.trackBarMovementSpeed.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarMovementSpeed.LargeChange = 2000;
			this.trackBarMovementSpeed.Location = new System.Drawing.Point(9, 45);
			this.trackBarMovementSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarMovementSpeed.Maximum = 100;
			this.trackBarMovementSpeed.Minimum = 1;
			this.trackBarMovementSpeed.Name = "trackBarMovementSpeed";
			this.trackBarMovementSpeed.Size = new System.Drawing.Size(90, 69);
			this.trackBarMovementSpeed.TabIndex = 25;
			this.trackBarMovementSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarMovementSpeed.Value = 30;
			this.trackBarMovementSpeed.Scroll += new System.EventHandler(this.trackBarMovementSpeed_Scroll);
			// 
			// tabLayers
			// 
			this.tabLayers.Controls.Add(this.tabPageDisplay);
			this.tabLayers.Controls.Add(this.tabPageChannel);
			this.tabLayers.Controls.Add(this.tabPageTrj);
			this.tabLayers.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabLayers.HotTrack = true;
			this.tabLayers.Location = new System.Drawing.Point(0, 644);
			this.tabLayers.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabLayers.Name = "tabLayers";
			this.tabLayers.SelectedIndex = 0;
			this.tabLayers.Size = new System.Drawing.Size(1399, 177);
			this.tabLayers.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabLayers.TabIndex = 3;
			// 
			// tabPageDisplay
			// 
			this.tabPageDisplay.Controls.Add(this.flowLayoutPanel10);
			this.tabPageDisplay.Location = new System.Drawing.Point(4, 29);
			this.tabPageDisplay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabPageDisplay.Name = "tabPageDisplay";
			this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabPageDisplay.Size = new System.Drawing.Size(1391, 144);
			this.tabPageDisplay.TabIndex = 9;
			this.tabPageDisplay.Text = "Display";
			this.tabPageDisplay.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel10
			// 
			this.flowLayoutPanel10.Controls.Add(this.groupBoxFitView);
			this.flowLayoutPanel10.Controls.Add(this.groupBox1);
			this.flowLayoutPanel10.Controls.Add(this.groupBox2);
			this.flowLayoutPanel10.Controls.Add(this.groupBoxViewLock);
			this.flowLayoutPanel10.Controls.Add(this.groupBox3);
			this.flowLayoutPanel10.Controls.Add(this.groupBoxStereo);
			this.flowLayoutPanel10.Controls.Add(this.groupBox4);
			this.flowLayoutPanel10.Controls.Add(this.trackBarStereoDepth);
			this.flowLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 5);
			this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.flowLayoutPanel10.Name = "flowLayoutPanel10";
			this.flowLayoutPanel10.Size = new System.Drawing.Size(1385, 134);
			this.flowLayoutPanel10.TabIndex = 0;
			// 
			// groupBoxFitView
			// 
			this.groupBoxFitView.Controls.Add(this.comboBoxScene);
			this.groupBoxFitView.Controls.Add(this.comboBoxOrientation);
			this.groupBoxFitView.Controls.Add(this.buttonFit);
			this.groupBoxFitView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFitView.Location = new System.Drawing.Point(3, 5);
			this.groupBoxFitView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxFitView.Name = "groupBoxFitView";
			this.groupBoxFitView.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxFitView.Size = new System.Drawing.Size(120, 123);
			this.groupBoxFitView.TabIndex = 0;
			this.groupBoxFitView.TabStop = false;
			this.groupBoxFitView.Text = "View";
			// 
			// comboBoxScene
			// 
			this.comboBoxScene.FormattingEnabled = true;
			this.comboBoxScene.Items.AddRange(new object[] {
            "Indoor",
            "Street",
            "Aerial"});
			this.comboBoxScene.Location = new System.Drawing.Point(9, 56);
			this.comboBoxScene.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.comboBoxScene.Name = "comboBoxScene";
			this.comboBoxScene.Size = new System.Drawing.Size(103, 28);
			this.comboBoxScene.TabIndex = 9;
			this.comboBoxScene.SelectedIndexChanged += new System.EventHandler(this.comboBoxScene_SelectedIndexChanged);
			// 
			// comboBoxOrientation
			// 
			this.comboBoxOrientation.FormattingEnabled = true;
			this.comboBoxOrientation.Items.AddRange(new object[] {
            "Top North",
            "Top",
            "Horizontal",
            "Left",
            "Right",
            "180 Deg",
            "Dynamic"});
			this.comboBoxOrientation.Location = new System.Drawing.Point(9, 29);
			this.comboBoxOrientation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.comboBoxOrientation.Name = "comboBoxOrientation";
			this.comboBoxOrientation.Size = new System.Drawing.Size(103, 28);
			this.comboBoxOrientation.TabIndex = 1;
			this.comboBoxOrientation.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrientation_SelectedIndexChanged);
			// 
			// buttonFit
			// 
			this.buttonFit.Location = new System.Drawing.Point(9, 83);
			this.buttonFit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonFit.Name = "buttonFit";
			this.buttonFit.Size = new System.Drawing.Size(105, 31);
			this.buttonFit.TabIndex = 8;
			this.buttonFit.Text = "Fit";
			this.buttonFit.UseVisualStyleBackColor = true;
			this.buttonFit.Click += new System.EventHandler(this.buttonFit_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.trackBarPointSize);
			this.groupBox1.Controls.Add(this.radioButtonRenderingFine);
			this.groupBox1.Controls.Add(this.radioButtonRenderingStandard);
			this.groupBox1.Controls.Add(this.radioButtonRenderingFast);
			this.groupBox1.Location = new System.Drawing.Point(129, 5);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox1.Size = new System.Drawing.Size(215, 123);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Rendering";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(111, 20);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(80, 20);
			this.label19.TabIndex = 25;
			this.label19.Text = "Point Size";
			// 
			// radioButtonRenderingFine
			// 
			this.radioButtonRenderingFine.AutoSize = true;
			this.radioButtonRenderingFine.Location = new System.Drawing.Point(9, 29);
			this.radioButtonRenderingFine.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonRenderingFine.Name = "radioButtonRenderingFine";
			this.radioButtonRenderingFine.Size = new System.Drawing.Size(65, 24);
			this.radioButtonRenderingFine.TabIndex = 37;
			this.radioButtonRenderingFine.Text = "Fine";
			this.radioButtonRenderingFine.UseVisualStyleBackColor = true;
			this.radioButtonRenderingFine.CheckedChanged += new System.EventHandler(this.radioButtonRenderingFine_CheckedChanged);
			// 
			// radioButtonRenderingStandard
			// 
			this.radioButtonRenderingStandard.AutoSize = true;
			this.radioButtonRenderingStandard.Checked = true;
			this.radioButtonRenderingStandard.Location = new System.Drawing.Point(9, 60);
			this.radioButtonRenderingStandard.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonRenderingStandard.Name = "radioButtonRenderingStandard";
			this.radioButtonRenderingStandard.Size = new System.Drawing.Size(100, 24);
			this.radioButtonRenderingStandard.TabIndex = 36;
			this.radioButtonRenderingStandard.TabStop = true;
			this.radioButtonRenderingStandard.Text = "Standard";
			this.radioButtonRenderingStandard.UseVisualStyleBackColor = true;
			this.radioButtonRenderingStandard.CheckedChanged += new System.EventHandler(this.radioButtonRenderingStandard_CheckedChanged);
			// 
			// radioButtonRenderingFast
			// 
			this.radioButtonRenderingFast.AutoSize = true;
			this.radioButtonRenderingFast.Location = new System.Drawing.Point(9, 88);
			this.radioButtonRenderingFast.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonRenderingFast.Name = "radioButtonRenderingFast";
			this.radioButtonRenderingFast.Size = new System.Drawing.Size(66, 24);
			this.radioButtonRenderingFast.TabIndex = 35;
			this.radioButtonRenderingFast.Text = "Fast";
			this.radioButtonRenderingFast.UseVisualStyleBackColor = true;
			this.radioButtonRenderingFast.CheckedChanged += new System.EventHandler(this.radioButtonRenderingFast_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonContrastStrong);
			this.groupBox2.Controls.Add(this.radioButtonContrastMedium);
			this.groupBox2.Controls.Add(this.radioButtonContrastOff);
			this.groupBox2.Location = new System.Drawing.Point(350, 5);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox2.Size = new System.Drawing.Size(120, 123);
			this.groupBox2.TabIndex = 40;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Contrast";
			// 
			// radioButtonContrastStrong
			// 
			this.radioButtonContrastStrong.AutoSize = true;
			this.radioButtonContrastStrong.Location = new System.Drawing.Point(9, 29);
			this.radioButtonContrastStrong.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonContrastStrong.Name = "radioButtonContrastStrong";
			this.radioButtonContrastStrong.Size = new System.Drawing.Size(82, 24);
			this.radioButtonContrastStrong.TabIndex = 42;
			this.radioButtonContrastStrong.Text = "Strong";
			this.radioButtonContrastStrong.UseVisualStyleBackColor = true;
			this.radioButtonContrastStrong.CheckedChanged += new System.EventHandler(this.radioButtonContrastStrong_CheckedChanged);
			// 
			// radioButtonContrastMedium
			// 
			this.radioButtonContrastMedium.AutoSize = true;
			this.radioButtonContrastMedium.Location = new System.Drawing.Point(9, 60);
			this.radioButtonContrastMedium.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonContrastMedium.Name = "radioButtonContrastMedium";
			this.radioButtonContrastMedium.Size = new System.Drawing.Size(90, 24);
			this.radioButtonContrastMedium.TabIndex = 43;
			this.radioButtonContrastMedium.Text = "Medium";
			this.radioButtonContrastMedium.UseVisualStyleBackColor = true;
			this.radioButtonContrastMedium.CheckedChanged += new System.EventHandler(this.radioButtonContrastMedium_CheckedChanged);
			// 
			// radioButtonContrastOff
			// 
			this.radioButtonContrastOff.AutoSize = true;
			this.radioButtonContrastOff.Checked = true;
			this.radioButtonContrastOff.Location = new System.Drawing.Point(9, 88);
			this.radioButtonContrastOff.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonContrastOff.Name = "radioButtonContrastOff";
			this.radioButtonContrastOff.Size = new System.Drawing.Size(56, 24);
			this.radioButtonContrastOff.TabIndex = 44;
			this.radioButtonContrastOff.TabStop = true;
			this.radioButtonContrastOff.Text = "Off";
			this.radioButtonContrastOff.UseVisualStyleBackColor = true;
			this.radioButtonContrastOff.CheckedChanged += new System.EventHandler(this.radioButtonContrastOff_CheckedChanged);
			// 
			// groupBoxViewLock
			// 
			this.groupBoxViewLock.Controls.Add(this.radioButtonViewLockOn);
			this.groupBoxViewLock.Controls.Add(this.radioButtonViewLockOff);
			this.groupBoxViewLock.Location = new System.Drawing.Point(476, 5);
			this.groupBoxViewLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxViewLock.Name = "groupBoxViewLock";
			this.groupBoxViewLock.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxViewLock.Size = new System.Drawing.Size(89, 123);
			this.groupBoxViewLock.TabIndex = 5;
			this.groupBoxViewLock.TabStop = false;
			this.groupBoxViewLock.Text = "View lock";
			// 
			// radioButtonViewLockOn
			// 
			this.radioButtonViewLockOn.AutoSize = true;
			this.radioButtonViewLockOn.Location = new System.Drawing.Point(9, 60);
			this.radioButtonViewLockOn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonViewLockOn.Name = "radioButtonViewLockOn";
			this.radioButtonViewLockOn.Size = new System.Drawing.Size(55, 24);
			this.radioButtonViewLockOn.TabIndex = 1;
			this.radioButtonViewLockOn.Text = "On";
			this.radioButtonViewLockOn.UseVisualStyleBackColor = true;
			this.radioButtonViewLockOn.CheckedChanged += new System.EventHandler(this.radioButtonViewLockOn_CheckedChanged);
			// 
			// radioButtonViewLockOff
			// 
			this.radioButtonViewLockOff.AutoSize = true;
			this.radioButtonViewLockOff.Checked = true;
			this.radioButtonViewLockOff.Location = new System.Drawing.Point(9, 88);
			this.radioButtonViewLockOff.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonViewLockOff.Name = "radioButtonViewLockOff";
			this.radioButtonViewLockOff.Size = new System.Drawing.Size(56, 24);
			this.radioButtonViewLockOff.TabIndex = 0;
			this.radioButtonViewLockOff.TabStop = true;
			this.radioButtonViewLockOff.Text = "Off";
			this.radioButtonViewLockOff.UseVisualStyleBackColor = true;
			this.radioButtonViewLockOff.CheckedChanged += new System.EventHandler(this.radioButtonViewLockOff_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.trackBarPerspective);
			this.groupBox3.Controls.Add(this.radioButtonCameraOn);
			this.groupBox3.Controls.Add(this.radioButtonCameraOff);
			this.groupBox3.Location = new System.Drawing.Point(571, 5);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox3.Size = new System.Drawing.Size(165, 123);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Camera";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(66, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(91, 20);
			this.label10.TabIndex = 24;
			this.label10.Text = "Perspective";
			// 
			// trackBarPerspective
			// 
			this.trackBarPerspective.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarPerspective.LargeChange = 200;
			this.trackBarPerspective.Location = new System.Drawing.Point(70, 45);
			this.trackBarPerspective.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarPerspective.Maximum = 10000;
			this.trackBarPerspective.Minimum = 200;
			this.trackBarPerspective.Name = "trackBarPerspective";
			this.trackBarPerspective.Size = new System.Drawing.Size(90, 69);
			this.trackBarPerspective.TabIndex = 23;
			this.trackBarPerspective.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarPerspective.Value = 1000;
			this.trackBarPerspective.Scroll += new System.EventHandler(this.trackBarPerspective_Scroll);
			// 
			// radioButtonCameraOn
			// 
			this.radioButtonCameraOn.AutoSize = true;
			this.radioButtonCameraOn.Checked = true;
			this.radioButtonCameraOn.Location = new System.Drawing.Point(9, 60);
			this.radioButtonCameraOn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonCameraOn.Name = "radioButtonCameraOn";
			this.radioButtonCameraOn.Size = new System.Drawing.Size(55, 24);
			this.radioButtonCameraOn.TabIndex = 1;
			this.radioButtonCameraOn.TabStop = true;
			this.radioButtonCameraOn.Text = "On";
			this.radioButtonCameraOn.UseVisualStyleBackColor = true;
			this.radioButtonCameraOn.CheckedChanged += new System.EventHandler(this.radioButtonCameraOn_CheckedChanged);
			// 
			// radioButtonCameraOff
			// 
			this.radioButtonCameraOff.AutoSize = true;
			this.radioButtonCameraOff.Location = new System.Drawing.Point(9, 88);
			this.radioButtonCameraOff.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonCameraOff.Name = "radioButtonCameraOff";
			this.radioButtonCameraOff.Size = new System.Drawing.Size(56, 24);
			this.radioButtonCameraOff.TabIndex = 0;
			this.radioButtonCameraOff.Text = "Off";
			this.radioButtonCameraOff.UseVisualStyleBackColor = true;
			this.radioButtonCameraOff.CheckedChanged += new System.EventHandler(this.radioButtonCameraOff_CheckedChanged);
			// 
			// groupBoxStereo
			// 
			this.groupBoxStereo.Controls.Add(this.radioButtonStereoOff);
			this.groupBoxStereo.Controls.Add(this.radioButtonStereoAuto);
			this.groupBoxStereo.Location = new System.Drawing.Point(742, 5);
			this.groupBoxStereo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxStereo.Name = "groupBoxStereo";
			this.groupBoxStereo.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxStereo.Size = new System.Drawing.Size(73, 123);
			this.groupBoxStereo.TabIndex = 5;
			this.groupBoxStereo.TabStop = false;
			this.groupBoxStereo.Text = "Stereo";
			// 
			// radioButtonStereoOff
			// 
			this.radioButtonStereoOff.AutoSize = true;
			this.radioButtonStereoOff.Checked = true;
			this.radioButtonStereoOff.Location = new System.Drawing.Point(9, 88);
			this.radioButtonStereoOff.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonStereoOff.Name = "radioButtonStereoOff";
			this.radioButtonStereoOff.Size = new System.Drawing.Size(56, 24);
			this.radioButtonStereoOff.TabIndex = 1;
			this.radioButtonStereoOff.TabStop = true;
			this.radioButtonStereoOff.Text = "Off";
			this.radioButtonStereoOff.UseVisualStyleBackColor = true;
			this.radioButtonStereoOff.CheckedChanged += new System.EventHandler(this.radioButtonStereoOff_CheckedChanged);
			// 
			// radioButtonStereoAuto
			// 
			this.radioButtonStereoAuto.AutoSize = true;
			this.radioButtonStereoAuto.Location = new System.Drawing.Point(9, 60);
			this.radioButtonStereoAuto.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.radioButtonStereoAuto.Name = "radioButtonStereoAuto";
			this.radioButtonStereoAuto.Size = new System.Drawing.Size(55, 24);
			this.radioButtonStereoAuto.TabIndex = 0;
			this.radioButtonStereoAuto.Text = "On";
			this.radioButtonStereoAuto.UseVisualStyleBackColor = true;
			this.radioButtonStereoAuto.CheckedChanged += new System.EventHandler(this.radioButtonStereoAuto_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.comboBoxLines);
			this.groupBox4.Controls.Add(this.comboBoxShapes);
			this.groupBox4.Controls.Add(this.comboBoxCursor);
			this.groupBox4.Location = new System.Drawing.Point(821, 5);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox4.Size = new System.Drawing.Size(180, 123);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Vectors";
			// 
			// comboBoxLines
			// 
			this.comboBoxLines.FormattingEnabled = true;
			this.comboBoxLines.Items.AddRange(new object[] {
            "Off",
            "On top",
            "Exact Depth",
            "Adjusted Depth"});
			this.comboBoxLines.Location = new System.Drawing.Point(9, 57);
			this.comboBoxLines.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboBoxLines.Name = "comboBoxLines";
			this.comboBoxLines.Size = new System.Drawing.Size(160, 28);
			this.comboBoxLines.TabIndex = 2;
			this.comboBoxLines.SelectedIndexChanged += new System.EventHandler(this.comboBoxLines_SelectedIndexChanged);
			// 
			// comboBoxShapes
			// 
			this.comboBoxShapes.FormattingEnabled = true;
			this.comboBoxShapes.Items.AddRange(new object[] {
            "Off",
            "Normal",
            "Mask Points",
            "Transparent"});
			this.comboBoxShapes.Location = new System.Drawing.Point(9, 83);
			this.comboBoxShapes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.comboBoxShapes.Name = "comboBoxShapes";
			this.comboBoxShapes.Size = new System.Drawing.Size(160, 28);
			this.comboBoxShapes.TabIndex = 1;
			this.comboBoxShapes.SelectedIndexChanged += new System.EventHandler(this.comboBoxShapes_SelectedIndexChanged);
			// 
			// comboBoxCursor
			// 
			this.comboBoxCursor.FormattingEnabled = true;
			this.comboBoxCursor.Items.AddRange(new object[] {
            "Standard",
            "Solid",
            "Cross Plane",
            "Plane"});
			this.comboBoxCursor.Location = new System.Drawing.Point(9, 29);
			this.comboBoxCursor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.comboBoxCursor.Name = "comboBoxCursor";
			this.comboBoxCursor.Size = new System.Drawing.Size(160, 28);
			this.comboBoxCursor.TabIndex = 0;
			this.comboBoxCursor.SelectedIndexChanged += new System.EventHandler(this.comboBoxCursor_SelectedIndexChanged);
			// 
			// trackBarStereoDepth
			// 
			this.trackBarStereoDepth.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarStereoDepth.LargeChange = 500;
			this.trackBarStereoDepth.Location = new System.Drawing.Point(1007, 5);
			this.trackBarStereoDepth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarStereoDepth.Maximum = 10000;
			this.trackBarStereoDepth.Name = "trackBarStereoDepth";
			this.trackBarStereoDepth.Size = new System.Drawing.Size(90, 69);
			this.trackBarStereoDepth.SmallChange = 10;
			this.trackBarStereoDepth.TabIndex = 22;
			this.trackBarStereoDepth.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarStereoDepth.Value = 2500;
			this.trackBarStereoDepth.Visible = false;
			this.trackBarStereoDepth.Scroll += new System.EventHandler(this.trackBarStereoDepth_Scroll);
			// 
			// tabPageTrj
			// 
			this.tabPageTrj.Controls.Add(this.flowLayoutPanel1);
			this.tabPageTrj.Location = new System.Drawing.Point(4, 29);
			this.tabPageTrj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabPageTrj.Name = "tabPageTrj";
			this.tabPageTrj.Size = new System.Drawing.Size(1391, 144);
			this.tabPageTrj.TabIndex = 12;
			this.tabPageTrj.Text = "Trajectory";
			this.tabPageTrj.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.groupBox6);
			this.flowLayoutPanel1.Controls.Add(this.groupBox5);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(1391, 144);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.trackBarMovementSpeed);
			this.groupBox6.Location = new System.Drawing.Point(3, 5);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox6.Size = new System.Drawing.Size(120, 123);
			this.groupBox6.TabIndex = 7;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Movement speed";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.comboBoxTrj);
			this.groupBox5.Controls.Add(this.buttonTrjDetach);
			this.groupBox5.Controls.Add(this.buttonTrjAttach);
			this.groupBox5.Location = new System.Drawing.Point(129, 5);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox5.Size = new System.Drawing.Size(180, 123);
			this.groupBox5.TabIndex = 6;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Trajectory";
			this.groupBox5.Visible = false;
			// 
			// comboBoxTrj
			// 
			this.comboBoxTrj.FormattingEnabled = true;
			this.comboBoxTrj.Items.AddRange(new object[] {
            "Along",
            "Top down",
            "Left",
            "Right",
            "Isometric",
            "Upwards",
            "Backwards",
            ""});
			this.comboBoxTrj.Location = new System.Drawing.Point(9, 29);
			this.comboBoxTrj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.comboBoxTrj.Name = "comboBoxTrj";
			this.comboBoxTrj.Size = new System.Drawing.Size(160, 28);
			this.comboBoxTrj.TabIndex = 1;
			// 
			// buttonTrjDetach
			// 
			this.buttonTrjDetach.Location = new System.Drawing.Point(96, 85);
			this.buttonTrjDetach.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonTrjDetach.Name = "buttonTrjDetach";
			this.buttonTrjDetach.Size = new System.Drawing.Size(75, 31);
			this.buttonTrjDetach.TabIndex = 6;
			this.buttonTrjDetach.Text = "Off";
			this.buttonTrjDetach.UseVisualStyleBackColor = true;
			// 
			// buttonTrjAttach
			// 
			this.buttonTrjAttach.Location = new System.Drawing.Point(9, 83);
			this.buttonTrjAttach.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonTrjAttach.Name = "buttonTrjAttach";
			this.buttonTrjAttach.Size = new System.Drawing.Size(75, 31);
			this.buttonTrjAttach.TabIndex = 5;
			this.buttonTrjAttach.Text = "Set";
			this.buttonTrjAttach.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.Transparent;
			this.tabPage2.Controls.Add(this.flowLayoutPanel4);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(960, 34);
			this.tabPage2.TabIndex = 3;
			this.tabPage2.Text = "General";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel4.Controls.Add(this.label6);
			this.flowLayoutPanel4.Controls.Add(this.trackBar1);
			this.flowLayoutPanel4.Controls.Add(this.label8);
			this.flowLayoutPanel4.Controls.Add(this.trackBar2);
			this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(954, 28);
			this.flowLayoutPanel4.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(30, 6);
			this.label6.Margin = new System.Windows.Forms.Padding(30, 6, 3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(105, 20);
			this.label6.TabIndex = 20;
			this.label6.Text = "Stereo Depth";
			// 
			// trackBar1
			// 
			this.trackBar1.BackColor = System.Drawing.Color.White;
			this.trackBar1.LargeChange = 1;
			this.trackBar1.Location = new System.Drawing.Point(141, 3);
			this.trackBar1.Maximum = 10000;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(104, 69);
			this.trackBar1.TabIndex = 21;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.Value = 5000;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(278, 6);
			this.label8.Margin = new System.Windows.Forms.Padding(30, 6, 3, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 20);
			this.label8.TabIndex = 22;
			this.label8.Text = "Point Size";
			// 
			// trackBar2
			// 
			this.trackBar2.BackColor = System.Drawing.Color.White;
			this.trackBar2.LargeChange = 2000;
			this.trackBar2.Location = new System.Drawing.Point(364, 3);
			this.trackBar2.Maximum = 500000;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Size = new System.Drawing.Size(104, 69);
			this.trackBar2.TabIndex = 23;
			this.trackBar2.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar2.Value = 250000;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.flowLayoutPanel6);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(960, 34);
			this.tabPage5.TabIndex = 5;
			this.tabPage5.Text = "Elevation";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.Controls.Add(this.label12);
			this.flowLayoutPanel6.Controls.Add(this.trackBar6);
			this.flowLayoutPanel6.Controls.Add(this.textBox1);
			this.flowLayoutPanel6.Controls.Add(this.label14);
			this.flowLayoutPanel6.Controls.Add(this.label15);
			this.flowLayoutPanel6.Controls.Add(this.trackBar7);
			this.flowLayoutPanel6.Controls.Add(this.label16);
			this.flowLayoutPanel6.Controls.Add(this.trackBar8);
			this.flowLayoutPanel6.Controls.Add(this.checkBox1);
			this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(954, 28);
			this.flowLayoutPanel6.TabIndex = 0;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 6);
			this.label12.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(85, 20);
			this.label12.TabIndex = 18;
			this.label12.Text = "Start Level";
			// 
			// trackBar6
			// 
			this.trackBar6.BackColor = System.Drawing.Color.White;
			this.trackBar6.LargeChange = 100;
			this.trackBar6.Location = new System.Drawing.Point(94, 3);
			this.trackBar6.Maximum = 10000;
			this.trackBar6.Minimum = -10000;
			this.trackBar6.Name = "trackBar6";
			this.trackBar6.Size = new System.Drawing.Size(104, 69);
			this.trackBar6.TabIndex = 22;
			this.trackBar6.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(204, 3);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(70, 26);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "0.0";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(280, 6);
			this.label14.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(22, 20);
			this.label14.TabIndex = 19;
			this.label14.Text = "m";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(308, 6);
			this.label15.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(50, 20);
			this.label15.TabIndex = 20;
			this.label15.Text = "Slope";
			// 
			// trackBar7
			// 
			this.trackBar7.BackColor = System.Drawing.Color.White;
			this.trackBar7.LargeChange = 10;
			this.trackBar7.Location = new System.Drawing.Point(364, 3);
			this.trackBar7.Maximum = 500;
			this.trackBar7.Minimum = 1;
			this.trackBar7.Name = "trackBar7";
			this.trackBar7.Size = new System.Drawing.Size(104, 69);
			this.trackBar7.TabIndex = 21;
			this.trackBar7.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar7.Value = 50;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(474, 6);
			this.label16.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(66, 20);
			this.label16.TabIndex = 25;
			this.label16.Text = "Gamma";
			// 
			// trackBar8
			// 
			this.trackBar8.BackColor = System.Drawing.Color.White;
			this.trackBar8.LargeChange = 10;
			this.trackBar8.Location = new System.Drawing.Point(546, 3);
			this.trackBar8.Maximum = 100;
			this.trackBar8.Name = "trackBar8";
			this.trackBar8.Size = new System.Drawing.Size(104, 69);
			this.trackBar8.TabIndex = 26;
			this.trackBar8.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar8.Value = 50;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(656, 3);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(128, 24);
			this.checkBox1.TabIndex = 24;
			this.checkBox1.Text = "Monochrome";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.Transparent;
			this.tabPage3.Controls.Add(this.flowLayoutPanel5);
			this.tabPage3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(960, 34);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "Surface";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel5.Controls.Add(this.trackBar3);
			this.flowLayoutPanel5.Controls.Add(this.label9);
			this.flowLayoutPanel5.Controls.Add(this.trackBar4);
			this.flowLayoutPanel5.Controls.Add(this.label11);
			this.flowLayoutPanel5.Controls.Add(this.trackBar5);
			this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(954, 28);
			this.flowLayoutPanel5.TabIndex = 1;
			// 
			// trackBar3
			// 
			this.trackBar3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.trackBar3.LargeChange = 1;
			this.trackBar3.Location = new System.Drawing.Point(3, 3);
			this.trackBar3.Name = "trackBar3";
			this.trackBar3.Size = new System.Drawing.Size(104, 69);
			this.trackBar3.TabIndex = 15;
			this.trackBar3.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar3.Value = 5;
			this.trackBar3.Visible = false;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(113, 6);
			this.label9.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(70, 20);
			this.label9.TabIndex = 16;
			this.label9.Text = "Contrast";
			// 
			// trackBar4
			// 
			this.trackBar4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.trackBar4.Location = new System.Drawing.Point(189, 3);
			this.trackBar4.Name = "trackBar4";
			this.trackBar4.Size = new System.Drawing.Size(104, 69);
			this.trackBar4.TabIndex = 18;
			this.trackBar4.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar4.Value = 10;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(299, 6);
			this.label11.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 20);
			this.label11.TabIndex = 3;
			this.label11.Text = "Level";
			// 
			// trackBar5
			// 
			this.trackBar5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.trackBar5.LargeChange = 1;
			this.trackBar5.Location = new System.Drawing.Point(351, 3);
			this.trackBar5.Name = "trackBar5";
			this.trackBar5.Size = new System.Drawing.Size(104, 69);
			this.trackBar5.TabIndex = 14;
			this.trackBar5.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar5.Value = 10;
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.flowLayoutPanel12);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 29);
			this.tabPageChannel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(1391, 144);
			this.tabPageChannel.TabIndex = 11;
			this.tabPageChannel.Text = "Channel";
			this.tabPageChannel.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel12
			// 
			this.flowLayoutPanel12.Controls.Add(this.groupBoxSurface);
			this.flowLayoutPanel12.Controls.Add(this.groupBoxRGBI);
			this.flowLayoutPanel12.Controls.Add(this.groupBox8);
			this.flowLayoutPanel12.Controls.Add(this.groupBoxElevation);
			this.flowLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel12.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.flowLayoutPanel12.Name = "flowLayoutPanel12";
			this.flowLayoutPanel12.Size = new System.Drawing.Size(1391, 144);
			this.flowLayoutPanel12.TabIndex = 0;
			// 
			// groupBoxSurface
			// 
			this.groupBoxSurface.Controls.Add(this.label13);
			this.groupBoxSurface.Controls.Add(this.label3);
			this.groupBoxSurface.Controls.Add(this.trackBarDetailBrightness);
			this.groupBoxSurface.Controls.Add(this.trackBarDetailContrast);
			this.groupBoxSurface.Controls.Add(this.label2);
			this.groupBoxSurface.Controls.Add(this.trackBarGroundGradientContrast);
			this.groupBoxSurface.Controls.Add(this.label1);
			this.groupBoxSurface.Controls.Add(this.trackBarGroundLevel);
			this.groupBoxSurface.Location = new System.Drawing.Point(3, 5);
			this.groupBoxSurface.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxSurface.Name = "groupBoxSurface";
			this.groupBoxSurface.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxSurface.Size = new System.Drawing.Size(658, 112);
			this.groupBoxSurface.TabIndex = 0;
			this.groupBoxSurface.TabStop = false;
			this.groupBoxSurface.Text = "Surface";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(492, 62);
			this.label13.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(111, 20);
			this.label13.TabIndex = 38;
			this.label13.Text = "DetailContrast";
			this.label13.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(330, 62);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(126, 20);
			this.label3.TabIndex = 37;
			this.label3.Text = "DetailBrightness";
			this.label3.Visible = false;
			// 
			// trackBarDetailBrightness
			// 
			this.trackBarDetailBrightness.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarDetailBrightness.LargeChange = 100;
			this.trackBarDetailBrightness.Location = new System.Drawing.Point(330, 27);
			this.trackBarDetailBrightness.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarDetailBrightness.Maximum = 255;
			this.trackBarDetailBrightness.Minimum = -255;
			this.trackBarDetailBrightness.Name = "trackBarDetailBrightness";
			this.trackBarDetailBrightness.Size = new System.Drawing.Size(156, 69);
			this.trackBarDetailBrightness.TabIndex = 35;
			this.trackBarDetailBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarDetailBrightness.Visible = false;
			this.trackBarDetailBrightness.Scroll += new System.EventHandler(this.trackBarDetailBrightness_Scroll);
			// 
			// trackBarDetailContrast
			// 
			this.trackBarDetailContrast.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarDetailContrast.LargeChange = 10;
			this.trackBarDetailContrast.Location = new System.Drawing.Point(492, 27);
			this.trackBarDetailContrast.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarDetailContrast.Maximum = 100;
			this.trackBarDetailContrast.Name = "trackBarDetailContrast";
			this.trackBarDetailContrast.Size = new System.Drawing.Size(156, 69);
			this.trackBarDetailContrast.TabIndex = 36;
			this.trackBarDetailContrast.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarDetailContrast.Visible = false;
			this.trackBarDetailContrast.Scroll += new System.EventHandler(this.trackBarDetailContrast_Scroll);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 62);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(118, 20);
			this.label2.TabIndex = 21;
			this.label2.Text = "OverallContrast";
			// 
			// trackBarGroundGradientContrast
			// 
			this.trackBarGroundGradientContrast.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarGroundGradientContrast.Location = new System.Drawing.Point(6, 27);
			this.trackBarGroundGradientContrast.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarGroundGradientContrast.Name = "trackBarGroundGradientContrast";
			this.trackBarGroundGradientContrast.Size = new System.Drawing.Size(156, 69);
			this.trackBarGroundGradientContrast.TabIndex = 22;
			this.trackBarGroundGradientContrast.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarGroundGradientContrast.Value = 5;
			this.trackBarGroundGradientContrast.Scroll += new System.EventHandler(this.trackBarGroundGradientContrast_Scroll);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(162, 62);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 20);
			this.label1.TabIndex = 19;
			this.label1.Text = "DetailLevel";
			// 
			// trackBarGroundLevel
			// 
			this.trackBarGroundLevel.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarGroundLevel.LargeChange = 1;
			this.trackBarGroundLevel.Location = new System.Drawing.Point(168, 27);
			this.trackBarGroundLevel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarGroundLevel.Name = "trackBarGroundLevel";
			this.trackBarGroundLevel.Size = new System.Drawing.Size(156, 69);
			this.trackBarGroundLevel.TabIndex = 20;
			this.trackBarGroundLevel.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarGroundLevel.Value = 5;
			this.trackBarGroundLevel.Scroll += new System.EventHandler(this.trackBarGroundLevel_Scroll);
			// 
			// groupBoxRGBI
			// 
			this.groupBoxRGBI.Controls.Add(this.label17);
			this.groupBoxRGBI.Controls.Add(this.trackBarIntensityLowLimit);
			this.groupBoxRGBI.Controls.Add(this.label20);
			this.groupBoxRGBI.Controls.Add(this.trackBarGammaIntensity);
			this.groupBoxRGBI.Controls.Add(this.label26);
			this.groupBoxRGBI.Controls.Add(this.trackBarRgbIntensityRatio);
			this.groupBoxRGBI.Location = new System.Drawing.Point(667, 5);
			this.groupBoxRGBI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxRGBI.Name = "groupBoxRGBI";
			this.groupBoxRGBI.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxRGBI.Size = new System.Drawing.Size(513, 112);
			this.groupBoxRGBI.TabIndex = 1;
			this.groupBoxRGBI.TabStop = false;
			this.groupBoxRGBI.Text = "Intensity / RGB";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(9, 63);
			this.label17.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(85, 20);
			this.label17.TabIndex = 29;
			this.label17.Text = "Brightness";
			// 
			// trackBarIntensityLowLimit
			// 
			this.trackBarIntensityLowLimit.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarIntensityLowLimit.LargeChange = 100;
			this.trackBarIntensityLowLimit.Location = new System.Drawing.Point(15, 29);
			this.trackBarIntensityLowLimit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarIntensityLowLimit.Maximum = 255;
			this.trackBarIntensityLowLimit.Minimum = -255;
			this.trackBarIntensityLowLimit.Name = "trackBarIntensityLowLimit";
			this.trackBarIntensityLowLimit.Size = new System.Drawing.Size(156, 69);
			this.trackBarIntensityLowLimit.TabIndex = 32;
			this.trackBarIntensityLowLimit.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarIntensityLowLimit.Scroll += new System.EventHandler(this.trackBarIntensityLowLimit_Scroll);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(171, 63);
			this.label20.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(70, 20);
			this.label20.TabIndex = 33;
			this.label20.Text = "Contrast";
			// 
			// trackBarGammaIntensity
			// 
			this.trackBarGammaIntensity.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarGammaIntensity.LargeChange = 10;
			this.trackBarGammaIntensity.Location = new System.Drawing.Point(177, 29);
			this.trackBarGammaIntensity.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarGammaIntensity.Maximum = 100;
			this.trackBarGammaIntensity.Name = "trackBarGammaIntensity";
			this.trackBarGammaIntensity.Size = new System.Drawing.Size(156, 69);
			this.trackBarGammaIntensity.TabIndex = 34;
			this.trackBarGammaIntensity.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarGammaIntensity.Scroll += new System.EventHandler(this.trackBarGammaIntensity_Scroll);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(339, 63);
			this.label26.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(109, 20);
			this.label26.TabIndex = 36;
			this.label26.Text = "RGB vs RGBI";
			// 
			// trackBarRgbIntensityRatio
			// 
			this.trackBarRgbIntensityRatio.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarRgbIntensityRatio.LargeChange = 10;
			this.trackBarRgbIntensityRatio.Location = new System.Drawing.Point(339, 29);
			this.trackBarRgbIntensityRatio.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarRgbIntensityRatio.Maximum = 100;
			this.trackBarRgbIntensityRatio.Name = "trackBarRgbIntensityRatio";
			this.trackBarRgbIntensityRatio.Size = new System.Drawing.Size(156, 69);
			this.trackBarRgbIntensityRatio.TabIndex = 35;
			this.trackBarRgbIntensityRatio.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarRgbIntensityRatio.Scroll += new System.EventHandler(this.trackBarRgbIntensityRatio_Scroll);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.labelClip);
			this.groupBox8.Controls.Add(this.trackBarDensity);
			this.groupBox8.Location = new System.Drawing.Point(1186, 5);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox8.Size = new System.Drawing.Size(182, 112);
			this.groupBox8.TabIndex = 3;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Density";
			// 
			// labelClip
			// 
			this.labelClip.AutoSize = true;
			this.labelClip.Location = new System.Drawing.Point(9, 63);
			this.labelClip.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.labelClip.Name = "labelClip";
			this.labelClip.Size = new System.Drawing.Size(35, 20);
			this.labelClip.TabIndex = 29;
			this.labelClip.Text = "Clip";
			// 
			// trackBarDensity
			// 
			this.trackBarDensity.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarDensity.LargeChange = 10;
			this.trackBarDensity.Location = new System.Drawing.Point(15, 29);
			this.trackBarDensity.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarDensity.Maximum = 255;
			this.trackBarDensity.Name = "trackBarDensity";
			this.trackBarDensity.Size = new System.Drawing.Size(156, 69);
			this.trackBarDensity.TabIndex = 32;
			this.trackBarDensity.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarDensity.Scroll += new System.EventHandler(this.trackBarDensity_Scroll);
			// 
			// groupBoxElevation
			// 
			this.groupBoxElevation.Controls.Add(this.label4);
			this.groupBoxElevation.Controls.Add(this.trackBarStartElevation);
			this.groupBoxElevation.Controls.Add(this.textBoxStartElevation);
			this.groupBoxElevation.Controls.Add(this.label5);
			this.groupBoxElevation.Controls.Add(this.label7);
			this.groupBoxElevation.Controls.Add(this.trackBarElevationEnd);
			this.groupBoxElevation.Controls.Add(this.textBoxEndElevation);
			this.groupBoxElevation.Controls.Add(this.label18);
			this.groupBoxElevation.Location = new System.Drawing.Point(3, 127);
			this.groupBoxElevation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxElevation.Name = "groupBoxElevation";
			this.groupBoxElevation.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBoxElevation.Size = new System.Drawing.Size(633, 112);
			this.groupBoxElevation.TabIndex = 2;
			this.groupBoxElevation.TabStop = false;
			this.groupBoxElevation.Text = "Elevation";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(51, 63);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 20);
			this.label4.TabIndex = 30;
			this.label4.Text = "Start Level";
			// 
			// trackBarStartElevation
			// 
			this.trackBarStartElevation.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarStartElevation.LargeChange = 100;
			this.trackBarStartElevation.Location = new System.Drawing.Point(15, 29);
			this.trackBarStartElevation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarStartElevation.Maximum = 10000;
			this.trackBarStartElevation.Name = "trackBarStartElevation";
			this.trackBarStartElevation.Size = new System.Drawing.Size(156, 69);
			this.trackBarStartElevation.TabIndex = 34;
			this.trackBarStartElevation.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarStartElevation.Scroll += new System.EventHandler(this.trackBarStartElevation_Scroll);
			// 
			// textBoxStartElevation
			// 
			this.textBoxStartElevation.Location = new System.Drawing.Point(165, 29);
			this.textBoxStartElevation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.textBoxStartElevation.Name = "textBoxStartElevation";
			this.textBoxStartElevation.Size = new System.Drawing.Size(103, 26);
			this.textBoxStartElevation.TabIndex = 29;
			this.textBoxStartElevation.Text = "0";
			this.textBoxStartElevation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxStartElevation.TextChanged += new System.EventHandler(this.textBoxStartElevation_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(279, 34);
			this.label5.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(22, 20);
			this.label5.TabIndex = 31;
			this.label5.Text = "m";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(351, 63);
			this.label7.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(79, 20);
			this.label7.TabIndex = 32;
			this.label7.Text = "End Level";
			// 
			// trackBarElevationEnd
			// 
			this.trackBarElevationEnd.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBarElevationEnd.LargeChange = 100;
			this.trackBarElevationEnd.Location = new System.Drawing.Point(309, 34);
			this.trackBarElevationEnd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.trackBarElevationEnd.Maximum = 10000;
			this.trackBarElevationEnd.Name = "trackBarElevationEnd";
			this.trackBarElevationEnd.Size = new System.Drawing.Size(156, 69);
			this.trackBarElevationEnd.TabIndex = 33;
			this.trackBarElevationEnd.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarElevationEnd.Value = 10000;
			this.trackBarElevationEnd.Scroll += new System.EventHandler(this.trackBarElevationEnd_Scroll);
			// 
			// textBoxEndElevation
			// 
			this.textBoxEndElevation.Location = new System.Drawing.Point(495, 29);
			this.textBoxEndElevation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.textBoxEndElevation.Name = "textBoxEndElevation";
			this.textBoxEndElevation.Size = new System.Drawing.Size(103, 26);
			this.textBoxEndElevation.TabIndex = 38;
			this.textBoxEndElevation.Text = "0";
			this.textBoxEndElevation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxEndElevation.TextChanged += new System.EventHandler(this.textBoxEndElevation_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(609, 34);
			this.label18.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(22, 20);
			this.label18.TabIndex = 39;
			this.label18.Text = "m";
			// 
			// timer2
			// 
			this.timer2.Interval = 1;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 35);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Size = new System.Drawing.Size(1399, 609);
			this.splitContainer1.SplitterDistance = 997;
			this.splitContainer1.SplitterWidth = 12;
			this.splitContainer1.TabIndex = 6;
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
			this.splitContainer1.Resize += new System.EventHandler(this.panelView_Resize);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1399, 843);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.tabLayers);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TerraStereo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPointSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMovementSpeed)).EndInit();
			this.tabLayers.ResumeLayout(false);
			this.tabPageDisplay.ResumeLayout(false);
			this.flowLayoutPanel10.ResumeLayout(false);
			this.flowLayoutPanel10.PerformLayout();
			this.groupBoxFitView.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBoxViewLock.ResumeLayout(false);
			this.groupBoxViewLock.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPerspective)).EndInit();
			this.groupBoxStereo.ResumeLayout(false);
			this.groupBoxStereo.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarStereoDepth)).EndInit();
			this.tabPageTrj.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.flowLayoutPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar8)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar5)).EndInit();
			this.tabPageChannel.ResumeLayout(false);
			this.flowLayoutPanel12.ResumeLayout(false);
			this.groupBoxSurface.ResumeLayout(false);
			this.groupBoxSurface.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDetailBrightness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDetailContrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGroundGradientContrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGroundLevel)).EndInit();
			this.groupBoxRGBI.ResumeLayout(false);
			this.groupBoxRGBI.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarIntensityLowLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGammaIntensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRgbIntensityRatio)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDensity)).EndInit();
			this.groupBoxElevation.ResumeLayout(false);
			this.groupBoxElevation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarStartElevation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarElevationEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel pointCoordinatesLabel;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripProgressLabel;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateProjectFromLAS;
		private System.Windows.Forms.ToolStripMenuItem ConvertTerraScanProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importTexturedModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClassificationMask;
		private System.Windows.Forms.ToolStripMenuItem channelsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem intensityRawToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rGBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem intensityAdjustedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem densityCrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surfaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem classificationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem elevationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surfaceWithElevationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surfaceWithRGBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trajectoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem classificaitonWithIntensityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timeStampToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageIntensityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageRGBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qRDSUrfaceWithRGBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eigenvaluesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageEigenvaluesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qEVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surfaceWithIntensityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem edgeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem terraScanNormalVectorToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem rGBIntensityChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem terraScanGroupsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectivityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kDistanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem createMenuItem;
		private System.Windows.Forms.ToolStripMenuItem densityCrChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surfaceChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rGBChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem intensityChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem classificationChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trajectoryChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timeStampChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageIntensityChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageRGBChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eigenvalueChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem averageEigenvalueChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem edgeChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem terraScanNormalVectorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem terraScanGoupsChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectivityChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kDistanceChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem elevationChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reconvertProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vectorsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importObjModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importSurfaceModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearModelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importRawTetrahedrawModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveRecordedPointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem activeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem identifyShapeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportAllShapesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importShapesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createVisualizationTrajectoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectShapeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem digitizeModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem singlePointToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chainToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem interpretPointToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem betweenLastTwoPointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inTheMiddleOfTheSegmentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importShapeFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importTetraHedraModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem convertRawModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeShapeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openLineStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closedLineStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filledPolygonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renderingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem transparentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dimmedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem transparentToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem hiresStillImageRenderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem treeOnlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cameraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lockHorizonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recordViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recordResetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem takeASnapshotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createAHiresSnapshotiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem attachToTrajectoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detachToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reattachToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fitViewdclickWheelButtonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetZoomAndPerspectiveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem useTopDownViewOnAttachToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem automaticMovementToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defineCrossSectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lockElevationToPointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defineMappingCrossSectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setFrontClipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setBackClipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetClipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem controlsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mouseWheelOperationModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem elevationHighlightToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem enableProgilingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem getTrianglesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stripIndexesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stereoImageReferenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectViewPointToolStripMenuItem;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TrackBar trackBarPointSize;
		private System.Windows.Forms.TrackBar trackBarMovementSpeed;
		private System.Windows.Forms.TabControl tabLayers;
		private System.Windows.Forms.TabPage tabPageDisplay;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
		private System.Windows.Forms.GroupBox groupBoxFitView;
		private System.Windows.Forms.ComboBox comboBoxScene;
		private System.Windows.Forms.ComboBox comboBoxOrientation;
		private System.Windows.Forms.Button buttonFit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.RadioButton radioButtonRenderingFine;
		private System.Windows.Forms.RadioButton radioButtonRenderingStandard;
		private System.Windows.Forms.RadioButton radioButtonRenderingFast;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonContrastStrong;
		private System.Windows.Forms.RadioButton radioButtonContrastMedium;
		private System.Windows.Forms.RadioButton radioButtonContrastOff;
		private System.Windows.Forms.GroupBox groupBoxViewLock;
		private System.Windows.Forms.RadioButton radioButtonViewLockOn;
		private System.Windows.Forms.RadioButton radioButtonViewLockOff;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TrackBar trackBarPerspective;
		private System.Windows.Forms.RadioButton radioButtonCameraOn;
		private System.Windows.Forms.RadioButton radioButtonCameraOff;
		private System.Windows.Forms.GroupBox groupBoxStereo;
		private System.Windows.Forms.RadioButton radioButtonStereoOff;
		private System.Windows.Forms.RadioButton radioButtonStereoAuto;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox comboBoxLines;
		private System.Windows.Forms.ComboBox comboBoxShapes;
		private System.Windows.Forms.ComboBox comboBoxCursor;
		private System.Windows.Forms.TrackBar trackBarStereoDepth;
		private System.Windows.Forms.TabPage tabPageTrj;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox comboBoxTrj;
		private System.Windows.Forms.Button buttonTrjDetach;
		private System.Windows.Forms.Button buttonTrjAttach;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TrackBar trackBar2;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TrackBar trackBar6;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TrackBar trackBar7;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TrackBar trackBar8;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
		private System.Windows.Forms.TrackBar trackBar3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TrackBar trackBar4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TrackBar trackBar5;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
		private System.Windows.Forms.GroupBox groupBoxSurface;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar trackBarDetailBrightness;
		private System.Windows.Forms.TrackBar trackBarDetailContrast;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBarGroundGradientContrast;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBarGroundLevel;
		private System.Windows.Forms.GroupBox groupBoxRGBI;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TrackBar trackBarIntensityLowLimit;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TrackBar trackBarGammaIntensity;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TrackBar trackBarRgbIntensityRatio;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label labelClip;
		private System.Windows.Forms.TrackBar trackBarDensity;
		private System.Windows.Forms.GroupBox groupBoxElevation;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar trackBarStartElevation;
		private System.Windows.Forms.TextBox textBoxStartElevation;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TrackBar trackBarElevationEnd;
		private System.Windows.Forms.TextBox textBoxEndElevation;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.SplitContainer splitContainer1;
	}
}
