/*
 * Shows a dialog of up to eight input rows under a heading and an OK button, where each row is a
 * name label, a text box and a unit label. The constructor gathers the rows into three arrays
 * indexed from zero. A simulation can then relabel the rows it needs and dispose the rest before
 * showing the form. On OK, the click handler parses every box still alive into param1 to param6
 * and sets done.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModernPhysics
{
  /// <summary>
  /// Class that contains input information
  /// used to set the simulation parameters.
  /// </summary>
  public class FormInput : System.Windows.Forms.Form
  {
    /// <summary>
    /// Variable that contains the maximum number
    /// of parameters to read in a form.
    /// </summary>
    public const int N = 8;

    #region Fields

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBoxParams;
    /// <summary>
    /// Public, like the row controls, so the caller can set the heading and the row texts directly.
    /// </summary>
    public System.Windows.Forms.Label mainLabel;
    private System.Windows.Forms.Button buttonOK;
    public System.Windows.Forms.Label labelParam1;
    public System.Windows.Forms.TextBox textBoxParam1;
    public System.Windows.Forms.Label labelParamUnit1;
    public System.Windows.Forms.Label labelParam2;
    public System.Windows.Forms.TextBox textBoxParam2;
    public System.Windows.Forms.Label labelParamUnit2;
    public System.Windows.Forms.Label labelParam3;
    public System.Windows.Forms.TextBox textBoxParam3;
    public System.Windows.Forms.Label labelParamUnit3;
    public System.Windows.Forms.Label labelParam4;
    public System.Windows.Forms.TextBox textBoxParam4;
    public System.Windows.Forms.Label labelParamUnit4;
    public System.Windows.Forms.Label labelParam5;
    public System.Windows.Forms.TextBox textBoxParam5;
    public System.Windows.Forms.Label labelParamUnit5;
    public System.Windows.Forms.Label labelParam6;
    public System.Windows.Forms.TextBox textBoxParam6;
    public System.Windows.Forms.Label labelParamUnit6;
    public System.Windows.Forms.Label labelParam7;
    public System.Windows.Forms.TextBox textBoxParam7;
    public System.Windows.Forms.Label labelParamUnit7;
    public System.Windows.Forms.Label labelParam8;
    public System.Windows.Forms.TextBox textBoxParam8;
    public System.Windows.Forms.Label labelParamUnit8;

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Child controls, including rows the caller disposed early, are released by base.Dispose, so
      // only components needs freeing here.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    /// <summary>
    /// Lays out the rows 26 pixels apart from y 36, with names at x 11, boxes at x 230 and units at
    /// x 360 inside the group box. Tab indices run three per row in row order, and layout stays
    /// suspended while the controls are added.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelParam1 = new System.Windows.Forms.Label();
      this.textBoxParam1 = new System.Windows.Forms.TextBox();
      this.labelParamUnit1 = new System.Windows.Forms.Label();
      this.labelParam2 = new System.Windows.Forms.Label();
      this.textBoxParam2 = new System.Windows.Forms.TextBox();
      this.labelParamUnit2 = new System.Windows.Forms.Label();
      this.labelParam3 = new System.Windows.Forms.Label();
      this.textBoxParam3 = new System.Windows.Forms.TextBox();
      this.labelParamUnit3 = new System.Windows.Forms.Label();
      this.labelParam4 = new System.Windows.Forms.Label();
      this.textBoxParam4 = new System.Windows.Forms.TextBox();
      this.labelParamUnit4 = new System.Windows.Forms.Label();
      this.labelParam5 = new System.Windows.Forms.Label();
      this.textBoxParam5 = new System.Windows.Forms.TextBox();
      this.labelParamUnit5 = new System.Windows.Forms.Label();
      this.labelParam6 = new System.Windows.Forms.Label();
      this.textBoxParam6 = new System.Windows.Forms.TextBox();
      this.labelParamUnit6 = new System.Windows.Forms.Label();
      this.labelParam7 = new System.Windows.Forms.Label();
      this.textBoxParam7 = new System.Windows.Forms.TextBox();
      this.labelParamUnit7 = new System.Windows.Forms.Label();
      this.labelParam8 = new System.Windows.Forms.Label();
      this.textBoxParam8 = new System.Windows.Forms.TextBox();
      this.labelParamUnit8 = new System.Windows.Forms.Label();
      this.groupBoxParams = new System.Windows.Forms.GroupBox();
      this.mainLabel = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.groupBoxParams.SuspendLayout();
      this.SuspendLayout();
      //
      // labelParam1
      //
      this.labelParam1.AutoSize = true;
      this.labelParam1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam1.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam1.Location = new System.Drawing.Point(11, 36);
      this.labelParam1.Name = "labelParam1";
      this.labelParam1.TabIndex = 0;
      this.labelParam1.Text = "Param1";
      //
      // textBoxParam1
      //
      this.textBoxParam1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam1.Location = new System.Drawing.Point(230, 36);
      this.textBoxParam1.Name = "textBoxParam1";
      this.textBoxParam1.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam1.TabIndex = 1;
      //
      // labelParamUnit1
      //
      this.labelParamUnit1.AutoSize = true;
      this.labelParamUnit1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit1.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit1.Location = new System.Drawing.Point(360, 36);
      this.labelParamUnit1.Name = "labelParamUnit1";
      this.labelParamUnit1.TabIndex = 2;
      this.labelParamUnit1.Text = "Unit1";
      //
      // labelParam2
      //
      this.labelParam2.AutoSize = true;
      this.labelParam2.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam2.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam2.Location = new System.Drawing.Point(11, 62);
      this.labelParam2.Name = "labelParam2";
      this.labelParam2.TabIndex = 3;
      this.labelParam2.Text = "Param2";
      //
      // textBoxParam2
      //
      this.textBoxParam2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam2.Location = new System.Drawing.Point(230, 62);
      this.textBoxParam2.Name = "textBoxParam2";
      this.textBoxParam2.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam2.TabIndex = 4;
      //
      // labelParamUnit2
      //
      this.labelParamUnit2.AutoSize = true;
      this.labelParamUnit2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit2.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit2.Location = new System.Drawing.Point(360, 62);
      this.labelParamUnit2.Name = "labelParamUnit2";
      this.labelParamUnit2.TabIndex = 5;
      this.labelParamUnit2.Text = "Unit2";
      //
      // labelParam3
      //
      this.labelParam3.AutoSize = true;
      this.labelParam3.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam3.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam3.Location = new System.Drawing.Point(11, 88);
      this.labelParam3.Name = "labelParam3";
      this.labelParam3.TabIndex = 6;
      this.labelParam3.Text = "Param3";
      //
      // textBoxParam3
      //
      this.textBoxParam3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam3.Location = new System.Drawing.Point(230, 88);
      this.textBoxParam3.Name = "textBoxParam3";
      this.textBoxParam3.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam3.TabIndex = 7;
      //
      // labelParamUnit3
      //
      this.labelParamUnit3.AutoSize = true;
      this.labelParamUnit3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit3.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit3.Location = new System.Drawing.Point(360, 88);
      this.labelParamUnit3.Name = "labelParamUnit3";
      this.labelParamUnit3.TabIndex = 8;
      this.labelParamUnit3.Text = "Unit3";
      //
      // labelParam4
      //
      this.labelParam4.AutoSize = true;
      this.labelParam4.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam4.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam4.Location = new System.Drawing.Point(11, 114);
      this.labelParam4.Name = "labelParam4";
      this.labelParam4.TabIndex = 9;
      this.labelParam4.Text = "Param4";
      //
      // textBoxParam4
      //
      this.textBoxParam4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam4.Location = new System.Drawing.Point(230, 114);
      this.textBoxParam4.Name = "textBoxParam4";
      this.textBoxParam4.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam4.TabIndex = 10;
      //
      // labelParamUnit4
      //
      this.labelParamUnit4.AutoSize = true;
      this.labelParamUnit4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit4.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit4.Location = new System.Drawing.Point(360, 114);
      this.labelParamUnit4.Name = "labelParamUnit4";
      this.labelParamUnit4.TabIndex = 11;
      this.labelParamUnit4.Text = "Unit4";
      //
      // labelParam5
      //
      this.labelParam5.AutoSize = true;
      this.labelParam5.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam5.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam5.Location = new System.Drawing.Point(11, 140);
      this.labelParam5.Name = "labelParam5";
      this.labelParam5.TabIndex = 12;
      this.labelParam5.Text = "Param5";
      //
      // textBoxParam5
      //
      this.textBoxParam5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam5.Location = new System.Drawing.Point(230, 140);
      this.textBoxParam5.Name = "textBoxParam5";
      this.textBoxParam5.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam5.TabIndex = 13;
      //
      // labelParamUnit5
      //
      this.labelParamUnit5.AutoSize = true;
      this.labelParamUnit5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit5.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit5.Location = new System.Drawing.Point(360, 140);
      this.labelParamUnit5.Name = "labelParamUnit5";
      this.labelParamUnit5.TabIndex = 14;
      this.labelParamUnit5.Text = "Unit5";
      //
      // labelParam6
      //
      this.labelParam6.AutoSize = true;
      this.labelParam6.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam6.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam6.Location = new System.Drawing.Point(11, 166);
      this.labelParam6.Name = "labelParam6";
      this.labelParam6.TabIndex = 15;
      this.labelParam6.Text = "Param6";
      //
      // textBoxParam6
      //
      this.textBoxParam6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam6.Location = new System.Drawing.Point(230, 166);
      this.textBoxParam6.Name = "textBoxParam6";
      this.textBoxParam6.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam6.TabIndex = 16;
      //
      // labelParamUnit6
      //
      this.labelParamUnit6.AutoSize = true;
      this.labelParamUnit6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit6.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit6.Location = new System.Drawing.Point(360, 166);
      this.labelParamUnit6.Name = "labelParamUnit6";
      this.labelParamUnit6.TabIndex = 17;
      this.labelParamUnit6.Text = "Unit6";
      //
      // labelParam7
      //
      this.labelParam7.AutoSize = true;
      this.labelParam7.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam7.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam7.Location = new System.Drawing.Point(11, 192);
      this.labelParam7.Name = "labelParam7";
      this.labelParam7.TabIndex = 18;
      this.labelParam7.Text = "Param7";
      //
      // textBoxParam7
      //
      this.textBoxParam7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam7.Location = new System.Drawing.Point(230, 192);
      this.textBoxParam7.Name = "textBoxParam7";
      this.textBoxParam7.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam7.TabIndex = 19;
      //
      // labelParamUnit7
      //
      this.labelParamUnit7.AutoSize = true;
      this.labelParamUnit7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit7.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit7.Location = new System.Drawing.Point(360, 192);
      this.labelParamUnit7.Name = "labelParamUnit7";
      this.labelParamUnit7.TabIndex = 20;
      this.labelParamUnit7.Text = "Unit7";
      //
      // labelParam8
      //
      this.labelParam8.AutoSize = true;
      this.labelParam8.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParam8.ForeColor = System.Drawing.Color.Indigo;
      this.labelParam8.Location = new System.Drawing.Point(11, 218);
      this.labelParam8.Name = "labelParam8";
      this.labelParam8.TabIndex = 21;
      this.labelParam8.Text = "Param8";
      //
      // textBoxParam8
      //
      this.textBoxParam8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxParam8.Location = new System.Drawing.Point(230, 218);
      this.textBoxParam8.Name = "textBoxParam8";
      this.textBoxParam8.Size = new System.Drawing.Size(120, 26);
      this.textBoxParam8.TabIndex = 22;
      //
      // labelParamUnit8
      //
      this.labelParamUnit8.AutoSize = true;
      this.labelParamUnit8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelParamUnit8.ForeColor = System.Drawing.Color.Crimson;
      this.labelParamUnit8.Location = new System.Drawing.Point(360, 218);
      this.labelParamUnit8.Name = "labelParamUnit8";
      this.labelParamUnit8.TabIndex = 23;
      this.labelParamUnit8.Text = "Unit8";
      //
      // groupBoxParams
      //
      this.groupBoxParams.AutoSize = true;
      this.groupBoxParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupBoxParams.Controls.Add(this.labelParam1);
      this.groupBoxParams.Controls.Add(this.textBoxParam1);
      this.groupBoxParams.Controls.Add(this.labelParamUnit1);
      this.groupBoxParams.Controls.Add(this.labelParam2);
      this.groupBoxParams.Controls.Add(this.textBoxParam2);
      this.groupBoxParams.Controls.Add(this.labelParamUnit2);
      this.groupBoxParams.Controls.Add(this.labelParam3);
      this.groupBoxParams.Controls.Add(this.textBoxParam3);
      this.groupBoxParams.Controls.Add(this.labelParamUnit3);
      this.groupBoxParams.Controls.Add(this.labelParam4);
      this.groupBoxParams.Controls.Add(this.textBoxParam4);
      this.groupBoxParams.Controls.Add(this.labelParamUnit4);
      this.groupBoxParams.Controls.Add(this.labelParam5);
      this.groupBoxParams.Controls.Add(this.textBoxParam5);
      this.groupBoxParams.Controls.Add(this.labelParamUnit5);
      this.groupBoxParams.Controls.Add(this.labelParam6);
      this.groupBoxParams.Controls.Add(this.textBoxParam6);
      this.groupBoxParams.Controls.Add(this.labelParamUnit6);
      this.groupBoxParams.Controls.Add(this.labelParam7);
      this.groupBoxParams.Controls.Add(this.textBoxParam7);
      this.groupBoxParams.Controls.Add(this.labelParamUnit7);
      this.groupBoxParams.Controls.Add(this.labelParam8);
      this.groupBoxParams.Controls.Add(this.textBoxParam8);
      this.groupBoxParams.Controls.Add(this.labelParamUnit8);
      this.groupBoxParams.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxParams.ForeColor = System.Drawing.Color.DarkGreen;
      this.groupBoxParams.Location = new System.Drawing.Point(22, 59);
      this.groupBoxParams.Name = "groupBoxParams";
      this.groupBoxParams.Size = new System.Drawing.Size(515, 258);
      this.groupBoxParams.TabIndex = 24;
      this.groupBoxParams.TabStop = false;
      this.groupBoxParams.Text = " Parameters";
      //
      // mainLabel
      //
      this.mainLabel.AutoSize = true;
      this.mainLabel.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.mainLabel.ForeColor = System.Drawing.Color.Maroon;
      this.mainLabel.Location = new System.Drawing.Point(32, 9);
      this.mainLabel.Name = "mainLabel";
      this.mainLabel.TabIndex = 25;
      this.mainLabel.Text = "Simulation";
      //
      // buttonOK
      //
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonOK.Location = new System.Drawing.Point(460, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 28);
      this.buttonOK.TabIndex = 26;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      //
      // FormInput
      //
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(541, 323);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.mainLabel);
      this.Controls.Add(this.groupBoxParams);
      this.Name = "FormInput";
      this.Text = "Input Parameters";
      this.groupBoxParams.ResumeLayout(false);
      this.groupBoxParams.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region VisibleFields

    /// <summary>
    /// Variable that contains names of the parameters.
    /// </summary>
    public System.Windows.Forms.Label[] labelParams = new System.Windows.Forms.Label[N];
    /// <summary>
    /// Variable that contains the boxes the parameters are typed in.
    /// </summary>
    public System.Windows.Forms.TextBox[] textBoxParams = new System.Windows.Forms.TextBox[N];
    /// <summary>
    /// Variable that contains labels with measure units of the parameters.
    /// </summary>
    public System.Windows.Forms.Label[] labelParamUnits = new System.Windows.Forms.Label[N];

    /// <summary>
    /// Constructor of the form class.
    /// Assigns the rows to the arrays, so that a simulation
    /// can dispose the rows it does not use.
    /// </summary>
    public FormInput()
    {
      // Must run first, because the row fields are null until it creates the controls and the
      // arrays would otherwise hold nulls. Index i holds row i + 1, so labelParams[0] is
      // labelParam1.
      InitializeComponent();

      labelParams[0] = labelParam1;
      labelParams[1] = labelParam2;
      labelParams[2] = labelParam3;
      labelParams[3] = labelParam4;
      labelParams[4] = labelParam5;
      labelParams[5] = labelParam6;
      labelParams[6] = labelParam7;
      labelParams[7] = labelParam8;

      textBoxParams[0] = textBoxParam1;
      textBoxParams[1] = textBoxParam2;
      textBoxParams[2] = textBoxParam3;
      textBoxParams[3] = textBoxParam4;
      textBoxParams[4] = textBoxParam5;
      textBoxParams[5] = textBoxParam6;
      textBoxParams[6] = textBoxParam7;
      textBoxParams[7] = textBoxParam8;

      labelParamUnits[0] = labelParamUnit1;
      labelParamUnits[1] = labelParamUnit2;
      labelParamUnits[2] = labelParamUnit3;
      labelParamUnits[3] = labelParamUnit4;
      labelParamUnits[4] = labelParamUnit5;
      labelParamUnits[5] = labelParamUnit6;
      labelParamUnits[6] = labelParamUnit7;
      labelParamUnits[7] = labelParamUnit8;
    }

    #endregion

    #region Variables

    /// <summary>
    /// Variable that detects if the OK action is done.
    /// </summary>
    public bool done;
    /// <summary>
    /// The values read from the rows, in the order of the rows.
    /// </summary>
    public double param1, param2, param3, param4, param5, param6;

    #endregion

    #region VisibleActions

    /// <summary>
    /// Action to be taken when the user clicks on the OK button:
    /// reads the rows still on the form into the params.
    /// A blank or unreadable box gives 0.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Slots skipped below keep their default 0, as does any text TryParse rejects, because
      // TryParse writes 0 to its out argument on failure. Parsing follows the current culture's
      // number format.
      double[] values = new double[N];
      for (int i = 0; i < N; i++)
      {
        // A row the caller disposed cannot be read, so it is skipped and its value stays 0.
        if (!textBoxParams[i].IsDisposed)
          double.TryParse(textBoxParams[i].Text, out values[i]);
      }
      param1 = values[0];
      param2 = values[1];
      param3 = values[2];
      param4 = values[3];
      param5 = values[4];
      param6 = values[5];
      // Set only after all params are stored, so a caller that sees done can read them. The
      // button's DialogResult of OK also closes the form when it is shown modally, and
      // AcceptButton lets Enter do the same.
      done = true;
    }

    #endregion
  }
}
