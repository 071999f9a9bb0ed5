using System;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	/// <summary>
	/// Physical constants in SI units, plus multiples of pi. All are compile-time constants.
	/// </summary>
	public class Constant
	{
		public const double	h = 6.62606876e-34, //Planck's constant J.s
							hCut = 1.0545715964207855e-34,   // h(cut) Planck's constant (Js/2pi)
							e = 1.602176462e-19, //Elemantary charge C
							c = 2.99792458e+08, //Speed of light m/s
							G = 6.673e-11, //Gravitational constant
							k = 1.3806503e-23, //Boltzman's constant J/K
							R = 8.314472, //Universil gas constant J/(K.mol)
							me = 9.10938188e-31, //Electron mass kg
							mp = 1.67262158e-27, //Proton mass kg
							mn = 1.67492716e-27, //Neutron mass kg
							ma = 6.69509748e-27, //Alfa particle mass kg
							epsilon0 = 8.854187817e-12, //Vaccum permittivity, farad/meter(F/m)
							mu0 = 1.2566370614359173e-06, //Permeability of free space N(newton)/(A**2)
							amu = 1.66053873e-27, // Atomic mass unit kg
							mSun = 1.9892e+30, //Mass of sun kg
							piDiv2 = Math.PI / 2,
							piDiv3 = Math.PI /3,
							piDiv4 = Math.PI /4,
							piDiv6 = Math.PI /6,
							twoPi = 2 * Math.PI,
							threePi = 3 * Math.PI,
							fourPi = 4 * Math.PI,
							sixPi = 6 * Math.PI,
							eightPi = 8 * Math.PI;

	
	}
}
