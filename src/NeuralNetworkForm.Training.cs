/*
 * Drives training and evaluation of a neural network that predicts velocity, from a Windows Forms
 * window. The training buttons load data, log statistics for each set, train one network or a
 * k-fold committee, then run each set through the result and check that set's view button.
 * Progress and statistics go to a shared text log through logLine, and the log can be saved.
 * Speeds are handled in m/s and reported as min/km, and three times the training set's average
 * speed becomes the network's output scale factor. Velocity distributions are drawn into a
 * measured chart and a computed chart whose axes are kept in sync for comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using AForge;
using AForge.Neuro;
using AForge.Neuro.Learning;
using System.Windows.Forms.DataVisualization.Charting;
using Tracking;
using NiceHistogram;

namespace GPSLearning
{
    public partial class NeuralNetworkForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one train, validate and test cycle, and the order matters. Data is prepared first,
        /// and the training set's analysis yields the scale factor passed to trainNetwork. Each set
        /// is run through the network only after training. The train button stays disabled during
        /// the run and is re-enabled together with the test button at the end. lastRunTrainingType
        /// "normal" decides how buildFileName words its names.
        /// </summary>
        private void btnTrainNetwork_Click(object sender, EventArgs e)
        {

            clearLog();
            logLine("###################################");
            logLine("##### ANN TRAINING INITIATED ######");
            logLine("###################################");
            logLine("");

            btnTrainNetwork.Enabled = false;
            lastRunTrainingType = "normal";
            lblStatus.Text = "Reading training data.";

            // load training data
            prepareTrainingData();

            logLine("");

            // get training parameters
            InputVectorType inputVectorType;
            // Index 0 selects one input per feature. Index 1 and any other value, including -1
            // when nothing is selected, fall to one input per group.
            switch (cmbInputVector.SelectedIndex)
            {
                case 0:
                    inputVectorType = InputVectorType.OneInputPerFeature;
                    break;
                case 1:
                default:
                    inputVectorType = InputVectorType.OneInputPerGroup;
                    break;
            }

            bool normalizeInputVector = chbNormalizeInputVector.Checked;


            // analyze training set
            double theoreticalMaxVelo;
            // Only the training set's out value is used. The validation and test values are
            // computed for the log and then discarded, so every set is scaled by the training
            // set's factor.
            AnalyzeDataSet(_trainingSet, "TRAINING SET", out theoreticalMaxVelo);

            double maxValidationVelo;
            AnalyzeDataSet(_validationSet, "VALIDATION SET", out maxValidationVelo);

            // The test set can be null, so its analysis here and its run below are skipped in that
            // case.
            if (_testSet != null)
            {
                double maxTestVelo;
                AnalyzeDataSet(_testSet, "TEST SET", out maxTestVelo);
            }

            logLine("Theoretical max velo of training set is used as the ANN output scaling factor: " + theoreticalMaxVelo.ToString("N2") + " m/s (" + printMinPerKm(theoreticalMaxVelo) + ")");
            logLine("");

            // plot velocity distribution before training
            PopulateVeloDistribution(_trainingSet, false, "Speed distribution of training set");

            // train ANN backpropagation
            trainNetwork(theoreticalMaxVelo, _trainingSet, _validationSet, _testSet, inputVectorType, normalizeInputVector);


            // run set through network
            RunSetThroughANN(_trainingSet, "TRAINING SET", chbPrintAllTrainingSamples.Checked);
            // Each run also checks its set's radio button. The button checked last belongs to the
            // test set when there is one, and to the validation set otherwise.
            rdbShowTrainingSet.Checked = true;

            RunSetThroughANN(_validationSet, "VALIDATION SET", chbPrintAllValidationSamples.Checked);
            rdbShowValidationSet.Checked = true;

            if (_testSet != null)
            {
                RunSetThroughANN(_testSet, "TEST SET", chbPrintAllTestSamples.Checked);
                rdbShowTestSet.Checked = true;
            }

            btnTrainNetwork.Enabled = true;
            btnTestNetwork.Enabled = true;
        }

        /// <summary>
        /// Builds a committee by k-fold cross-validation over _trainingSet. Each fold holds out one
        /// contiguous block as validation data and trains networksPerFold networks on the rest. It
        /// then adds either all of those networks or only the one with the lowest returned error to
        /// _networkCommittee. Afterwards the full training set, and the test set when the test
        /// fraction is above 0, are run through the committee.
        /// </summary>
        private void btnTrainKFold_Click(object sender, EventArgs e)
        {


            clearLog();
            logLine("################################################################");
            logLine("##### ANN TRAINING WITH K-FOLD CROSS-VALIDATION INITIATED ######");
            logLine("################################################################");
            logLine("");


            btnTrainKFold.Enabled = false;
            // "k-fold" makes buildFileName use the fold and network counts instead of the
            // validation fraction.
            lastRunTrainingType = "k-fold";

            // load training data
            prepareTrainingDataForKFold();

            // analyze training set
            double theoreticalMaxVelo;
            AnalyzeDataSet(_trainingSet, "TRAINING SET", out theoreticalMaxVelo);

            logLine("Theoretical max velo of training set is used as the ANN committee output scaling factor: " + theoreticalMaxVelo.ToString("N2") + " m/s (" + printMinPerKm(theoreticalMaxVelo) + ")");
            logLine("");

            // get training parameters
            InputVectorType inputVectorType;
            // Same mapping as in normal training: 0 gives one input per feature, and anything else
            // gives one input per group.
            switch (cmbInputVector.SelectedIndex)
            {
                case 0:
                    inputVectorType = InputVectorType.OneInputPerFeature;
                    break;
                case 1:
                default:
                    inputVectorType = InputVectorType.OneInputPerGroup;
                    break;
            }

            bool normalizeInputVector = chbNormalizeInputVector.Checked;


            // int.Parse throws on non-numeric text, and folds must be at least 1 because foldSize
            // divides by it. Integer division leaves a remainder, and the last fold takes it.
            int trainingSize = _trainingSet.TrainingData.Count;
            int folds = int.Parse(txtFolds.Text);
            int networksPerFold = int.Parse(txtNetworksPerFold.Text);
            int foldSize = trainingSize / folds;
            bool onlyBestOfEach = chbTakeBestOfEachFold.Checked;

            // The committee gets the same scale factor and input settings as its member networks
            // and replaces any earlier committee.
            _networkCommittee = new VeloActivationNetworkCommittee(theoreticalMaxVelo, inputVectorType, normalizeInputVector);


            logLine("Folds: " + folds);
            logLine("ANNs per fold: " + networksPerFold);
            logLine("Fold size: " + foldSize);
            logLine("");

            logLine("##### TRAINING ANNs #####");
            logLine("");

            // train k networks for the committee
            for (int k = 0; k < folds; k++)
            {
                // copy training set
                TrainingSet currentSet = ObjectCopier.Clone<TrainingSet>(_trainingSet);

                // select validation set
                List<TrainingInstance> validationInstances;
                // Each fold starts from an ObjectCopier.Clone result of _trainingSet. Example: 103
                // instances and 5 folds give foldSize 20. Folds 1 to 4 hold out indexes 0–19,
                // 20–39, 40–59 and 60–79, and fold 5 holds out index 80 to the end, which is 23
                // instances. Nothing here shuffles the list, so folds follow list order.
                if (k == folds - 1)
                {
                    // last fold has all remaining training instances
                    validationInstances = currentSet.TrainingData.GetRange(k * foldSize, currentSet.TrainingData.Count - k * foldSize);
                    // List.GetRange returns its own list of the elements, so it still holds the
                    // held-out block after RemoveRange. currentSet is left with the other folds as
                    // its training data.
                    currentSet.TrainingData.RemoveRange(k * foldSize, currentSet.TrainingData.Count - k * foldSize);
                }
                else
                {
                    // get subset
                    validationInstances = currentSet.TrainingData.GetRange(k * foldSize, foldSize);
                    currentSet.TrainingData.RemoveRange(k * foldSize, foldSize);
                }

                // _validationSet is replaced on every fold, so after the loop it holds the last
                // fold's held-out block.
                _validationSet = new TrainingSet(validationInstances);


                logLine("###################################################");
                logLine("############## FOLD " + (k + 1) + " #################");
                logLine("###################################################");
                logLine("");
                logLine("Size of training set: " + currentSet.TrainingData.Count);
                logLine("Size of validation set: " + _validationSet.TrainingData.Count);
                logLine("");


                // train <networksPerFold>
                var networksOfThisFold = new List<VeloActivationNetwork>();
                // The two lists are filled in step, so index i in both refers to the same training
                // run.
                var errorsOfThisFold = new List<double>();

                for (int i = 0; i < networksPerFold; i++)
                {
                    logLine("TRAINING ANN " + (i + 1) + " OF FOLD " + (k + 1));
                    logLine("");

                    // The returned best error is kept for choosing the best network of the fold.
                    // The list receives ObjectCopier.Clone of _network, not the field's own
                    // reference.
                    double bestError = trainNetwork(theoreticalMaxVelo, currentSet, _validationSet, _testSet, inputVectorType, normalizeInputVector);
                    networksOfThisFold.Add(ObjectCopier.Clone<VeloActivationNetwork>(_network));
                    errorsOfThisFold.Add(bestError);

                    // run through this fold's training set
                    RunSetThroughANN(currentSet, "THIS FOLD'S TRAINING SET", chbPrintAllTrainingSamples.Checked);
                    rdbShowTrainingSet.Checked = true;

                    // run the rest of the training data
                    if (double.Parse(txtTestFraction.Text) > 0)
                    {
                        // This runs only when the test fraction text parses to more than 0.
                        // double.Parse throws on non-numeric text.
                        RunSetThroughANN(_testSet, "TEST SET", chbPrintAllTestSamples.Checked);
                        rdbShowTestSet.Checked = true;
                    }
                    
                }


                

                // Example: errors [0.42, 0.37, 0.37] select the second network, because the strict
                // less-than keeps the earliest of equal errors, and the log reports ANN 2. Reading
                // index 0 first requires networksPerFold to be at least 1.
                if ( onlyBestOfEach )
                {
                    // take only the best network of each fold
                    VeloActivationNetwork bestNetwork = networksOfThisFold[0];
                    double bestError = errorsOfThisFold[0];

                    for (int i = 1; i < networksOfThisFold.Count; i++)
                    {
                        if (errorsOfThisFold[i] < bestError)
                        {
                            bestError = errorsOfThisFold[i];
                            bestNetwork = networksOfThisFold[i];
                        }
                    }

                    int bestIndex = networksOfThisFold.IndexOf(bestNetwork);

                    // add this fold's best network to committee
                    _networkCommittee.Networks.Add(bestNetwork);

                    logLine("ANN " + (bestIndex + 1) + " was the best ANN of this fold and was added to the committee");
                    logLine("");
                }
                else
                {
                    // Without best-of-fold selection the committee grows by folds ×
                    // networksPerFold networks, for example 5 × 3 = 15.
                    _networkCommittee.Networks.AddRange(networksOfThisFold);
                    logLine("All ANNs of this fold were added to the committee.");
                    logLine("");
                }
            

            }

            // run whole training set through the committee
            RunSetThroughANNCommittee(_trainingSet, "TRAINING SET", chbPrintAllTrainingSamples.Checked);
            // _trainingSet is the full set here, including every instance that served as
            // validation in some fold.
            rdbShowTrainingSet.Checked = true;

            // run test set through the committee
            if (double.Parse(txtTestFraction.Text) > 0)
            {
                RunSetThroughANNCommittee(_testSet, "TEST SET", chbPrintAllTestSamples.Checked);
                rdbShowTestSet.Checked = true;
            }


            logLine("##### K-FOLD CROSS-VALIDATION TRAINING COMPLETED #####");
            logLine("");
            logLine("");


            btnTrainKFold.Enabled = true;
        }



        /// <summary>
        /// Returns the mean absolute error in m/s over the set and plots it at x = epoch in the
        /// named series of the training chart. Targets are divided by OutputScaleFactor to match
        /// the network's scaled output, and the difference is multiplied back. Example: scale 7.5
        /// and velocity 3.0 give a target of 0.4, and an output of 0.36 gives an error of 0.04 ×
        /// 7.5 = 0.3 m/s. An empty set gives 0/0, which is NaN.
        /// </summary>
        double computeMeanErrorAfterEpoch(TrainingSet set, string seriesName, int epoch)
        {

            double error = 0;
            foreach (TrainingInstance instance in set.TrainingData)
            {
                // The vector is built with the network's own input type and normalization flag, so
                // it has the layout those settings specify.
                double[] input = TrainingSet.CreateInputVector(instance.ClassifiedMapFeatures, instance.Climb, instance.Slope, _network.InputVectorType, _network.NormalizeInputVector);
                double desiredOutput = instance.Velocity / _network.OutputScaleFactor;

                double[] output = _network.Compute(input);
                double actualOutput = output[0];

                double curError = Math.Abs(actualOutput - desiredOutput) * _network.OutputScaleFactor;
                error += curError;
            }


            double meanError = error / set.TrainingData.Count;

            chartTrainingPlot.Series[seriesName].Points.AddXY(epoch, meanError);

            return meanError;
        }

        /// <summary>
        /// Runs the existing test set through the current network. With no test set it only reports
        /// that in the status label.
        /// </summary>
        private void btnTestNetwork_Click(object sender, EventArgs e)
        {
            if (_testSet == null)
            {
                lblStatus.Text = "Cannot run test set. It is empty.";
                return;
            }

            RunSetThroughANN(_testSet, "TEST SET", chbPrintAllTestSamples.Checked);
            rdbShowTestSet.Checked = true;

            lblStatus.Text = "Test completed.";

        }



        /// <summary>
        /// Opening a network is only allowed once a path has been entered.
        /// </summary>
        private void txtNetworkFile_TextChanged(object sender, System.EventArgs e)
        {
            if (txtNetworkFile.Text != "")
                btnOpenNetwork.Enabled = true;
            else
                btnOpenNetwork.Enabled = false;
        }

        /// <summary>
        /// Saves _network in binary form under a name built from the last run's settings.
        /// </summary>
        private void btnSaveNetwork_Click(object sender, System.EventArgs e)
        {
            dlgSave.Filter = "*.bin|*.bin";
            dlgSave.FileName = buildFileName("ANN") + ".bin";

            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                _network.Save(dlgSave.FileName);
                lblStatus.Text = "Neural network saved.";
            }
        }

        private void DlgSaveFileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void btnBrowseNetworkFile_Click(object sender, System.EventArgs e)
        {
            dlgOpen.FileName = txtNetworkFile.Text;
            dlgOpen.Filter = "*.bin|*.bin";

            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                txtNetworkFile.Text = dlgOpen.FileName;
            }
        }

        /// <summary>
        /// Any exception from loading, or from the cast to VeloActivationNetwork, is reported as a
        /// missing file. On success the loaded network replaces _network and testing becomes
        /// available.
        /// </summary>
        private void btnOpenNetwork_Click(object sender, System.EventArgs e)
        {
            try
            {
                _network = (VeloActivationNetwork)Network.Load(txtNetworkFile.Text);

                lblStatus.Text = "Network loaded.";

                btnTestNetwork.Enabled = true;
            }
            catch (Exception)
            {
                lblStatus.Text = "Could not load network. The file could not be found.";
            }
        }

        /// <summary>
        /// The UI offers either a separate validation file or a validation fraction, not both.
        /// Checking the box sets the fraction to 0 and locks it, and unchecking restores 0.2 and
        /// unlocks it.
        /// </summary>
        private void chbSeparateValidationSet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbSeparateValidationSet.Checked)
            {
                txtValidationSet.Enabled = true;
                btnBrowseValidationSet.Enabled = true;

                txtValidationFraction.Text = "0";
                lblValidationFraction.Enabled = false;
                txtValidationFraction.Enabled = false;
            }
            else
            {
                txtValidationSet.Enabled = false;
                btnBrowseValidationSet.Enabled = false;

                txtValidationFraction.Text = "0.2";
                lblValidationFraction.Enabled = true;
                txtValidationFraction.Enabled = true;
            }
        }

        /// <summary>
        /// Same switch for the test set, with 0.1 as the restored fraction.
        /// </summary>
        private void chbSeparateTestSet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbSeparateTestSet.Checked)
            {
                txtTestSet.Enabled = true;
                btnBrowseTestSet.Enabled = true;

                txtTestFraction.Text = "0";
                lblTestFraction.Enabled = false;
                txtTestFraction.Enabled = false;
            }
            else
            {
                txtTestSet.Enabled = false;
                btnBrowseTestSet.Enabled = false;

                txtTestFraction.Text = "0.1";
                lblTestFraction.Enabled = true;
                txtTestFraction.Enabled = true;
            }
        }

        /// <summary>
        /// dlgOpen is shared with the other browse handlers, so its filter is set again on every
        /// call.
        /// </summary>
        private void btnBrowseValidationSet_Click(object sender, System.EventArgs e)
        {
            dlgOpen.FileName = txtValidationSet.Text;
            dlgOpen.Filter = "*.xml|*.xml";

            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                txtValidationSet.Text = dlgOpen.FileName;
            }
        }

        private void btnBrowseTestSet_Click(object sender, System.EventArgs e)
        {
            dlgOpen.FileName = txtTestSet.Text;
            dlgOpen.Filter = "*.xml|*.xml";

            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                txtTestSet.Text = dlgOpen.FileName;
            }
        }

        /// <summary>
        /// Any plot selection other than "Error" is named a velocity plot in the file name.
        /// </summary>
        private void btnSaveErrorChart_Click(object sender, System.EventArgs e)
        {
            dlgSave.Filter = "*.png|*.png";

            string description;
            if (cmbPlot.SelectedItem.ToString() == "Error")
                description = "Error plot";
            else
                description = "Velo plot";

            dlgSave.FileName = buildFileName(description) + ".png";

            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                chartTrainingPlot.SaveImage(dlgSave.FileName, ChartImageFormat.Png);

                lblStatus.Text = "Chart image saved.";
            }

        }

        /// <summary>
        /// Builds a file name from the current UI settings. Any lastRunTrainingType other than
        /// "normal", including an unset one, takes the k-fold wording. Example for a normal run:
        /// "ANN -- normal training -- runs (0.2, 0.1) -- 5, True -- BP, mf, 0.1, 0.9, 2, (10, 5,
        /// 0), 1000". The result has no extension.
        /// </summary>
        string buildFileName(string description)
        {
            string name = description;

            if (name != "")
                name = name + " -- ";

            if (lastRunTrainingType == "normal")
            {
                name += "normal training -- ";
            }
            else
            {
                name = name + "k-fold training (" + txtFolds.Text + ", " + txtNetworksPerFold.Text + ") -- ";
            }


            name += Path.GetFileNameWithoutExtension(txtTrainingSet.Text);

            if (lastRunTrainingType == "normal")
            {
                name = name + " (" + txtValidationFraction.Text + ", " + txtTestFraction.Text + ")";
            }
            else
            {
                name = name + " (" + txtTestFraction.Text + ")";
            }

            // Adds the trailing-point removal text and the map-feature-change flag, written as
            // True or False.
            name = name + " -- " + txtRemoveTrailingPathPoints.Text + ", " + chbRemoveIfMapFeaturesChanged.Checked;

            name += " -- ";
            if ((LearningAlgorithm)cmbAlgorithm.SelectedItem == LearningAlgorithm.BackProp)
            {
                name += "BP, ";
            }
            else 
            {
                name += "RP, ";
            }

            if (cmbInputVector.SelectedIndex == 0)
            {
                name += "mf, ";
            }
            else 
            {
                name += "mfg, ";
            }

            name += txtLearningRate.Text + ", ";

            // Momentum is written only for back-propagation, and any other algorithm is labeled RP
            // above.
            if ((LearningAlgorithm)cmbAlgorithm.SelectedItem == LearningAlgorithm.BackProp)
            {
                name = name + txtMomentum.Text + ", ";
            }

            name = name + txtAlpha.Text + ", ";

            name = name + "(" + txtNeuronsFirstLayer.Text + ", " + txtNeuronsSecondLayer.Text + ", " + txtNeuronsThirdLayer.Text + "), ";
            name += txtEpochs.Text;

            return name;
        }

        /// <summary>
        /// Re-reads the training data and shows its statistics and measured velocity distribution.
        /// The computed distribution is added only when a network exists. The measured chart is
        /// filled first because the computed chart copies its X range.
        /// </summary>
        private void btnAnalyzeTrainingSet_Click(object sender, System.EventArgs e)
        {
            // read from file training data if its not already in memory
            prepareTrainingData();

            double theoreticalMaxVelo;
            AnalyzeDataSet(_trainingSet, "TRAINING SET", out theoreticalMaxVelo);

            // plot velocity distribution as computed by network
            PopulateVeloDistribution(_trainingSet, false, "Speed distribution of training set");

            if( _network != null )
                PopulateVeloDistribution(_trainingSet, true, "Speed distribution of training set as computed by ANN");

            rdbShowTrainingSet.Checked = true;
        }

        /// <summary>
        /// The validation set is reloaded only when it is missing or comes from a separate file.
        /// Otherwise the split already in memory is reused.
        /// </summary>
        private void btnAnalyzeValidationSet_Click(object sender, System.EventArgs e)
        {
            // read from file training data if its not already in memory
            if (_validationSet == null || chbSeparateValidationSet.Checked)
            {
                prepareTrainingData();
            }

            double theoreticalMaxVelo;
            AnalyzeDataSet(_validationSet, "VALIDATION SET", out theoreticalMaxVelo);

            // plot velocity distribution as computed by network
            PopulateVeloDistribution(_validationSet, false, "Speed distribution of validation set");

            if (_network != null)
                PopulateVeloDistribution(_validationSet, true, "Speed distribution of validation set as computed by ANN");

            rdbShowValidationSet.Checked = true;
        }

        private void btnAnalyzeTestSet_Click(object sender, System.EventArgs e)
        {
            // read from file training data if its not already in memory
            if (_testSet == null || chbSeparateTestSet.Checked)
            {
                prepareTrainingData();
            }

            // _testSet can still be null after prepareTrainingData, so it is checked again here.
            if (_testSet == null)
            {
                lblStatus.Text = "Cannot analyze test set. It is empty.";
                return;
            }

            double theoreticalMaxVelo;
            AnalyzeDataSet(_testSet, "TEST SET", out theoreticalMaxVelo);

            // plot velocity distribution of test set
            PopulateVeloDistribution(_testSet, false, "Speed distribution of test set");

            if (_network != null)
                PopulateVeloDistribution(_testSet, true, "Speed distribution of test set as computed by ANN");

            rdbShowTestSet.Checked = true;
        }

        /// <summary>
        /// Logs a statistics block for the set and returns three times its average speed as the
        /// theoretical maximum, so an average of 2.5 m/s gives 7.5 m/s. Climb and slope are also
        /// printed as angles through the arctangent, so 0.1 gives about 5.71°.
        /// </summary>
        void AnalyzeDataSet(TrainingSet set, string description, out double theoreticalMaxVelo)
        {
            int total, flatLines;
            double maxVelo, minVelo, avgVelo, stdVelo, maxClimb, minClimb, maxSlope, minSlope, avgFlatVelo;
            set.Analyze(out total, out maxVelo, out minVelo, out avgVelo, out stdVelo, out maxClimb, out minClimb, out maxSlope, out minSlope, out avgFlatVelo, out flatLines);

            theoreticalMaxVelo = avgVelo * 3; // 200% stronger than avg. velo 

            // create analysis text
            logLine("---- ANALYSIS OF " + description + " ----");
            logLine("Number of training instances: " + total);
            logLine("Max velo: " + maxVelo.ToString("N4") + " m/s | " + printMinPerKm(maxVelo));
            logLine("Min velo: " + minVelo.ToString("N4") + " m/s | " + printMinPerKm(minVelo));
            logLine("Avg velo: " + avgVelo.ToString("N4") + " m/s | " + printMinPerKm(avgVelo));
            logLine("Velo standard deviation: " + stdVelo.ToString("N4") + " m/s");
            logLine("Theoretical max velo (3*avg): " + theoreticalMaxVelo.ToString("N2") + " m/s (" + printMinPerKm(theoreticalMaxVelo) + ")");
            logLine("Max climb: " + maxClimb.ToString("N4") + "  |  " + (Math.Atan(maxClimb) * 180 / Math.PI).ToString("N2") + "°");
            logLine("Min climb: " + minClimb.ToString("N4") + "  |  " + (Math.Atan(minClimb) * 180 / Math.PI).ToString("N2") + "°");
            logLine("Max slope: " + maxSlope.ToString("N4") + "  |  " + (Math.Atan(maxSlope) * 180 / Math.PI).ToString("N2") + "°");
            logLine("Min slope: " + minSlope.ToString("N4") + "  |  " + (Math.Atan(minSlope) * 180 / Math.PI).ToString("N2") + "°");
            logLine("Avg. flat path speed: " + avgFlatVelo.ToString("N4") + " m/s | " + printMinPerKm(avgFlatVelo) + " (based on " + flatLines + " instances of flat path");
            logLine("");
        }

        /// <summary>
        /// Fills either the measured chart from instance velocities or, when compute is true, the
        /// computed chart from network outputs rescaled by OutputScaleFactor. compute requires a
        /// non-null _network. Each branch clears all three series, fills RawData, mirrors it into
        /// DataDistribution, rebuilds the histogram, and only then adds the standard-deviation
        /// axis, which reads the axis range left by the histogram step.
        /// </summary>
        void PopulateVeloDistribution(TrainingSet set, bool compute, string description)
        {

            // clear and fill velo distribution
            if (compute)
            {
                chartComputedVeloDistribution.Titles[0].Text = description;

                chartComputedVeloDistribution.Series["RawData"].Points.Clear();
                chartComputedVeloDistribution.Series["DataDistribution"].Points.Clear();
                chartComputedVeloDistribution.Series["Histogram"].Points.Clear();

                double[][] tempInputVector = set.GetInput(_network.InputVectorType, _network.NormalizeInputVector);
                for (int i = 0; i < tempInputVector.Length; i++)
                {
                    double[] input = tempInputVector[i];

                    double computedVelo = _network.Compute(input)[0] * _network.OutputScaleFactor;
                    chartComputedVeloDistribution.Series["RawData"].Points.AddY(computedVelo);
                }


                // have to replicate the raw data into another serie manually since the chart control does not support distribution over time and as such just sets a constant
                foreach (DataPoint point in chartComputedVeloDistribution.Series["RawData"].Points)
                {
                    // Each mirrored point takes the speed as X and a constant 1 as Y, so the
                    // points spread along the speed axis.
                    chartComputedVeloDistribution.Series["DataDistribution"].Points.AddXY(point.YValues[0], 1);
                } 

                // update histogram in memory
                UpdateVeloDistributionChart(chartComputedVeloDistribution, double.Parse(txtBinSizeComputedVeloDistribution.Text));
                AddStdDevAxis(chartComputedVeloDistribution);
            }
            else
            {
                chartVeloDistribution.Titles[0].Text = description;

                chartVeloDistribution.Series["RawData"].Points.Clear();
                chartVeloDistribution.Series["DataDistribution"].Points.Clear();
                chartVeloDistribution.Series["Histogram"].Points.Clear();

                foreach (TrainingInstance instance in set.TrainingData)
                {
                    chartVeloDistribution.Series["RawData"].Points.AddY(instance.Velocity);
                }

                // have to replicate the raw data into another serie manually since the chart control does not support distribution over time and as such just sets a constant
                foreach (DataPoint point in chartVeloDistribution.Series["RawData"].Points)
                {
                    chartVeloDistribution.Series["DataDistribution"].Points.AddXY(point.YValues[0], 1);
                } 

                // update histogram in memory
                UpdateVeloDistributionChart(chartVeloDistribution, double.Parse(txtBinSizeVeloDistribution.Text));
                AddStdDevAxis(chartVeloDistribution);
            }
        }

        /// <summary>
        /// Adds a secondary X axis that labels the histogram's speed range in standard deviations
        /// from the mean of RawData. Example: mean 3, std 0.5 and an axis from 1 to 5 give a
        /// secondary range of -4 to 4. A std of zero makes the bounds infinite or NaN.
        /// </summary>
        void AddStdDevAxis(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            // add stddev x axis 
            List<double> veloList = new List<double>();
            foreach (DataPoint dp in chart.Series["RawData"].Points)
            {
                veloList.Add(dp.YValues[0]);
            }

            double mean = Utilities.Average(veloList);
            double std = Utilities.StandardDeviation(veloList);

            double axisMax = chart.ChartAreas["HistogramArea"].AxisX.Maximum;
            double axisMin = chart.ChartAreas["HistogramArea"].AxisX.Minimum;

            chart.ChartAreas["HistogramArea"].AxisX2.Enabled = AxisEnabled.True;
            chart.ChartAreas["HistogramArea"].AxisX2.Maximum = (axisMax - mean) / std;
            chart.ChartAreas["HistogramArea"].AxisX2.Minimum = (axisMin - mean) / std;

            // set axis tick marks to 0.5
            chart.ChartAreas["HistogramArea"].AxisX.Interval = 0.5;

            // The offset is -10 minus the fractional part of the minimum, and the cast truncates
            // toward zero. An axisMin of 1.3 gives -10.3, and -1.3 gives -9.7.
            chart.ChartAreas["HistogramArea"].AxisX.IntervalOffset = -10 - (axisMin - (int)axisMin);

            chart.ChartAreas["HistogramArea"].AxisX2.Interval = 0.5;

            chart.ChartAreas["HistogramArea"].AxisX2.MajorGrid.LineColor = Color.Red;
            chart.ChartAreas["HistogramArea"].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            // Red dotted grid lines mark every whole standard deviation, while labels come every
            // half.
            chart.ChartAreas["HistogramArea"].AxisX2.MajorGrid.Interval = 1;

            double axisX2Min = chart.ChartAreas["HistogramArea"].AxisX2.Minimum;
            // Moves the ticks onto round values: a minimum of -4.4 gives an offset of 0.4, so the
            // first tick falls at -4.0.
            chart.ChartAreas["HistogramArea"].AxisX2.IntervalOffset = -(axisX2Min - (int)axisX2Min);

            chart.ChartAreas["HistogramArea"].AxisX2.Title = "Standard deviations from mean";
            chart.ChartAreas["HistogramArea"].AxisX2.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            chart.ChartAreas["HistogramArea"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
        }

        /// <summary>
        /// Converts m/s to minutes per kilometre by dividing 1000 m by metres per minute, so 3 m/s
        /// gives 1000 / 180 ≈ 5.56. Zero speed returns positive infinity, and a negative speed
        /// throws.
        /// </summary>
        double MpsToMinPerKm(double mps)
        {
            if (mps < 0)
                throw new Exception("Speed cannot be negative!");

            if (mps > 0)
            {
                double minPerKm = 1000.0 / (60.0 * mps);
                return minPerKm;
            }
            else
            {
                return double.PositiveInfinity;
            }
        }

        /// <summary>
        /// Formats the pace as m:ss, truncating both parts. 5.556 min/km gives 5 whole minutes and
        /// 0.556 × 60 = 33.3 seconds, printed as 5:33 min/km.
        /// </summary>
        string printMinPerKm(double mps)
        {
            double minPerKm = MpsToMinPerKm(mps);
            if (double.IsPositiveInfinity(minPerKm))
            {
                return "Infinite min/km";
            }
            else
            {
                int min = (int)minPerKm;
                double sec = minPerKm - min;
                int secs = (int)(sec * 60);

                return min + ":" + secs.ToString("00") + " min/km";
            }
        }

        private void btnClearGpsFiles_Click(object sender, System.EventArgs e)
        {
            trainingSetList.Items.Clear();
        }

        /// <summary>
        /// Each call starts a new line before its text, so the first logged line follows an empty
        /// one. Moving the caret to the end and scrolling keeps the newest output in view.
        /// </summary>
        void logLine(string text="")
        {
            txtTrainingInfo.Text += "\r\n" + text;
            txtTrainingInfo.Select(txtTrainingInfo.Text.Length - 1, 0);
            txtTrainingInfo.ScrollToCaret();
        }

        /// <summary>
        /// Appends without a line break and without scrolling.
        /// </summary>
        void log(string text)
        {
            txtTrainingInfo.Text += text;
        }

        void clearLog()
        {
            txtTrainingInfo.Clear();
        }

        private void btnClearLog_Click(object sender, System.EventArgs e)
        {
            clearLog();
        }

        /// <summary>
        /// Writes the whole log text to the chosen file.
        /// </summary>
        private void btnSaveLog_Click(object sender, System.EventArgs e)
        {
            dlgSave.Filter = "*.txt|*.txt";
            dlgSave.FileName = buildFileName("Training log");

            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                StreamWriter writer = new StreamWriter(dlgSave.FileName);
                writer.Write(txtTrainingInfo.Text);
                writer.Close();
            }
        }

        private void btnCreateKeyFeatureTest_Click(object sender, System.EventArgs e)
        {
            KeyFeatureTestCreationForm form = new KeyFeatureTestCreationForm();
            form.Show();
        }

        /// <summary>
        /// Rebuilds the histogram of the RawData series with the given bin width. For the computed
        /// chart, the X range is copied from the measured chart, and both charts get the same Y
        /// maximum, 10% above the taller histogram. Peaks of 40 and 55 give 60.5. Finally the
        /// Default area's X axis follows the histogram area so the two areas line up.
        /// </summary>
        void UpdateVeloDistributionChart(Chart chart, double segmentIntervalWidth)
        {
            // update histogram
            HistogramChartHelper histogramHelper = new HistogramChartHelper();
            histogramHelper.SegmentIntervalWidth = segmentIntervalWidth;

            histogramHelper.CreateHistogram(chart, "RawData", "Histogram");

            // sync up axes
            if (chart == chartComputedVeloDistribution)
            {
                chartComputedVeloDistribution.ChartAreas["HistogramArea"].AxisX.Minimum = chartVeloDistribution.ChartAreas["HistogramArea"].AxisX.Minimum;
                chartComputedVeloDistribution.ChartAreas["HistogramArea"].AxisX.Maximum = chartVeloDistribution.ChartAreas["HistogramArea"].AxisX.Maximum;

                // get max value
                double maxDist = 0;
                for (int i = 0; i < chartVeloDistribution.Series["Histogram"].Points.Count; i++)
                {
                    double temp = chartVeloDistribution.Series["Histogram"].Points[i].YValues[0];
                    if (temp > maxDist)
                    {
                        maxDist = temp;
                    }
                }

                double maxDistComp = 0;
                for (int i = 0; i < chartComputedVeloDistribution.Series["Histogram"].Points.Count; i++)
                {
                    double temp = chartComputedVeloDistribution.Series["Histogram"].Points[i].YValues[0];
                    if (temp > maxDistComp)
                    {
                        maxDistComp = temp;
                    }
                }

                double max = Math.Max(maxDist, maxDistComp) * 1.1;
                chartComputedVeloDistribution.ChartAreas["HistogramArea"].AxisY.Maximum = max;
                chartVeloDistribution.ChartAreas["HistogramArea"].AxisY.Maximum = max;

            }

            chart.ChartAreas["Default"].AxisX.Minimum = chart.ChartAreas["HistogramArea"].AxisX.Minimum;
            chart.ChartAreas["Default"].AxisX.Maximum = chart.ChartAreas["HistogramArea"].AxisX.Maximum;
            chart.ChartAreas["Default"].AxisX.Interval = chart.ChartAreas["HistogramArea"].AxisX.Interval;
        }

        /// <summary>
        /// Redraws both charts with the current bin sizes. The measured chart goes first because
        /// the computed chart copies its X range.
        /// </summary>
        private void btnUpdateCharts_Click(object sender, EventArgs e)
        {
            UpdateVeloDistributionChart(chartVeloDistribution, double.Parse(txtBinSizeVeloDistribution.Text));
            UpdateVeloDistributionChart(chartComputedVeloDistribution, double.Parse(txtBinSizeComputedVeloDistribution.Text));

            AddStdDevAxis(chartVeloDistribution);
            AddStdDevAxis(chartComputedVeloDistribution);
        }

    }
}
