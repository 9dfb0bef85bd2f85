/*
 * Splits loaded data into training, validation and test sets, evaluates a single network or a
 * network committee on a set or on key feature combinations, and drives the chart and option
 * controls of the form. prepareTrainingData and prepareTrainingDataForKFold fill the shared fields
 * _trainingSet, _validationSet and _testSet, which the show-set radio handlers and the evaluation
 * methods then read. Evaluation builds input vectors in the layout each network expects and
 * compares outputs with targets in normalized units. It reports results both in those units and in
 * m/s, obtained by multiplying with OutputScaleFactor. Results go to the log through logLine and
 * to the speed distribution charts.
 */
namespace GPSLearning {
    public partial class NeuralNetworkForm : System.Windows.Forms.Form {
        /// <summary>
        /// Loads and filters the training set, then takes the validation set and the test set
        /// either from their own XML files or by moving a shuffled fraction of the training
        /// instances into them. Instances moved into a split are removed from _trainingSet, so a
        /// split instance is never also used for training.
        /// </summary>
        private void prepareTrainingData() {
            logLine("##### PREPARING TRAINING, VALIDATION AND TEST SETS #####");
            _trainingSet = TrainingSetSerializer.DeserializeFromXml(txtTrainingSet.Text);
            logLine("Using training set: \"" + txtTrainingSet.Text + "\"");

            // int.Parse throws on text that is not a whole number. The same count and map-feature
            // flag are applied to every set loaded from a file, and split sets come from the
            // already filtered training set, so all sets are filtered alike.
            int trailingPathPoints = int.Parse(txtRemoveTrailingPathPoints.Text);
            _trainingSet.Filter(trailingPathPoints, chbRemoveIfMapFeaturesChanged.Checked);

            // Counted once after filtering and before any split, so both fractions refer to this
            // size. Example: 1000 instances with validation fraction 0.2 and test fraction 0.1
            // give 200 validation and 100 test instances, leaving 700 for training, not 10 % of
            // the 800 left. The fractions together may not exceed 1, or the second GetRange asks
            // for more items than remain and throws.
            int setSize = _trainingSet.TrainingData.Count;

            // With a separate file the validation set is loaded and filtered with the same
            // settings, and the training set keeps all of its instances.
            if (chbSeparateValidationSet.Checked) {
                logLine("Using separate validation set: \"" + txtValidationSet.Text + "\"");
                _validationSet = TrainingSetSerializer.DeserializeFromXml(txtValidationSet.Text);
                _validationSet.Filter(trailingPathPoints, chbRemoveIfMapFeaturesChanged.Checked);
            } else {
                double validationFraction;
                bool parseOK = double.TryParse(txtValidationFraction.Text, out validationFraction);
                // On a bad number the method stops here and re-enables the train button;
                // _trainingSet is already replaced and filtered, while _validationSet and _testSet
                // keep whatever they held before.
                if (!parseOK) {
                    lblStatus.Text = "Error: Validation fraction must be a real number between 0 and 1.";
                    btnTrainNetwork.Enabled = true;
                    return;
                }
                logLine("Using validation set: " + validationFraction * 100 + " % of training set");
                // Math.Round rounds halves to the even integer, so 5 instances at fraction 0.5
                // give 2, not 3. A result of 0 yields an empty validation set rather than null.
                int splitIndex = (int)System.Math.Round(setSize * validationFraction);
                // Shuffling first makes the split random; the first splitIndex instances of the
                // shuffled list become the validation set and are then removed from the training
                // list.
                Utilities.Shuffle(_trainingSet.TrainingData);
                System.Collections.Generic.List<TrainingInstance> range = _trainingSet.TrainingData.GetRange(0, splitIndex);
                _trainingSet.TrainingData.RemoveRange(0, splitIndex);
                _validationSet = new TrainingSet(range);
            }

            // A separate test file is loaded and filtered like the training set and leaves the
            // training instances untouched.
            if (chbSeparateTestSet.Checked) {
                logLine("Using separate test set: \"" + txtTestSet.Text + "\"");
                _testSet = TrainingSetSerializer.DeserializeFromXml(txtTestSet.Text);
                _testSet.Filter(trailingPathPoints, chbRemoveIfMapFeaturesChanged.Checked);
            } else {
                double testFraction;
                bool parseOK = double.TryParse(txtTestFraction.Text, out testFraction);
                // Failing here leaves the validation split already taken out of _trainingSet and
                // stored in _validationSet, while _testSet keeps its earlier value.
                if (!parseOK) {
                    lblStatus.Text = "Error: Test fraction must be a real number between 0 and 1.";
                    btnTrainNetwork.Enabled = true;
                    return;
                }
                // Unlike the validation split, a rounded count of 0 (for example 4 instances at
                // 0.1) means no test set at all. _testSet becomes null and the test-set radio
                // button is disabled, and rdbShowTestSet_CheckedChanged checks for that null.
                int splitIndex = (int)System.Math.Round(setSize * testFraction);
                if (splitIndex > 0) {
                    logLine("Using test set: " + testFraction * 100 + " % of training set");
                    // The remaining training list is shuffled again before the test instances are
                    // taken from its front.
                    Utilities.Shuffle(_trainingSet.TrainingData);
                    System.Collections.Generic.List<TrainingInstance> range = _trainingSet.TrainingData.GetRange(0, splitIndex);
                    _trainingSet.TrainingData.RemoveRange(0, splitIndex);
                    _testSet = new TrainingSet(range);
                    rdbShowTestSet.Enabled = true;
                } else {
                    _testSet = null;
                    rdbShowTestSet.Enabled = false;
                    logLine("Using no test set");
                }
            }

            logLine("");
        }

