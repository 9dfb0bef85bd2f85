/*
 * Event handlers for the neural network form that change how the training chart looks, load and
 * save a network committee, and enable the degrade options. Most handlers work on
 * chartTrainingPlot and look up its series by the names "Training Error" and "Validation Error"
 * and its titles by "Header" and "Momentum", so those names have to match the chart's setup. The
 * output-scaling handler changes the stored point values in place, using
 * _network.OutputScaleFactor. Whether it multiplies or divides depends only on the new checkbox
 * state, so values stay consistent only while every toggle is matched by the opposite one.
 */
using System;
using System.Windows.Forms;
using AForge.Neuro.Learning;
using AForge.Neuro;


namespace GPSLearning
{	
	public partial class NeuralNetworkForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shows the training error points with triangle markers while the box is checked;
        /// otherwise the series is drawn as a bare line.
        /// </summary>
        private void chbShowTrainingErrorMarker_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbShowTrainingErrorMarker.Checked)
            {
                chartTrainingPlot.Series["Training Error"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            }
            else
            {
                chartTrainingPlot.Series["Training Error"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            }
        }

        /// <summary>
        /// Toggles the first legend and resizes the first chart area to fit. At 79 percent width
        /// there is room beside the plot for the legend, and at 95 percent the plot fills the space
        /// when the legend is hidden. The button caption always names the action the next click
        /// will take.
        /// </summary>
        private void btnToggleTrainingPlotLegend_Click(object sender, EventArgs e)
        {
            chartTrainingPlot.Legends[0].Enabled = !chartTrainingPlot.Legends[0].Enabled;
            if (chartTrainingPlot.Legends[0].Enabled)
            {
                chartTrainingPlot.ChartAreas[0].Position.Width = 79.0f;
                btnToggleTrainingPlotLegend.Text = "Hide legend";
            }
            else
            {
                chartTrainingPlot.ChartAreas[0].Position.Width = 95.0f;
                btnToggleTrainingPlotLegend.Text = "Show legend";
            }
        }

        /// <summary>
        /// Rescales the Y value of every point in every series except the two error series. For
        /// example, with a factor of 20 a point at 0.5 becomes 10 when the box is checked and
        /// returns to 0.5 when it is cleared.
        /// </summary>
        private void chbScaleOutput_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chartTrainingPlot.Series.Count; i++)
            {
                // The series are compared by reference, so only the two error series objects are
                // left unchanged.
                if (chartTrainingPlot.Series[i] != chartTrainingPlot.Series["Training Error"] && chartTrainingPlot.Series[i] != chartTrainingPlot.Series["Validation Error"])
                {
                    for (int p = 0; p < chartTrainingPlot.Series[i].Points.Count; p++)
                    {
                        if (chbScaleOutput.Checked)
                        {
                            chartTrainingPlot.Series[i].Points[p].YValues[0] *= _network.OutputScaleFactor;
                        }
                        else
                        {
                            chartTrainingPlot.Series[i].Points[p].YValues[0] /= _network.OutputScaleFactor;
                        }
                    }
                }
            }
            // The axis title is rebuilt from its base text each time, so repeated toggles don't
            // keep adding suffixes.
            chartTrainingPlot.ChartAreas[0].AxisY.Title = "Output speed";
            if (chbScaleOutput.Checked)
            {
                chartTrainingPlot.ChartAreas[0].AxisY.Title += " scaled to speed range (m/s)";
            }
            else
            {
                chartTrainingPlot.ChartAreas[0].AxisY.Title += " relative to theoretical max. speed";
            }
            // The Y values were changed directly, so the axis range is recalculated before the
            // redraw to keep the rescaled points in view.
            chartTrainingPlot.ChartAreas[0].RecalculateAxesScale();
            
            chartTrainingPlot.Refresh();
        }

        /// <summary>
        /// The text is parsed again for each series. Text that isn't an integer, including the
        /// empty text left while the user is still typing, leaves the widths unchanged and shows
        /// the status error instead.
        /// </summary>
        private void txtLineWidth_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chartTrainingPlot.Series.Count; i++)
            {
                try
                {
                    chartTrainingPlot.Series[i].BorderWidth = Int32.Parse(txtLineWidth.Text);
                }
                catch
                {
                    lblStatus.Text = "ERROR: Line width must be an integer.";
                }               
            }
        }

        /// <summary>
        /// Flips the visibility of every title, then forces the header back on, so in effect only
        /// the parameter titles are toggled.
        /// </summary>
        private void btnToggleShowParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chartTrainingPlot.Titles.Count; i++)
            {
                chartTrainingPlot.Titles[i].Visible = !chartTrainingPlot.Titles[i].Visible;
            }
            chartTrainingPlot.Titles["Header"].Visible = true;

            //if RPROP alg is used, hide the momentum - momentum is set to 0 by default, but we don't want to show this line
            if ((LearningAlgorithm)cmbAlgorithm.SelectedItem == LearningAlgorithm.RProp)
            {
                // Under RProp the momentum title stays hidden, even when the other parameters are
                // being shown.
                chartTrainingPlot.Titles["Momentum"].Visible = false;
            }

            //Flip the button text based on whether we show/hide the params
            if (btnToggleShowParams.Text == "Hide params")
            {
                // The caption is compared with the literal "Hide params", so the button's starting
                // text must match one of these two strings.
                btnToggleShowParams.Text = "Show params";
            }
            else
            {
                btnToggleShowParams.Text = "Hide params";
            }
        }

        private void chbHideTrainingError_CheckedChanged(object sender, EventArgs e)
        {

            // The header text depends on which of the two series stay enabled: both, one of them,
            // or neither, which gives an empty header.
            if (chbHideTrainingError.Checked) //HIDE Training error
            {
                chartTrainingPlot.Series["Training Error"].Enabled = false;

                if (chartTrainingPlot.Series["Validation Error"].Enabled) //BOTH graphs -> Validation Erorr ON
                {
                    chartTrainingPlot.Titles["Header"].Text = "Validation error";
                }
                else
                {
                    chartTrainingPlot.Titles["Header"].Text = "";
                }
            }
            else //SHOW Training error
            {
                chartTrainingPlot.Series["Training Error"].Enabled = true;

                if (chartTrainingPlot.Series["Validation Error"].Enabled) //BOTH graphs graphs -> Validation Erorr ON
                {
                    chartTrainingPlot.Titles["Header"].Text = "Training and validation error";
                }
                else
                {
                    chartTrainingPlot.Titles["Header"].Text = "Training error";
                }
            }
        }

        private void chbHideValidationError_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the training-error handler; the header is chosen from the new validation
            // state and the current training state.
            if (chbHideValidationError.Checked) //HIDE Validation error
            {
                chartTrainingPlot.Series["Validation Error"].Enabled = false;

                if (chartTrainingPlot.Series["Training Error"].Enabled) //BOTH graphs graphs -> Training Erorr ON
                {
                    chartTrainingPlot.Titles["Header"].Text = "Training error";
                }
                else
                {
                    chartTrainingPlot.Titles["Header"].Text = "";
                }
            }
            else //SHOW Validation Error
            {
                chartTrainingPlot.Series["Validation Error"].Enabled = true;

                if (chartTrainingPlot.Series["Training Error"].Enabled) //BOTH graphs -> Training Erorr ON
                {
                    chartTrainingPlot.Titles["Header"].Text = "Training and validation error";
                }
                else
                {
                    chartTrainingPlot.Titles["Header"].Text = "Validation error";
                }
            }
        }

        private void chartTrainingPlot_AxisViewChanged(object sender, System.Windows.Forms.DataVisualization.Charting.ViewEventArgs e)
        {
            // After a zoom or scroll, the X cursor is put back on the epoch of the best network so
            // that epoch stays marked.
            chartTrainingPlot.ChartAreas[0].CursorX.Position = _epochOfBestNetwork;
        }


        private void btnOpenANNCommittee_Click(object sender, EventArgs e)
        {
            try
            {
                // Every exception is reported as a missing file. The test button is enabled only
                // after a successful load.
                _networkCommittee = VeloActivationNetworkCommittee.Load(txtANNCommiteeFile.Text);
                lblStatus.Text = "ANN committee loaded.";
                btnTestNetwork.Enabled = true;
            }
            catch (Exception)
            {
                lblStatus.Text = "Could not load ANN committee. The file could not be found.";
            }
        }


        private void btnSaveANNCommittee_Click(object sender, EventArgs e)
        {
            dlgSave.Filter = "*.bin|*.bin";
            // Suggests a file name built from the "ANNCommittee" prefix with the .bin extension
            // added; the file is written only if the user confirms the dialog.
            dlgSave.FileName = buildFileName("ANNCommittee") + ".bin";
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                _networkCommittee.Save(dlgSave.FileName);
                lblStatus.Text = "ANN committee saved.";
            }
        }

        private void btnBrowseANNCommitteeFile_Click(object sender, EventArgs e)
        {
            // The open dialog starts from the path already in the text box, and the box is updated
            // only when the user confirms.
            dlgOpen.FileName = txtANNCommiteeFile.Text;
            dlgOpen.Filter = "*.bin|*.bin";
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                txtANNCommiteeFile.Text = dlgOpen.FileName;
            }
        }

        private void chbDegradeToSevenSeconds_CheckedChanged(object sender, EventArgs e)
        {
            if (chbDegradeToSevenSeconds.Checked)
            {
                cmbDegradeMethod.Enabled = true;
            }
            else
            {
                cmbDegradeMethod.Enabled = false;
                // Clearing the box also resets the method to DegradeMethod.None, so a disabled
                // combo box never keeps an earlier choice.
                cmbDegradeMethod.SelectedItem = DegradeMethod.None;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit dispose, not when called
			// from a finalizer.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}	
	}
	
}
