/*
 * An options dialog for the simulation speed and the grid and graph colours. It writes each choice
 * straight into the static DataExchange fields as the user makes it, instead of handing values
 * back when it closes. The constructor loads the speed trackbar from DataExchange.repeat, and the
 * trackbar's Scroll handler writes it back on every move. The colour buttons store normalized RGB
 * components (0 to 1) in the shared DataExchange colour arrays. Because edits take effect at once,
 * Cancel only clears doneFlag and leaves those edits in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModernPhysics {
    ///<summary>
    ///<para>Maintained in:                            FormOptions.cs</para>
    ///<para></para>
    ///<para>  Options  dialog box</para>
    ///<para>  speed</para>
    ///<para>  graph colors</para>
    ///</summary>
    public class FormOptions : System.Windows.Forms.Form {
        /// <summary>
        /// Set true by Done or the speed Default button and false by Cancel. It keeps its initial
        /// false if the form is closed any other way.
        /// </summary>
        public bool doneFlag;

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        public FormOptions() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This must follow InitializeComponent, which sets the 5 to 100 range. A value outside
            // that range makes the TrackBar throw ArgumentOutOfRangeException.
            repeatTBar.Value = DataExchange.repeat;
            // Setting Value in code does not raise Scroll, so the label is filled here. It shows
            // 105 minus the bar value, so repeat 60 displays 45, and the 5 to 100 range displays
            // as 100 down to 5.
            rValue.Text = (105 - DataExchange.repeat).ToString();
        }
        public int repeat = 60;                         // speed control
        public double[] defaultGridColor = { 0.3, 0.6, 0.3 };   // Green
        public double[] defaultGraphColor = { 1.0, 0.14, 0.25 };// red

        public System.Drawing.Color gridColor;
        public System.Drawing.Color graphColor;

        /// <summary>
        /// Raised as the user drags the bar, so DataExchange.repeat follows every intermediate
        /// position, not just the final one.
        /// </summary>
        private void RepeatTBar(object sender, System.EventArgs e) {
            rValue.Text = (105 - repeatTBar.Value).ToString();
            repeat = repeatTBar.Value;
            DataExchange.repeat = repeat;
        }
        private void SwapMemoryTBar(object sender, System.EventArgs e) {
        }
        /// <summary>
        /// The button's DialogResult is OK, so a modal dialog closes right after this handler runs.
        /// </summary>
        private void done_Click(object sender, System.EventArgs e) {
            doneFlag = true;
        }
        private void cancel_Click(object sender, System.EventArgs e) {
            doneFlag = false;
        }
        /// <summary>
        /// This button also has DialogResult OK, so it closes the dialog and counts as accepted
        /// like Done.
        /// </summary>
        private void defaultSpeed_Click(object sender, System.EventArgs e) {
            doneFlag = true;
            repeat = 60;
            DataExchange.repeat = repeat;
        }
        private void gridColorButton_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.FullOpen = true;
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            // Only Cancel returns early; any other result applies the chosen colour.
            if (result == System.Windows.Forms.DialogResult.Cancel)
                return;
            // Dividing by 255.0 forces floating-point division, so a byte of 128 becomes about
            // 0.502 rather than 0.
            DataExchange.gridColor[0] = dialog.Color.R / 255.0;
            DataExchange.gridColor[1] = dialog.Color.G / 255.0;
            DataExchange.gridColor[2] = dialog.Color.B / 255.0;
            // The swatch shows the chosen colour at full byte precision.
            gridColorLabel.BackColor = dialog.Color;
        }
        private void graphColorButton_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.FullOpen = true;
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == System.Windows.Forms.DialogResult.Cancel)
                return;

            DataExchange.graphColor[0] = dialog.Color.R / 255.0;
            DataExchange.graphColor[1] = dialog.Color.G / 255.0;
            DataExchange.graphColor[2] = dialog.Color.B / 255.0;
            graphColorLabel.BackColor = dialog.Color;
        }
        private void defaultColorButton_Click(object sender, System.EventArgs e) {
            // Elements are copied into the existing arrays rather than replacing them, so any code
            // holding these array references sees the new values.
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
            // Each component is scaled back to 0 to 255 and truncated by the cast, so 0.5 gives
            // 127. A stored component outside 0 to 1 would make FromArgb throw ArgumentException.
            defaultGridColorLabel.BackColor = System.Drawing.Color.FromArgb(
                                       255, (int)(DataExchange.defaultGridColor[0] * 255), (int)(DataExchange.defaultGridColor[1] * 255), (int)(DataExchange.defaultGridColor[2] * 255));
            defaultGraphColorLabel.BackColor = System.Drawing.Color.FromArgb(
                                       255, (int)(DataExchange.defaultGraphColor[0] * 255), (int)(DataExchange.defaultGraphColor[1] * 255), (int)(DataExchange.defaultGraphColor[2] * 255));
            // The current swatches show the defaults too, as the shared colours now hold them.
            gridColorLabel.BackColor = defaultGridColorLabel.BackColor;
            graphColorLabel.BackColor = defaultGraphColorLabel.BackColor;
        }

        //----------------------------------------------------------------------------------  
        protected override void Dispose(bool disposing) {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        //----------------------------------------------------------------------------------
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        //----------------------------------------------------------------------------------
        private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.speedTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SLabel = new System.Windows.Forms.Label();
            this.RLabel = new System.Windows.Forms.Label();
            this.sValue = new System.Windows.Forms.Label();
            this.rValue = new System.Windows.Forms.Label();
            this.slowerLabel = new System.Windows.Forms.Label();
            this.defaultSpeed = new System.Windows.Forms.Button();
            this.fasterLabel = new System.Windows.Forms.Label();
            this.repeatTBar = new System.Windows.Forms.TrackBar();
            this.swapTBar = new System.Windows.Forms.TrackBar();
            this.GraphTabPage = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.defaultGraphColorLabel = new System.Windows.Forms.Label();
            this.defaultGridColorLabel = new System.Windows.Forms.Label();
            this.graphColorLabel = new System.Windows.Forms.Label();
            this.gridColorLabel = new System.Windows.Forms.Label();
            this.defaultColorButton = new System.Windows.Forms.Button();
            this.graphColorButton = new System.Windows.Forms.Button();
            this.gridColorButton = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.done = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.speedTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatTBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swapTBar)).BeginInit();
            this.GraphTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.speedTabPage);
            this.tabControl1.Controls.Add(this.GraphTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(426, 283);
            this.tabControl1.TabIndex = 0;
            // 
            // speedTabPage
            // 
            this.speedTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.speedTabPage.Controls.Add(this.groupBox1);
            this.speedTabPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speedTabPage.ForeColor = System.Drawing.Color.DarkGreen;
            this.speedTabPage.Location = new System.Drawing.Point(4, 30);
            this.speedTabPage.Name = "speedTabPage";
            this.speedTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.speedTabPage.Size = new System.Drawing.Size(418, 249);
            this.speedTabPage.TabIndex = 0;
            this.speedTabPage.Text = "Speed";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SLabel);
            this.groupBox1.Controls.Add(this.RLabel);
            this.groupBox1.Controls.Add(this.sValue);
            this.groupBox1.Controls.Add(this.rValue);
            this.groupBox1.Controls.Add(this.slowerLabel);
            this.groupBox1.Controls.Add(this.defaultSpeed);
            this.groupBox1.Controls.Add(this.fasterLabel);
            this.groupBox1.Controls.Add(this.repeatTBar);
            this.groupBox1.Controls.Add(this.swapTBar);
            this.groupBox1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(21, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 178);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Simulation Speed";
            // 
            // SLabel
            // 
            this.SLabel.AutoSize = true;
            this.SLabel.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SLabel.Location = new System.Drawing.Point(7, 88);
            this.SLabel.Name = "SLabel";
            this.SLabel.Size = new System.Drawing.Size(21, 21);
            this.SLabel.TabIndex = 10;
            this.SLabel.Text = "S";
            // 
            // RLabel
            // 
            this.RLabel.AutoSize = true;
            this.RLabel.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RLabel.Location = new System.Drawing.Point(7, 33);
            this.RLabel.Name = "RLabel";
            this.RLabel.Size = new System.Drawing.Size(23, 21);
            this.RLabel.TabIndex = 9;
            this.RLabel.Text = "R";
            // 
            // sValue
            // 
            this.sValue.AutoSize = true;
            this.sValue.Font = new System.Drawing.Font("Times New Roman", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sValue.Location = new System.Drawing.Point(308, 87);
            this.sValue.Name = "sValue";
            this.sValue.Size = new System.Drawing.Size(27, 19);
            this.sValue.TabIndex = 8;
            this.sValue.Text = "50";
            // 
            // rValue
            // 
            this.rValue.AutoSize = true;
            this.rValue.Font = new System.Drawing.Font("Times New Roman", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rValue.Location = new System.Drawing.Point(300, 30);
            this.rValue.Name = "rValue";
            this.rValue.Size = new System.Drawing.Size(36, 19);
            this.rValue.TabIndex = 7;
            this.rValue.Text = "100";
            // 
            // slowerLabel
            // 
            this.slowerLabel.AutoSize = true;
            this.slowerLabel.Font = new System.Drawing.Font("Times New Roman", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slowerLabel.ForeColor = System.Drawing.Color.Navy;
            this.slowerLabel.Location = new System.Drawing.Point(239, 62);
            this.slowerLabel.Name = "slowerLabel";
            this.slowerLabel.Size = new System.Drawing.Size(55, 19);
            this.slowerLabel.TabIndex = 5;
            this.slowerLabel.Text = "slower";
            // 
            // defaultSpeed
            // 
            this.defaultSpeed.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.defaultSpeed.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultSpeed.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.defaultSpeed.Location = new System.Drawing.Point(141, 135);
            this.defaultSpeed.Name = "defaultSpeed";
            this.defaultSpeed.Size = new System.Drawing.Size(76, 28);
            this.defaultSpeed.TabIndex = 6;
            this.defaultSpeed.Text = "Default";
            this.defaultSpeed.UseVisualStyleBackColor = true;
            this.defaultSpeed.Click += new System.EventHandler(this.defaultSpeed_Click);
            // 
            // fasterLabel
            // 
            this.fasterLabel.AutoSize = true;
            this.fasterLabel.Font = new System.Drawing.Font("Times New Roman", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fasterLabel.ForeColor = System.Drawing.Color.Navy;
            this.fasterLabel.Location = new System.Drawing.Point(31, 61);
            this.fasterLabel.Name = "fasterLabel";
            this.fasterLabel.Size = new System.Drawing.Size(48, 19);
            this.fasterLabel.TabIndex = 4;
            this.fasterLabel.Text = "faster";
            // 
            // repeatTBar
            // 
            this.repeatTBar.AutoSize = false;
            this.repeatTBar.Location = new System.Drawing.Point(28, 32);
            this.repeatTBar.Maximum = 100;
            this.repeatTBar.Minimum = 5;
            this.repeatTBar.Name = "repeatTBar";
            this.repeatTBar.Size = new System.Drawing.Size(271, 30);
            this.repeatTBar.TabIndex = 2;
            this.repeatTBar.Tag = "1";
            this.repeatTBar.TickFrequency = 10;
            this.repeatTBar.Value = 5;
            this.repeatTBar.Scroll += new System.EventHandler(this.RepeatTBar);
            // 
            // swapTBar
            // 
            this.swapTBar.AutoSize = false;
            this.swapTBar.Enabled = false;
            this.swapTBar.Location = new System.Drawing.Point(28, 88);
            this.swapTBar.Maximum = 50;
            this.swapTBar.Minimum = 1;
            this.swapTBar.Name = "swapTBar";
            this.swapTBar.Size = new System.Drawing.Size(271, 30);
            this.swapTBar.TabIndex = 3;
            this.swapTBar.Tag = "1";
            this.swapTBar.TickFrequency = 5;
            this.swapTBar.Value = 1;
            this.swapTBar.Scroll += new System.EventHandler(this.SwapMemoryTBar);
            // 
            // GraphTabPage
            // 
            this.GraphTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.GraphTabPage.Controls.Add(this.groupBox2);
            this.GraphTabPage.ForeColor = System.Drawing.Color.DarkGreen;
            this.GraphTabPage.Location = new System.Drawing.Point(4, 30);
            this.GraphTabPage.Name = "GraphTabPage";
            this.GraphTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphTabPage.Size = new System.Drawing.Size(418, 249);
            this.GraphTabPage.TabIndex = 1;
            this.GraphTabPage.Text = "Graph";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.defaultGraphColorLabel);
            this.groupBox2.Controls.Add(this.defaultGridColorLabel);
            this.groupBox2.Controls.Add(this.graphColorLabel);
            this.groupBox2.Controls.Add(this.gridColorLabel);
            this.groupBox2.Controls.Add(this.defaultColorButton);
            this.groupBox2.Controls.Add(this.graphColorButton);
            this.groupBox2.Controls.Add(this.gridColorButton);
            this.groupBox2.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(19, 22);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(391, 121);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Colors";
            // 
            // defaultGraphColorLabel
            // 
            this.defaultGraphColorLabel.AutoSize = true;
            this.defaultGraphColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defaultGraphColorLabel.Location = new System.Drawing.Point(335, 88);
            this.defaultGraphColorLabel.Name = "defaultGraphColorLabel";
            this.defaultGraphColorLabel.Size = new System.Drawing.Size(50, 27);
            this.defaultGraphColorLabel.TabIndex = 6;
            this.defaultGraphColorLabel.Text = "      ";
            // 
            // defaultGridColorLabel
            // 
            this.defaultGridColorLabel.AutoSize = true;
            this.defaultGridColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defaultGridColorLabel.Location = new System.Drawing.Point(275, 88);
            this.defaultGridColorLabel.Name = "defaultGridColorLabel";
            this.defaultGridColorLabel.Size = new System.Drawing.Size(50, 27);
            this.defaultGridColorLabel.TabIndex = 5;
            this.defaultGridColorLabel.Text = "      ";
            // 
            // graphColorLabel
            // 
            this.graphColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.graphColorLabel.Location = new System.Drawing.Point(152, 88);
            this.graphColorLabel.Name = "graphColorLabel";
            this.graphColorLabel.Size = new System.Drawing.Size(92, 26);
            this.graphColorLabel.TabIndex = 4;
            this.graphColorLabel.Text = "                 ";
            // 
            // gridColorLabel
            // 
            this.gridColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridColorLabel.Location = new System.Drawing.Point(20, 88);
            this.gridColorLabel.Name = "gridColorLabel";
            this.gridColorLabel.Size = new System.Drawing.Size(92, 26);
            this.gridColorLabel.TabIndex = 3;
            this.gridColorLabel.Text = "                      ";
            // 
            // defaultColorButton
            // 
            this.defaultColorButton.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultColorButton.Location = new System.Drawing.Point(274, 39);
            this.defaultColorButton.Name = "defaultColorButton";
            this.defaultColorButton.Size = new System.Drawing.Size(112, 32);
            this.defaultColorButton.TabIndex = 2;
            this.defaultColorButton.Text = "Default";
            this.defaultColorButton.UseVisualStyleBackColor = true;
            this.defaultColorButton.Click += new System.EventHandler(this.defaultColorButton_Click);
            // 
            // graphColorButton
            // 
            this.graphColorButton.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphColorButton.Location = new System.Drawing.Point(143, 39);
            this.graphColorButton.Name = "graphColorButton";
            this.graphColorButton.Size = new System.Drawing.Size(112, 32);
            this.graphColorButton.TabIndex = 1;
            this.graphColorButton.Text = "Graph";
            this.graphColorButton.UseVisualStyleBackColor = true;
            this.graphColorButton.Click += new System.EventHandler(this.graphColorButton_Click);
            // 
            // gridColorButton
            // 
            this.gridColorButton.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColorButton.Location = new System.Drawing.Point(8, 39);
            this.gridColorButton.Name = "gridColorButton";
            this.gridColorButton.Size = new System.Drawing.Size(112, 32);
            this.gridColorButton.TabIndex = 0;
            this.gridColorButton.Text = "Grid";
            this.gridColorButton.UseVisualStyleBackColor = true;
            this.gridColorButton.Click += new System.EventHandler(this.gridColorButton_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancel.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.cancel.Location = new System.Drawing.Point(317, 289);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(70, 28);
            this.cancel.TabIndex = 10;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // done
            // 
            this.done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.done.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.done.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.done.Location = new System.Drawing.Point(25, 289);
            this.done.Name = "done";
            this.done.Size = new System.Drawing.Size(70, 28);
            this.done.TabIndex = 9;
            this.done.Text = "Done";
            this.done.UseVisualStyleBackColor = true;
            this.done.Click += new System.EventHandler(this.done_Click);
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 329);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.done);
            this.Name = "FormOptions";
            this.Text = "Options";
            this.tabControl1.ResumeLayout(false);
            this.speedTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatTBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swapTBar)).EndInit();
            this.GraphTabPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage speedTabPage;
        private System.Windows.Forms.TabPage GraphTabPage;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button done;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label SLabel;
        private System.Windows.Forms.Label RLabel;
        private System.Windows.Forms.Label sValue;
        private System.Windows.Forms.Label rValue;
        private System.Windows.Forms.Label slowerLabel;
        private System.Windows.Forms.Button defaultSpeed;
        private System.Windows.Forms.Label fasterLabel;
        /// <summary>
        /// Public, so code outside the form can read or set the bar.
        /// </summary>
        public System.Windows.Forms.TrackBar repeatTBar;
        /// <summary>
        /// This bar is created disabled in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.TrackBar swapTBar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button graphColorButton;
        private System.Windows.Forms.Button gridColorButton;
        private System.Windows.Forms.Button defaultColorButton;
        private System.Windows.Forms.Label graphColorLabel;
        private System.Windows.Forms.Label gridColorLabel;
        private System.Windows.Forms.Label defaultGraphColorLabel;
        private System.Windows.Forms.Label defaultGridColorLabel;
        #endregion

    } // Class: FormOptions
} // namespace ModernPhysics
