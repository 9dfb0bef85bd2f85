/*
 * Builds a list of test cases from chosen map classes plus typed climb and slope, shows it, and
 * saves it as XML through TrainingSetSerializer. The form keeps one KeyFeatureTestSet, and each
 * handler that changes it calls UpdateTestList afterwards, so list box positions match the order
 * of Tests. The file constructor replaces the empty set with the loaded one and presets the save
 * dialog name.
 */
using System;
using System.Windows.Forms;
using Grid;

namespace GPSLearning
{
    /// <summary>
    /// Builds a key feature test file: combinations of map classes, climb and slope that a
    /// trained network or committee is asked for its speed.
    /// </summary>
    public partial class KeyFeatureTestCreationForm : Form
    {
        private KeyFeatureTestSet _keyFeatureTestSet = new KeyFeatureTestSet();

        public KeyFeatureTestCreationForm()
        {
            InitializeComponent();
            // Binding the enum values lets SelectedItem be cast straight back to the enum type in
            // btnAdd_Click.
            cmbForest.DataSource = Enum.GetValues(typeof(Forest));
            cmbWater.DataSource = Enum.GetValues(typeof(Water));
            cmbUndergrowth.DataSource = Enum.GetValues(typeof(Undergrowth));
            cmbPaths.DataSource = Enum.GetValues(typeof(Paths));
        }

        /// <summary>
        /// Opens the tests of an existing file for editing.
        /// </summary>
        public KeyFeatureTestCreationForm(string fileName)
            : this()
        {
            _keyFeatureTestSet = TrainingSetSerializer.DeserializeKeyFeatureTestSetFromXml(fileName);
            dlgSave.FileName = fileName;
            UpdateTestList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ClassifiedMapPointFeatures cmf = new ClassifiedMapPointFeatures();
            cmf.Forest = (Forest)cmbForest.SelectedItem;
            cmf.Water = (Water)cmbWater.SelectedItem;
            cmf.Undergrowth = (Undergrowth)cmbUndergrowth.SelectedItem;
            cmf.Paths = (Paths)cmbPaths.SelectedItem;
            // double.Parse uses the current culture and throws on empty or non-numeric text, in
            // which case no test is added.
            _keyFeatureTestSet.Add(new TrainingInstance(double.Parse(txtClimb.Text), double.Parse(txtSlope.Text), cmf));
            UpdateTestList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (lstTests.SelectedIndex < 0)
                return;
            // The test is looked up by list position, which only works because the list mirrors
            // the order of Tests.
            _keyFeatureTestSet.Remove(_keyFeatureTestSet.Tests[lstTests.SelectedIndex]);
            UpdateTestList();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _keyFeatureTestSet.Clear();
            UpdateTestList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dlgSave.Filter = "*.xml|*.xml";
            // Cancelling the dialog writes nothing.
            if (dlgSave.ShowDialog(this) != DialogResult.OK)
                return;
            TrainingSetSerializer.SerializeKeyFeatureTestSetToXml(dlgSave.FileName, _keyFeatureTestSet);
        }

        private void UpdateTestList()
        {
            // The list is rebuilt in full so positions stay aligned with the set after any change.
            lstTests.Items.Clear();
            foreach (TrainingInstance test in _keyFeatureTestSet.Tests)
                lstTests.Items.Add(test.ToString());
        }
    }
}