        /// <summary>
        /// K-fold variant: loads and filters the training set and splits off a test set the same
        /// way as prepareTrainingData, but creates no validation set and leaves _validationSet
        /// untouched. Everything not moved to the test set stays in _trainingSet.
        /// </summary>
        private void prepareTrainingDataForKFold() {
            _trainingSet = TrainingSetSerializer.DeserializeFromXml(txtTrainingSet.Text);
            logLine("Using training set: \"" + txtTrainingSet.Text + "\"");

            int trailingPathPoints = int.Parse(txtRemoveTrailingPathPoints.Text);
            _trainingSet.Filter(trailingPathPoints, chbRemoveIfMapFeaturesChanged.Checked);

            // Size after filtering; the test fraction is taken of this count.
            int setSize = _trainingSet.TrainingData.Count;

            if (chbSeparateTestSet.Checked) {
                logLine("Using separate test set: \"" + txtTestSet.Text + "\"");
                _testSet = TrainingSetSerializer.DeserializeFromXml(txtTestSet.Text);
                _testSet.Filter(trailingPathPoints, chbRemoveIfMapFeaturesChanged.Checked);
            } else {
                double testFraction;
                bool parseOK = double.TryParse(txtTestFraction.Text, out testFraction);
                // On a bad fraction _trainingSet is already loaded and filtered but no test set is
                // taken, so _testSet keeps its earlier value.
                if (!parseOK) {
                    lblStatus.Text = "Error: Test fraction must be a real number between 0 and 1.";
                    btnTrainNetwork.Enabled = true;
                    return;
                }
                // Same rule as in prepareTrainingData: a rounded count of 0 leaves _testSet null
                // and disables the test-set option.
                int splitIndex = (int)System.Math.Round(setSize * testFraction);
                if (splitIndex > 0) {
                    logLine("Using test set: " + testFraction * 100 + " % of training set");
                    Utilities.Shuffle(_trainingSet.TrainingData);
                    System.Collections.Generic.List<TrainingInstance> range = _trainingSet.TrainingData.GetRange(0, splitIndex);
                    _trainingSet.TrainingData.RemoveRange(0, splitIndex);
                    _testSet = new TrainingSet(range);
                    rdbShowTestSet.Enabled = true;
                } else {
                    _testSet = null;
                    rdbShowTestSet.Enabled = false;
                    logLine("Using no test set");
                }
            }

            logLine("");
        }

        /// <summary>
        /// Redraws the target distribution of the training set, and, when a network exists, also
        /// the computed one; the second argument of PopulateVeloDistribution picks between the two.
        /// The computed chart's title names a single ANN only when lastRunTrainingType is "normal";
        /// any other value names the committee.
        /// </summary>
        private void rdbShowTrainingSet_CheckedChanged(object sender, System.EventArgs e) {
            if (this.rdbShowTrainingSet.Checked) {
                this.PopulateVeloDistribution(this._trainingSet, false, "Speed distribution of training set");
                if (this._network != null) {
                    if (lastRunTrainingType == "normal") {
                        PopulateVeloDistribution(this._trainingSet, true, "Speed distribution of training set as computed by ANN");
                    } else {
                        PopulateVeloDistribution(this._trainingSet, true, "Speed distribution of training set as computed by ANN Committee");
                    }
                }
            }
        }

