/*
 * Tests the rules beneath the jobs. They cover the choice of algorithm and input vector, instance
 * filtering, input vector layout and normalisation, splits by fraction, track degrading, and the
 * point checks made while a set is built from GPX. They also cover error reports for missing files
 * and bad numbers. Create builds a set from one GPX file with all the test rasters. Instance makes
 * a bare instance whose only classified features are a path class and Passable.Yes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Grid;
using Xunit;

namespace GPSLearning.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Every raster comes from TestData, so only the GPX file, the points dropped at each end
        /// and the degrade method vary.
        /// </summary>
        private static TrainingSet Create(string gpx, int removeAtStart = 0, int removeAtEnd = 0, DegradeMethod degradeMethod = DegradeMethod.None)
        {
            return new TrainingSet(TestData.HeightFile, TestData.ForestFile, TestData.Layer("water"), TestData.Layer("undergrowth"),
                TestData.Layer("paths_training"), TestData.Layer("ground"), TestData.Layer("passable"), new[] { gpx }, removeAtStart, removeAtEnd, 1, degradeMethod);
        }

        private static TrainingInstance Instance(double x, Paths paths, bool mapFeaturesChanged = false)
        {
            // X is the only coordinate set, so the tests identify instances by X.
            return new TrainingInstance(x, 0, 0, 0, new ClassifiedMapPointFeatures { Paths = paths, Passable = Passable.Yes }, 2, mapFeaturesChanged);
        }

        [Fact]
        public void RPropTrainsWithOneInputPerFeature()
        {
            FormDriver.Run(ui =>
            {
                // Index 1 should select RProp and index 0 OneInputPerFeature, as the log lines
                // below check. The momentum box is then expected to be disabled.
                ui.Get<ComboBox>("cmbAlgorithm").SelectedIndex = 1;
                ui.Get<ComboBox>("cmbInputVector").SelectedIndex = 0;
                Assert.False(ui.Get<TextBox>("txtMomentum").Enabled);
                JobTests.Train(ui);
                Assert.Contains("Learning algorithm: RProp", ui.Log);
                Assert.Contains("Input vector: OneInputPerFeature", ui.Log);
                Assert.DoesNotContain("Momentum:", ui.Log);
                Assert.False(ui.Get<Chart>("chartTrainingPlot").Titles["Momentum"].Visible);
                Assert.InRange(JobTests.BestValidationError(ui.Log), 0, 0.3);
            });
        }

        [Fact]
        public void FilterRemovesChangedMapFeaturesAndTrailingPathPoints()
        {
            TrainingSet set = new TrainingSet(new List<TrainingInstance> { Instance(0, Paths.Big), Instance(1, Paths.Big, true), Instance(2, Paths.Tiny), Instance(3, Paths.Tiny, true) });
            // From X 0 to 3, the instances flagged as changed (1 and 3) are dropped, leaving 0 and
            // 2.
            set.Filter(0, true);
            Assert.Equal(new double[] { 0, 2 }, set.TrainingData.Select(i => i.X));

            set = new TrainingSet(Enumerable.Range(0, 6).Select(i => Instance(i, i == 0 ? Paths.Not : Paths.Big, true)).ToList());
            // Six flagged instances, X 0 without a path and 1 to 5 on a big path. With false, only
            // 0 and 5 remain, so the big-path points 1 to 4 go.
            set.Filter(2, false);
            Assert.Equal(new double[] { 0, 5 }, set.TrainingData.Select(i => i.X));
        }

        [Fact]
        public void CreateInputVectorForBothVectorTypesAndNormalisation()
        {
            ClassifiedMapPointFeatures cmf = new ClassifiedMapPointFeatures { Forest = Forest.Lots, Water = Water.Wide, Undergrowth = Undergrowth.Yes, Paths = Paths.Houses };
            double[] perFeature = TrainingSet.CreateInputVector(cmf, 0.2, 0.3, InputVectorType.OneInputPerFeature, false);
            // Twenty inputs: ones at positions 3, 7, 9 and 14 of the first 17, and climb, slope
            // and -1 as the only non-zero values from 15 on.
            Assert.Equal(20, perFeature.Length);
            Assert.Equal(new[] { 3, 7, 9, 14 }, Enumerable.Range(0, 17).Where(i => perFeature[i] == 1));
            Assert.Equal(new[] { 0.2, 0.3, -1 }, perFeature.Skip(15).Where(v => v != 0));

            double[] perGroup = TrainingSet.CreateInputVector(cmf, 0.2, 0.3, InputVectorType.OneInputPerGroup, false);
            // Seven entries: one fraction per group, then climb 0.2, slope 0.3 and a constant -1.
            Assert.Equal(new[] { 2.0 / 3, 0.5, 0.5, 1, 0.2, 0.3, -1 }, perGroup);

            double[] normalized = TrainingSet.CreateInputVector(cmf, 0.2, 0.3, InputVectorType.OneInputPerGroup, true);
            // Normalisation gives unit length but keeps the ratios between entries. This is
            // checked to nine digits with entries 0 and 6.
            Assert.Equal(1, Math.Sqrt(normalized.Sum(v => v * v)), 9);
            Assert.Equal(perGroup[0] / perGroup[6], normalized[0] / normalized[6], 9);
        }

        [Fact]
        public void ValidationAndTestSetsAreSplitByFraction()
        {
            FormDriver.Run(ui =>
            {
                // Reads the instance count logged right after the given set's analysis header.
                Func<string, string> count = set => Regex.Match(ui.Log, "ANALYSIS OF " + set + " ----\\s+Number of training instances: (\\d+)").Groups[1].Value;
                ui.Set("txtTrainingSet", TestData.TrainingSetFile).Click("btnAnalyzeTrainingSet").Click("btnAnalyzeValidationSet").Click("btnAnalyzeTestSet");
                // With the form's fractions, 318 instances split into 222, 64 and 32.
                Assert.Equal(new[] { "222", "64", "32" }, new[] { count("TRAINING SET"), count("VALIDATION SET"), count("TEST SET") });

                // A test fraction of 0 leaves the test set empty, so analysing it only sets an
                // error status.
                ui.Set("txtTestFraction", "0").Click("btnAnalyzeTrainingSet").Click("btnAnalyzeTestSet");
                Assert.Contains("Using no test set", ui.Log);
                Assert.Equal("Cannot analyze test set. It is empty.", ui.Status);

                // A fraction that is not a number is reported in the status.
                ui.Set("txtValidationFraction", "a fifth").Click("btnAnalyzeTrainingSet");
                Assert.Equal("Error: Validation fraction must be a real number between 0 and 1.", ui.Status);
            });
        }

        [Fact]
        public void DegradeMethodsKeepEverySeventhPoint()
        {
            // Without degrading, a track gives one instance fewer than its point count.
            Assert.Equal(TestData.PointsPerTrack - 1, Create(TestData.GpxFiles[0]).TrainingData.Count);
            // Simple: points 0, 7, ..., 154. Advanced: the same from each offset 0 to 6 (offset 6 ends at 153).
            Assert.Equal(22, Create(TestData.GpxFiles[0], degradeMethod: DegradeMethod.Simple).TrainingData.Count);
            TrainingSet advanced = Create(TestData.GpxFiles[0], degradeMethod: DegradeMethod.Advanced);
            // Each offset gives one instance fewer than its kept points. Offsets 0 to 5 keep 23
            // points and give 22 instances; offset 6 keeps 22 and gives 21. That is 6 * 22 + 21 =
            // 153.
            Assert.Equal(6 * 22 + 21, advanced.TrainingData.Count);
            Assert.InRange(advanced.TrainingData[0].Velocity, 2.9, 3.2);
        }

        [Fact]
        public void RecordingGapsWrongValuesAndPlacesOffPathsAreSkipped()
        {
            // Each tuple is latitude, longitude and seconds from the start.
            string gpx = TestData.WriteGpx(TestData.NewFile("checks.gpx"), new[]
            {
                Tuple.Create(47.0, 8.5, 0.0), Tuple.Create(47.0, 8.50004, 1.0),     // kept
                Tuple.Create(47.0, 8.50008, 3.0),                                    // a gap of two seconds
                Tuple.Create(47.0, 8.50012, 4.0),                                    // kept
                Tuple.Create(47.0, 8.50112, 5.0),                                    // 76 m in one second
                Tuple.Create(47.0, 8.50116, 6.0),                                    // kept
                Tuple.Create(47.0007, 8.50116, 13.0), Tuple.Create(47.0007, 8.5012, 14.0),  // gap; ground, kept
                Tuple.Create(47.0012, 8.5012, 20.0), Tuple.Create(47.0012, 8.50124, 21.0),  // gap; off any path
            });
            TrainingSet set = Create(gpx);
            Assert.Equal(4, set.TrainingData.Count);
            // Three pairs lie on a big path. The fourth lies where only the ground layer is set
            // and is expected as Paths.Ground.
            Assert.Equal(new[] { Paths.Big, Paths.Big, Paths.Big, Paths.Ground }, set.TrainingData.Select(i => i.ClassifiedMapFeatures.Paths).ToArray());
            // Dropping one point at each end leaves 3 instances.
            Assert.Equal(3, Create(gpx, 1, 1).TrainingData.Count);
            // Removing 6 + 5 points from a 10-point track is rejected with an ArgumentException or
            // a subclass.
            Assert.ThrowsAny<ArgumentException>(() => Create(gpx, 6, 5));
        }

        [Fact]
        public void MissingFilesAndBadNumbersAreReported()
        {
            string network = TestData.NewFile("untrained.bin");
            // The network is saved without training, so that it can be opened.
            new VeloActivationNetwork(new AForge.Neuro.SigmoidFunction(2), 7, 1).Save(network);
            FormDriver.Run(ui =>
            {
                ui.Set("txtNetworkFile", network + ".missing").Click("btnOpenNetwork");
                Assert.Equal("Could not load network. The file could not be found.", ui.Status);
                // After a failed load, the test button stays disabled.
                Assert.False(ui.Get<Button>("btnTestNetwork").Enabled);
                ui.Set("txtNetworkFile", network).Click("btnOpenNetwork").Click("btnTestNetwork");
                // No training set is given, so the test set is empty.
                Assert.Equal("Cannot run test set. It is empty.", ui.Status);

                Series error = ui.Get<Chart>("chartTrainingPlot").Series["Training Error"];
                ui.Set("txtLineWidth", "3");
                // The line width is applied to the series as soon as the text changes.
                Assert.Equal(3, error.BorderWidth);
                ui.Set("txtLineWidth", "thick");
                Assert.Equal("ERROR: Line width must be an integer.", ui.Status);
                // A value that is not an integer leaves the previous width in place.
                Assert.Equal(3, error.BorderWidth);
            });
        }
    }
}
