using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	public class ConvertUnit
	{

		//------------------------------Energy Conversions-----------------
		
		/// <summary>
		/// It converts the Joule energy,value, to electron voltage energy. 
		/// </summary>
		public static double J2e(double value)
		{
			// Example: 1.602176462e-19 J gives 1 eV.
			return value*1/Constant.e;
		}

		/// <summary>
		/// It converts the electron voltage,value, to Joule energy.
		/// </summary>
		public static double e2J(double value)
		{
			return value * Constant.e;
		}

		//------------------------------Mass Conversions----------------------------

		/// <summary>
		/// It converts the atomic mass unit, value, to kg.
		/// </summary>
		public static double amu2kg(double value)
		{
			return value * Constant.amu;
		}

		/// <summary>
		/// It converts the kg, value, to atomic mass unit.
		/// </summary>
		public static double kg2amu(double value)
		{
			return value / Constant.amu;
		}

		//------------------Frequency and wavelength------------------------------

		/// <summary>
		/// It calculates the frequency of a wave.
		/// </summary>
		/// <param name="value"> value of wavelength.</param>
		public static double lambda2nu(double value)
		{
			// Works with SI units, metres in and hertz out. A zero wavelength gives infinity, not
			// an exception.
			return Constant.c / value;
		}

		/// <summary>
		/// It calculates the wavelength of a wave.
		/// </summary>
		/// <param name="value"> value of frequency.</param>
		public static double nu2lambda(double value)
		{		
			// The same expression as lambda2nu, because lambda = c / nu. A zero frequency gives
			// infinity.
			return Constant.c / value; 
		}

		//------------------------Time conversions-----------------------

		/// <summary>
		/// It covert years to seconds.
		/// </summary>
		/// <param name="year"> value of year. 3.1556736e+7sec = 1year</param>
		public static double year2Second(double year)
		{
			// A year is taken as 365.24 days: 3600 * 24 * 365.24 = 31,556,736 s.
			return year * 3600*24*365.24;
		}

		/// <summary>
		/// It covert seconds to year.
		/// </summary>
		/// <param name="second"> value of second. 3.1556736e+7sec = 1year</param>
		public static double second2Year(double second)
		{
			// Must use the same day count as year2Second so the two convert back and forth
			// exactly.
			return second / (3600*24*365.24); 
		}

		//----------------------Length Conversions--

		public static double m2Angstrom(double m)
		{
			// 1 Angstrom is 1e-10 m, so 2e-10 m gives 2.
			return m * 1e+10;
		}

		public static double Angstrom2m(double m)
		{
			return m * 1e-10;
		}



	}

}
