namespace GPSLearning
{
    partial class NeuralNetworkForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title10 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tbpTrainingData = new System.Windows.Forms.TabPage();
            this.tbpNeuralNetwork = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.btnHeight = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbSynchFileNames = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtForest = new System.Windows.Forms.TextBox();
            this.btnForest = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWater = new System.Windows.Forms.TextBox();
            this.btnWater = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUndergrowth = new System.Windows.Forms.TextBox();
            this.btnUndergrowth = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPaths = new System.Windows.Forms.TextBox();
            this.btnPaths = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGround = new System.Windows.Forms.TextBox();
            this.btnGround = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPassable = new System.Windows.Forms.TextBox();
            this.btnImpassable = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCourse = new System.Windows.Forms.TextBox();
            this.btnCourse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMap = new System.Windows.Forms.TextBox();
            this.btnMap = new System.Windows.Forms.Button();
            this.trainingSetLabel = new System.Windows.Forms.Label();
            this.trainingSetList = new System.Windows.Forms.ListBox();
            this.btnAddTrainingFiles = new System.Windows.Forms.Button();
            this.btnRemoveGpsFiles = new System.Windows.Forms.Button();
            this.btnClearGpsFiles = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRemoveAtStart = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRemoveAtEnd = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtGpsUpdateInterval = new System.Windows.Forms.TextBox();
            this.chbDegradeToSevenSeconds = new System.Windows.Forms.CheckBox();
            this.cmbDegradeMethod = new System.Windows.Forms.ComboBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTrainingSet = new System.Windows.Forms.TextBox();
            this.btnBrowseTrainingSet = new System.Windows.Forms.Button();
            this.chbSeparateValidationSet = new System.Windows.Forms.CheckBox();
            this.lblValidationFraction = new System.Windows.Forms.Label();
            this.txtValidationFraction = new System.Windows.Forms.TextBox();
            this.txtValidationSet = new System.Windows.Forms.TextBox();
            this.btnBrowseValidationSet = new System.Windows.Forms.Button();
            this.chbSeparateTestSet = new System.Windows.Forms.CheckBox();
            this.lblTestFraction = new System.Windows.Forms.Label();
            this.txtTestFraction = new System.Windows.Forms.TextBox();
            this.txtTestSet = new System.Windows.Forms.TextBox();
            this.btnBrowseTestSet = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRemoveTrailingPathPoints = new System.Windows.Forms.TextBox();
            this.chbRemoveIfMapFeaturesChanged = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbAlgorithm = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbInputVector = new System.Windows.Forms.ComboBox();
            this.chbNormalizeInputVector = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNeuronsFirstLayer = new System.Windows.Forms.TextBox();
            this.txtNeuronsSecondLayer = new System.Windows.Forms.TextBox();
            this.txtNeuronsThirdLayer = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtAlpha = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLearningRate = new System.Windows.Forms.TextBox();
            this.lblMomentum = new System.Windows.Forms.Label();
            this.txtMomentum = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtEpochs = new System.Windows.Forms.TextBox();
            this.chbPrintMeanValidationError = new System.Windows.Forms.CheckBox();
            this.btnTrainNetwork = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblFolds = new System.Windows.Forms.Label();
            this.txtFolds = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtNetworksPerFold = new System.Windows.Forms.TextBox();
            this.chbTakeBestOfEachFold = new System.Windows.Forms.CheckBox();
            this.btnTrainKFold = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNetworkFile = new System.Windows.Forms.TextBox();
            this.btnBrowseNetworkFile = new System.Windows.Forms.Button();
            this.btnOpenNetwork = new System.Windows.Forms.Button();
            this.btnSaveNetwork = new System.Windows.Forms.Button();
            this.btnTestNetwork = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtANNCommiteeFile = new System.Windows.Forms.TextBox();
            this.btnBrowseANNCommitteeFile = new System.Windows.Forms.Button();
            this.btnOpenANNCommittee = new System.Windows.Forms.Button();
            this.btnSaveANNCommittee = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtKeyFeatureTest = new System.Windows.Forms.TextBox();
            this.btnBrowseKeyFeatureTestFile = new System.Windows.Forms.Button();
            this.btnCreateKeyFeatureTest = new System.Windows.Forms.Button();
            this.btnEditKeyFeatureTest = new System.Windows.Forms.Button();
            this.btnRunKeyFeatureTest = new System.Windows.Forms.Button();
            this.btnRunKeyFeatureTestOnCommittee = new System.Windows.Forms.Button();
            this.btnAnalyzeTrainingSet = new System.Windows.Forms.Button();
            this.btnAnalyzeValidationSet = new System.Windows.Forms.Button();
            this.btnAnalyzeTestSet = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.chbPrintAllTrainingSamples = new System.Windows.Forms.CheckBox();
            this.chbPrintAllValidationSamples = new System.Windows.Forms.CheckBox();
            this.chbPrintAllTestSamples = new System.Windows.Forms.CheckBox();
            this.chartTrainingPlot = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbPlot = new System.Windows.Forms.ComboBox();
            this.chbHideTrainingError = new System.Windows.Forms.CheckBox();
            this.chbHideValidationError = new System.Windows.Forms.CheckBox();
            this.lblShowMarkers = new System.Windows.Forms.Label();
            this.chbShowTrainingErrorMarker = new System.Windows.Forms.CheckBox();
            this.chbShowValidationErrorMarker = new System.Windows.Forms.CheckBox();
            this.chbScaleOutput = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtLineWidth = new System.Windows.Forms.TextBox();
            this.lblAvgTrainingErrorOver = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbAvgErrorPreviousEpoch = new System.Windows.Forms.RadioButton();
            this.rdbAvgErrorPreviousInstances = new System.Windows.Forms.RadioButton();
            this.txtAvgErrorPreviousInstances = new System.Windows.Forms.TextBox();
            this.btnToggleTrainingPlotLegend = new System.Windows.Forms.Button();
            this.btnToggleShowParams = new System.Windows.Forms.Button();
            this.btnSaveErrorChart = new System.Windows.Forms.Button();
            this.chartVeloDistribution = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartComputedVeloDistribution = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label23 = new System.Windows.Forms.Label();
            this.txtBinSizeVeloDistribution = new System.Windows.Forms.TextBox();
            this.btnSaveVeloDistributionChart = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtBinSizeComputedVeloDistribution = new System.Windows.Forms.TextBox();
            this.btnSaveComputedVeloDistributionChart = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbShowTrainingSet = new System.Windows.Forms.RadioButton();
            this.rdbShowValidationSet = new System.Windows.Forms.RadioButton();
            this.rdbShowTestSet = new System.Windows.Forms.RadioButton();
            this.btnUpdateCharts = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTrainingInfo = new System.Windows.Forms.TextBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl1.SuspendLayout();
            this.tbpTrainingData.SuspendLayout();
            this.tbpNeuralNetwork.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpTrainingData);
            this.tabControl1.Controls.Add(this.tbpNeuralNetwork);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1500, 868);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Location = new System.Drawing.Point(0, 868);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1500, 22);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Ready.";
            // 
            // tbpTrainingData
            // 
            this.tbpTrainingData.Controls.Add(this.label1);
            this.tbpTrainingData.Controls.Add(this.txtHeight);
            this.tbpTrainingData.Controls.Add(this.btnHeight);
            this.tbpTrainingData.Controls.Add(this.groupBox1);
            this.tbpTrainingData.Controls.Add(this.label3);
            this.tbpTrainingData.Controls.Add(this.txtCourse);
            this.tbpTrainingData.Controls.Add(this.btnCourse);
            this.tbpTrainingData.Controls.Add(this.label4);
            this.tbpTrainingData.Controls.Add(this.txtMap);
            this.tbpTrainingData.Controls.Add(this.btnMap);
            this.tbpTrainingData.Controls.Add(this.trainingSetLabel);
            this.tbpTrainingData.Controls.Add(this.trainingSetList);
            this.tbpTrainingData.Controls.Add(this.btnAddTrainingFiles);
            this.tbpTrainingData.Controls.Add(this.btnRemoveGpsFiles);
            this.tbpTrainingData.Controls.Add(this.btnClearGpsFiles);
            this.tbpTrainingData.Controls.Add(this.label25);
            this.tbpTrainingData.Controls.Add(this.txtRemoveAtStart);
            this.tbpTrainingData.Controls.Add(this.label20);
            this.tbpTrainingData.Controls.Add(this.txtRemoveAtEnd);
            this.tbpTrainingData.Controls.Add(this.label27);
            this.tbpTrainingData.Controls.Add(this.txtGpsUpdateInterval);
            this.tbpTrainingData.Controls.Add(this.chbDegradeToSevenSeconds);
            this.tbpTrainingData.Controls.Add(this.cmbDegradeMethod);
            this.tbpTrainingData.Controls.Add(this.btnCreate);
            this.tbpTrainingData.Controls.Add(this.btnSave);
            this.tbpTrainingData.Location = new System.Drawing.Point(4, 22);
            this.tbpTrainingData.Name = "tbpTrainingData";
            this.tbpTrainingData.Size = new System.Drawing.Size(1492, 842);
            this.tbpTrainingData.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTrainingData.UseVisualStyleBackColor = true;
            this.tbpTrainingData.TabIndex = 0;
            this.tbpTrainingData.Text = "Training data";
            // 
            // tbpNeuralNetwork
            // 
            this.tbpNeuralNetwork.Controls.Add(this.splitContainer1);
            this.tbpNeuralNetwork.Location = new System.Drawing.Point(4, 22);
            this.tbpNeuralNetwork.Name = "tbpNeuralNetwork";
            this.tbpNeuralNetwork.Size = new System.Drawing.Size(1492, 842);
            this.tbpNeuralNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tbpNeuralNetwork.UseVisualStyleBackColor = true;
            this.tbpNeuralNetwork.TabIndex = 1;
            this.tbpNeuralNetwork.Text = "Neural network";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Height grid (ASCII, cm):";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(190, 15);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(470, 20);
            this.txtHeight.TabIndex = 1;
            // 
            // btnHeight
            // 
            this.btnHeight.Location = new System.Drawing.Point(665, 14);
            this.btnHeight.Name = "btnHeight";
            this.btnHeight.Size = new System.Drawing.Size(30, 23);
            this.btnHeight.UseVisualStyleBackColor = true;
            this.btnHeight.TabIndex = 2;
            this.btnHeight.Text = "...";
            this.btnHeight.Click += new System.EventHandler(this.btnHeight_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbSynchFileNames);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtForest);
            this.groupBox1.Controls.Add(this.btnForest);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtWater);
            this.groupBox1.Controls.Add(this.btnWater);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtUndergrowth);
            this.groupBox1.Controls.Add(this.btnUndergrowth);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtPaths);
            this.groupBox1.Controls.Add(this.btnPaths);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtGround);
            this.groupBox1.Controls.Add(this.btnGround);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtPassable);
            this.groupBox1.Controls.Add(this.btnImpassable);
            this.groupBox1.Location = new System.Drawing.Point(12, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 215);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Map layers (TIFF rasters with .tfw world files)";
            // 
            // chbSynchFileNames
            // 
            this.chbSynchFileNames.Location = new System.Drawing.Point(10, 20);
            this.chbSynchFileNames.Name = "chbSynchFileNames";
            this.chbSynchFileNames.Size = new System.Drawing.Size(460, 19);
            this.chbSynchFileNames.Checked = true;
            this.chbSynchFileNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSynchFileNames.UseVisualStyleBackColor = true;
            this.chbSynchFileNames.TabIndex = 0;
            this.chbSynchFileNames.Text = "Fill in the other layer file names from the forest file name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Forest:";
            // 
            // txtForest
            // 
            this.txtForest.Location = new System.Drawing.Point(178, 45);
            this.txtForest.Name = "txtForest";
            this.txtForest.Size = new System.Drawing.Size(470, 20);
            this.txtForest.TabIndex = 2;
            this.txtForest.TextChanged += new System.EventHandler(this.txtForest_TextChanged);
            // 
            // btnForest
            // 
            this.btnForest.Location = new System.Drawing.Point(653, 44);
            this.btnForest.Name = "btnForest";
            this.btnForest.Size = new System.Drawing.Size(30, 23);
            this.btnForest.UseVisualStyleBackColor = true;
            this.btnForest.TabIndex = 3;
            this.btnForest.Text = "...";
            this.btnForest.Click += new System.EventHandler(this.btnForest_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Water:";
            // 
            // txtWater
            // 
            this.txtWater.Location = new System.Drawing.Point(178, 73);
            this.txtWater.Name = "txtWater";
            this.txtWater.Size = new System.Drawing.Size(470, 20);
            this.txtWater.TabIndex = 5;
            // 
            // btnWater
            // 
            this.btnWater.Location = new System.Drawing.Point(653, 72);
            this.btnWater.Name = "btnWater";
            this.btnWater.Size = new System.Drawing.Size(30, 23);
            this.btnWater.UseVisualStyleBackColor = true;
            this.btnWater.TabIndex = 6;
            this.btnWater.Text = "...";
            this.btnWater.Click += new System.EventHandler(this.btnWater_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 15);
            this.label7.TabIndex = 7;
            this.label7.Text = "Undergrowth:";
            // 
            // txtUndergrowth
            // 
            this.txtUndergrowth.Location = new System.Drawing.Point(178, 101);
            this.txtUndergrowth.Name = "txtUndergrowth";
            this.txtUndergrowth.Size = new System.Drawing.Size(470, 20);
            this.txtUndergrowth.TabIndex = 8;
            // 
            // btnUndergrowth
            // 
            this.btnUndergrowth.Location = new System.Drawing.Point(653, 100);
            this.btnUndergrowth.Name = "btnUndergrowth";
            this.btnUndergrowth.Size = new System.Drawing.Size(30, 23);
            this.btnUndergrowth.UseVisualStyleBackColor = true;
            this.btnUndergrowth.TabIndex = 9;
            this.btnUndergrowth.Text = "...";
            this.btnUndergrowth.Click += new System.EventHandler(this.btnUndergrowth_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 15);
            this.label8.TabIndex = 10;
            this.label8.Text = "Paths:";
            // 
            // txtPaths
            // 
            this.txtPaths.Location = new System.Drawing.Point(178, 129);
            this.txtPaths.Name = "txtPaths";
            this.txtPaths.Size = new System.Drawing.Size(470, 20);
            this.txtPaths.TabIndex = 11;
            // 
            // btnPaths
            // 
            this.btnPaths.Location = new System.Drawing.Point(653, 128);
            this.btnPaths.Name = "btnPaths";
            this.btnPaths.Size = new System.Drawing.Size(30, 23);
            this.btnPaths.UseVisualStyleBackColor = true;
            this.btnPaths.TabIndex = 12;
            this.btnPaths.Text = "...";
            this.btnPaths.Click += new System.EventHandler(this.btnPaths_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 15);
            this.label9.TabIndex = 13;
            this.label9.Text = "Ground:";
            // 
            // txtGround
            // 
            this.txtGround.Location = new System.Drawing.Point(178, 157);
            this.txtGround.Name = "txtGround";
            this.txtGround.Size = new System.Drawing.Size(470, 20);
            this.txtGround.TabIndex = 14;
            // 
            // btnGround
            // 
            this.btnGround.Location = new System.Drawing.Point(653, 156);
            this.btnGround.Name = "btnGround";
            this.btnGround.Size = new System.Drawing.Size(30, 23);
            this.btnGround.UseVisualStyleBackColor = true;
            this.btnGround.TabIndex = 15;
            this.btnGround.Text = "...";
            this.btnGround.Click += new System.EventHandler(this.btnGround_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 188);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(164, 15);
            this.label10.TabIndex = 16;
            this.label10.Text = "Passable:";
            // 
            // txtPassable
            // 
            this.txtPassable.Location = new System.Drawing.Point(178, 185);
            this.txtPassable.Name = "txtPassable";
            this.txtPassable.Size = new System.Drawing.Size(470, 20);
            this.txtPassable.TabIndex = 17;
            // 
            // btnImpassable
            // 
            this.btnImpassable.Location = new System.Drawing.Point(653, 184);
            this.btnImpassable.Name = "btnImpassable";
            this.btnImpassable.Size = new System.Drawing.Size(30, 23);
            this.btnImpassable.UseVisualStyleBackColor = true;
            this.btnImpassable.TabIndex = 18;
            this.btnImpassable.Text = "...";
            this.btnImpassable.Click += new System.EventHandler(this.btnImpassable_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 275);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Course (OCD):";
            // 
            // txtCourse
            // 
            this.txtCourse.Location = new System.Drawing.Point(190, 272);
            this.txtCourse.Name = "txtCourse";
            this.txtCourse.Size = new System.Drawing.Size(470, 20);
            this.txtCourse.TabIndex = 5;
            // 
            // btnCourse
            // 
            this.btnCourse.Location = new System.Drawing.Point(665, 271);
            this.btnCourse.Name = "btnCourse";
            this.btnCourse.Size = new System.Drawing.Size(30, 23);
            this.btnCourse.UseVisualStyleBackColor = true;
            this.btnCourse.TabIndex = 6;
            this.btnCourse.Text = "...";
            this.btnCourse.Click += new System.EventHandler(this.btnCourse_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Map (TIFF):";
            // 
            // txtMap
            // 
            this.txtMap.Location = new System.Drawing.Point(190, 300);
            this.txtMap.Name = "txtMap";
            this.txtMap.Size = new System.Drawing.Size(470, 20);
            this.txtMap.TabIndex = 8;
            // 
            // btnMap
            // 
            this.btnMap.Location = new System.Drawing.Point(665, 299);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(30, 23);
            this.btnMap.UseVisualStyleBackColor = true;
            this.btnMap.TabIndex = 9;
            this.btnMap.Text = "...";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // trainingSetLabel
            // 
            this.trainingSetLabel.Location = new System.Drawing.Point(12, 333);
            this.trainingSetLabel.Name = "trainingSetLabel";
            this.trainingSetLabel.Size = new System.Drawing.Size(170, 15);
            this.trainingSetLabel.TabIndex = 10;
            this.trainingSetLabel.Text = "GPX files:";
            // 
            // trainingSetList
            // 
            this.trainingSetList.Location = new System.Drawing.Point(190, 330);
            this.trainingSetList.Name = "trainingSetList";
            this.trainingSetList.Size = new System.Drawing.Size(470, 160);
            this.trainingSetList.FormattingEnabled = true;
            this.trainingSetList.HorizontalScrollbar = true;
            this.trainingSetList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.trainingSetList.TabIndex = 11;
            // 
            // btnAddTrainingFiles
            // 
            this.btnAddTrainingFiles.Location = new System.Drawing.Point(665, 329);
            this.btnAddTrainingFiles.Name = "btnAddTrainingFiles";
            this.btnAddTrainingFiles.Size = new System.Drawing.Size(80, 23);
            this.btnAddTrainingFiles.UseVisualStyleBackColor = true;
            this.btnAddTrainingFiles.TabIndex = 12;
            this.btnAddTrainingFiles.Text = "Add...";
            this.btnAddTrainingFiles.Click += new System.EventHandler(this.btnAddTrainingFiles_Click);
            // 
            // btnRemoveGpsFiles
            // 
            this.btnRemoveGpsFiles.Location = new System.Drawing.Point(665, 358);
            this.btnRemoveGpsFiles.Name = "btnRemoveGpsFiles";
            this.btnRemoveGpsFiles.Size = new System.Drawing.Size(80, 23);
            this.btnRemoveGpsFiles.UseVisualStyleBackColor = true;
            this.btnRemoveGpsFiles.TabIndex = 13;
            this.btnRemoveGpsFiles.Text = "Remove";
            this.btnRemoveGpsFiles.Click += new System.EventHandler(this.btnRemoveGpsFiles_Click);
            // 
            // btnClearGpsFiles
            // 
            this.btnClearGpsFiles.Location = new System.Drawing.Point(665, 387);
            this.btnClearGpsFiles.Name = "btnClearGpsFiles";
            this.btnClearGpsFiles.Size = new System.Drawing.Size(80, 23);
            this.btnClearGpsFiles.UseVisualStyleBackColor = true;
            this.btnClearGpsFiles.TabIndex = 14;
            this.btnClearGpsFiles.Text = "Clear";
            this.btnClearGpsFiles.Click += new System.EventHandler(this.btnClearGpsFiles_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 508);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(170, 15);
            this.label25.TabIndex = 15;
            this.label25.Text = "Remove points at start:";
            // 
            // txtRemoveAtStart
            // 
            this.txtRemoveAtStart.Location = new System.Drawing.Point(190, 505);
            this.txtRemoveAtStart.Name = "txtRemoveAtStart";
            this.txtRemoveAtStart.Size = new System.Drawing.Size(60, 20);
            this.txtRemoveAtStart.TabIndex = 16;
            this.txtRemoveAtStart.Text = "0";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(265, 508);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 15);
            this.label20.TabIndex = 17;
            this.label20.Text = "at end:";
            // 
            // txtRemoveAtEnd
            // 
            this.txtRemoveAtEnd.Location = new System.Drawing.Point(330, 505);
            this.txtRemoveAtEnd.Name = "txtRemoveAtEnd";
            this.txtRemoveAtEnd.Size = new System.Drawing.Size(60, 20);
            this.txtRemoveAtEnd.TabIndex = 18;
            this.txtRemoveAtEnd.Text = "0";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 536);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(170, 15);
            this.label27.TabIndex = 19;
            this.label27.Text = "GPS update interval (s):";
            // 
            // txtGpsUpdateInterval
            // 
            this.txtGpsUpdateInterval.Location = new System.Drawing.Point(190, 533);
            this.txtGpsUpdateInterval.Name = "txtGpsUpdateInterval";
            this.txtGpsUpdateInterval.Size = new System.Drawing.Size(60, 20);
            this.txtGpsUpdateInterval.TabIndex = 20;
            this.txtGpsUpdateInterval.Text = "1";
            // 
            // chbDegradeToSevenSeconds
            // 
            this.chbDegradeToSevenSeconds.Location = new System.Drawing.Point(12, 563);
            this.chbDegradeToSevenSeconds.Name = "chbDegradeToSevenSeconds";
            this.chbDegradeToSevenSeconds.Size = new System.Drawing.Size(200, 19);
            this.chbDegradeToSevenSeconds.UseVisualStyleBackColor = true;
            this.chbDegradeToSevenSeconds.TabIndex = 21;
            this.chbDegradeToSevenSeconds.Text = "Degrade to seven seconds:";
            this.chbDegradeToSevenSeconds.CheckedChanged += new System.EventHandler(this.chbDegradeToSevenSeconds_CheckedChanged);
            // 
            // cmbDegradeMethod
            // 
            this.cmbDegradeMethod.Location = new System.Drawing.Point(220, 561);
            this.cmbDegradeMethod.Name = "cmbDegradeMethod";
            this.cmbDegradeMethod.Size = new System.Drawing.Size(130, 21);
            this.cmbDegradeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDegradeMethod.FormattingEnabled = true;
            this.cmbDegradeMethod.Enabled = false;
            this.cmbDegradeMethod.TabIndex = 22;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(12, 598);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(130, 23);
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.TabIndex = 23;
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(150, 598);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 23);
            this.btnSave.Enabled = false;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox7);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox6);
            this.splitContainer1.Panel1.Controls.Add(this.btnAnalyzeTrainingSet);
            this.splitContainer1.Panel1.Controls.Add(this.btnAnalyzeValidationSet);
            this.splitContainer1.Panel1.Controls.Add(this.btnAnalyzeTestSet);
            this.splitContainer1.Panel1.Controls.Add(this.label29);
            this.splitContainer1.Panel1.Controls.Add(this.chbPrintAllTrainingSamples);
            this.splitContainer1.Panel1.Controls.Add(this.chbPrintAllValidationSamples);
            this.splitContainer1.Panel1.Controls.Add(this.chbPrintAllTestSamples);
            this.splitContainer1.Panel1.MouseEnter += new System.EventHandler(this.splitContainer1_Panel1_MouseEnter);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.chartTrainingPlot);
            this.splitContainer1.Panel2.Controls.Add(this.label13);
            this.splitContainer1.Panel2.Controls.Add(this.cmbPlot);
            this.splitContainer1.Panel2.Controls.Add(this.chbHideTrainingError);
            this.splitContainer1.Panel2.Controls.Add(this.chbHideValidationError);
            this.splitContainer1.Panel2.Controls.Add(this.lblShowMarkers);
            this.splitContainer1.Panel2.Controls.Add(this.chbShowTrainingErrorMarker);
            this.splitContainer1.Panel2.Controls.Add(this.chbShowValidationErrorMarker);
            this.splitContainer1.Panel2.Controls.Add(this.chbScaleOutput);
            this.splitContainer1.Panel2.Controls.Add(this.label28);
            this.splitContainer1.Panel2.Controls.Add(this.txtLineWidth);
            this.splitContainer1.Panel2.Controls.Add(this.lblAvgTrainingErrorOver);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.txtAvgErrorPreviousInstances);
            this.splitContainer1.Panel2.Controls.Add(this.btnToggleTrainingPlotLegend);
            this.splitContainer1.Panel2.Controls.Add(this.btnToggleShowParams);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveErrorChart);
            this.splitContainer1.Panel2.Controls.Add(this.chartVeloDistribution);
            this.splitContainer1.Panel2.Controls.Add(this.chartComputedVeloDistribution);
            this.splitContainer1.Panel2.Controls.Add(this.label23);
            this.splitContainer1.Panel2.Controls.Add(this.txtBinSizeVeloDistribution);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveVeloDistributionChart);
            this.splitContainer1.Panel2.Controls.Add(this.label24);
            this.splitContainer1.Panel2.Controls.Add(this.txtBinSizeComputedVeloDistribution);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveComputedVeloDistributionChart);
            this.splitContainer1.Panel2.Controls.Add(this.label30);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.btnUpdateCharts);
            this.splitContainer1.Panel2.Controls.Add(this.label19);
            this.splitContainer1.Panel2.Controls.Add(this.txtTrainingInfo);
            this.splitContainer1.Panel2.Controls.Add(this.btnClearLog);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveLog);
            this.splitContainer1.Panel2.MouseEnter += new System.EventHandler(this.splitContainer1_Panel2_MouseEnter);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1486, 836);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtTrainingSet);
            this.groupBox2.Controls.Add(this.btnBrowseTrainingSet);
            this.groupBox2.Controls.Add(this.chbSeparateValidationSet);
            this.groupBox2.Controls.Add(this.lblValidationFraction);
            this.groupBox2.Controls.Add(this.txtValidationFraction);
            this.groupBox2.Controls.Add(this.txtValidationSet);
            this.groupBox2.Controls.Add(this.btnBrowseValidationSet);
            this.groupBox2.Controls.Add(this.chbSeparateTestSet);
            this.groupBox2.Controls.Add(this.lblTestFraction);
            this.groupBox2.Controls.Add(this.txtTestFraction);
            this.groupBox2.Controls.Add(this.txtTestSet);
            this.groupBox2.Controls.Add(this.btnBrowseTestSet);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 160);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Training, validation and test sets";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "Training set:";
            // 
            // txtTrainingSet
            // 
            this.txtTrainingSet.Location = new System.Drawing.Point(95, 20);
            this.txtTrainingSet.Name = "txtTrainingSet";
            this.txtTrainingSet.Size = new System.Drawing.Size(290, 20);
            this.txtTrainingSet.TabIndex = 1;
            // 
            // btnBrowseTrainingSet
            // 
            this.btnBrowseTrainingSet.Location = new System.Drawing.Point(390, 19);
            this.btnBrowseTrainingSet.Name = "btnBrowseTrainingSet";
            this.btnBrowseTrainingSet.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseTrainingSet.UseVisualStyleBackColor = true;
            this.btnBrowseTrainingSet.TabIndex = 2;
            this.btnBrowseTrainingSet.Text = "...";
            this.btnBrowseTrainingSet.Click += new System.EventHandler(this.btnBrowseTrainingSet_Click);
            // 
            // chbSeparateValidationSet
            // 
            this.chbSeparateValidationSet.Location = new System.Drawing.Point(8, 46);
            this.chbSeparateValidationSet.Name = "chbSeparateValidationSet";
            this.chbSeparateValidationSet.Size = new System.Drawing.Size(180, 19);
            this.chbSeparateValidationSet.UseVisualStyleBackColor = true;
            this.chbSeparateValidationSet.TabIndex = 3;
            this.chbSeparateValidationSet.Text = "Separate validation set";
            this.chbSeparateValidationSet.CheckedChanged += new System.EventHandler(this.chbSeparateValidationSet_CheckedChanged);
            // 
            // lblValidationFraction
            // 
            this.lblValidationFraction.Location = new System.Drawing.Point(200, 49);
            this.lblValidationFraction.Name = "lblValidationFraction";
            this.lblValidationFraction.Size = new System.Drawing.Size(80, 15);
            this.lblValidationFraction.TabIndex = 4;
            this.lblValidationFraction.Text = "or fraction:";
            // 
            // txtValidationFraction
            // 
            this.txtValidationFraction.Location = new System.Drawing.Point(285, 46);
            this.txtValidationFraction.Name = "txtValidationFraction";
            this.txtValidationFraction.Size = new System.Drawing.Size(50, 20);
            this.txtValidationFraction.TabIndex = 5;
            this.txtValidationFraction.Text = "0.2";
            // 
            // txtValidationSet
            // 
            this.txtValidationSet.Location = new System.Drawing.Point(26, 70);
            this.txtValidationSet.Name = "txtValidationSet";
            this.txtValidationSet.Size = new System.Drawing.Size(359, 20);
            this.txtValidationSet.Enabled = false;
            this.txtValidationSet.TabIndex = 6;
            // 
            // btnBrowseValidationSet
            // 
            this.btnBrowseValidationSet.Location = new System.Drawing.Point(390, 69);
            this.btnBrowseValidationSet.Name = "btnBrowseValidationSet";
            this.btnBrowseValidationSet.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseValidationSet.Enabled = false;
            this.btnBrowseValidationSet.UseVisualStyleBackColor = true;
            this.btnBrowseValidationSet.TabIndex = 7;
            this.btnBrowseValidationSet.Text = "...";
            this.btnBrowseValidationSet.Click += new System.EventHandler(this.btnBrowseValidationSet_Click);
            // 
            // chbSeparateTestSet
            // 
            this.chbSeparateTestSet.Location = new System.Drawing.Point(8, 100);
            this.chbSeparateTestSet.Name = "chbSeparateTestSet";
            this.chbSeparateTestSet.Size = new System.Drawing.Size(180, 19);
            this.chbSeparateTestSet.UseVisualStyleBackColor = true;
            this.chbSeparateTestSet.TabIndex = 8;
            this.chbSeparateTestSet.Text = "Separate test set";
            this.chbSeparateTestSet.CheckedChanged += new System.EventHandler(this.chbSeparateTestSet_CheckedChanged);
            // 
            // lblTestFraction
            // 
            this.lblTestFraction.Location = new System.Drawing.Point(200, 103);
            this.lblTestFraction.Name = "lblTestFraction";
            this.lblTestFraction.Size = new System.Drawing.Size(80, 15);
            this.lblTestFraction.TabIndex = 9;
            this.lblTestFraction.Text = "or fraction:";
            // 
            // txtTestFraction
            // 
            this.txtTestFraction.Location = new System.Drawing.Point(285, 100);
            this.txtTestFraction.Name = "txtTestFraction";
            this.txtTestFraction.Size = new System.Drawing.Size(50, 20);
            this.txtTestFraction.TabIndex = 10;
            this.txtTestFraction.Text = "0.1";
            // 
            // txtTestSet
            // 
            this.txtTestSet.Location = new System.Drawing.Point(26, 124);
            this.txtTestSet.Name = "txtTestSet";
            this.txtTestSet.Size = new System.Drawing.Size(359, 20);
            this.txtTestSet.Enabled = false;
            this.txtTestSet.TabIndex = 11;
            // 
            // btnBrowseTestSet
            // 
            this.btnBrowseTestSet.Location = new System.Drawing.Point(390, 123);
            this.btnBrowseTestSet.Name = "btnBrowseTestSet";
            this.btnBrowseTestSet.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseTestSet.Enabled = false;
            this.btnBrowseTestSet.UseVisualStyleBackColor = true;
            this.btnBrowseTestSet.TabIndex = 12;
            this.btnBrowseTestSet.Text = "...";
            this.btnBrowseTestSet.Click += new System.EventHandler(this.btnBrowseTestSet_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.txtRemoveTrailingPathPoints);
            this.groupBox5.Controls.Add(this.chbRemoveIfMapFeaturesChanged);
            this.groupBox5.Location = new System.Drawing.Point(3, 166);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(425, 72);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.Text = "Filter";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(190, 15);
            this.label21.TabIndex = 0;
            this.label21.Text = "Remove trailing path points:";
            // 
            // txtRemoveTrailingPathPoints
            // 
            this.txtRemoveTrailingPathPoints.Location = new System.Drawing.Point(200, 20);
            this.txtRemoveTrailingPathPoints.Name = "txtRemoveTrailingPathPoints";
            this.txtRemoveTrailingPathPoints.Size = new System.Drawing.Size(50, 20);
            this.txtRemoveTrailingPathPoints.TabIndex = 1;
            this.txtRemoveTrailingPathPoints.Text = "0";
            // 
            // chbRemoveIfMapFeaturesChanged
            // 
            this.chbRemoveIfMapFeaturesChanged.Location = new System.Drawing.Point(8, 46);
            this.chbRemoveIfMapFeaturesChanged.Name = "chbRemoveIfMapFeaturesChanged";
            this.chbRemoveIfMapFeaturesChanged.Size = new System.Drawing.Size(400, 19);
            this.chbRemoveIfMapFeaturesChanged.UseVisualStyleBackColor = true;
            this.chbRemoveIfMapFeaturesChanged.TabIndex = 2;
            this.chbRemoveIfMapFeaturesChanged.Text = "Remove instances where the map features changed";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.cmbAlgorithm);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.cmbInputVector);
            this.groupBox3.Controls.Add(this.chbNormalizeInputVector);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtNeuronsFirstLayer);
            this.groupBox3.Controls.Add(this.txtNeuronsSecondLayer);
            this.groupBox3.Controls.Add(this.txtNeuronsThirdLayer);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txtAlpha);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtLearningRate);
            this.groupBox3.Controls.Add(this.lblMomentum);
            this.groupBox3.Controls.Add(this.txtMomentum);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtEpochs);
            this.groupBox3.Controls.Add(this.chbPrintMeanValidationError);
            this.groupBox3.Controls.Add(this.btnTrainNetwork);
            this.groupBox3.Location = new System.Drawing.Point(3, 241);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 290);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Network and training";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "Algorithm:";
            // 
            // cmbAlgorithm
            // 
            this.cmbAlgorithm.Location = new System.Drawing.Point(135, 20);
            this.cmbAlgorithm.Name = "cmbAlgorithm";
            this.cmbAlgorithm.Size = new System.Drawing.Size(150, 21);
            this.cmbAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlgorithm.FormattingEnabled = true;
            this.cmbAlgorithm.TabIndex = 1;
            this.cmbAlgorithm.SelectedIndexChanged += new System.EventHandler(this.cmbAlgorithm_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 15);
            this.label16.TabIndex = 2;
            this.label16.Text = "Input vector:";
            // 
            // cmbInputVector
            // 
            this.cmbInputVector.Items.AddRange(new object[] {
            "One input per feature",
            "One input per group"});
            this.cmbInputVector.Location = new System.Drawing.Point(135, 47);
            this.cmbInputVector.Name = "cmbInputVector";
            this.cmbInputVector.Size = new System.Drawing.Size(200, 21);
            this.cmbInputVector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputVector.FormattingEnabled = true;
            this.cmbInputVector.TabIndex = 3;
            // 
            // chbNormalizeInputVector
            // 
            this.chbNormalizeInputVector.Location = new System.Drawing.Point(135, 73);
            this.chbNormalizeInputVector.Name = "chbNormalizeInputVector";
            this.chbNormalizeInputVector.Size = new System.Drawing.Size(200, 19);
            this.chbNormalizeInputVector.UseVisualStyleBackColor = true;
            this.chbNormalizeInputVector.TabIndex = 4;
            this.chbNormalizeInputVector.Text = "Normalize input vector";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Hidden layers:";
            // 
            // txtNeuronsFirstLayer
            // 
            this.txtNeuronsFirstLayer.Location = new System.Drawing.Point(135, 99);
            this.txtNeuronsFirstLayer.Name = "txtNeuronsFirstLayer";
            this.txtNeuronsFirstLayer.Size = new System.Drawing.Size(40, 20);
            this.txtNeuronsFirstLayer.TabIndex = 6;
            this.txtNeuronsFirstLayer.Text = "10";
            // 
            // txtNeuronsSecondLayer
            // 
            this.txtNeuronsSecondLayer.Location = new System.Drawing.Point(180, 99);
            this.txtNeuronsSecondLayer.Name = "txtNeuronsSecondLayer";
            this.txtNeuronsSecondLayer.Size = new System.Drawing.Size(40, 20);
            this.txtNeuronsSecondLayer.TabIndex = 7;
            this.txtNeuronsSecondLayer.Text = "0";
            // 
            // txtNeuronsThirdLayer
            // 
            this.txtNeuronsThirdLayer.Location = new System.Drawing.Point(225, 99);
            this.txtNeuronsThirdLayer.Name = "txtNeuronsThirdLayer";
            this.txtNeuronsThirdLayer.Size = new System.Drawing.Size(40, 20);
            this.txtNeuronsThirdLayer.TabIndex = 8;
            this.txtNeuronsThirdLayer.Text = "0";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(270, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 15);
            this.label15.TabIndex = 9;
            this.label15.Text = "neurons (0 = none)";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 128);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 15);
            this.label17.TabIndex = 10;
            this.label17.Text = "Sigmoid alpha:";
            // 
            // txtAlpha
            // 
            this.txtAlpha.Location = new System.Drawing.Point(135, 125);
            this.txtAlpha.Name = "txtAlpha";
            this.txtAlpha.Size = new System.Drawing.Size(60, 20);
            this.txtAlpha.TabIndex = 11;
            this.txtAlpha.Text = "2";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 154);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 15);
            this.label14.TabIndex = 12;
            this.label14.Text = "Learning rate:";
            // 
            // txtLearningRate
            // 
            this.txtLearningRate.Location = new System.Drawing.Point(135, 151);
            this.txtLearningRate.Name = "txtLearningRate";
            this.txtLearningRate.Size = new System.Drawing.Size(60, 20);
            this.txtLearningRate.TabIndex = 13;
            this.txtLearningRate.Text = "0.1";
            // 
            // lblMomentum
            // 
            this.lblMomentum.Location = new System.Drawing.Point(8, 180);
            this.lblMomentum.Name = "lblMomentum";
            this.lblMomentum.Size = new System.Drawing.Size(120, 15);
            this.lblMomentum.TabIndex = 14;
            this.lblMomentum.Text = "Momentum:";
            // 
            // txtMomentum
            // 
            this.txtMomentum.Location = new System.Drawing.Point(135, 177);
            this.txtMomentum.Name = "txtMomentum";
            this.txtMomentum.Size = new System.Drawing.Size(60, 20);
            this.txtMomentum.TabIndex = 15;
            this.txtMomentum.Text = "0";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 206);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 15);
            this.label18.TabIndex = 16;
            this.label18.Text = "Epochs:";
            // 
            // txtEpochs
            // 
            this.txtEpochs.Location = new System.Drawing.Point(135, 203);
            this.txtEpochs.Name = "txtEpochs";
            this.txtEpochs.Size = new System.Drawing.Size(60, 20);
            this.txtEpochs.TabIndex = 17;
            this.txtEpochs.Text = "100";
            // 
            // chbPrintMeanValidationError
            // 
            this.chbPrintMeanValidationError.Location = new System.Drawing.Point(8, 229);
            this.chbPrintMeanValidationError.Name = "chbPrintMeanValidationError";
            this.chbPrintMeanValidationError.Size = new System.Drawing.Size(400, 19);
            this.chbPrintMeanValidationError.UseVisualStyleBackColor = true;
            this.chbPrintMeanValidationError.TabIndex = 18;
            this.chbPrintMeanValidationError.Text = "Log the mean validation error of each epoch";
            // 
            // btnTrainNetwork
            // 
            this.btnTrainNetwork.Location = new System.Drawing.Point(8, 256);
            this.btnTrainNetwork.Name = "btnTrainNetwork";
            this.btnTrainNetwork.Size = new System.Drawing.Size(150, 23);
            this.btnTrainNetwork.UseVisualStyleBackColor = true;
            this.btnTrainNetwork.TabIndex = 19;
            this.btnTrainNetwork.Text = "Train network";
            this.btnTrainNetwork.Click += new System.EventHandler(this.btnTrainNetwork_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblFolds);
            this.groupBox7.Controls.Add(this.txtFolds);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.txtNetworksPerFold);
            this.groupBox7.Controls.Add(this.chbTakeBestOfEachFold);
            this.groupBox7.Controls.Add(this.btnTrainKFold);
            this.groupBox7.Location = new System.Drawing.Point(3, 534);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(425, 100);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.Text = "K-fold cross-validation (ANN committee)";
            // 
            // lblFolds
            // 
            this.lblFolds.Location = new System.Drawing.Point(8, 23);
            this.lblFolds.Name = "lblFolds";
            this.lblFolds.Size = new System.Drawing.Size(60, 15);
            this.lblFolds.TabIndex = 0;
            this.lblFolds.Text = "Folds:";
            // 
            // txtFolds
            // 
            this.txtFolds.Location = new System.Drawing.Point(75, 20);
            this.txtFolds.Name = "txtFolds";
            this.txtFolds.Size = new System.Drawing.Size(40, 20);
            this.txtFolds.TabIndex = 1;
            this.txtFolds.Text = "5";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(135, 23);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 15);
            this.label32.TabIndex = 2;
            this.label32.Text = "ANNs per fold:";
            // 
            // txtNetworksPerFold
            // 
            this.txtNetworksPerFold.Location = new System.Drawing.Point(250, 20);
            this.txtNetworksPerFold.Name = "txtNetworksPerFold";
            this.txtNetworksPerFold.Size = new System.Drawing.Size(40, 20);
            this.txtNetworksPerFold.TabIndex = 3;
            this.txtNetworksPerFold.Text = "1";
            // 
            // chbTakeBestOfEachFold
            // 
            this.chbTakeBestOfEachFold.Location = new System.Drawing.Point(8, 46);
            this.chbTakeBestOfEachFold.Name = "chbTakeBestOfEachFold";
            this.chbTakeBestOfEachFold.Size = new System.Drawing.Size(400, 19);
            this.chbTakeBestOfEachFold.UseVisualStyleBackColor = true;
            this.chbTakeBestOfEachFold.TabIndex = 4;
            this.chbTakeBestOfEachFold.Text = "Add only the best ANN of each fold to the committee";
            // 
            // btnTrainKFold
            // 
            this.btnTrainKFold.Location = new System.Drawing.Point(8, 71);
            this.btnTrainKFold.Name = "btnTrainKFold";
            this.btnTrainKFold.Size = new System.Drawing.Size(150, 23);
            this.btnTrainKFold.UseVisualStyleBackColor = true;
            this.btnTrainKFold.TabIndex = 5;
            this.btnTrainKFold.Text = "Train k-fold";
            this.btnTrainKFold.Click += new System.EventHandler(this.btnTrainKFold_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtNetworkFile);
            this.groupBox4.Controls.Add(this.btnBrowseNetworkFile);
            this.groupBox4.Controls.Add(this.btnOpenNetwork);
            this.groupBox4.Controls.Add(this.btnSaveNetwork);
            this.groupBox4.Controls.Add(this.btnTestNetwork);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtANNCommiteeFile);
            this.groupBox4.Controls.Add(this.btnBrowseANNCommitteeFile);
            this.groupBox4.Controls.Add(this.btnOpenANNCommittee);
            this.groupBox4.Controls.Add(this.btnSaveANNCommittee);
            this.groupBox4.Location = new System.Drawing.Point(3, 637);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(425, 130);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.Text = "Network files";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "ANN file:";
            // 
            // txtNetworkFile
            // 
            this.txtNetworkFile.Location = new System.Drawing.Point(95, 20);
            this.txtNetworkFile.Name = "txtNetworkFile";
            this.txtNetworkFile.Size = new System.Drawing.Size(290, 20);
            this.txtNetworkFile.TabIndex = 1;
            this.txtNetworkFile.TextChanged += new System.EventHandler(this.txtNetworkFile_TextChanged);
            // 
            // btnBrowseNetworkFile
            // 
            this.btnBrowseNetworkFile.Location = new System.Drawing.Point(390, 19);
            this.btnBrowseNetworkFile.Name = "btnBrowseNetworkFile";
            this.btnBrowseNetworkFile.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseNetworkFile.UseVisualStyleBackColor = true;
            this.btnBrowseNetworkFile.TabIndex = 2;
            this.btnBrowseNetworkFile.Text = "...";
            this.btnBrowseNetworkFile.Click += new System.EventHandler(this.btnBrowseNetworkFile_Click);
            // 
            // btnOpenNetwork
            // 
            this.btnOpenNetwork.Location = new System.Drawing.Point(95, 45);
            this.btnOpenNetwork.Name = "btnOpenNetwork";
            this.btnOpenNetwork.Size = new System.Drawing.Size(95, 23);
            this.btnOpenNetwork.Enabled = false;
            this.btnOpenNetwork.UseVisualStyleBackColor = true;
            this.btnOpenNetwork.TabIndex = 3;
            this.btnOpenNetwork.Text = "Open ANN";
            this.btnOpenNetwork.Click += new System.EventHandler(this.btnOpenNetwork_Click);
            // 
            // btnSaveNetwork
            // 
            this.btnSaveNetwork.Location = new System.Drawing.Point(195, 45);
            this.btnSaveNetwork.Name = "btnSaveNetwork";
            this.btnSaveNetwork.Size = new System.Drawing.Size(95, 23);
            this.btnSaveNetwork.UseVisualStyleBackColor = true;
            this.btnSaveNetwork.TabIndex = 4;
            this.btnSaveNetwork.Text = "Save ANN...";
            this.btnSaveNetwork.Click += new System.EventHandler(this.btnSaveNetwork_Click);
            // 
            // btnTestNetwork
            // 
            this.btnTestNetwork.Location = new System.Drawing.Point(295, 45);
            this.btnTestNetwork.Name = "btnTestNetwork";
            this.btnTestNetwork.Size = new System.Drawing.Size(95, 23);
            this.btnTestNetwork.Enabled = false;
            this.btnTestNetwork.UseVisualStyleBackColor = true;
            this.btnTestNetwork.TabIndex = 5;
            this.btnTestNetwork.Text = "Test ANN";
            this.btnTestNetwork.Click += new System.EventHandler(this.btnTestNetwork_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 78);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(83, 15);
            this.label31.TabIndex = 6;
            this.label31.Text = "Committee file:";
            // 
            // txtANNCommiteeFile
            // 
            this.txtANNCommiteeFile.Location = new System.Drawing.Point(95, 75);
            this.txtANNCommiteeFile.Name = "txtANNCommiteeFile";
            this.txtANNCommiteeFile.Size = new System.Drawing.Size(290, 20);
            this.txtANNCommiteeFile.TabIndex = 7;
            // 
            // btnBrowseANNCommitteeFile
            // 
            this.btnBrowseANNCommitteeFile.Location = new System.Drawing.Point(390, 74);
            this.btnBrowseANNCommitteeFile.Name = "btnBrowseANNCommitteeFile";
            this.btnBrowseANNCommitteeFile.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseANNCommitteeFile.UseVisualStyleBackColor = true;
            this.btnBrowseANNCommitteeFile.TabIndex = 8;
            this.btnBrowseANNCommitteeFile.Text = "...";
            this.btnBrowseANNCommitteeFile.Click += new System.EventHandler(this.btnBrowseANNCommitteeFile_Click);
            // 
            // btnOpenANNCommittee
            // 
            this.btnOpenANNCommittee.Location = new System.Drawing.Point(95, 100);
            this.btnOpenANNCommittee.Name = "btnOpenANNCommittee";
            this.btnOpenANNCommittee.Size = new System.Drawing.Size(145, 23);
            this.btnOpenANNCommittee.UseVisualStyleBackColor = true;
            this.btnOpenANNCommittee.TabIndex = 9;
            this.btnOpenANNCommittee.Text = "Open committee";
            this.btnOpenANNCommittee.Click += new System.EventHandler(this.btnOpenANNCommittee_Click);
            // 
            // btnSaveANNCommittee
            // 
            this.btnSaveANNCommittee.Location = new System.Drawing.Point(245, 100);
            this.btnSaveANNCommittee.Name = "btnSaveANNCommittee";
            this.btnSaveANNCommittee.Size = new System.Drawing.Size(145, 23);
            this.btnSaveANNCommittee.UseVisualStyleBackColor = true;
            this.btnSaveANNCommittee.TabIndex = 10;
            this.btnSaveANNCommittee.Text = "Save committee...";
            this.btnSaveANNCommittee.Click += new System.EventHandler(this.btnSaveANNCommittee_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.txtKeyFeatureTest);
            this.groupBox6.Controls.Add(this.btnBrowseKeyFeatureTestFile);
            this.groupBox6.Controls.Add(this.btnCreateKeyFeatureTest);
            this.groupBox6.Controls.Add(this.btnEditKeyFeatureTest);
            this.groupBox6.Controls.Add(this.btnRunKeyFeatureTest);
            this.groupBox6.Controls.Add(this.btnRunKeyFeatureTestOnCommittee);
            this.groupBox6.Location = new System.Drawing.Point(3, 770);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(425, 105);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.Text = "Key feature test";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 15);
            this.label22.TabIndex = 0;
            this.label22.Text = "Test file:";
            // 
            // txtKeyFeatureTest
            // 
            this.txtKeyFeatureTest.Location = new System.Drawing.Point(95, 20);
            this.txtKeyFeatureTest.Name = "txtKeyFeatureTest";
            this.txtKeyFeatureTest.Size = new System.Drawing.Size(290, 20);
            this.txtKeyFeatureTest.TabIndex = 1;
            // 
            // btnBrowseKeyFeatureTestFile
            // 
            this.btnBrowseKeyFeatureTestFile.Location = new System.Drawing.Point(390, 19);
            this.btnBrowseKeyFeatureTestFile.Name = "btnBrowseKeyFeatureTestFile";
            this.btnBrowseKeyFeatureTestFile.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseKeyFeatureTestFile.UseVisualStyleBackColor = true;
            this.btnBrowseKeyFeatureTestFile.TabIndex = 2;
            this.btnBrowseKeyFeatureTestFile.Text = "...";
            this.btnBrowseKeyFeatureTestFile.Click += new System.EventHandler(this.btnBrowseKeyFeatureTestFile_Click);
            // 
            // btnCreateKeyFeatureTest
            // 
            this.btnCreateKeyFeatureTest.Location = new System.Drawing.Point(95, 45);
            this.btnCreateKeyFeatureTest.Name = "btnCreateKeyFeatureTest";
            this.btnCreateKeyFeatureTest.Size = new System.Drawing.Size(145, 23);
            this.btnCreateKeyFeatureTest.UseVisualStyleBackColor = true;
            this.btnCreateKeyFeatureTest.TabIndex = 3;
            this.btnCreateKeyFeatureTest.Text = "Create...";
            this.btnCreateKeyFeatureTest.Click += new System.EventHandler(this.btnCreateKeyFeatureTest_Click);
            // 
            // btnEditKeyFeatureTest
            // 
            this.btnEditKeyFeatureTest.Location = new System.Drawing.Point(245, 45);
            this.btnEditKeyFeatureTest.Name = "btnEditKeyFeatureTest";
            this.btnEditKeyFeatureTest.Size = new System.Drawing.Size(145, 23);
            this.btnEditKeyFeatureTest.UseVisualStyleBackColor = true;
            this.btnEditKeyFeatureTest.TabIndex = 4;
            this.btnEditKeyFeatureTest.Text = "Edit...";
            this.btnEditKeyFeatureTest.Click += new System.EventHandler(this.btnEditKeyFeatureTest_Click);
            // 
            // btnRunKeyFeatureTest
            // 
            this.btnRunKeyFeatureTest.Location = new System.Drawing.Point(95, 74);
            this.btnRunKeyFeatureTest.Name = "btnRunKeyFeatureTest";
            this.btnRunKeyFeatureTest.Size = new System.Drawing.Size(145, 23);
            this.btnRunKeyFeatureTest.UseVisualStyleBackColor = true;
            this.btnRunKeyFeatureTest.TabIndex = 5;
            this.btnRunKeyFeatureTest.Text = "Run on ANN";
            this.btnRunKeyFeatureTest.Click += new System.EventHandler(this.btnRunKeyFeatureTest_Click);
            // 
            // btnRunKeyFeatureTestOnCommittee
            // 
            this.btnRunKeyFeatureTestOnCommittee.Location = new System.Drawing.Point(245, 74);
            this.btnRunKeyFeatureTestOnCommittee.Name = "btnRunKeyFeatureTestOnCommittee";
            this.btnRunKeyFeatureTestOnCommittee.Size = new System.Drawing.Size(145, 23);
            this.btnRunKeyFeatureTestOnCommittee.UseVisualStyleBackColor = true;
            this.btnRunKeyFeatureTestOnCommittee.TabIndex = 6;
            this.btnRunKeyFeatureTestOnCommittee.Text = "Run on committee";
            this.btnRunKeyFeatureTestOnCommittee.Click += new System.EventHandler(this.btnRunKeyFeatureTestOnCommittee_Click);
            // 
            // btnAnalyzeTrainingSet
            // 
            this.btnAnalyzeTrainingSet.Location = new System.Drawing.Point(3, 880);
            this.btnAnalyzeTrainingSet.Name = "btnAnalyzeTrainingSet";
            this.btnAnalyzeTrainingSet.Size = new System.Drawing.Size(140, 23);
            this.btnAnalyzeTrainingSet.UseVisualStyleBackColor = true;
            this.btnAnalyzeTrainingSet.TabIndex = 6;
            this.btnAnalyzeTrainingSet.Text = "Analyze training set";
            this.btnAnalyzeTrainingSet.Click += new System.EventHandler(this.btnAnalyzeTrainingSet_Click);
            // 
            // btnAnalyzeValidationSet
            // 
            this.btnAnalyzeValidationSet.Location = new System.Drawing.Point(146, 880);
            this.btnAnalyzeValidationSet.Name = "btnAnalyzeValidationSet";
            this.btnAnalyzeValidationSet.Size = new System.Drawing.Size(140, 23);
            this.btnAnalyzeValidationSet.UseVisualStyleBackColor = true;
            this.btnAnalyzeValidationSet.TabIndex = 7;
            this.btnAnalyzeValidationSet.Text = "Analyze validation set";
            this.btnAnalyzeValidationSet.Click += new System.EventHandler(this.btnAnalyzeValidationSet_Click);
            // 
            // btnAnalyzeTestSet
            // 
            this.btnAnalyzeTestSet.Location = new System.Drawing.Point(289, 880);
            this.btnAnalyzeTestSet.Name = "btnAnalyzeTestSet";
            this.btnAnalyzeTestSet.Size = new System.Drawing.Size(139, 23);
            this.btnAnalyzeTestSet.UseVisualStyleBackColor = true;
            this.btnAnalyzeTestSet.TabIndex = 8;
            this.btnAnalyzeTestSet.Text = "Analyze test set";
            this.btnAnalyzeTestSet.Click += new System.EventHandler(this.btnAnalyzeTestSet_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(3, 913);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(130, 15);
            this.label29.TabIndex = 9;
            this.label29.Text = "Log all samples of:";
            // 
            // chbPrintAllTrainingSamples
            // 
            this.chbPrintAllTrainingSamples.Location = new System.Drawing.Point(135, 910);
            this.chbPrintAllTrainingSamples.Name = "chbPrintAllTrainingSamples";
            this.chbPrintAllTrainingSamples.Size = new System.Drawing.Size(90, 19);
            this.chbPrintAllTrainingSamples.UseVisualStyleBackColor = true;
            this.chbPrintAllTrainingSamples.TabIndex = 10;
            this.chbPrintAllTrainingSamples.Text = "training";
            // 
            // chbPrintAllValidationSamples
            // 
            this.chbPrintAllValidationSamples.Location = new System.Drawing.Point(225, 910);
            this.chbPrintAllValidationSamples.Name = "chbPrintAllValidationSamples";
            this.chbPrintAllValidationSamples.Size = new System.Drawing.Size(100, 19);
            this.chbPrintAllValidationSamples.UseVisualStyleBackColor = true;
            this.chbPrintAllValidationSamples.TabIndex = 11;
            this.chbPrintAllValidationSamples.Text = "validation";
            // 
            // chbPrintAllTestSamples
            // 
            this.chbPrintAllTestSamples.Location = new System.Drawing.Point(325, 910);
            this.chbPrintAllTestSamples.Name = "chbPrintAllTestSamples";
            this.chbPrintAllTestSamples.Size = new System.Drawing.Size(90, 19);
            this.chbPrintAllTestSamples.UseVisualStyleBackColor = true;
            this.chbPrintAllTestSamples.TabIndex = 12;
            this.chbPrintAllTestSamples.Text = "test set";
            // 
            // chartTrainingPlot
            // 
            chartArea1.Name = "ChartArea1";
            this.chartTrainingPlot.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartTrainingPlot.Legends.Add(legend1);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Training Error";
            this.chartTrainingPlot.Series.Add(series1);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Validation Error";
            this.chartTrainingPlot.Series.Add(series2);
            title1.Name = "Header";
            title1.Text = "Training and validation error";
            this.chartTrainingPlot.Titles.Add(title1);
            title2.Name = "Algorithm";
            title2.Text = "Algorithm:";
            this.chartTrainingPlot.Titles.Add(title2);
            title3.Name = "InputVector";
            title3.Text = "Input vector:";
            this.chartTrainingPlot.Titles.Add(title3);
            title4.Name = "Alpha";
            title4.Text = "Alpha:";
            this.chartTrainingPlot.Titles.Add(title4);
            title5.Name = "Layers";
            title5.Text = "Hidden layers:";
            this.chartTrainingPlot.Titles.Add(title5);
            title6.Name = "Epochs";
            title6.Text = "Epochs:";
            this.chartTrainingPlot.Titles.Add(title6);
            title7.Name = "LearningRate";
            title7.Text = "Learning rate:";
            this.chartTrainingPlot.Titles.Add(title7);
            title8.Name = "Momentum";
            title8.Text = "Momentum:";
            this.chartTrainingPlot.Titles.Add(title8);
            this.chartTrainingPlot.Location = new System.Drawing.Point(3, 3);
            this.chartTrainingPlot.Name = "chartTrainingPlot";
            this.chartTrainingPlot.Size = new System.Drawing.Size(1020, 390);
            this.chartTrainingPlot.TabIndex = 0;
            this.chartTrainingPlot.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chartTrainingPlot_AxisViewChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 403);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 15);
            this.label13.TabIndex = 1;
            this.label13.Text = "Plot:";
            // 
            // cmbPlot
            // 
            this.cmbPlot.Items.AddRange(new object[] {
            "Error",
            "Velo"});
            this.cmbPlot.Location = new System.Drawing.Point(40, 400);
            this.cmbPlot.Name = "cmbPlot";
            this.cmbPlot.Size = new System.Drawing.Size(70, 21);
            this.cmbPlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlot.FormattingEnabled = true;
            this.cmbPlot.TabIndex = 2;
            this.cmbPlot.SelectedIndexChanged += new System.EventHandler(this.cmbPlot_SelectedIndexChanged);
            // 
            // chbHideTrainingError
            // 
            this.chbHideTrainingError.Location = new System.Drawing.Point(125, 400);
            this.chbHideTrainingError.Name = "chbHideTrainingError";
            this.chbHideTrainingError.Size = new System.Drawing.Size(145, 19);
            this.chbHideTrainingError.UseVisualStyleBackColor = true;
            this.chbHideTrainingError.TabIndex = 3;
            this.chbHideTrainingError.Text = "Hide training error";
            this.chbHideTrainingError.CheckedChanged += new System.EventHandler(this.chbHideTrainingError_CheckedChanged);
            // 
            // chbHideValidationError
            // 
            this.chbHideValidationError.Location = new System.Drawing.Point(275, 400);
            this.chbHideValidationError.Name = "chbHideValidationError";
            this.chbHideValidationError.Size = new System.Drawing.Size(155, 19);
            this.chbHideValidationError.UseVisualStyleBackColor = true;
            this.chbHideValidationError.TabIndex = 4;
            this.chbHideValidationError.Text = "Hide validation error";
            this.chbHideValidationError.CheckedChanged += new System.EventHandler(this.chbHideValidationError_CheckedChanged);
            // 
            // lblShowMarkers
            // 
            this.lblShowMarkers.Location = new System.Drawing.Point(440, 403);
            this.lblShowMarkers.Name = "lblShowMarkers";
            this.lblShowMarkers.Size = new System.Drawing.Size(60, 15);
            this.lblShowMarkers.TabIndex = 5;
            this.lblShowMarkers.Text = "Markers:";
            // 
            // chbShowTrainingErrorMarker
            // 
            this.chbShowTrainingErrorMarker.Location = new System.Drawing.Point(505, 400);
            this.chbShowTrainingErrorMarker.Name = "chbShowTrainingErrorMarker";
            this.chbShowTrainingErrorMarker.Size = new System.Drawing.Size(80, 19);
            this.chbShowTrainingErrorMarker.UseVisualStyleBackColor = true;
            this.chbShowTrainingErrorMarker.TabIndex = 6;
            this.chbShowTrainingErrorMarker.Text = "training";
            this.chbShowTrainingErrorMarker.CheckedChanged += new System.EventHandler(this.chbShowTrainingErrorMarker_CheckedChanged);
            // 
            // chbShowValidationErrorMarker
            // 
            this.chbShowValidationErrorMarker.Location = new System.Drawing.Point(590, 400);
            this.chbShowValidationErrorMarker.Name = "chbShowValidationErrorMarker";
            this.chbShowValidationErrorMarker.Size = new System.Drawing.Size(90, 19);
            this.chbShowValidationErrorMarker.UseVisualStyleBackColor = true;
            this.chbShowValidationErrorMarker.TabIndex = 7;
            this.chbShowValidationErrorMarker.Text = "validation";
            this.chbShowValidationErrorMarker.CheckedChanged += new System.EventHandler(this.chbShowValidationErrorMarker_CheckedChanged);
            // 
            // chbScaleOutput
            // 
            this.chbScaleOutput.Location = new System.Drawing.Point(690, 400);
            this.chbScaleOutput.Name = "chbScaleOutput";
            this.chbScaleOutput.Size = new System.Drawing.Size(170, 19);
            this.chbScaleOutput.UseVisualStyleBackColor = true;
            this.chbScaleOutput.TabIndex = 8;
            this.chbScaleOutput.Text = "Scale output to speed";
            this.chbScaleOutput.CheckedChanged += new System.EventHandler(this.chbScaleOutput_CheckedChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(865, 403);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(75, 15);
            this.label28.TabIndex = 9;
            this.label28.Text = "Line width:";
            // 
            // txtLineWidth
            // 
            this.txtLineWidth.Location = new System.Drawing.Point(945, 400);
            this.txtLineWidth.Name = "txtLineWidth";
            this.txtLineWidth.Size = new System.Drawing.Size(40, 20);
            this.txtLineWidth.TabIndex = 10;
            this.txtLineWidth.Text = "1";
            this.txtLineWidth.TextChanged += new System.EventHandler(this.txtLineWidth_TextChanged);
            // 
            // lblAvgTrainingErrorOver
            // 
            this.lblAvgTrainingErrorOver.Location = new System.Drawing.Point(3, 431);
            this.lblAvgTrainingErrorOver.Name = "lblAvgTrainingErrorOver";
            this.lblAvgTrainingErrorOver.Size = new System.Drawing.Size(160, 15);
            this.lblAvgTrainingErrorOver.TabIndex = 11;
            this.lblAvgTrainingErrorOver.Text = "Avg. training error over:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbAvgErrorPreviousEpoch);
            this.panel1.Controls.Add(this.rdbAvgErrorPreviousInstances);
            this.panel1.Location = new System.Drawing.Point(165, 425);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 24);
            this.panel1.TabIndex = 12;
            // 
            // rdbAvgErrorPreviousEpoch
            // 
            this.rdbAvgErrorPreviousEpoch.Location = new System.Drawing.Point(0, 3);
            this.rdbAvgErrorPreviousEpoch.Name = "rdbAvgErrorPreviousEpoch";
            this.rdbAvgErrorPreviousEpoch.Size = new System.Drawing.Size(120, 19);
            this.rdbAvgErrorPreviousEpoch.Checked = true;
            this.rdbAvgErrorPreviousEpoch.TabStop = true;
            this.rdbAvgErrorPreviousEpoch.UseVisualStyleBackColor = true;
            this.rdbAvgErrorPreviousEpoch.TabIndex = 0;
            this.rdbAvgErrorPreviousEpoch.Text = "previous epoch";
            // 
            // rdbAvgErrorPreviousInstances
            // 
            this.rdbAvgErrorPreviousInstances.Location = new System.Drawing.Point(125, 3);
            this.rdbAvgErrorPreviousInstances.Name = "rdbAvgErrorPreviousInstances";
            this.rdbAvgErrorPreviousInstances.Size = new System.Drawing.Size(190, 19);
            this.rdbAvgErrorPreviousInstances.UseVisualStyleBackColor = true;
            this.rdbAvgErrorPreviousInstances.TabIndex = 1;
            this.rdbAvgErrorPreviousInstances.Text = "previous instances:";
            this.rdbAvgErrorPreviousInstances.CheckedChanged += new System.EventHandler(this.rdbAvgErrorPreviousInstances_CheckedChanged);
            // 
            // txtAvgErrorPreviousInstances
            // 
            this.txtAvgErrorPreviousInstances.Location = new System.Drawing.Point(500, 428);
            this.txtAvgErrorPreviousInstances.Name = "txtAvgErrorPreviousInstances";
            this.txtAvgErrorPreviousInstances.Size = new System.Drawing.Size(60, 20);
            this.txtAvgErrorPreviousInstances.Enabled = false;
            this.txtAvgErrorPreviousInstances.TabIndex = 13;
            this.txtAvgErrorPreviousInstances.Text = "100";
            // 
            // btnToggleTrainingPlotLegend
            // 
            this.btnToggleTrainingPlotLegend.Location = new System.Drawing.Point(600, 426);
            this.btnToggleTrainingPlotLegend.Name = "btnToggleTrainingPlotLegend";
            this.btnToggleTrainingPlotLegend.Size = new System.Drawing.Size(100, 23);
            this.btnToggleTrainingPlotLegend.UseVisualStyleBackColor = true;
            this.btnToggleTrainingPlotLegend.TabIndex = 14;
            this.btnToggleTrainingPlotLegend.Text = "Hide legend";
            this.btnToggleTrainingPlotLegend.Click += new System.EventHandler(this.btnToggleTrainingPlotLegend_Click);
            // 
            // btnToggleShowParams
            // 
            this.btnToggleShowParams.Location = new System.Drawing.Point(705, 426);
            this.btnToggleShowParams.Name = "btnToggleShowParams";
            this.btnToggleShowParams.Size = new System.Drawing.Size(100, 23);
            this.btnToggleShowParams.UseVisualStyleBackColor = true;
            this.btnToggleShowParams.TabIndex = 15;
            this.btnToggleShowParams.Text = "Hide params";
            this.btnToggleShowParams.Click += new System.EventHandler(this.btnToggleShowParams_Click);
            // 
            // btnSaveErrorChart
            // 
            this.btnSaveErrorChart.Location = new System.Drawing.Point(810, 426);
            this.btnSaveErrorChart.Name = "btnSaveErrorChart";
            this.btnSaveErrorChart.Size = new System.Drawing.Size(110, 23);
            this.btnSaveErrorChart.UseVisualStyleBackColor = true;
            this.btnSaveErrorChart.TabIndex = 16;
            this.btnSaveErrorChart.Text = "Save chart...";
            this.btnSaveErrorChart.Click += new System.EventHandler(this.btnSaveErrorChart_Click);
            // 
            // chartVeloDistribution
            // 
            chartArea2.Name = "Default";
            this.chartVeloDistribution.ChartAreas.Add(chartArea2);
            chartArea3.Name = "HistogramArea";
            this.chartVeloDistribution.ChartAreas.Add(chartArea3);
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Enabled = false;
            series3.Name = "RawData";
            this.chartVeloDistribution.Series.Add(series3);
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.Name = "DataDistribution";
            this.chartVeloDistribution.Series.Add(series4);
            series5.ChartArea = "HistogramArea";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series5.Name = "Histogram";
            this.chartVeloDistribution.Series.Add(series5);
            title9.Name = "Title1";
            title9.Text = "Speed distribution";
            this.chartVeloDistribution.Titles.Add(title9);
            this.chartVeloDistribution.Location = new System.Drawing.Point(3, 460);
            this.chartVeloDistribution.Name = "chartVeloDistribution";
            this.chartVeloDistribution.Size = new System.Drawing.Size(335, 300);
            this.chartVeloDistribution.TabIndex = 17;
            // 
            // chartComputedVeloDistribution
            // 
            chartArea4.Name = "Default";
            this.chartComputedVeloDistribution.ChartAreas.Add(chartArea4);
            chartArea5.Name = "HistogramArea";
            this.chartComputedVeloDistribution.ChartAreas.Add(chartArea5);
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Enabled = false;
            series6.Name = "RawData";
            this.chartComputedVeloDistribution.Series.Add(series6);
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series7.Name = "DataDistribution";
            this.chartComputedVeloDistribution.Series.Add(series7);
            series8.ChartArea = "HistogramArea";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series8.Name = "Histogram";
            this.chartComputedVeloDistribution.Series.Add(series8);
            title10.Name = "Title1";
            title10.Text = "Speed distribution as computed by ANN";
            this.chartComputedVeloDistribution.Titles.Add(title10);
            this.chartComputedVeloDistribution.Location = new System.Drawing.Point(343, 460);
            this.chartComputedVeloDistribution.Name = "chartComputedVeloDistribution";
            this.chartComputedVeloDistribution.Size = new System.Drawing.Size(335, 300);
            this.chartComputedVeloDistribution.TabIndex = 18;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(3, 771);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 15);
            this.label23.TabIndex = 19;
            this.label23.Text = "Bin size:";
            // 
            // txtBinSizeVeloDistribution
            // 
            this.txtBinSizeVeloDistribution.Location = new System.Drawing.Point(68, 768);
            this.txtBinSizeVeloDistribution.Name = "txtBinSizeVeloDistribution";
            this.txtBinSizeVeloDistribution.Size = new System.Drawing.Size(50, 20);
            this.txtBinSizeVeloDistribution.TabIndex = 20;
            this.txtBinSizeVeloDistribution.Text = "0.25";
            // 
            // btnSaveVeloDistributionChart
            // 
            this.btnSaveVeloDistributionChart.Location = new System.Drawing.Point(228, 767);
            this.btnSaveVeloDistributionChart.Name = "btnSaveVeloDistributionChart";
            this.btnSaveVeloDistributionChart.Size = new System.Drawing.Size(110, 23);
            this.btnSaveVeloDistributionChart.UseVisualStyleBackColor = true;
            this.btnSaveVeloDistributionChart.TabIndex = 21;
            this.btnSaveVeloDistributionChart.Text = "Save chart...";
            this.btnSaveVeloDistributionChart.Click += new System.EventHandler(this.btnSaveVeloDistributionChart_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(343, 771);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 15);
            this.label24.TabIndex = 22;
            this.label24.Text = "Bin size:";
            // 
            // txtBinSizeComputedVeloDistribution
            // 
            this.txtBinSizeComputedVeloDistribution.Location = new System.Drawing.Point(408, 768);
            this.txtBinSizeComputedVeloDistribution.Name = "txtBinSizeComputedVeloDistribution";
            this.txtBinSizeComputedVeloDistribution.Size = new System.Drawing.Size(50, 20);
            this.txtBinSizeComputedVeloDistribution.TabIndex = 23;
            this.txtBinSizeComputedVeloDistribution.Text = "0.25";
            // 
            // btnSaveComputedVeloDistributionChart
            // 
            this.btnSaveComputedVeloDistributionChart.Location = new System.Drawing.Point(568, 767);
            this.btnSaveComputedVeloDistributionChart.Name = "btnSaveComputedVeloDistributionChart";
            this.btnSaveComputedVeloDistributionChart.Size = new System.Drawing.Size(110, 23);
            this.btnSaveComputedVeloDistributionChart.UseVisualStyleBackColor = true;
            this.btnSaveComputedVeloDistributionChart.TabIndex = 24;
            this.btnSaveComputedVeloDistributionChart.Text = "Save chart...";
            this.btnSaveComputedVeloDistributionChart.Click += new System.EventHandler(this.btnSaveComputedVeloDistributionChart_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(3, 803);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(45, 15);
            this.label30.TabIndex = 25;
            this.label30.Text = "Show:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbShowTrainingSet);
            this.panel2.Controls.Add(this.rdbShowValidationSet);
            this.panel2.Controls.Add(this.rdbShowTestSet);
            this.panel2.Location = new System.Drawing.Point(50, 797);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(370, 24);
            this.panel2.TabIndex = 26;
            // 
            // rdbShowTrainingSet
            // 
            this.rdbShowTrainingSet.Location = new System.Drawing.Point(0, 3);
            this.rdbShowTrainingSet.Name = "rdbShowTrainingSet";
            this.rdbShowTrainingSet.Size = new System.Drawing.Size(110, 19);
            this.rdbShowTrainingSet.Checked = true;
            this.rdbShowTrainingSet.TabStop = true;
            this.rdbShowTrainingSet.UseVisualStyleBackColor = true;
            this.rdbShowTrainingSet.TabIndex = 0;
            this.rdbShowTrainingSet.Text = "training set";
            this.rdbShowTrainingSet.CheckedChanged += new System.EventHandler(this.rdbShowTrainingSet_CheckedChanged);
            // 
            // rdbShowValidationSet
            // 
            this.rdbShowValidationSet.Location = new System.Drawing.Point(115, 3);
            this.rdbShowValidationSet.Name = "rdbShowValidationSet";
            this.rdbShowValidationSet.Size = new System.Drawing.Size(120, 19);
            this.rdbShowValidationSet.UseVisualStyleBackColor = true;
            this.rdbShowValidationSet.TabIndex = 1;
            this.rdbShowValidationSet.Text = "validation set";
            this.rdbShowValidationSet.CheckedChanged += new System.EventHandler(this.rdbShowValidationSet_CheckedChanged);
            // 
            // rdbShowTestSet
            // 
            this.rdbShowTestSet.Location = new System.Drawing.Point(240, 3);
            this.rdbShowTestSet.Name = "rdbShowTestSet";
            this.rdbShowTestSet.Size = new System.Drawing.Size(100, 19);
            this.rdbShowTestSet.UseVisualStyleBackColor = true;
            this.rdbShowTestSet.TabIndex = 2;
            this.rdbShowTestSet.Text = "test set";
            this.rdbShowTestSet.CheckedChanged += new System.EventHandler(this.rdbShowTestSet_CheckedChanged);
            // 
            // btnUpdateCharts
            // 
            this.btnUpdateCharts.Location = new System.Drawing.Point(568, 797);
            this.btnUpdateCharts.Name = "btnUpdateCharts";
            this.btnUpdateCharts.Size = new System.Drawing.Size(110, 23);
            this.btnUpdateCharts.UseVisualStyleBackColor = true;
            this.btnUpdateCharts.TabIndex = 27;
            this.btnUpdateCharts.Text = "Update charts";
            this.btnUpdateCharts.Click += new System.EventHandler(this.btnUpdateCharts_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(688, 463);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 15);
            this.label19.TabIndex = 28;
            this.label19.Text = "Log:";
            // 
            // txtTrainingInfo
            // 
            this.txtTrainingInfo.Location = new System.Drawing.Point(688, 478);
            this.txtTrainingInfo.Name = "txtTrainingInfo";
            this.txtTrainingInfo.Size = new System.Drawing.Size(335, 312);
            this.txtTrainingInfo.Multiline = true;
            this.txtTrainingInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTrainingInfo.WordWrap = false;
            this.txtTrainingInfo.TabIndex = 29;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(688, 797);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(110, 23);
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.TabIndex = 30;
            this.btnClearLog.Text = "Clear log";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Location = new System.Drawing.Point(803, 797);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(110, 23);
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.TabIndex = 31;
            this.btnSaveLog.Text = "Save log...";
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // dlgSave
            // 
            this.dlgSave.FileOk += new System.ComponentModel.CancelEventHandler(this.DlgSaveFileOk);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // NeuralNetworkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1500, 890);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblStatus);
            this.KeyPreview = true;
            this.Name = "NeuralNetworkForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NeuralNetworkForm_KeyDown);
            this.Text = "GPS Learning";
            this.tabControl1.ResumeLayout(false);
            this.tbpTrainingData.ResumeLayout(false);
            this.tbpTrainingData.PerformLayout();
            this.tbpNeuralNetwork.ResumeLayout(false);
            this.tbpNeuralNetwork.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
