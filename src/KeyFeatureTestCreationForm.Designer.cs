namespace GPSLearning
{
    partial class KeyFeatureTestCreationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbForest = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWater = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUndergrowth = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPaths = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtClimb = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSlope = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstTests = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Forest:";
            // 
            // cmbForest
            // 
            this.cmbForest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForest.Location = new System.Drawing.Point(110, 12);
            this.cmbForest.Name = "cmbForest";
            this.cmbForest.Size = new System.Drawing.Size(140, 21);
            this.cmbForest.FormattingEnabled = true;
            this.cmbForest.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Water:";
            // 
            // cmbWater
            // 
            this.cmbWater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWater.Location = new System.Drawing.Point(110, 39);
            this.cmbWater.Name = "cmbWater";
            this.cmbWater.Size = new System.Drawing.Size(140, 21);
            this.cmbWater.FormattingEnabled = true;
            this.cmbWater.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Undergrowth:";
            // 
            // cmbUndergrowth
            // 
            this.cmbUndergrowth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUndergrowth.Location = new System.Drawing.Point(110, 66);
            this.cmbUndergrowth.Name = "cmbUndergrowth";
            this.cmbUndergrowth.Size = new System.Drawing.Size(140, 21);
            this.cmbUndergrowth.FormattingEnabled = true;
            this.cmbUndergrowth.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Paths:";
            // 
            // cmbPaths
            // 
            this.cmbPaths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaths.Location = new System.Drawing.Point(110, 93);
            this.cmbPaths.Name = "cmbPaths";
            this.cmbPaths.Size = new System.Drawing.Size(140, 21);
            this.cmbPaths.FormattingEnabled = true;
            this.cmbPaths.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Climb:";
            // 
            // txtClimb
            // 
            this.txtClimb.Location = new System.Drawing.Point(110, 120);
            this.txtClimb.Name = "txtClimb";
            this.txtClimb.Size = new System.Drawing.Size(60, 20);
            this.txtClimb.TabIndex = 9;
            this.txtClimb.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "Slope:";
            // 
            // txtSlope
            // 
            this.txtSlope.Location = new System.Drawing.Point(110, 147);
            this.txtSlope.Name = "txtSlope";
            this.txtSlope.Size = new System.Drawing.Size(60, 20);
            this.txtSlope.TabIndex = 11;
            this.txtSlope.Text = "0";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(110, 176);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(140, 23);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstTests
            // 
            this.lstTests.Location = new System.Drawing.Point(270, 12);
            this.lstTests.Name = "lstTests";
            this.lstTests.Size = new System.Drawing.Size(238, 251);
            this.lstTests.FormattingEnabled = true;
            this.lstTests.HorizontalScrollbar = true;
            this.lstTests.TabIndex = 13;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(270, 269);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 14;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(350, 269);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(430, 269);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // KeyFeatureTestCreationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 304);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbForest);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbWater);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbUndergrowth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPaths);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtClimb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSlope);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstTests);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Name = "KeyFeatureTestCreationForm";
            this.Text = "Key feature test";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbForest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbWater;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbUndergrowth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPaths;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtClimb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSlope;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lstTests;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
