/*
 * End-to-end xUnit tests that run each job of the main form through FormDriver. They check its
 * status line, log text and charts, and read the files it writes back with the program's
 * serializers and loaders. Train and BestValidationError are shared with RuleTests. KeyFeatureFile
 * builds a key feature file through the creation form, and Speeds parses the speeds that a key
 * feature test logs. Test data paths and expected counts come from TestData. Parallel execution is
 * switched off for the whole assembly, so only one test drives forms at a time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPSLearning.Tests
{
    /// <summary>One short test a job, driven through the main form.</summary>
    public class JobTests
    {
        /// <summary>
        /// Fills in the training set, the epoch count and 5 neurons in the first layer, then
        /// trains. It returns the driver so that calls can be chained. The default of 40 epochs
        /// matches the 40 validation points checked in the training test.
        /// </summary>
        internal static FormDriver Train(FormDriver ui, string epochs = "40")
        {
            return ui.Set("txtTrainingSet", TestData.TrainingSetFile).Set("txtEpochs", epochs).Set("txtNeuronsFirstLayer", "5").Click("btnTrainNetwork");
        }

        internal static double BestValidationError(string log)
        {
            // Group 2 holds the error; \S+ takes it up to the next whitespace. The assert prints
            // the whole log if the line is missing.
            Match m = Regex.Match(log, @"Best network found after (\d+) epochs with mean validation error: (\S+)");
            Assert.True(m.Success, log);
            // The number is parsed with the current culture, so the decimal separator expected
            // follows the machine's settings.
            return double.Parse(m.Groups[2].Value, CultureInfo.CurrentCulture);
        }

        [Fact]
        public void CreateTrainingSetFromGridRastersAndGpxAndSaveAsXml()
        {
            string xml = TestData.NewFile("created.xml");
            FormDriver.Run(ui =>
            {
                // Only height and forest are typed. The passable box is expected to hold the
                // passable layer's path already.
                ui.Set("txtHeight", TestData.HeightFile).Set("txtForest", TestData.ForestFile);
                Assert.Equal(TestData.Layer("passable"), ui.Get<TextBox>("txtPassable").Text);
                // Each click opens one file dialog, which is answered with one GPX file, so two
                // tracks are added.
                ui.Click("btnAddTrainingFiles", TestData.GpxFiles[0]).Click("btnAddTrainingFiles", TestData.GpxFiles[1]);
                ui.Click("btnCreate");
                // The status has to start with the instance count that TestData expects.
                Assert.StartsWith("Training set ready: " + TestData.Instances + " training instances created.", ui.Status);
                ui.Click("btnSave", xml);
            });
            TrainingSet saved = TrainingSetSerializer.DeserializeFromXml(xml);
            Assert.Equal(TestData.Instances, saved.TrainingData.Count);
            // Index 10 should be a fast point and index 150 a slow one. The first should be about
            // 3 m/s, with climb and slope near 0.1 and a big path; the second about 1.5 m/s in
            // forest class Lots.
            TrainingInstance fast = saved.TrainingData[10], slow = saved.TrainingData[150];
            Assert.InRange(fast.Velocity, 2.9, 3.2);
            Assert.InRange(slow.Velocity, 1.4, 1.6);
            Assert.InRange(fast.Climb, 0.09, 0.11);
            Assert.InRange(fast.Slope, 0.09, 0.11);
            // These values are only possible in projected metres, not in degrees.
            Assert.True(fast.X > 400000 && fast.Y > 5000000);
            Assert.Equal(Grid.Paths.Big, fast.ClassifiedMapFeatures.Paths);
            Assert.Equal(Grid.Forest.Lots, slow.ClassifiedMapFeatures.Forest);
        }

        [Fact]
        public void ChooseEachLayerFileWithItsBrowseButton()
        {
            FormDriver.Run(ui =>
            {
                // Synchronised file names are turned off, so each box should hold exactly the file
                // chosen for it.
                ui.Check("chbSynchFileNames", false);
                foreach (string layer in new[] { "Water", "Undergrowth", "Paths", "Ground", "Impassable" })
                {
                    // Paths uses the paths_training raster and Impassable the passable raster; the
                    // others use their lower-case name, e.g. "Water" gives Layer("water").
                    string file = TestData.Layer(layer == "Paths" ? "paths_training" : layer == "Impassable" ? "passable" : layer.ToLowerInvariant());
                    ui.Click("btn" + layer, file);
                    // The Impassable button fills txtPassable; every other button fills the box
                    // named by its own suffix.
                    Assert.Equal(file, ui.Get<TextBox>("txt" + (layer == "Impassable" ? "Passable" : layer)).Text);
                }
            });
        }

        [Fact]
        public void TrainNetworkLogsTheBestValidationError()
        {
            FormDriver.Run(ui =>
            {
                Train(ui);
                // With the form's defaults, the log names BackProp and momentum 0.
                Assert.Contains("Learning algorithm: BackProp", ui.Log);
                Assert.Contains("Momentum: 0", ui.Log);
                // A constant guess is off by about 0.7 m/s; the trained network tells the two paths apart.
                Assert.InRange(BestValidationError(ui.Log), 0, 0.3);
                // One validation point is plotted per epoch: 40 epochs give 40 points.
                Assert.Equal(40, ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartTrainingPlot").Series["Validation Error"].Points.Count);
                Assert.Equal("Training complete", ui.Status);
                // Escape pressed during a long run stops it early.
                Timer escape = new Timer { Interval = 1000 };
                escape.Tick += (s, e) => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Form, new object[] { new KeyEventArgs(Keys.Escape) });
                escape.Start();
                // 20000 epochs are far more than the run gets before Escape. The chart should then
                // hold at least 1 and at most 19999 points.
                Train(ui, "20000");
                escape.Dispose();
                Assert.InRange(ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartTrainingPlot").Series["Validation Error"].Points.Count, 1, 19999);
                Assert.Equal("Training complete", ui.Status);
            });
        }

        [Fact]
        public void KFoldTrainingBuildsACommitteeOfTheExpectedSize()
        {
            string all = TestData.NewFile("all.bin"), best = TestData.NewFile("best.bin");
            FormDriver.Run(ui =>
            {
                // The log grows slowly under Mono, so the runs are kept short: no test set, one epoch.
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Set("txtTestFraction", "0").Set("txtEpochs", "1");
                // Two folds with two networks each should give a committee of 4 networks, checked
                // after the session.
                ui.Set("txtFolds", "2").Set("txtNetworksPerFold", "2").Click("btnTrainKFold").Click("btnSaveANNCommittee", all);
                // 318 instances in two folds, each validating the networks trained on the other.
                Assert.Contains("Size of training set: 159", ui.Log);
                Assert.Contains("Size of validation set: 159", ui.Log);
                Assert.Contains("##### TESTING ANN COMMITTEE WITH TRAINING SET ######", ui.Log);
                // When the best network of each fold is taken, one network per fold is kept, 2 in
                // all.
                ui.Check("chbTakeBestOfEachFold", true).Click("btnTrainKFold").Click("btnSaveANNCommittee", best);
            });
            Assert.Equal(4, VeloActivationNetworkCommittee.Load(all).Networks.Count);
            Assert.Equal(2, VeloActivationNetworkCommittee.Load(best).Networks.Count);
        }

        [Fact]
        public void SaveAndOpenANetworkThenTestItOnTheTestSet()
        {
            string file = TestData.NewFile("ann.bin");
            // Seven inputs, the OneInputPerGroup length: four groups, climb, slope and a constant
            // -1.
            double[] input = new double[] { 0.2, 0, 0, 0.5, 0.1, 0.1, -1 };
            double trained = 0;
            FormDriver.Run(ui =>
            {
                Train(ui, "5").Click("btnSaveNetwork", file);
                // The output of the saved file is taken in the first session, to compare with a
                // load after a second session.
                trained = ((VeloActivationNetwork)AForge.Neuro.Network.Load(file)).Compute(input)[0];
            });
            FormDriver.Run(ui =>
            {
                // A new Run starts a new form, so the network there can come only from the file.
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Set("txtNetworkFile", file).Click("btnOpenNetwork");
                Assert.Equal("Network loaded.", ui.Status);
                ui.Click("btnAnalyzeTestSet").Click("btnTestNetwork");
                Assert.Equal("Test completed.", ui.Status);
                Assert.Contains("---- TEST RESULTS (USING TEST SET) ----", ui.Log);
            });
            VeloActivationNetwork loaded = (VeloActivationNetwork)AForge.Neuro.Network.Load(file);
            // Exact equality: opening and testing must leave the saved network's output unchanged.
            Assert.Equal(trained, loaded.Compute(input)[0]);
            Assert.Equal(InputVectorType.OneInputPerGroup, loaded.InputVectorType);
            Assert.True(loaded.OutputScaleFactor > 4);
        }

        [Fact]
        public void SaveAndOpenACommittee()
        {
            // KeyFeatureFile runs its own form session before the two below.
            string file = TestData.NewFile("committee.bin"), keyFeatures = KeyFeatureFile();
            FormDriver.Run(ui =>
            {
                // No test set and 2 folds; the networks per fold keep the form's value.
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Set("txtTestFraction", "0").Set("txtEpochs", "30").Set("txtFolds", "2");
                ui.Click("btnTrainKFold").Click("btnSaveANNCommittee", file);
                Assert.Equal("ANN committee saved.", ui.Status);
            });
            FormDriver.Run(ui =>
            {
                ui.Set("txtANNCommiteeFile", file).Click("btnOpenANNCommittee");
                Assert.Equal("ANN committee loaded.", ui.Status);
                ui.Set("txtKeyFeatureTest", keyFeatures).Click("btnRunKeyFeatureTestOnCommittee");
                double[] speeds = Speeds(ui.Log);
                Assert.Equal(2, speeds.Length);
                // Open land on a big path has to be faster than dense forest on a tiny path by
                // more than 0.5 m/s. One deviation line is expected per test.
                Assert.True(speeds[0] > speeds[1] + 0.5, ui.Log);
                Assert.Equal(2, Regex.Matches(ui.Log, "Committee speed deviation: ").Count);
            });
        }

        [Fact]
        public void AnalyzeASetLogsItsFiguresAndDrawsItsHistogram()
        {
            FormDriver.Run(ui =>
            {
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Click("btnAnalyzeTrainingSet");
                Assert.Contains("---- ANALYSIS OF TRAINING SET ----", ui.Log);
                // [.,] accepts either decimal separator.
                Assert.Matches(@"Max velo: 3[.,]0\d+ m/s", ui.Log);
                Assert.Matches(@"Min velo: 1[.,]5\d+ m/s", ui.Log);
                var histogram = ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartVeloDistribution").Series["Histogram"].Points;
                // The histogram should count only the training part: all instances less 64 for
                // validation and 32 for test.
                Assert.Equal(TestData.Instances - 64 - 32, histogram.Sum(p => p.YValues[0]));
                Assert.True(histogram.Count >= 6);
            });
        }

        /// <summary>Makes a key feature file with the form: open land on a big path, dense forest on a tiny path.</summary>
        internal static string KeyFeatureFile()
        {
            string file = TestData.NewFile("keyfeatures.xml");
            FormDriver.Run(ui =>
            {
                ui.Click("btnCreateKeyFeatureTest");
                Form form = Application.OpenForms.OfType<KeyFeatureTestCreationForm>().Single();
                // The creation form is a separate form, so its controls are looked up on it, not
                // on the driver's main form.
                Func<string, Control> get = name => form.Controls.Find(name, true).Single();
                get("txtClimb").Text = "0.1";
                get("txtSlope").Text = "0.1";
                ((ComboBox)get("cmbForest")).SelectedItem = Grid.Forest.None;
                ((ComboBox)get("cmbPaths")).SelectedItem = Grid.Paths.Big;
                // The static Click is used because these buttons have no tab in the main form to
                // select.
                FormDriver.Click((Button)get("btnAdd"));
                ((ComboBox)get("cmbForest")).SelectedItem = Grid.Forest.Lots;
                ((ComboBox)get("cmbPaths")).SelectedItem = Grid.Paths.Tiny;
                // Adding twice puts a duplicate third entry into the list. Removing index 2 takes
                // it out again, leaving two tests.
                FormDriver.Click((Button)get("btnAdd"));
                FormDriver.Click((Button)get("btnAdd"));
                ((ListBox)get("lstTests")).SelectedIndex = 2;
                FormDriver.Click((Button)get("btnRemove"));
                FormDriver.Click((Button)get("btnSave"), file);
            });
            return file;
        }

        internal static double[] Speeds(string log)
        {
            // Takes the text after the export header up to the first 'A' or '#', one speed per
            // line. Without the header the group is empty and no speeds are returned.
            string export = Regex.Match(log, "ALL VELOS FOR EASY EXPORT TO EXCEL:([^A#]*)").Groups[1].Value;
            return export.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => double.Parse(v, CultureInfo.CurrentCulture)).ToArray();
        }

        [Fact]
        public void KeyFeatureFileMadeWithTheFormRunsOnANetworkAndOpensForEditing()
        {
            string file = KeyFeatureFile();
            FormDriver.Run(ui =>
            {
                Train(ui).Set("txtKeyFeatureTest", file).Click("btnRunKeyFeatureTest");
                double[] speeds = Speeds(ui.Log);
                Assert.Equal(2, speeds.Length);
                Assert.True(speeds[0] > speeds[1] + 0.5, ui.Log);
                // The first test's values are logged in the order forest, water, undergrowth,
                // paths.
                Assert.Contains("Features: None, Not, Not, Big, ", ui.Log);
                ui.Click("btnEditKeyFeatureTest");
                ListBox tests = (ListBox)Application.OpenForms.OfType<KeyFeatureTestCreationForm>().Single().Controls.Find("lstTests", true).Single();
                KeyFeatureTestSet saved = TrainingSetSerializer.DeserializeKeyFeatureTestSetFromXml(file);
                // The edit form should list each saved test's ToString, in saved order.
                Assert.Equal(saved.Tests.Select(t => t.ToString()), tests.Items.Cast<string>());
                // A key feature test set also goes through the binary formatter.
                Assert.Equal(saved.Tests, ObjectCopier.Clone(saved).Tests);
            });
        }

        [Fact]
        public void SaveTheErrorChartAsAPicture()
        {
            string png = TestData.NewFile("chart.png");
            FormDriver.Run(ui => Train(ui, "20").Click("btnSaveErrorChart", png));
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(png))
            {
                int coloured = 0;
                // Every second pixel in each direction is sampled.
                for (int x = 0; x < picture.Width; x += 2)
                    for (int y = 0; y < picture.Height; y += 2)
                    {
                        System.Drawing.Color c = picture.GetPixel(x, y);
                        // A pixel counts as coloured when its channels differ by more than 100, so
                        // black, white and greys never count.
                        if (Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 100)
                            coloured++;
                    }
                Assert.True(coloured > 50, "the error curves are missing: " + coloured);
            }
        }

        [Fact]
        public void SaveTheLog()
        {
            string file = TestData.NewFile("log.txt");
            FormDriver.Run(ui =>
            {
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Click("btnAnalyzeTrainingSet").Click("btnSaveLog", file);
                // The saved file must equal the log text exactly.
                Assert.Equal(ui.Log, File.ReadAllText(file));
            });
        }
    }
}