        /// <summary>
        /// Same as the training-set handler, but the computed chart title always names a single
        /// ANN, whatever lastRunTrainingType holds.
        /// </summary>
        private void rdbShowValidationSet_CheckedChanged(object sender, System.EventArgs e) {
            if (this.rdbShowValidationSet.Checked) {
                this.PopulateVeloDistribution(this._validationSet, false, "Speed distribution of validation set");
                if (this._network != null) {
                    this.PopulateVeloDistribution(this._validationSet, true, "Speed distribution of validation set as computed by ANN");
                }
            }
        }

        private void rdbShowTestSet_CheckedChanged(object sender, System.EventArgs e) {
            if (this.rdbShowTestSet.Checked) {
                // _testSet is null when the test fraction rounded to 0 instances.
                if (_testSet == null) {
                    // Setting Checked raises CheckedChanged on the validation radio button, so its
                    // handler draws the validation set in place of the missing test set.
                    rdbShowTestSet.Checked = false;
                    rdbShowValidationSet.Checked = true;
                    lblStatus.Text = "Cannot show test set. It is empty.";
                } else {
                    this.PopulateVeloDistribution(this._testSet, false, "Speed distribution of test set");
                    if (this._network != null) {
                        if (lastRunTrainingType == "normal") {
                            PopulateVeloDistribution(this._testSet, true, "Speed distribution of test set as computed by ANN");
                        } else {
                            PopulateVeloDistribution(this._testSet, true, "Speed distribution of test set as computed by ANN Committee");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the target distribution chart as PNG. The suggested file name names the set shown
        /// and the bin size text, with the test set as the fallback when neither training nor
        /// validation is selected.
        /// </summary>
        private void btnSaveVeloDistributionChart_Click(object sender, System.EventArgs e) {
            dlgSave.Filter = "*.png|*.png";

            if (rdbShowTrainingSet.Checked) {
                this.dlgSave.FileName = this.buildFileName("target histogram trainingset (" + this.txtBinSizeVeloDistribution.Text + ")");
            } else if (rdbShowValidationSet.Checked) {
                dlgSave.FileName = buildFileName("target histogram validationset (" + this.txtBinSizeVeloDistribution.Text + ")");
            } else {
                this.dlgSave.FileName = this.buildFileName("target histogram testset (" + this.txtBinSizeVeloDistribution.Text + ")");
            }
            if (this.dlgSave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                this.chartVeloDistribution.SaveImage(this.dlgSave.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                this.lblStatus.Text = "Chart image saved.";
            }
        }

        /// <summary>
        /// Same as btnSaveVeloDistributionChart_Click but for the computed-output chart and its own
        /// bin size box.
        /// </summary>
        private void btnSaveComputedVeloDistributionChart_Click(object sender, System.EventArgs e) {
            dlgSave.Filter = "*.png|*.png";

            if (rdbShowTrainingSet.Checked) {
                this.dlgSave.FileName = this.buildFileName("output histogram trainingset (" + this.txtBinSizeComputedVeloDistribution.Text + ")");
            } else if (rdbShowValidationSet.Checked) {
                this.dlgSave.FileName = this.buildFileName("output histogram validationset (" + this.txtBinSizeComputedVeloDistribution.Text + ")");
            } else {
                this.dlgSave.FileName = this.buildFileName("output histogram testset (" + this.txtBinSizeComputedVeloDistribution.Text + ")");
            }
            if (this.dlgSave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                this.chartComputedVeloDistribution.SaveImage(this.dlgSave.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                this.lblStatus.Text = "Chart image saved.";
            }
        }

        /// <summary>
        /// Starts the dialog at the current path and writes the chosen file back only when the user
        /// confirms.
        /// </summary>
        private void btnBrowseKeyFeatureTestFile_Click(object sender, System.EventArgs e) {
            dlgOpen.FileName = this.txtKeyFeatureTest.Text;
            dlgOpen.Filter = "*.xml|*.xml";
            if (this.dlgOpen.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                this.txtKeyFeatureTest.Text = dlgOpen.FileName;
            }
        }

        private void btnEditKeyFeatureTest_Click(object sender, System.EventArgs e) {
            // The creation form gets the current path and is shown modeless, so this form stays
            // usable while it is open.
            KeyFeatureTestCreationForm form = new KeyFeatureTestCreationForm(txtKeyFeatureTest.Text);
            form.Show();
        }

        /// <summary>
        /// Runs every combination in the key feature file through the single network and logs each
        /// result. It then repeats all speeds one per line so they can be pasted as a column.
        /// _network must already be set.
        /// </summary>
        private void btnRunKeyFeatureTest_Click(object sender, System.EventArgs e) {
            logLine("###################################################");
            logLine("##### TESTING KEY FEATURE COMBINATIONS ON ANN #####");
            logLine("###################################################");
            logLine("");
            KeyFeatureTestSet inputData = TrainingSetSerializer.DeserializeKeyFeatureTestSetFromXml(txtKeyFeatureTest.Text);
            logLine("Input vector: " + _network.InputVectorType);
            logLine("");

            // Input vectors are built with the network's own input vector type and normalization
            // flag, so they have the layout and scale the network expects.
            double[][] normalizedInputVectors = inputData.GetInput(_network.InputVectorType, _network.NormalizeInputVector);

            logLine("TEST RESULTS:");
            logLine("");
            logLine("");
            logLine("(The features of each test are: Forest, Marsh, Undergrowth, Path, Climb, Slope)");
            logLine("");

            System.Collections.Generic.List<double> veloOutput = new System.Collections.Generic.List<double>();

            for (int i = 0; i < normalizedInputVectors.Length; i++) {
                double[] inputVector = normalizedInputVectors[i];
                // Compute returns an output array; only its first element is used as the speed, in
                // normalized units.
                double ANNOutput = this._network.Compute(inputVector)[0];
                // Multiplying by OutputScaleFactor turns the normalized output into m/s; for
                // example 0.5 at a factor of 6 gives 3 m/s.
                double scaledVelo = ANNOutput * _network.OutputScaleFactor;
                veloOutput.Add(scaledVelo);

                logLine("Test " + i + ":");
                logLine("Features: " + inputData.Tests[i]);
                logLine("Computed speed: " + ANNOutput.ToString("N4") + "  |  " + scaledVelo.ToString("N4") + " m/s  |  " + printMinPerKm(scaledVelo));
                logLine("");
            }

            logLine("ALL VELOS FOR EASY EXPORT TO EXCEL:");

            // The collected values are printed again without labels so the column can be copied as
            // one block.
            foreach (double velo in veloOutput) {
                logLine(velo.ToString("N4"));
            }

            logLine("");
            logLine("##### KEY FEATURE TEST COMPLETED #####");
            logLine("");
            logLine("");
        }

        /// <summary>
        /// Committee version of btnRunKeyFeatureTest_Click: besides each speed it logs how far the
        /// committee members disagree, and it prints the speeds and the deviations as two separate
        /// columns. _networkCommittee must already be set.
        /// </summary>
        private void btnRunKeyFeatureTestOnCommittee_Click(object sender, System.EventArgs e) {
            logLine("#############################################################");
            logLine("##### TESTING KEY FEATURE COMBINATIONS ON ANN COMMITTEE #####");
            logLine("#############################################################");
            logLine("");
            KeyFeatureTestSet inputData = TrainingSetSerializer.DeserializeKeyFeatureTestSetFromXml(txtKeyFeatureTest.Text);
            logLine("Input vector: " + _networkCommittee.InputVectorType);
            logLine("");

            double[][] normalizedInputVectors = inputData.GetInput(_networkCommittee.InputVectorType, _networkCommittee.NormalizeInputVector);

            logLine("TEST RESULTS:");
            logLine("");
            logLine("");
            logLine("(The features of each test are: Forest, Marsh, Undergrowth, Path, Climb, Slope)");
            logLine("");

            System.Collections.Generic.List<double> veloOutput = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> veloError = new System.Collections.Generic.List<double>();

            for (int i = 0; i < normalizedInputVectors.Length; i++) {
                double[] inputVector = normalizedInputVectors[i];
                double ANNStdDeviation;
                // Compute returns the committee output and passes its standard deviation out
                // through ANNStdDeviation, both in normalized units.
                double ANNOutput = this._networkCommittee.Compute(inputVector, out ANNStdDeviation);
                double scaledVelo = ANNOutput * _networkCommittee.OutputScaleFactor;
                // A standard deviation scales by the same factor as the values it describes, so
                // multiplying by OutputScaleFactor gives it in m/s; a deviation of 0.05 at a
                // factor of 6 is 0.3 m/s.
                double scaledError = ANNStdDeviation * _networkCommittee.OutputScaleFactor;
                veloOutput.Add(scaledVelo);
                veloError.Add(scaledError);

                logLine("Test " + i + ":");
                logLine("Features: " + inputData.Tests[i]);
                logLine("Computed speed: " + ANNOutput.ToString("N4") + "  |  " + scaledVelo.ToString("N4") + " m/s  |  " + printMinPerKm(scaledVelo));
                logLine("Committee speed deviation: " + ANNStdDeviation.ToString("N4") + "  |  " + scaledError.ToString("N4") + " m/s");
                logLine("");
            }

            logLine("ALL VELOS FOR EASY EXPORT TO EXCEL:");

            foreach (double velo in veloOutput) {
                logLine(velo.ToString("N4"));
            }
            logLine("");
            logLine("ALL VELO DEVIATIONS FOR EASY EXPORT TO EXCEL:");

            foreach (double error in veloError) {
                logLine(error.ToString("N4"));
            }

            logLine("##### KEY FEATURE TEST COMPLETED #####");
            logLine("");
            logLine("");
        }

        /// <summary>
        /// Switches circle markers on the validation error series on or off. The series is looked
        /// up by name, so it must exist in chartTrainingPlot under exactly that name.
        /// </summary>
        private void chbShowValidationErrorMarker_CheckedChanged(object sender, System.EventArgs e) {
            if (this.chbShowValidationErrorMarker.Checked) {
                this.chartTrainingPlot.Series["Validation Error"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            } else {
                this.chartTrainingPlot.Series["Validation Error"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            }
        }

        /// <summary>
        /// Evaluates the committee on one set. It logs the set analysis and, when printAllExamples
        /// is true, each instance with its input vector, target, output and absolute error. It then
        /// logs the mean errors and the range, average and spread of the outputs. The target
        /// distribution chart is drawn before the loop and the computed one after it, so both
        /// charts show the same set.
        /// </summary>
        private void RunSetThroughANNCommittee(TrainingSet set, string setDescription, bool printAllExamples) {
            logLine("###############################################");
            logLine("##### TESTING ANN COMMITTEE WITH " + setDescription.ToUpper() + " ######");
            logLine("###############################################");
            logLine("");

            double theoreticalMaxVelo;
            AnalyzeDataSet(set, setDescription, out theoreticalMaxVelo);
            this.PopulateVeloDistribution(set, false, "Speed distribution of " + setDescription.ToLower());

            logLine("Theoretical max speed of ANN committe (scaling factor):" + this._networkCommittee.OutputScaleFactor.ToString("N4") + " m/s");
            logLine("Input vector type: " + _networkCommittee.InputVectorType);
            logLine("");

            if (printAllExamples) {
                logLine("-- ALL TRAINING EXAMPLES --");
                logLine("");
            }

            // Inputs use the committee's vector type and normalization flag, and targets its scale
            // factor, so both sides of the comparison are in the committee's normalized units. The
            // loop pairs row i of both arrays with set.TrainingData[i].
            double[][] normalizedInputVectors = set.GetInput(_networkCommittee.InputVectorType, _networkCommittee.NormalizeInputVector);
            double[][] scaledOutputVectors = set.GetOutput(_networkCommittee.OutputScaleFactor);

            System.Collections.Generic.List<double> veloOutput = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> veloOutputScaled = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> absoluteError = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> squaredError = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> absoluteErrorScaled = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> squaredErrorScaled = new System.Collections.Generic.List<double>();
            // Sentinels for the output range; with an empty set the loop never runs and these
            // values are reported unchanged.
            double minVelo = 999999;
            double maxVelo = -999999;

            for (int i = 0; i < normalizedInputVectors.Length; i++) {
                double[] inputVector = normalizedInputVectors[i];
                double computedOutput = this._networkCommittee.Compute(inputVector);
                double trainOutput = scaledOutputVectors[i][0];
                // Errors are kept in normalized units and in m/s. The absolute error scales by
                // OutputScaleFactor and the squared error by its square: an error of 0.1 at a
                // factor of 5 is 0.5 m/s, and 0.01 squared becomes 0.25 (m/s)^2. The squared error
                // is not halved here, while RunSetThroughANN stores half of it, so for equal
                // errors their MSE lines differ by a factor of 2.
                double ae = System.Math.Abs(trainOutput - computedOutput);
                absoluteError.Add(ae);
                squaredError.Add(ae * ae);
                absoluteErrorScaled.Add(ae * _networkCommittee.OutputScaleFactor);
                squaredErrorScaled.Add(ae * ae * _networkCommittee.OutputScaleFactor * _networkCommittee.OutputScaleFactor);
                veloOutput.Add(computedOutput);
                veloOutputScaled.Add(computedOutput * _networkCommittee.OutputScaleFactor);
                if (computedOutput < minVelo) minVelo = computedOutput;
                if (computedOutput > maxVelo) maxVelo = computedOutput;

                if (printAllExamples) {
                    logLine(set.TrainingData[i].ToString());

                    // Builds the vector as text with two decimals per feature; each feature, the
                    // last one included, is followed by a comma and a space before the closing
                    // bracket.
                    string inputVectorString = "[ ";
                    foreach (double feature in inputVector) {
                        inputVectorString += feature.ToString("N2") + ", ";
                    }
                    inputVectorString += "]";
                    logLine(inputVectorString);

                    logLine("Target: " + trainOutput.ToString("N4") + "  |  " + (trainOutput * _networkCommittee.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("Output: " + computedOutput.ToString("N4") + "  |  " + (computedOutput * _networkCommittee.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("Absolute error: " + ae.ToString("N4") + "  |  " + (ae * _networkCommittee.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("");
                }
            }
            logLine("");
            double minVeloScaled = minVelo * _networkCommittee.OutputScaleFactor;
            double maxVeloScaled = maxVelo * _networkCommittee.OutputScaleFactor;
            // Means and spreads are taken over all instances. The scaled averages and standard
            // deviations equal the unscaled ones times the factor, and the scaled MSE equals the
            // MSE times the factor squared, because one factor applies to every instance.
            double averageAbsoluteError = Utilities.Average(absoluteError);
            double averageSquaredError = Utilities.Average(squaredError);
            double averageAbsoluteErrorScaled = Utilities.Average(absoluteErrorScaled);
            double averageSquaredErrorScaled = Utilities.Average(squaredErrorScaled);
            double averageVelo = Utilities.Average(veloOutput);
            double averageVeloScaled = Utilities.Average(veloOutputScaled);
            double stdDevAverage = Utilities.StandardDeviation(veloOutput);
            double stdDevAverageScaled = Utilities.StandardDeviation(veloOutputScaled);

            logLine("-- TEST RESULTS (USING " + setDescription.ToUpper() + ") --");
            logLine("Mean Squared Error: " + averageSquaredError.ToString("N6"));
            logLine("Mean Squared Error (scaled): " + averageSquaredErrorScaled.ToString("N6") + " (m/s)^2");
            logLine("Mean Absolute Error: " + averageAbsoluteError.ToString("N4"));
            logLine("Mean Absolute Error (scaled): " + averageAbsoluteErrorScaled.ToString("N4") + " m/s");
            logLine("");
            // Extremes and average are shown as the normalized value, in m/s, and as formatted by
            // printMinPerKm from the m/s value.
            logLine("Maximum output: " + maxVelo.ToString("N4") + "  |  " + maxVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(maxVeloScaled));
            logLine("Minimum output:  " + minVelo.ToString("N4") + "  |  " + minVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(minVeloScaled));
            logLine("Avg. output:       " + averageVelo.ToString("N4") + "  |  " + averageVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(averageVeloScaled));
            logLine("Standard deviation of outputs: " + stdDevAverage.ToString("N4") + "  |  " + stdDevAverageScaled.ToString("N4") + " m/s");
            logLine("");
            logLine("##### TEST ON " + setDescription.ToUpper() + " COMPLETED #####");
            logLine("");
            logLine("");

            this.PopulateVeloDistribution(set, true, "Speed distribution of " + setDescription.ToLower() + " as computed by ANN Committe");
        }

        /// <summary>
        /// Single-network version of RunSetThroughANNCommittee, with the same flow and log layout.
        /// It reads the first element of the output array and records half the squared error.
        /// </summary>
        private void RunSetThroughANN(TrainingSet set, string setDescription, bool printAllExamples) {
            logLine("##### TESTING ANN WITH " + setDescription.ToUpper() + " ######");
            logLine("");

            double theoreticalMaxVelo;
            AnalyzeDataSet(set, setDescription, out theoreticalMaxVelo);
            this.PopulateVeloDistribution(set, false, "Speed distribution of " + setDescription.ToLower());

            logLine("Theoretical max speed of ANN (scaling factor):" + this._network.OutputScaleFactor.ToString("N4") + " m/s");
            logLine("Input vector: " + _network.InputVectorType);
            logLine("");

            if (printAllExamples) {
                logLine("---- ALL TRAINING EXAMPLES ----");
                logLine("");
            }

            double[][] normalizedInputVectors = set.GetInput(_network.InputVectorType, _network.NormalizeInputVector);
            // As in the committee version, row i of both arrays is paired with set.TrainingData[i]
            // in the loop.
            double[][] scaledOutputVectors = set.GetOutput(_network.OutputScaleFactor);

            System.Collections.Generic.List<double> veloOutput = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> veloOutputScaled = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> absoluteError = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> squaredError = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> absoluteErrorScaled = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> squaredErrorScaled = new System.Collections.Generic.List<double>();
            // Sentinels for the output range; an empty set leaves them unchanged in the report.
            double minVelo = 999999;
            double maxVelo = -999999;

            for (int i = 0; i < normalizedInputVectors.Length; i++) {
                double[] inputVector = normalizedInputVectors[i];
                double computedOutput = this._network.Compute(inputVector)[0];
                double trainOutput = scaledOutputVectors[i][0];
                double ae = System.Math.Abs(trainOutput - computedOutput);
                // Squared error is halved here: an absolute error of 0.2 gives 0.02, and at a
                // factor of 5 the scaled value is 0.02 * 25 = 0.5 (m/s)^2.
                double se = ae * ae / 2d;
                absoluteError.Add(ae);
                squaredError.Add(se);
                absoluteErrorScaled.Add(ae * _network.OutputScaleFactor);
                squaredErrorScaled.Add(se * _network.OutputScaleFactor * _network.OutputScaleFactor);
                veloOutput.Add(computedOutput);
                veloOutputScaled.Add(computedOutput * _network.OutputScaleFactor);
                if (computedOutput < minVelo) minVelo = computedOutput;
                if (computedOutput > maxVelo) maxVelo = computedOutput;

                if (printAllExamples) {
                    logLine(set.TrainingData[i].ToString());

                    string inputVectorString = "[ ";
                    foreach (double feature in inputVector) {
                        inputVectorString += feature.ToString("N2") + ", ";
                    }
                    inputVectorString += "]";
                    logLine(inputVectorString);

                    logLine("Target: " + trainOutput.ToString("N4") + "  |  " + (trainOutput * _network.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("Output: " + computedOutput.ToString("N4") + "  |  " + (computedOutput * _network.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("Absolute error: " + ae.ToString("N4") + "  |  " + (ae * _network.OutputScaleFactor).ToString("N2") + " m/s");
                    logLine("");
                }
            }
            logLine("");
            double minVeloScaled = minVelo * _network.OutputScaleFactor;
            double maxVeloScaled = maxVelo * _network.OutputScaleFactor;
            double averageAbsoluteError = Utilities.Average(absoluteError);
            double averageSquaredError = Utilities.Average(squaredError);
            double averageAbsoluteErrorScaled = Utilities.Average(absoluteErrorScaled);
            double averageSquaredErrorScaled = Utilities.Average(squaredErrorScaled);
            double averageVelo = Utilities.Average(veloOutput);
            double averageVeloScaled = Utilities.Average(veloOutputScaled);
            double stdDevAverage = Utilities.StandardDeviation(veloOutput);
            double stdDevAverageScaled = Utilities.StandardDeviation(veloOutputScaled);
            logLine("---- TEST RESULTS (USING " + setDescription.ToUpper() + ") ----");
            logLine("Mean Squared Error: " + averageSquaredError.ToString("N6"));
            logLine("Mean Squared Error (scaled): " + averageSquaredErrorScaled.ToString("N6") + " (m/s)^2");
            logLine("Mean Absolute Error: " + averageAbsoluteError.ToString("N4"));
            logLine("Mean Absolute Error (scaled): " + averageAbsoluteErrorScaled.ToString("N4") + " m/s");
            logLine("");
            logLine("Maximum output: " + maxVelo.ToString("N4") + "  |  " + maxVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(maxVeloScaled));
            logLine("Minimum output:  " + minVelo.ToString("N4") + "  |  " + minVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(minVeloScaled));
            logLine("Avg. output:       " + averageVelo.ToString("N4") + "  |  " + averageVeloScaled.ToString("N4") + " m/s  |  " + printMinPerKm(averageVeloScaled));
            logLine("Standard deviation of outputs: " + stdDevAverage.ToString("N4") + "  |  " + stdDevAverageScaled.ToString("N4") + " m/s");
            logLine("");
            logLine("##### TEST ON " + setDescription.ToUpper() + " COMPLETED #####");
            logLine("");
            logLine("");

            // Drawn last so the computed chart reflects the set just evaluated, next to the target
            // chart drawn at the start.
            this.PopulateVeloDistribution(set, true, "Speed distribution of " + setDescription.ToLower() + " as computed by ANN");
        }

        /// <summary>
        /// Moves focus to whichever panel the pointer enters.
        /// </summary>
        private void splitContainer1_Panel1_MouseEnter(object sender, System.EventArgs e) {
            splitContainer1.Panel1.Focus();
        }

        private void splitContainer1_Panel2_MouseEnter(object sender, System.EventArgs e) {
            splitContainer1.Panel2.Focus();
        }

        /// <summary>
        /// Only sets the _escapePressed flag; nothing here clears it, so it stays set until other
        /// code resets it.
        /// </summary>
        private void NeuralNetworkForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                this._escapePressed = true;
            }
        }

        /// <summary>
        /// Momentum and the per-instances error average are available only for back-propagation.
        /// For any other algorithm the per-epoch option is selected before the per-instances option
        /// is disabled, so a disabled option is not left as the choice. SelectedItem must hold a
        /// LearningAlgorithm value for the cast to succeed.
        /// </summary>
        private void cmbAlgorithm_SelectedIndexChanged(object sender, System.EventArgs e) {
            if ((LearningAlgorithm)(this.cmbAlgorithm.SelectedItem) == LearningAlgorithm.BackProp) {
                this.lblMomentum.Enabled = true;
                this.txtMomentum.Enabled = true;
                this.rdbAvgErrorPreviousInstances.Enabled = true;
            } else {
                this.lblMomentum.Enabled = false;
                this.txtMomentum.Enabled = false;
                this.rdbAvgErrorPreviousEpoch.Checked = true;
                this.rdbAvgErrorPreviousInstances.Enabled = false;
            }
        }

        /// <summary>
        /// The instance count box is usable only while its option is selected.
        /// </summary>
        private void rdbAvgErrorPreviousInstances_CheckedChanged(object sender, System.EventArgs e) {
            if (this.rdbAvgErrorPreviousInstances.Checked) {
                this.txtAvgErrorPreviousInstances.Enabled = true;
            } else {
                this.txtAvgErrorPreviousInstances.Enabled = false;
            }
        }

        /// <summary>
        /// Index 0 shows only the training and validation error series; any other index shows every
        /// other series of the chart as the speed development. Error-average and marker controls
        /// are enabled for the error plot, and the output-scaling checkbox for the speed plot.
        /// </summary>
        private void cmbPlot_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.cmbPlot.SelectedIndex == 0) {
                foreach (System.Windows.Forms.DataVisualization.Charting.Series s in this.chartTrainingPlot.Series) {
                    s.Enabled = false;
                }
                this.chartTrainingPlot.Series["Training Error"].Enabled = true;
                this.chartTrainingPlot.Series["Validation Error"].Enabled = true;
                this.chartTrainingPlot.Titles["Header"].Text = "Training and validation error";
                this.chartTrainingPlot.ChartAreas[0].AxisY.Title = "Mean Abs. Error (m/s)";
                this.chbScaleOutput.Enabled = false;
                this.lblAvgTrainingErrorOver.Enabled = true;
                this.rdbAvgErrorPreviousEpoch.Enabled = true;
                // The per-instances option again depends on back-propagation, and its count box on
                // that option being checked, matching cmbAlgorithm_SelectedIndexChanged and
                // rdbAvgErrorPreviousInstances_CheckedChanged.
                this.rdbAvgErrorPreviousInstances.Enabled = (LearningAlgorithm)(this.cmbAlgorithm.SelectedItem) == LearningAlgorithm.BackProp;
                this.txtAvgErrorPreviousInstances.Enabled = this.rdbAvgErrorPreviousInstances.Checked;
                this.lblShowMarkers.Enabled = true;
                this.chbShowTrainingErrorMarker.Enabled = true;
                this.chbShowValidationErrorMarker.Enabled = true;
            } else {
                foreach (System.Windows.Forms.DataVisualization.Charting.Series s in this.chartTrainingPlot.Series) {
                    s.Enabled = true;
                }
                this.chartTrainingPlot.Series["Training Error"].Enabled = false;
                this.chartTrainingPlot.Series["Validation Error"].Enabled = false;
                this.chartTrainingPlot.Titles["Header"].Text = "Speed development during training";
                this.chartTrainingPlot.ChartAreas[0].AxisY.Title = "Output speed";
                // The axis title states whether outputs are drawn in m/s or relative to the
                // theoretical maximum, following chbScaleOutput at the time of this call.
                if (this.chbScaleOutput.Checked) {
                    this.chartTrainingPlot.ChartAreas[0].AxisY.Title += " scaled to speed range (m/s)";
                } else {
                    this.chartTrainingPlot.ChartAreas[0].AxisY.Title += " relative to theoretical max. speed";
                }
                this.chbScaleOutput.Enabled = true;
                this.lblAvgTrainingErrorOver.Enabled = false;
                this.rdbAvgErrorPreviousEpoch.Enabled = false;
                this.rdbAvgErrorPreviousInstances.Enabled = false;
                this.txtAvgErrorPreviousInstances.Enabled = false;
                this.lblShowMarkers.Enabled = false;
                this.chbShowTrainingErrorMarker.Enabled = false;
                this.chbShowValidationErrorMarker.Enabled = false;
            }

            // Axis ranges are recomputed after the series visibility changes, so the axes fit the
            // series now shown.
            this.chartTrainingPlot.ChartAreas[0].RecalculateAxesScale();
        }
    }
}
