/*
 * Shared static storage through which forms and drawing code pass values. It holds slider
 * readings, the selected graph and its colours, and references to labels, spinners, check boxes
 * and a context menu. graphID, buttonFlag and misc all start at -1.
 */
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	public class DataExchange
	{

		public static int graphID=-1;
		/// <summary>
		/// Both colour arrays start as three zeros, which is black as RGB, until defaults or other
		/// values are copied in.
		/// </summary>
		public static double[] gridColor = new double[3];
		public static double[] graphColor = new double[3];
		/// <summary>
		/// RGB components in the range 0 to 1.
		/// </summary>
		public static double[] defaultGridColor =  new double[] {0.3, 0.6, 0.3};
		public static double[] defaultGraphColor = new double[] {1.0, 0.14, 0.25};

		public static double tb1Value, tb2Value, tb3Value, tb4Value;
		public static int buttonFlag=-1;

		public static Label label1, label2, label3, label4, circuitLabel1, 
		graphYLabel, graphXLabel, graphMainLabel, 
		titleLabel1, titleLabel2, titleLabel3, titleLabel4,
		mainLabel1, mainLabel2, mainLabel3, mainLabel4, mainLabel5, mainLabel6,
		lambda, nu, mu, phi1, phi2, theta, deltaLambda, alpha, beta, 
		gamma, psi, eta, equals1, equals2, equals3, plus, minus,
		multiply, div, a, b, c, number1, number2, greaterthan, lessthan, 
		up, down, top, bottom, strange, charm, quarks, leptons,
		electron, muon, tau, electronn, muonn, taun, baryons, mesons, 
		gar, agr, bar, abr, gab, agb, bandsGraphYLabel, bandsGraphXLabel, 
		label8, label9;
	
		public static NumericUpDown upDown0, upDown1, upDown2, upDown3;

		public static CheckBox checkBox1, checkBox2, checkBox3;

		public static ContextMenu  contextMenu1;

		/// <summary>
		/// The log file of the current simulation, from its getFileName(), to which Save in the
		/// Results dialog adds the rows shown. Empty when the simulation has none.
		/// </summary>
		public static string fileName = "";

		public static int misc=-1, NUM= 4000, repeat=60, swap=20;

	}
}
