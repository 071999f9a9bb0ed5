/*
 * Shows a titled table of up to ten rows, each with a name, a value and a unit label, and records
 * OK and Save clicks in two public flags. The constructor builds the controls and then gathers the
 * numbered labels into three parallel arrays, so callers can fill any row by its index. Save adds
 * the title and every row whose name label is not disposed to an RTF log file named by
 * DataExchange.fileName. Before writing, each piece of text goes through Rtf for escaping. Neither
 * flag is cleared anywhere in the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ModernPhysics
{
  /// <summary>
  /// Class that contains output information
  /// used to display simulation results.
  /// </summary>
  public class FormOutput : System.Windows.Forms.Form
  {
    /// <summary>
    /// Variable that contains the maximum number
    /// of values to display in a form.
    /// </summary>
    public const int N = 10;

    #region Fields

    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.Label labelValueName1;
    public System.Windows.Forms.Label labelValueName2;
    public System.Windows.Forms.Label labelValueName3;
    public System.Windows.Forms.Label labelValueName4;
    public System.Windows.Forms.Label labelValueName5;
    private System.Windows.Forms.GroupBox groupBoxValues;
    public System.Windows.Forms.Label mainLabel;
    public System.Windows.Forms.Label labelValue5;
    public System.Windows.Forms.Label labelValue4;
    public System.Windows.Forms.Label labelValue3;
    public System.Windows.Forms.Label labelValue2;
    public System.Windows.Forms.Label labelValue1;
    public System.Windows.Forms.Label labelUnit5;
    public System.Windows.Forms.Label labelUnit4;
    public System.Windows.Forms.Label labelUnit3;
    public System.Windows.Forms.Label labelUnit2;
    public System.Windows.Forms.Label labelUnit1;
    private System.Windows.Forms.Button buttonOK;
    public System.Windows.Forms.Label labelUnit6;
    public System.Windows.Forms.Label labelValue6;
    public System.Windows.Forms.Label labelValueName6;
    public System.Windows.Forms.Label labelUnit8;
    public System.Windows.Forms.Label labelValue8;
    public System.Windows.Forms.Label labelValueName8;
    public System.Windows.Forms.Label labelUnit7;
    public System.Windows.Forms.Label labelValue7;
    public System.Windows.Forms.Label labelValueName7;
    public System.Windows.Forms.Label labelUnit10;
    public System.Windows.Forms.Label labelValue10;
    public System.Windows.Forms.Label labelValueName10;
    public System.Windows.Forms.Label labelUnit9;
    public System.Windows.Forms.Label labelValue9;
    public System.Windows.Forms.Label labelValueName9;
    private System.Windows.Forms.Button buttonSave;

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Child components are released only on an explicit Dispose; base.Dispose runs on both paths
      // so the form's own window resources are freed.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    /// <summary>
    /// Rows are 26 pixels apart in three columns: names at x 11, values at x 274 and units at x
    /// 443. For example, row 10's name sits at y 36 + 9 × 26 = 270. Layout is suspended while the
    /// controls are configured and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelValueName1 = new System.Windows.Forms.Label();
      this.labelValueName2 = new System.Windows.Forms.Label();
      this.labelValueName3 = new System.Windows.Forms.Label();
      this.labelValueName4 = new System.Windows.Forms.Label();
      this.labelValueName5 = new System.Windows.Forms.Label();
      this.groupBoxValues = new System.Windows.Forms.GroupBox();
      this.labelUnit10 = new System.Windows.Forms.Label();
      this.labelValue10 = new System.Windows.Forms.Label();
      this.labelValueName10 = new System.Windows.Forms.Label();
      this.labelUnit9 = new System.Windows.Forms.Label();
      this.labelValue9 = new System.Windows.Forms.Label();
      this.labelValueName9 = new System.Windows.Forms.Label();
      this.labelUnit8 = new System.Windows.Forms.Label();
      this.labelValue8 = new System.Windows.Forms.Label();
      this.labelValueName8 = new System.Windows.Forms.Label();
      this.labelUnit7 = new System.Windows.Forms.Label();
      this.labelValue7 = new System.Windows.Forms.Label();
      this.labelValueName7 = new System.Windows.Forms.Label();
      this.labelUnit6 = new System.Windows.Forms.Label();
      this.labelValue6 = new System.Windows.Forms.Label();
      this.labelValueName6 = new System.Windows.Forms.Label();
      this.labelUnit5 = new System.Windows.Forms.Label();
      this.labelUnit4 = new System.Windows.Forms.Label();
      this.labelUnit3 = new System.Windows.Forms.Label();
      this.labelUnit2 = new System.Windows.Forms.Label();
      this.labelUnit1 = new System.Windows.Forms.Label();
      this.labelValue5 = new System.Windows.Forms.Label();
      this.labelValue4 = new System.Windows.Forms.Label();
      this.labelValue3 = new System.Windows.Forms.Label();
      this.labelValue2 = new System.Windows.Forms.Label();
      this.labelValue1 = new System.Windows.Forms.Label();
      this.mainLabel = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.groupBoxValues.SuspendLayout();
      this.SuspendLayout();
      //
      // labelValueName1
      //
      this.labelValueName1.AutoSize = true;
      this.labelValueName1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName1.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName1.Location = new System.Drawing.Point(11, 36);
      this.labelValueName1.Name = "labelValueName1";
      this.labelValueName1.Size = new System.Drawing.Size(59, 20);
      this.labelValueName1.TabIndex = 0;
      this.labelValueName1.Text = "Value1";
      //
      // labelValueName2
      //
      this.labelValueName2.AutoSize = true;
      this.labelValueName2.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName2.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName2.Location = new System.Drawing.Point(11, 62);
      this.labelValueName2.Name = "labelValueName2";
      this.labelValueName2.Size = new System.Drawing.Size(59, 20);
      this.labelValueName2.TabIndex = 1;
      this.labelValueName2.Text = "Value2";
      //
      // labelValueName3
      //
      this.labelValueName3.AutoSize = true;
      this.labelValueName3.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName3.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName3.Location = new System.Drawing.Point(11, 88);
      this.labelValueName3.Name = "labelValueName3";
      this.labelValueName3.Size = new System.Drawing.Size(59, 20);
      this.labelValueName3.TabIndex = 2;
      this.labelValueName3.Text = "Value3";
      //
      // labelValueName4
      //
      this.labelValueName4.AutoSize = true;
      this.labelValueName4.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName4.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName4.Location = new System.Drawing.Point(11, 114);
      this.labelValueName4.Name = "labelValueName4";
      this.labelValueName4.Size = new System.Drawing.Size(59, 20);
      this.labelValueName4.TabIndex = 3;
      this.labelValueName4.Text = "Value4";
      //
      // labelValueName5
      //
      this.labelValueName5.AutoSize = true;
      this.labelValueName5.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName5.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName5.Location = new System.Drawing.Point(11, 140);
      this.labelValueName5.Name = "labelValueName5";
      this.labelValueName5.Size = new System.Drawing.Size(59, 20);
      this.labelValueName5.TabIndex = 4;
      this.labelValueName5.Text = "Value5";
      //
      // groupBoxValues
      //
      this.groupBoxValues.AutoSize = true;
      this.groupBoxValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupBoxValues.Controls.Add(this.labelUnit10);
      this.groupBoxValues.Controls.Add(this.labelValue10);
      this.groupBoxValues.Controls.Add(this.labelValueName10);
      this.groupBoxValues.Controls.Add(this.labelUnit9);
      this.groupBoxValues.Controls.Add(this.labelValue9);
      this.groupBoxValues.Controls.Add(this.labelValueName9);
      this.groupBoxValues.Controls.Add(this.labelUnit8);
      this.groupBoxValues.Controls.Add(this.labelValue8);
      this.groupBoxValues.Controls.Add(this.labelValueName8);
      this.groupBoxValues.Controls.Add(this.labelUnit7);
      this.groupBoxValues.Controls.Add(this.labelValue7);
      this.groupBoxValues.Controls.Add(this.labelValueName7);
      this.groupBoxValues.Controls.Add(this.labelUnit6);
      this.groupBoxValues.Controls.Add(this.labelValue6);
      this.groupBoxValues.Controls.Add(this.labelValueName6);
      this.groupBoxValues.Controls.Add(this.labelUnit5);
      this.groupBoxValues.Controls.Add(this.labelUnit4);
      this.groupBoxValues.Controls.Add(this.labelUnit3);
      this.groupBoxValues.Controls.Add(this.labelUnit2);
      this.groupBoxValues.Controls.Add(this.labelUnit1);
      this.groupBoxValues.Controls.Add(this.labelValue5);
      this.groupBoxValues.Controls.Add(this.labelValue4);
      this.groupBoxValues.Controls.Add(this.labelValue3);
      this.groupBoxValues.Controls.Add(this.labelValue2);
      this.groupBoxValues.Controls.Add(this.labelValue1);
      this.groupBoxValues.Controls.Add(this.labelValueName1);
      this.groupBoxValues.Controls.Add(this.labelValueName2);
      this.groupBoxValues.Controls.Add(this.labelValueName5);
      this.groupBoxValues.Controls.Add(this.labelValueName3);
      this.groupBoxValues.Controls.Add(this.labelValueName4);
      this.groupBoxValues.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxValues.ForeColor = System.Drawing.Color.DarkGreen;
      this.groupBoxValues.Location = new System.Drawing.Point(22, 59);
      this.groupBoxValues.Name = "groupBoxValues";
      this.groupBoxValues.Size = new System.Drawing.Size(515, 318);
      this.groupBoxValues.TabIndex = 6;
      this.groupBoxValues.TabStop = false;
      this.groupBoxValues.Text = " Values";
      //
      // labelUnit10
      //
      this.labelUnit10.AutoSize = true;
      this.labelUnit10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit10.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit10.Location = new System.Drawing.Point(443, 272);
      this.labelUnit10.Name = "labelUnit10";
      this.labelUnit10.Size = new System.Drawing.Size(66, 19);
      this.labelUnit10.TabIndex = 29;
      this.labelUnit10.Text = "Value10";
      //
      // labelValue10
      //
      this.labelValue10.AutoSize = true;
      this.labelValue10.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue10.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue10.Location = new System.Drawing.Point(274, 272);
      this.labelValue10.Name = "labelValue10";
      this.labelValue10.Size = new System.Drawing.Size(66, 19);
      this.labelValue10.TabIndex = 28;
      this.labelValue10.Text = "Value10";
      //
      // labelValueName10
      //
      this.labelValueName10.AutoSize = true;
      this.labelValueName10.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName10.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName10.Location = new System.Drawing.Point(11, 270);
      this.labelValueName10.Name = "labelValueName10";
      this.labelValueName10.Size = new System.Drawing.Size(68, 20);
      this.labelValueName10.TabIndex = 27;
      this.labelValueName10.Text = "Value10";
      //
      // labelUnit9
      //
      this.labelUnit9.AutoSize = true;
      this.labelUnit9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit9.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit9.Location = new System.Drawing.Point(443, 246);
      this.labelUnit9.Name = "labelUnit9";
      this.labelUnit9.Size = new System.Drawing.Size(57, 19);
      this.labelUnit9.TabIndex = 26;
      this.labelUnit9.Text = "Value9";
      //
      // labelValue9
      //
      this.labelValue9.AutoSize = true;
      this.labelValue9.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue9.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue9.Location = new System.Drawing.Point(274, 246);
      this.labelValue9.Name = "labelValue9";
      this.labelValue9.Size = new System.Drawing.Size(57, 19);
      this.labelValue9.TabIndex = 25;
      this.labelValue9.Text = "Value9";
      //
      // labelValueName9
      //
      this.labelValueName9.AutoSize = true;
      this.labelValueName9.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName9.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName9.Location = new System.Drawing.Point(11, 244);
      this.labelValueName9.Name = "labelValueName9";
      this.labelValueName9.Size = new System.Drawing.Size(59, 20);
      this.labelValueName9.TabIndex = 24;
      this.labelValueName9.Text = "Value9";
      //
      // labelUnit8
      //
      this.labelUnit8.AutoSize = true;
      this.labelUnit8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit8.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit8.Location = new System.Drawing.Point(443, 220);
      this.labelUnit8.Name = "labelUnit8";
      this.labelUnit8.Size = new System.Drawing.Size(57, 19);
      this.labelUnit8.TabIndex = 23;
      this.labelUnit8.Text = "Value8";
      //
      // labelValue8
      //
      this.labelValue8.AutoSize = true;
      this.labelValue8.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue8.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue8.Location = new System.Drawing.Point(274, 220);
      this.labelValue8.Name = "labelValue8";
      this.labelValue8.Size = new System.Drawing.Size(57, 19);
      this.labelValue8.TabIndex = 22;
      this.labelValue8.Text = "Value8";
      //
      // labelValueName8
      //
      this.labelValueName8.AutoSize = true;
      this.labelValueName8.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName8.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName8.Location = new System.Drawing.Point(11, 218);
      this.labelValueName8.Name = "labelValueName8";
      this.labelValueName8.Size = new System.Drawing.Size(59, 20);
      this.labelValueName8.TabIndex = 21;
      this.labelValueName8.Text = "Value8";
      //
      // labelUnit7
      //
      this.labelUnit7.AutoSize = true;
      this.labelUnit7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit7.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit7.Location = new System.Drawing.Point(443, 194);
      this.labelUnit7.Name = "labelUnit7";
      this.labelUnit7.Size = new System.Drawing.Size(57, 19);
      this.labelUnit7.TabIndex = 20;
      this.labelUnit7.Text = "Value7";
      //
      // labelValue7
      //
      this.labelValue7.AutoSize = true;
      this.labelValue7.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue7.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue7.Location = new System.Drawing.Point(274, 194);
      this.labelValue7.Name = "labelValue7";
      this.labelValue7.Size = new System.Drawing.Size(57, 19);
      this.labelValue7.TabIndex = 19;
      this.labelValue7.Text = "Value7";
      //
      // labelValueName7
      //
      this.labelValueName7.AutoSize = true;
      this.labelValueName7.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName7.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName7.Location = new System.Drawing.Point(11, 192);
      this.labelValueName7.Name = "labelValueName7";
      this.labelValueName7.Size = new System.Drawing.Size(59, 20);
      this.labelValueName7.TabIndex = 18;
      this.labelValueName7.Text = "Value7";
      //
      // labelUnit6
      //
      this.labelUnit6.AutoSize = true;
      this.labelUnit6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit6.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit6.Location = new System.Drawing.Point(443, 168);
      this.labelUnit6.Name = "labelUnit6";
      this.labelUnit6.Size = new System.Drawing.Size(57, 19);
      this.labelUnit6.TabIndex = 17;
      this.labelUnit6.Text = "Value6";
      //
      // labelValue6
      //
      this.labelValue6.AutoSize = true;
      this.labelValue6.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue6.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue6.Location = new System.Drawing.Point(274, 168);
      this.labelValue6.Name = "labelValue6";
      this.labelValue6.Size = new System.Drawing.Size(57, 19);
      this.labelValue6.TabIndex = 16;
      this.labelValue6.Text = "Value6";
      //
      // labelValueName6
      //
      this.labelValueName6.AutoSize = true;
      this.labelValueName6.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueName6.ForeColor = System.Drawing.Color.Indigo;
      this.labelValueName6.Location = new System.Drawing.Point(11, 166);
      this.labelValueName6.Name = "labelValueName6";
      this.labelValueName6.Size = new System.Drawing.Size(59, 20);
      this.labelValueName6.TabIndex = 15;
      this.labelValueName6.Text = "Value6";
      //
      // labelUnit5
      //
      this.labelUnit5.AutoSize = true;
      this.labelUnit5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit5.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit5.Location = new System.Drawing.Point(443, 142);
      this.labelUnit5.Name = "labelUnit5";
      this.labelUnit5.Size = new System.Drawing.Size(57, 19);
      this.labelUnit5.TabIndex = 14;
      this.labelUnit5.Text = "Value5";
      //
      // labelUnit4
      //
      this.labelUnit4.AutoSize = true;
      this.labelUnit4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit4.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit4.Location = new System.Drawing.Point(443, 116);
      this.labelUnit4.Name = "labelUnit4";
      this.labelUnit4.Size = new System.Drawing.Size(57, 19);
      this.labelUnit4.TabIndex = 13;
      this.labelUnit4.Text = "Value4";
      //
      // labelUnit3
      //
      this.labelUnit3.AutoSize = true;
      this.labelUnit3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit3.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit3.Location = new System.Drawing.Point(443, 90);
      this.labelUnit3.Name = "labelUnit3";
      this.labelUnit3.Size = new System.Drawing.Size(57, 19);
      this.labelUnit3.TabIndex = 12;
      this.labelUnit3.Text = "Value3";
      //
      // labelUnit2
      //
      this.labelUnit2.AutoSize = true;
      this.labelUnit2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit2.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit2.Location = new System.Drawing.Point(443, 64);
      this.labelUnit2.Name = "labelUnit2";
      this.labelUnit2.Size = new System.Drawing.Size(57, 19);
      this.labelUnit2.TabIndex = 11;
      this.labelUnit2.Text = "Value2";
      //
      // labelUnit1
      //
      this.labelUnit1.AutoSize = true;
      this.labelUnit1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelUnit1.ForeColor = System.Drawing.Color.Crimson;
      this.labelUnit1.Location = new System.Drawing.Point(443, 38);
      this.labelUnit1.Name = "labelUnit1";
      this.labelUnit1.Size = new System.Drawing.Size(57, 19);
      this.labelUnit1.TabIndex = 10;
      this.labelUnit1.Text = "Value1";
      //
      // labelValue5
      //
      this.labelValue5.AutoSize = true;
      this.labelValue5.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue5.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue5.Location = new System.Drawing.Point(274, 142);
      this.labelValue5.Name = "labelValue5";
      this.labelValue5.Size = new System.Drawing.Size(57, 19);
      this.labelValue5.TabIndex = 9;
      this.labelValue5.Text = "Value5";
      //
      // labelValue4
      //
      this.labelValue4.AutoSize = true;
      this.labelValue4.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue4.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue4.Location = new System.Drawing.Point(274, 116);
      this.labelValue4.Name = "labelValue4";
      this.labelValue4.Size = new System.Drawing.Size(57, 19);
      this.labelValue4.TabIndex = 8;
      this.labelValue4.Text = "Value4";
      //
      // labelValue3
      //
      this.labelValue3.AutoSize = true;
      this.labelValue3.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue3.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue3.Location = new System.Drawing.Point(274, 90);
      this.labelValue3.Name = "labelValue3";
      this.labelValue3.Size = new System.Drawing.Size(57, 19);
      this.labelValue3.TabIndex = 7;
      this.labelValue3.Text = "Value3";
      //
      // labelValue2
      //
      this.labelValue2.AutoSize = true;
      this.labelValue2.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue2.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue2.Location = new System.Drawing.Point(274, 64);
      this.labelValue2.Name = "labelValue2";
      this.labelValue2.Size = new System.Drawing.Size(57, 19);
      this.labelValue2.TabIndex = 6;
      this.labelValue2.Text = "Value2";
      //
      // labelValue1
      //
      this.labelValue1.AutoSize = true;
      this.labelValue1.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValue1.ForeColor = System.Drawing.Color.DarkSlateGray;
      this.labelValue1.Location = new System.Drawing.Point(274, 38);
      this.labelValue1.Name = "labelValue1";
      this.labelValue1.Size = new System.Drawing.Size(57, 19);
      this.labelValue1.TabIndex = 5;
      this.labelValue1.Text = "Value1";
      //
      // mainLabel
      //
      this.mainLabel.AutoSize = true;
      this.mainLabel.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.mainLabel.ForeColor = System.Drawing.Color.Maroon;
      this.mainLabel.Location = new System.Drawing.Point(32, 9);
      this.mainLabel.Name = "mainLabel";
      this.mainLabel.Size = new System.Drawing.Size(114, 27);
      this.mainLabel.TabIndex = 7;
      this.mainLabel.Text = "Simulation";
      //
      // buttonOK
      //
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonOK.Location = new System.Drawing.Point(460, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.buttonOK.Size = new System.Drawing.Size(75, 28);
      this.buttonOK.TabIndex = 8;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      //
      // buttonSave
      //
      this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonSave.Location = new System.Drawing.Point(379, 9);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(75, 28);
      this.buttonSave.TabIndex = 30;
      this.buttonSave.Text = "Save";
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      //
      // FormOutput
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(541, 383);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.mainLabel);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.groupBoxValues);
      this.Name = "FormOutput";
      this.Text = "Output Display";
      this.groupBoxValues.ResumeLayout(false);
      this.groupBoxValues.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region VisibleFields

    #region ValuesInitialization

    /// <summary>
    /// Variable that contains names of the displayed values.
    /// </summary>
    public System.Windows.Forms.Label[] labelValueNames = new System.Windows.Forms.Label[N];
    /// <summary>
    /// Variable that contains displayed values.
    /// </summary>
    public System.Windows.Forms.Label[] labelValues = new System.Windows.Forms.Label[N];
    /// <summary>
    /// Variable that contains labels with measure units of the displayed valuse.
    /// </summary>
    public System.Windows.Forms.Label[] labelUnits = new System.Windows.Forms.Label[N];

    /// <summary>
    /// Constructor of the form class.
    /// Assigns the visible labels to the arrays used in simulation
    /// to access the information.
    /// </summary>
    public FormOutput()
    {
      // This must run before the array fills below; otherwise every array slot would hold null.
      InitializeComponent();

      // Slot i holds row i + 1, so index 0 is the top row. The three arrays share this indexing.
      labelValueNames[0] = labelValueName1;
      labelValueNames[1] = labelValueName2;
      labelValueNames[2] = labelValueName3;
      labelValueNames[3] = labelValueName4;
      labelValueNames[4] = labelValueName5;
      labelValueNames[5] = labelValueName6;
      labelValueNames[6] = labelValueName7;
      labelValueNames[7] = labelValueName8;
      labelValueNames[8] = labelValueName9;
      labelValueNames[9] = labelValueName10;

      labelValues[0] = labelValue1;
      labelValues[1] = labelValue2;
      labelValues[2] = labelValue3;
      labelValues[3] = labelValue4;
      labelValues[4] = labelValue5;
      labelValues[5] = labelValue6;
      labelValues[6] = labelValue7;
      labelValues[7] = labelValue8;
      labelValues[8] = labelValue9;
      labelValues[9] = labelValue10;

      labelUnits[0] = labelUnit1;
      labelUnits[1] = labelUnit2;
      labelUnits[2] = labelUnit3;
      labelUnits[3] = labelUnit4;
      labelUnits[4] = labelUnit5;
      labelUnits[5] = labelUnit6;
      labelUnits[6] = labelUnit7;
      labelUnits[7] = labelUnit8;
      labelUnits[8] = labelUnit9;
      labelUnits[9] = labelUnit10;
    }
    #endregion

    #region Variables

    /// <summary>
    /// Variable that detects if the close action is done.
    /// </summary>
    public bool done;
    /// <summary>
    /// Variable that specifies if data is going to be saved to a file.
    /// </summary>
    public bool save;

    #endregion

    #endregion
    
    #region VisibleActions
    /// <summary>
    /// Action to be taken when the user clicks on the OK button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Because buttonOK has DialogResult.OK, a form shown modally also closes on this click.
      done = true;
    }

    /// <summary>
    /// Action to be taken when the user clicks on the Save button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonSave_Click(object sender, EventArgs e)
    {
      // The flag is set before the file-name check, so it records the click even when nothing is
      // written.
      save = true;
      // An empty file name ends the handler without touching any file.
      if (DataExchange.fileName.Length == 0)
        return;

      // The title and the rows still on the form go in as RTF paragraphs before the closing
      // brace of the log file, which is begun when there is none yet.
      StringBuilder rows = new StringBuilder();
      // The title is wrapped in \b and \b0 to make it bold, and \par ends its paragraph.
      rows.Append(@"\b ").Append(Rtf(mainLabel.Text)).Append(@"\b0\par").AppendLine();
      for (int i = 0; i < N; i++)
      {
        // Only the name label is checked for disposal; the value and unit labels of that row are
        // read without a check. Within a row, fields are separated by RTF tabs.
        if (!labelValueNames[i].IsDisposed)
          rows.Append(Rtf(labelValueNames[i].Text)).Append(@"\tab ").Append(Rtf(labelValues[i].Text))
            .Append(@"\tab ").Append(Rtf(labelUnits[i].Text)).Append(@"\par").AppendLine();
      }
      // When the file does not exist yet, the log starts as a minimal RTF document: a one-font
      // table followed by the closing brace.
      string log = File.Exists(DataExchange.fileName) ? File.ReadAllText(DataExchange.fileName)
        : @"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}" + Environment.NewLine + "}";
      // The text is cut at its last '}' and the brace is added back after the new rows, so every
      // append stays inside the document group. If the text has no '}', LastIndexOf returns -1 and
      // Substring throws ArgumentOutOfRangeException.
      File.WriteAllText(DataExchange.fileName, log.Substring(0, log.LastIndexOf('}')) + rows + "}");
    }

    /// <summary>
    /// Escapes text for RTF: the control characters and any character past ASCII.
    /// </summary>
    private static string Rtf(string text)
    {
      StringBuilder rtf = new StringBuilder();
      foreach (char ch in text)
      {
        if (ch == '\\' || ch == '{' || ch == '}')
          rtf.Append('\\').Append(ch);
        else if (ch > 127)
          rtf.Append(@"\u").Append((int)ch).Append('?');
        else
          rtf.Append(ch);
      }
      return rtf.ToString();
    }
  
  #endregion
 }
}
