/*
 * Drives a Windows Forms tool that builds neural-network training data from terrain raster files
 * and GPS tracks, then trains a network that outputs a speed value. The browse handlers share one
 * open dialog and only copy the chosen path into a text box. The Create handler reads those boxes,
 * builds the data on a worker thread, and keeps the result in _trainingSet so it can be saved as
 * XML. trainNetwork builds a sigmoid network from the layer fields and trains it epoch by epoch on
 * the UI thread. It plots errors and key-feature outputs on the chart and keeps a copy of the
 * network with the lowest validation error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using AForge.Neuro;
using AForge.Neuro.Learning;
using Grid;
using System.Resources;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GPSLearning
{
    public partial class NeuralNetworkForm : Form
    {
        /// <summary>
        /// Holds the set produced by the last Create run. The Save handler serializes this object,
        /// so it stays null until Create has finished at least once.
        /// </summary>
        private TrainingSet _trainingSet;
        private TrainingSet _validationSet;
        private TrainingSet _testSet;
        /// <summary>
        /// trainNetwork replaces this with a fresh network when training starts, and with the best
        /// validation copy when training ends.
        /// </summary>
        private VeloActivationNetwork _network;
        private VeloActivationNetworkCommittee _networkCommittee;
        /// <summary>
        /// Rebuilt on every training run, because each learning object is constructed around the
        /// specific network it adjusts.
        /// </summary>
        private ISupervisedLearning _teacher;
        /// <summary>
        /// Epoch at which the last run saw its lowest validation error, or 0 if no epoch beat the
        /// starting threshold. It also positions the chart cursor after training.
        /// </summary>
        private double _epochOfBestNetwork;
        /// <summary>
        /// Cleared when a training run starts and checked after each epoch's DoEvents call. Once it
        /// is true, the epoch loop stops and the best network found so far is kept.
        /// </summary>
        private bool _escapePressed;
        private TabControl tabControl1;
        private TabPage tbpTrainingData;
        private TabPage tbpNeuralNetwork;
        private TextBox txtHeight;
        private Label label1;
        private Button btnHeight;
        private GroupBox groupBox1;
        private CheckBox chbSynchFileNames;
        private TextBox txtForest;
        private Button btnImpassable;
        private Label label2;
        private TextBox txtPassable;
        private Button btnForest;
        private Label label10;
        private Label label6;
        private Button btnGround;
        private TextBox txtWater;
        private TextBox txtGround;
        private Button btnWater;
        private Label label9;
        private Label label7;
        private Button btnPaths;
        private TextBox txtUndergrowth;
        private TextBox txtPaths;
        private Button btnUndergrowth;
        private Label label8;
        private Button btnCourse;
        private TextBox txtCourse;
        private Label label3;
        private Button btnAddTrainingFiles;
        private ListBox trainingSetList;
        private Label trainingSetLabel;
        private OpenFileDialog dlgOpen;
        private Button btnRemoveGpsFiles;
        private Button btnMap;
        private TextBox txtMap;
        private Label label4;
        private Button btnCreate;
        private Label lblStatus;
        private Button btnSave;
        private SaveFileDialog dlgSave;
        private TextBox txtRemoveAtEnd;
        private Label label20;
        private SplitContainer splitContainer1;
        private TextBox txtTrainingSet;
        private TextBox txtNeuronsFirstLayer;
        private CheckBox chbNormalizeInputVector;
        private Label label16;
        private ComboBox cmbInputVector;
        private Label label15;
        private Label label5;
        private TextBox txtNeuronsSecondLayer;
        private TextBox txtAlpha;
        private Label label17;
        private CheckBox chbSeparateTestSet;
        private Label label14;
        private TextBox txtValidationSet;
        private TextBox txtNeuronsThirdLayer;
        private Button btnBrowseTestSet;
        private TextBox txtMomentum;
        private TextBox txtTestSet;
        private Label label18;
        private Button btnBrowseValidationSet;
        private Label lblMomentum;
        private CheckBox chbSeparateValidationSet;
        private TextBox txtEpochs;
        private TextBox txtValidationFraction;
        private TextBox txtLearningRate;
        private Label lblValidationFraction;
        private Label label12;
        private Button btnOpenNetwork;
        private Button btnTrainNetwork;
        private Button btnBrowseNetworkFile;
        private Label lblTestFraction;
        private TextBox txtNetworkFile;
        private Button btnBrowseTrainingSet;
        private Label label19;
        private TextBox txtTestFraction;
        private Button btnSaveNetwork;
        private Label label11;
        private Button btnSaveErrorChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTrainingPlot;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private TextBox txtTrainingInfo;
        private Button btnAnalyzeTrainingSet;
        private Button btnAnalyzeTestSet;
        private Button btnAnalyzeValidationSet;
        private GroupBox groupBox5;
        private TextBox txtRemoveTrailingPathPoints;
        private Label label21;
        private Button btnClearGpsFiles;
        private Button btnClearLog;
        private Button btnSaveLog;
        private GroupBox groupBox6;
        private Label label22;
        private Button btnBrowseKeyFeatureTestFile;
        private Button btnRunKeyFeatureTest;
        private TextBox txtKeyFeatureTest;
        private Button btnTestNetwork;
        private Button btnCreateKeyFeatureTest;
        private TextBox txtBinSizeComputedVeloDistribution;
        private Panel panel1;
        private TextBox txtBinSizeVeloDistribution;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVeloDistribution;
        private Button btnUpdateCharts;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartComputedVeloDistribution;
        private Panel panel2;
        private RadioButton rdbShowTestSet;
        private RadioButton rdbShowValidationSet;
        private RadioButton rdbShowTrainingSet;
        private Button btnSaveComputedVeloDistributionChart;
        private Button btnSaveVeloDistributionChart;
        private Label label23;
        private Label label24;
        private Button btnEditKeyFeatureTest;
        private Label lblAvgTrainingErrorOver;
        private RadioButton rdbAvgErrorPreviousEpoch;
        private TextBox txtAvgErrorPreviousInstances;
        private RadioButton rdbAvgErrorPreviousInstances;
        private CheckBox chbShowValidationErrorMarker;
        private Label label26;
        private ComboBox cmbAlgorithm;
        private ComboBox cmbPlot;
        private Label label13;     
        private GroupBox groupBox7;
        private CheckBox chbShowTrainingErrorMarker;
        private Label lblShowMarkers;
        private CheckBox chbRemoveIfMapFeaturesChanged;
        private TextBox txtRemoveAtStart;
        private Label label25;
        private TextBox txtGpsUpdateInterval;
        private Label label27;
        private Button btnToggleTrainingPlotLegend;
        private CheckBox chbScaleOutput;
        private Label label28;
        private TextBox txtLineWidth;
        private Button btnToggleShowParams;
        private CheckBox chbPrintAllValidationSamples;
        private CheckBox chbPrintAllTestSamples;
        private CheckBox chbPrintAllTrainingSamples;
        private Label label29;
        private CheckBox chbHideValidationError;
        private CheckBox chbHideTrainingError;
        private CheckBox chbPrintMeanValidationError;
        private Label label30;
        private ContextMenuStrip contextMenuStrip1;
        private TextBox txtFolds;
        private Label lblFolds;
        private Button btnTrainKFold;
        private Button btnRunKeyFeatureTestOnCommittee;
        private Button btnSaveANNCommittee;
        private Label label31;
        private TextBox txtANNCommiteeFile;
        private Button btnBrowseANNCommitteeFile;
        private Button btnOpenANNCommittee;
        private string lastRunTrainingType = "";
        private CheckBox chbDegradeToSevenSeconds;
        private ComboBox cmbDegradeMethod;
        private TextBox txtNetworksPerFold;
        private Label label32;
        private CheckBox chbTakeBestOfEachFold;
        private System.ComponentModel.IContainer components = null;

        public NeuralNetworkForm()
        {
            // Must run first, because the combo boxes bound on the next lines are created here.
            InitializeComponent();
            // Binding to Enum.GetValues makes each item an enum value, so SelectedItem can be cast
            // straight to DegradeMethod or LearningAlgorithm in the handlers.
            cmbDegradeMethod.DataSource = Enum.GetValues(typeof(DegradeMethod));
            cmbAlgorithm.DataSource = Enum.GetValues(typeof(LearningAlgorithm));
            cmbAlgorithm.SelectedItem = LearningAlgorithm.BackProp;
            cmbInputVector.SelectedIndex = 1;
            // Index 0 is the error-plot mode. trainNetwork treats every other index as the
            // speed-development plot.
            cmbPlot.SelectedIndex = 0;
            
        }

        private void btnAddTrainingFiles_Click(object sender, EventArgs e)
        {
            // The open dialog is shared by every browse button, so multi-select is switched on
            // only for this call.
            dlgOpen.Multiselect = true;
            dlgOpen.Filter = "GPX files (*.gpx)|*.gpx";
            // Each chosen file is appended without checking for duplicates, so the same track can
            // be listed twice.
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                foreach (string filename in dlgOpen.FileNames)
                    trainingSetList.Items.Add(filename);
            // Switched back off so the single-file browse handlers still get exactly one file
            // name.
            dlgOpen.Multiselect = false;
        }

        private void btnHeight_Click(object sender, EventArgs e)
        {
            // Prefilling the dialog with the current path opens it at that file. If the user
            // cancels, the early return leaves the text box unchanged.
            dlgOpen.FileName = txtHeight.Text;
            dlgOpen.Filter = "Esri ASCII Grid files (*.asc, *.agr, *.grd)|*.asc;*.agr;*.grd";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtHeight.Text = dlgOpen.FileName;
        }

        private void btnForest_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtForest.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtForest.Text = dlgOpen.FileName;
        }

        private void btnWater_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtWater.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtWater.Text = dlgOpen.FileName;
        }

        private void btnUndergrowth_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtUndergrowth.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtUndergrowth.Text = dlgOpen.FileName;
        }

        private void btnPaths_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtPaths.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtPaths.Text = dlgOpen.FileName;
        }

        private void btnGround_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtGround.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtGround.Text = dlgOpen.FileName;
        }

        private void btnImpassable_Click(object sender, EventArgs e)
        {
            // This button edits the passable-area box, which is the same box the forest-name sync
            // fills with the _passable file name.
            dlgOpen.FileName = txtPassable.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtPassable.Text = dlgOpen.FileName;
        }

        private void txtForest_TextChanged(object sender, EventArgs e)
        {
            // The sibling layer paths are only filled in while sync is enabled and the forest box
            // holds a path.
            if (!chbSynchFileNames.Checked)
                return;
            if (string.IsNullOrEmpty(txtForest.Text))
                return;
            // The separator is added because GetDirectoryName returns the folder without a
            // trailing separator.
            string dir = Path.GetDirectoryName(txtForest.Text) + Path.DirectorySeparatorChar;
            string ext = Path.GetExtension(txtForest.Text);
            string fileName = Path.GetFileNameWithoutExtension(txtForest.Text);
            // The last seven characters are cut off as the forest suffix, so shorter names are
            // left alone rather than making Substring fail.
            if (fileName == null || fileName.Length < 7)
                return;
            // Example: for a forest file named area_forest.tif, fileName is area_forest (11
            // characters) and fileBase is area, so water becomes area_water.tif in the same
            // folder.
            string fileBase = fileName.Substring(0, fileName.Length - 7);
            // ext keeps its leading dot, so every sibling layer gets the forest file's extension.
            txtWater.Text = dir + fileBase + "_water" + ext;
            txtUndergrowth.Text = dir + fileBase + "_undergrowth" + ext;
            txtPaths.Text = dir + fileBase + "_paths_training" + ext;
            txtGround.Text = dir + fileBase + "_ground" + ext;
            txtPassable.Text = dir + fileBase + "_passable" + ext;
        }

        private void btnCourse_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtCourse.Text;
            dlgOpen.Filter = "*.ocd|*.ocd";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtCourse.Text = dlgOpen.FileName;
        }

        private void btnRemoveGpsFiles_Click(object sender, EventArgs e)
        {
            // Walks from the last index down, so removing an item never shifts the indices still
            // to be checked. Walking upward would skip the entry that follows each removal.
            for (int i = trainingSetList.Items.Count - 1; i >= 0; i--)
                if (trainingSetList.SelectedIndices.Contains(i))
                    trainingSetList.Items.RemoveAt(i);
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtMap.Text;
            dlgOpen.Filter = "*.tif|*.tif";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtMap.Text = dlgOpen.FileName;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            btnCreate.Enabled = false;
            lblStatus.Text = "Creating training set. This may take some time...";
            // Copies the list entries, in list order, into the array the data creator takes.
            int numberOfGpsFiles = trainingSetList.Items.Count;
            string[] gpsFilenames = new string[numberOfGpsFiles];
            for (int i = 0; i < numberOfGpsFiles; i++)
                gpsFilenames[i] = trainingSetList.Items[i].ToString();
            // int.Parse throws on non-numeric text in the trim or interval boxes before any work
            // starts. The degrade method comes from the enum-bound combo box, so the cast holds.
            TrainingDataCreator dataCreator = new TrainingDataCreator(txtHeight.Text, txtForest.Text, txtWater.Text, txtUndergrowth.Text, txtPaths.Text, txtGround.Text, txtPassable.Text, gpsFilenames, int.Parse(txtRemoveAtStart.Text), int.Parse(txtRemoveAtEnd.Text), int.Parse(txtGpsUpdateInterval.Text), (DegradeMethod)cmbDegradeMethod.SelectedItem);
            // A background thread will not keep the process alive if the form closes.
            Thread thread = new Thread(dataCreator.CreateTrainingData)
            {
                IsBackground = true
            };
            thread.Start();
            // Join makes this handler wait until CreateTrainingData returns, so the TrainingSet
            // read on the next line is complete.
            thread.Join();
            _trainingSet = dataCreator.TrainingSet;
            lblStatus.Text = "Training set ready: " + _trainingSet.TrainingData.Count + " training instances created. Click \"Save\" to save the data as XML.";
            btnCreate.Enabled = true;
            // Save becomes usable only once a set exists for btnSave_Click to serialize.
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dlgSave.Filter = "*.xml|*.xml";
            if (dlgSave.ShowDialog(this) != DialogResult.OK)
                return;
            // Writes the set from the most recent Create run to the chosen XML path.
            TrainingSetSerializer.SerializeToXml(dlgSave.FileName, _trainingSet);
            lblStatus.Text = "Training set saved.";
        }

        private void btnBrowseTrainingSet_Click(object sender, EventArgs e)
        {
            dlgOpen.FileName = txtTrainingSet.Text;
            dlgOpen.Filter = "*.xml|*.xml";
            if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                return;
            txtTrainingSet.Text = dlgOpen.FileName;
        }

        /// <summary>
        /// Builds a new network from the form fields and trains it on trainingSet for up to the
        /// typed number of epochs, measuring the validation set after every epoch. It leaves the
        /// copy with the lowest validation error in _network and returns that error.
        /// outputScaleFactor, the input vector type and normalization are stored on the network, so
        /// targets, inputs and scaled plot values all match it.
        /// </summary>
        private double trainNetwork(double outputScaleFactor, TrainingSet trainingSet, TrainingSet validationSet, TrainingSet testSet, InputVectorType inputVectorType, bool normalizeInputVector)
        {
            // Walks backward so removals do not shift later indices. Every series except the two
            // error series is dropped and those two are only emptied, so key-feature curves from
            // an earlier run disappear.
            for (int i = chartTrainingPlot.Series.Count - 1; i >= 0; --i)
            {
                if (chartTrainingPlot.Series[i] != chartTrainingPlot.Series["Training Error"] && chartTrainingPlot.Series[i] != chartTrainingPlot.Series["Validation Error"])
                    chartTrainingPlot.Series.RemoveAt(i);
                else
                    chartTrainingPlot.Series[i].Points.Clear();
            }

            chartTrainingPlot.Series["Training Error"].ToolTip = "Epoch: #VALX, Training Error: #VALY";
            chartTrainingPlot.Series["Validation Error"].ToolTip = "Epoch: #VALX, Validation Error: #VALY";

            KeyFeatureTestSet keyFeatureTestSet = null;
            double[][] keyFeatureInput = null;
            // Key-feature tests are optional. With an empty path, no test series are added and the
            // plot-mode switch below is skipped.
            if (txtKeyFeatureTest.Text != "")
            {
                keyFeatureTestSet = TrainingSetSerializer.DeserializeKeyFeatureTestSetFromXml(txtKeyFeatureTest.Text);
                // Test inputs are built once, with the same vector type and normalization used for
                // training, because they are fed to the same network after every epoch.
                keyFeatureInput = keyFeatureTestSet.GetInput(inputVectorType, normalizeInputVector);
                for (int i = 0; i < keyFeatureTestSet.Tests.Count; i++)
                {
                    // If a series with this test's name already exists, Add throws. The catch lets
                    // the existing series be reused, and its chart type is still set after the
                    // try.
                    try
                    {
                        chartTrainingPlot.Series.Add(keyFeatureTestSet.Tests[i].ToString());
                        chartTrainingPlot.Series[keyFeatureTestSet.Tests[i].ToString()].ToolTip = "Epoch: #VALX, Velo: #VALY";
                    } catch (Exception) { }
                    chartTrainingPlot.Series[keyFeatureTestSet.Tests[i].ToString()].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                }
                // Index 0 shows only the two error curves. Any other index hides them and shows
                // one speed curve per key-feature test.
                if (cmbPlot.SelectedIndex == 0)
                {
                    foreach (var series in chartTrainingPlot.Series)
                    {
                        series.Enabled = false;
                    }
                    chartTrainingPlot.Series["Training Error"].Enabled = true;
                    chartTrainingPlot.Series["Validation Error"].Enabled = true;
                    chartTrainingPlot.Titles["Header"].Text = "Training and validation error";
                    chartTrainingPlot.ChartAreas[0].AxisY.Title = "Mean Abs. Error (m/s)";

                }
                else
                {
                    foreach (var series in chartTrainingPlot.Series)
                    {
                        series.Enabled = true;
                    }
                    chartTrainingPlot.Series["Training Error"].Enabled = false;
                    chartTrainingPlot.Series["Validation Error"].Enabled = false;
                    chartTrainingPlot.Titles["Header"].Text = "Speed development during training";
                    chartTrainingPlot.ChartAreas[0].AxisY.Title = "Output speed";
                    // The axis label follows the scaling choice, because key-feature outputs are
                    // multiplied by OutputScaleFactor only when this box is checked.
                    if (chbScaleOutput.Checked)
                    {
                        chartTrainingPlot.ChartAreas[0].AxisY.Title += " scaled to speed range (m/s)"; 
                    }
                    else
                    {
                        chartTrainingPlot.ChartAreas[0].AxisY.Title += " relative to theoretical max. speed";
                    }
                }
            }
            // Starting threshold for the best-network search. An epoch must reach a validation
            // error below this before any copy is kept.
            double bestValidationError = 10000.0;
            lblStatus.Text = "Training network.";
            LearningAlgorithm learningAlgorithm = (LearningAlgorithm)cmbAlgorithm.SelectedItem;
            double learningRate = double.Parse(txtLearningRate.Text);
            // NaN marks momentum as unset. It is parsed, logged and applied only for
            // backpropagation, since the resilient teacher below is not given one.
            double momentum = double.NaN;
            if (learningAlgorithm == LearningAlgorithm.BackProp)
            {
                momentum = double.Parse(txtMomentum.Text);
            }
            double alpha = double.Parse(txtAlpha.Text);
            int neuronsFirstLayer = int.Parse(txtNeuronsFirstLayer.Text);
            int neuronsSecondLayer = int.Parse(txtNeuronsSecondLayer.Text);
            int neuronsThirdLayer = int.Parse(txtNeuronsThirdLayer.Text);
            int maxEpochs = int.Parse(txtEpochs.Text);
            int inputsCount;
            // Input width must match what GetInput produces for the chosen vector type: 20 values
            // per instance for one input per feature, 7 otherwise.
            switch (inputVectorType)
            {
                case InputVectorType.OneInputPerFeature:
                    inputsCount = 20;
                    break;
                default: // OneInputPerGroup:
                    inputsCount = 7;
                    break;
            }
            chartTrainingPlot.Titles["Algorithm"].Text = "Algorithm: " + learningAlgorithm;
            chartTrainingPlot.Titles["InputVector"].Text = "Input vector: " + inputVectorType;
            chartTrainingPlot.Titles["Alpha"].Text = "Alpha: " + txtAlpha.Text;
            chartTrainingPlot.Titles["Layers"].Text = "Hidden layers: " + neuronsFirstLayer + ", " + neuronsSecondLayer + ", " + neuronsThirdLayer;
            chartTrainingPlot.Titles["Epochs"].Text = "Epochs: " + txtEpochs.Text;
            chartTrainingPlot.Titles["LearningRate"].Text = "Learning rate: " + txtLearningRate.Text;
            chartTrainingPlot.ChartAreas[0].AxisX.Title = "Epoch (1 epoch = all " + trainingSet.TrainingData.Count + " training instances)";
            if (learningAlgorithm == LearningAlgorithm.BackProp)
            {
                chartTrainingPlot.Titles["Momentum"].Visible = true;
                chartTrainingPlot.Titles["Momentum"].Text = "Momentum: " + txtMomentum.Text;
            }
            else
            {
                chartTrainingPlot.Titles["Momentum"].Visible = false;
            }
            logLine("-- NETWORK PARAMS --");
            logLine("Learning algorithm: " + learningAlgorithm);
            logLine("Input vector: " + inputVectorType);
            logLine("Learning rate: " + learningRate);
            if (learningAlgorithm == LearningAlgorithm.BackProp)
            {
                logLine("Momentum: " + momentum);
            }
            logLine("Sigmoid alpha value: " + alpha);
            logLine("First hidden layer: " + neuronsFirstLayer + " neurons");
            logLine("Second hidden layer: " + neuronsSecondLayer + " neurons");
            logLine("Third hidden layer: " + neuronsThirdLayer + " neurons");
            logLine("Maximum no. epochs: " + maxEpochs);
            logLine("");
            // Layers are stacked until the first count that is zero or less, then a single-neuron
            // output layer is added. For 10, 5, 0 the layers are 10, 5, 1. For 0, 5, 8 the chain
            // falls through to the last case and builds only the output layer.
            if (neuronsFirstLayer > 0 && neuronsSecondLayer > 0 && neuronsThirdLayer > 0)
            {
                this._network = new VeloActivationNetwork(new SigmoidFunction(alpha), inputsCount, new int[4]
                {
                    neuronsFirstLayer,
                    neuronsSecondLayer,
                    neuronsThirdLayer,
                    1
                });
            }
            else if (neuronsFirstLayer > 0 && neuronsSecondLayer > 0)
            {
                this._network = new VeloActivationNetwork(new SigmoidFunction(alpha), inputsCount, new int[3]
                {
                    neuronsFirstLayer,
                    neuronsSecondLayer,
                    1
                });
            }
            else if (neuronsFirstLayer > 0)
            {
                this._network = new VeloActivationNetwork(new SigmoidFunction(alpha), inputsCount, new int[2]
                {
                    neuronsFirstLayer,
                    1
                });
            }
            else
            {
                this._network = new VeloActivationNetwork(new SigmoidFunction(alpha), inputsCount, new int[1]
                {
                    1
                });
            }
            // These three settings travel with the network, so GetInput and GetOutput in the loop
            // and any later user of the network shape data the same way.
            this._network.OutputScaleFactor = outputScaleFactor;
            this._network.NormalizeInputVector = normalizeInputVector;
            this._network.InputVectorType = inputVectorType;
            if (learningAlgorithm == LearningAlgorithm.BackProp)
            {
                this._teacher = new BackPropagationLearning(this._network)
                {
                    LearningRate = learningRate,
                    Momentum = momentum
                };
            }
            else
            {
                this._teacher = new ResilientBackpropagationLearning(this._network)
                {
                    LearningRate = learningRate
                };
            }
            // The window is the full training count when the per-epoch option is chosen, and
            // otherwise the typed number of instances.
            int avgErrorWindow;
            if (rdbAvgErrorPreviousEpoch.Checked)
            {
                avgErrorWindow = trainingSet.TrainingData.Count;
            } 
            else
            {
                avgErrorWindow = int.Parse(txtAvgErrorPreviousInstances.Text);
            }
            // Epochs are numbered from 1 and used directly as chart X values.
            int epoch = 1;
            // Starts as the live network, so if no epoch beats the threshold, the trained network
            // itself is kept.
            VeloActivationNetwork bestNetwork = this._network;
            // Reset so a run that never improves on the threshold reports epoch 0.
            this._epochOfBestNetwork = 0.0;
            this._escapePressed = false;
            logLine("-- TRAINING EPOCHS --");
            while (epoch <= maxEpochs)
            {
                // The shuffle reorders the list in place each epoch. Input and output arrays are
                // rebuilt afterwards, so row i of both still describes the same instance.
                Utilities.Shuffle(trainingSet.TrainingData);
                double[][] input = trainingSet.GetInput(this._network.InputVectorType, this._network.NormalizeInputVector);
                double[][] output = trainingSet.GetOutput(this._network.OutputScaleFactor);
                double runError;
                switch (learningAlgorithm)
                {
                    case LearningAlgorithm.BackProp:
                        // Online backpropagation updates the weights after every sample. runError
                        // only ever holds the last sample's value.
                        for (int index = 0; index < input.Length; ++index)
                            runError = this._teacher.Run(input[index], output[index]);
                        break;
                    default:
                        // Resilient backpropagation adjusts the weights once per epoch from the
                        // whole batch. Dividing the epoch's total error by the instance count
                        // gives a per-instance figure.
                        runError = this._teacher.RunEpoch(input, output) / trainingSet.TrainingData.Count;
                        break;
                }
                // The secondary X axis maximum is the primary maximum divided by the instance
                // count. For example, a primary maximum of 50000 with 500 instances gives 100.
                chartTrainingPlot.ChartAreas[0].AxisX2.Maximum = chartTrainingPlot.ChartAreas[0].AxisX.Maximum / trainingSet.TrainingData.Count;
                if (keyFeatureTestSet != null)
                {
                    for (int i = 0; i < keyFeatureInput.Length; i++)
                    {
                        // Each test's output is read after this epoch's updates. With scaling on,
                        // it is multiplied by OutputScaleFactor; otherwise it stays on the
                        // network's raw output scale.
                        double veloTest = this._network.Compute(keyFeatureInput[i])[0];
                        if (chbScaleOutput.Checked) {
                            veloTest *= _network.OutputScaleFactor;
                        }
                        chartTrainingPlot.Series[keyFeatureTestSet.Tests[i].ToString()].Points.AddXY(epoch, veloTest);
                    }
                }
                // Both errors are measured after this epoch's weight updates. The helper is given
                // the matching series name and the epoch for plotting.
                double trainingError = computeMeanErrorAfterEpoch(trainingSet, "Training Error", epoch); 
                double validationError = computeMeanErrorAfterEpoch(validationSet, "Validation Error", epoch);
                // A strictly lower error is required, so among equal errors the earliest epoch
                // wins. A deep copy is needed because _network keeps training; keeping only the
                // reference would end up holding the final weights.
                if (validationError < bestValidationError) {
                    bestValidationError = validationError;
                    bestNetwork = ObjectCopier.Clone(this._network);
                    this._epochOfBestNetwork = epoch;
                }
                // Forces a chart redraw every 100 epochs. The loop runs on the UI thread, so in
                // between the plot repaints only when the form takes its messages below.
                if (epoch % 100 == 0) {
                    chartTrainingPlot.Refresh();
                }
                // Per-epoch logging is optional, because thousands of epochs would otherwise flood
                // the log.
                if (chbPrintMeanValidationError.Checked) {
                    logLine("Completed epoch " + epoch + ": Mean validation error = " + validationError);
                }

                ++epoch;
                // Lets the form take the key presses made during this epoch. Training stops early
                // once Escape has been pressed, and the best network found so far is still kept.
                Application.DoEvents();
                if (this._escapePressed)
                    break;
            }
            // Swaps in the best copy, so the returned validation error belongs to this network and
            // not to the final epoch's weights.
            this._network = bestNetwork;
            lblStatus.Text = "Training complete";
            logLine("");
            logLine("Best network found after " + _epochOfBestNetwork + " epochs with mean validation error: " + bestValidationError);
            logLine("");
            logLine("##### TRAINING COMPLETE #####");
            logLine("");
            logLine("");
            // Moves the chart cursor to the epoch whose network was kept, marking it on the
            // plotted curves.
            chartTrainingPlot.ChartAreas[0].CursorX.Position = this._epochOfBestNetwork;
            return bestValidationError;
        }
    }
}
