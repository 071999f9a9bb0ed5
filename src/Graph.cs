/*
 * Draws two-dimensional graphs with OpenGL inside a rectangle of world coordinates, over axes,
 * tick marks and a grid. Each draw method follows the same path: dataRange finds the min and max
 * of the stored arrays and sets the scale factors, mapData (or mapDataN) turns the data into world
 * offsets from the axis crossing, prepareGraph draws the frame, and the vertices come last. Titles
 * are shared Windows Forms labels held by DataExchange; they are shown and placed in window
 * pixels, not world units. NUM is shared by every loop and is reassigned by dataRange, setData and
 * resetData without resizing the arrays, so it must never exceed their length.
 */
using System;
using System.Drawing;

using Tao.OpenGl;    // wrapper
using Tao.Platform.Windows;    // windows forms

namespace ModernPhysics
{
	/// <summary>
	/// Used to draw graphs. Where x = x(t), y = y(t) and z = z(t) if needed.
	/// </summary>

	public class Graph
	{
		/// <summary>
		/// Stays -1 unless set from outside; the value 5 makes drawAxes, drawgridh and drawgridv
		/// use fixed extents instead of graphPos and the graph size.
		/// </summary>
		public int						viewportID = -1;
		/// <summary>
		/// Top-left corner of the plotting rectangle: the axes run right from here by graphWidth
		/// and down by graphHeight, and they cross at (x + xDiff, y - yDiff).
		/// </summary>
		public					Point3D	graphPos = WindowWorld.graphPos;
		public double					graphRatio = 0.5;
		/// <summary>
		/// World-unit size of the plot; every scale factor and every grid and tick spacing derives
		/// from these two values.
		/// </summary>
		public					double	graphWidth = 5.746373937677054, graphHeight = 6.404249291784703;
		/// <summary>
		/// Set by dataRange: the data span plus 1/NUM of itself.
		/// </summary>
		double							xrange, yrange;
		double							xmin, xmax;
		double							ymin, ymax;
		/// <summary>
		/// Number of points every draw loop visits; it starts as the array length but later follows
		/// the last n passed in.
		/// </summary>
		public int						NUM = 1000;
		/// <summary>
		/// The value 1 selects a second layout: doubled parametric coordinates, L-shaped axes and
		/// other label positions.
		/// </summary>
		public					int		nGraphs = -1;
		/// <summary>
		/// dataRange sets this to graphWidth/xrange, but mapData then replaces it with the factor
		/// it actually used.
		/// </summary>
		double							xFactor;
		double							yFactor;
		/// <summary>
		/// Half the width; adding it moves a mapped x of zero onto the vertical axis.
		/// </summary>
		public double					xDiff;
		public double					yDiff;

		/// <summary>
		/// Placement used by drawParametricGraphV and by drawAxes when viewportID is 5: 0 plots at
		/// the world origin, 1 and 2 shift the plot by fixed amounts.
		/// </summary>
		public int						origin;
		/// <summary>
		/// x values shared by every draw method; yData holds y for drawGraph and the real-time
		/// methods, while yy holds y for the parametric methods.
		/// </summary>
		public double[]					xData;
		public double[]					yData;
		/// <summary>
		/// Rows of y values for drawRealTimeNGraphs; it stays null until createMultipleArrays
		/// allocates it.
		/// </summary>
		public double[,]					ym;
		public double[]					yy;
		/// <summary>
		/// Allocates three 1000-element arrays of zeros and copies the start position from
		/// WindowWorld.graphPos component by component.
		/// </summary>
		public Graph()
		{
			xData = new double[NUM];
			yData = new double[NUM];
			yy = new double[NUM];
			graphPos.x = WindowWorld.graphPos.x;
			graphPos.y = WindowWorld.graphPos.y;
			graphPos.z = WindowWorld.graphPos.z;
			xDiff = graphWidth/2d;
			yDiff = graphHeight/2d;

			if(viewportID > 0)		// this stuff stops collision1df window from showing X and Y axes
				{
				graphPos.x = 0;
				graphPos.y = 0;
				xDiff = 0;
				yDiff = 0;
				}
			int i;
			for(i = 0; i < NUM; i++)
				{
				xData[i] = 0d;
				yData[i] = 0d;
				yy[i] = 0;
				}
			xrange = 0d;
			yrange = 0d;
			xmin = 0d;
			xmax = 0d;
			ymin = 0d;
			ymax = 0d;
		}

		/// <summary>
		/// Same as the default constructor, except that the arrays have the given length and NUM
		/// starts equal to it.
		/// </summary>
		public Graph(int size)
		{
			NUM = size;
			NUM = size;					// data array size
			xData = new double[size];
			yData = new double[size];
			yy = new double[size];

			graphPos.x = WindowWorld.graphPos.x;
			graphPos.y = WindowWorld.graphPos.y;
			graphPos.z = WindowWorld.graphPos.z;
			xDiff = graphWidth/2d;
			yDiff = graphHeight/2d;

			if(viewportID > 0)		// this stuff stops collision1df window from showing X and Y axes
				{
				graphPos.x = 0;
				graphPos.y = 0;
				xDiff = 0;
				yDiff = 0;
				}
			int i;
			for(i = 0; i < size; i++)
				{
				xData[i] = 0d;
				yData[i] = 0d;
				yy[i] = 0d;
				}
			xrange = 0d;
			yrange = 0d;
			xmin = 0d;
			xmax = 0d;
			ymin = 0d;
			ymax = 0d;
		}

		/// <summary>
		/// Uses the given size and corner; the arrays keep the default length of 1000. For example,
		/// w = 4 and h = 6 give xDiff = 2 and yDiff = 3.
		/// </summary>
		public Graph(double w, double h, Point3D p)
		{
			xData = new double[NUM];
			yData = new double[NUM];
			yy = new double[NUM];
			graphWidth = w;
			graphHeight = h;
			graphPos.x = p.x;
			graphPos.y = p.y;
			graphPos.z = p.z;
			xDiff = graphWidth/2d;
			yDiff = graphHeight/2d;

			if(viewportID > 0)		// this stuff stops collision1df window from showing X and Y axes
				{
				graphPos.x = 0;
				graphPos.y = 0;
				xDiff = 0;
				yDiff = 0;
				}
			int i;
			for(i = 0; i < NUM; i++)
				{
				xData[i] = 0d;
				yData[i] = 0d;
				yy[i] = 0d;
				}
			xrange = 0d;
			yrange = 0d;
			xmin = 0d;
			xmax = 0d;
			ymin = 0d;
			ymax = 0d;
		}
		/// <summary>
		/// drawRealTimeNGraphs reads rows 0 to 2 across NUM columns, so n must be at least 3 and m
		/// at least NUM.
		/// </summary>
		public void createMultipleArrays(int n, int m)
		{
			ym = new double[n,m];
		}

		/// <summary>
		/// drawAxes switches to its own cyan colour, so the ticks and grid after it set the grid
		/// colour again inside their own calls.
		/// </summary>
		void prepareGraph()
		{
			Gl.glColor4d(DataExchange.gridColor[0], DataExchange.gridColor[1], DataExchange.gridColor[2], 1.0);
			drawAxes();
			drawTicks();	
			drawgrid();
		}
		/// <summary>
		/// Reads ax[0] and by[0] before looping, so n must be at least 1. The else-if is enough
		/// because after the first element a value below the min cannot also be above the max. NUM
		/// is set to n here.
		/// </summary>
		public void dataRange(double[] ax, double[] by, int n)
		{
			xmin = ax[0];
			xmax = ax[0];
			ymin = by[0];
			ymax = by[0];
			NUM = n;
			int i;
			for(i = 1; i < n; i++)
				{
				if(ax[i] < xmin) xmin = ax[i];
				else if(ax[i] > xmax) xmax = ax[i];

				if(by[i] < ymin) ymin = by[i];
				else if(by[i] > ymax) ymax = by[i];
				}
			// increase diff of range by 1/Numpoints
			xrange = xmax - xmin;
			// Widens the span by 1/NUM. For example, xmin = 0, xmax = 10 and NUM = 100 give xrange
			// = 10.1 and xFactor ≈ 5.746/10.1 ≈ 0.569. If all values are equal, the range is 0 and
			// the division below gives an infinite factor.
			xrange = Math.Abs(xrange + xrange/NUM);
			yrange = ymax - ymin;
			yrange = Math.Abs(yrange + yrange/NUM);

			xFactor = graphWidth/xrange;
			yFactor = graphHeight/yrange;
		}
		/// <summary>
		/// Takes the bounds as given and widens them with the current NUM, leaving NUM unchanged.
		/// </summary>
		public void dataRange(double xMin, double xMax, double yMin, double yMax)
		{
			xmin = xMin;
			xmax = xMax;
			ymin = yMin;
			ymax = yMax;
			// increase diff of range by 1/NUMpoints
			xrange = xmax - xmin;
			xrange = Math.Abs(xrange + xrange/NUM);
			yrange = ymax - ymin;
			yrange = Math.Abs(yrange + yrange/NUM);

			xFactor = graphWidth/xrange;
			yFactor = graphHeight/yrange;
		}
		/// <summary>
		/// Copies the first n pairs into the stored arrays, so n must not exceed their length, and
		/// then recomputes the range from the copies.
		/// </summary>
		void setData(double[] ax, double[] by, int n)
		{
			int i;
			for(i = 0; i < n; i++)
				{
				xData[i] = ax[i];
				yData[i] = by[i];
				}
			NUM = n;
			dataRange(xData, yData, n);
		}
		/// <summary>
		/// Zeros the first NUM entries and all range values, then sets NUM to 0, so the draw loops
		/// draw nothing until new data arrive; yy and ym are left as they are.
		/// </summary>
		void resetData()
		{
			int i;
			for(i = 0; i<NUM; i++)
				{
				xData[i] = 0d;
				yData[i] = 0d;
				}
			xrange = 0d;
			yrange = 0d;
			xmin = 0d;
			xmax = 0d;
			ymin = 0d;
			ymax = 0d;
			NUM = 0;
		}
		/// <summary>
		/// Returns whatever was stored last; after any draw that runs mapData, these are the
		/// mapping factors rather than graphWidth/xrange.
		/// </summary>
		public void	getGraphScaleFactors(ref double x, ref double y)
		{
			x = xFactor;
			y = yFactor;
		}
		/// <summary>
		/// Fills xg and yg with offsets from the axis crossing. If min and max have the same sign,
		/// the data are shifted by the end nearer zero and scaled by half the range factor.
		/// Otherwise the raw values are scaled so that the largest magnitude reaches half the width
		/// (or 0.9 of half the height), which keeps zero at the crossing.
		/// </summary>
		void mapData(double[] xg, double[] yg)
		{
			double xf, yf;
			double xx, yy;
			double m;

			// for the x axis
			xx = Math.Abs(xmin);
			m = Math.Abs(xmax);
			// The product is positive only when both ends are non-zero with the same sign; a zero
			// at either end takes the else branch.
			if(xmax*xmin > 0)	// min and max have same sign
				{
				xf = xFactor/2d;
				if(m > xx)	// x has max value therefore use it only
					{
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*(xData[i] - xmin);
						}
					}
				else		// use xmin instead
					{
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*(xData[i] - xmax);
						}
					}
				}
			else
				{
				// For example, xmin = -2 and xmax = 4 give xf = 5.746/8 ≈ 0.718, so x = 4 maps to
				// 2.873, the right edge. If every x is 0, xf is infinite and 0 times infinity
				// gives NaN.
				if(m > xx)	// x has max value therefore use it only
					{
					xf = graphWidth/(2d*m);
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*xData[i];
						}
					}
				else		// use xmin instead
					{
					xf = graphWidth/(2d*xx);
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*xData[i];
						}
					}
				}

			// for the y axis
			yy = Math.Abs(ymin);
			m = Math.Abs(ymax);
			if(ymax*ymin > 0)	// min and max have same sign
				{
				yf = yFactor/2d;
				if(m > yy)	// y has max value therefore use it only
					{
					for(int i = 0; i < NUM; i++)
						{
						// The 0.9 keeps the largest y inside the frame: with the default height it
						// maps to 0.9 × 3.202 ≈ 2.88 instead of 3.20.
						yg[i] = 0.9*yf*(yData[i] - ymin);
						}
					}
				else		// use ymin instead
					{
					for(int i = 0; i< NUM; i++)
						yg[i] = 0.9*yf*(yData[i] - ymax);
					}
				}
			else
				{
				if(m > yy)	// y has max value therefore use it only
					{
					yf = graphHeight/(2d*m);
					for(int i = 0; i < NUM; i++)
						{
						yg[i] = 0.9*yf*yData[i];
						}
					}
				else		// use ymin instead
					{
					yf = graphHeight/(2d*yy);
					for(int i = 0; i < NUM; i++)
						yg[i] = 0.9*yf*yData[i];
					}
				}
			// Overwrites the range factors, so getGraphScaleFactors reports the scale used for
			// drawing.
			xFactor = xf;
			yFactor = yf;
		}
		/// <summary>
		/// Recomputes the range from the stored xData and yData over NUM points, maps them, draws
		/// the frame and a connected line, and then shows the titles.
		/// </summary>
		public void drawGraph()
		{
			double[] xg = new double[NUM];
			double[] yg = new double[NUM];

			Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
			dataRange(xData, yData, NUM);
			mapData(xg, yg);	// map the graph units to model world coordinates
			Gl.glDisable(Gl.GL_LIGHTING);

			prepareGraph();
			Gl.glBegin(Gl.GL_LINE_STRIP);	// GL_LINE_STRIP
			for(int i = 0; i< NUM; i++)
				{
				// Places mapped zero on the axis crossing; z = 0.01 lifts the line just in front
				// of the grid, which is drawn at z = 0.
				Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[i] + graphPos.y - yDiff, 0.01);
				}
			Gl.glEnd();
			Gl.glEnable(Gl.GL_LIGHTING);

			drawMainTitle(DataExchange.graphMainLabel.Text);
			drawXTitle();
			drawYTitle();
		}
		/// <summary>
		/// Plots yy against xData as separate 2-pixel points rather than a line.
		/// </summary>
		public void drawParametricGraph()
		{
			double[] xg = new double[NUM];
			double[] yg = new double[NUM];
			dataRange(xData, yy, NUM);
			mapData(xg, yg);	// map the graph units to model world coordinates
			Gl.glDisable(Gl.GL_LIGHTING);

			prepareGraph();
			Gl.glPointSize(2f);
			Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
			Gl.glBegin(Gl.GL_POINTS);
			if(nGraphs == 1)
				{
				for(int i = 0; i < NUM; i++)
					{
					// In the single-graph layout the mapped values are doubled and xDiff is not
					// added, so x = 0 maps to graphPos.x + 0.1, near the left edge; y is measured
					// from WindowWorld.graphPos.y, not from graphPos.
					Gl.glVertex3d(graphPos.x + 2*xg[i] + 0.1, 2*yg[i] + WindowWorld.graphPos.y - 2*yDiff + 0.05, 0.001);
					}
				}
			else
				{
				for(int i = 0; i < NUM; i++)
					{
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[i] + WindowWorld.graphPos.y - yDiff + 0.05, 0.001);
					}
				}
			Gl.glEnd();
			Gl.glLineWidth(1f);
			Gl.glEnable(Gl.GL_LIGHTING);

			drawMainTitle(DataExchange.graphMainLabel.Text);
			drawXTitle();
			drawYTitle();
		}
		/// <summary>
		/// Same mapping as drawParametricGraph, but origin chooses where the points go, and the
		/// main title is not shown.
		/// </summary>
		public void drawParametricGraphV()
		{
			double[] xg = new double[NUM];
			double[] yg = new double[NUM];
			dataRange(xData, yy, NUM);
			mapData(xg, yg);	// map the graph units to model world coordinates
			Gl.glDisable(Gl.GL_LIGHTING);

			Gl.glPointSize(2f);
			prepareGraph();
			Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
			Gl.glLineWidth(1.5f);
			// An origin value other than 0, 1 or 2 draws the frame but no points.
			if(origin == 0)
				{
				// plot at the origin
				Gl.glBegin(Gl.GL_POINTS);
				for(int i = 0; i< NUM; i++)
					{
					Gl.glVertex3d(xg[i],yg[i], 0.001);
					}
				Gl.glEnd();
				}
			else if(origin == 1)
				{
				// below and to the left equal to; xDiff + graphPos.x, yDiff - graphPos.y
				Gl.glBegin(Gl.GL_POINTS);
				for(int i = 0; i< NUM; i++)
					{
					Gl.glVertex3d(2*xg[i] - 3.95, 2*yg[i] - 4.43, 0.001);
					}
				Gl.glEnd();
				}
			else if(origin == 2)
				{
				//above and to the right equal to; xDiff + graphPos.x, yDiff - graphPos.y
				Gl.glBegin(Gl.GL_POINTS);
				for(int i = 0; i< NUM; i++)
					{
					Gl.glVertex3d(2*xg[i] + 3.95, 2*yg[i] + 4.43, 0.001);
					}
				Gl.glEnd();
				}
			Gl.glLineWidth(1f);
			Gl.glEnable(Gl.GL_LIGHTING);

			drawXTitle();
			drawYTitle();
		}
		/// <summary>
		/// Copies n points into the stored arrays (n must fit their length), recomputes the range
		/// from them, and then draws a connected line.
		/// </summary>
		public void drawGraph(double[] xin, double[] yin, int n)
		{
			double[] xg = new double[n];
			double[] yg = new double[n];

			NUM = n;
			setData(xin, yin, n);
			mapData(xg, yg);	// map the graph units to model world coordinates
			prepareGraph();
			Gl.glDisable(Gl.GL_LIGHTING);

			Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
			Gl.glBegin(Gl.GL_LINE_STRIP);	// GL_LINE_STRIP
			for(int i = 0; i< NUM; i++)
				{
				Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[i] + yDiff - WindowWorld.graphPos.y, 0.01); 
				}
			Gl.glEnd();
			Gl.glEnable(Gl.GL_LIGHTING);

			Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
			drawXTitle();
			drawYTitle();
		}
		/// <summary>
		/// Draws the stored points only up to the current x. For example, with xData = 0, 0.1, 0.2,
		/// … and xvalue = 0.35, points 0 to 3 are drawn.
		/// </summary>
		public void drawRealTimeGraph(double xvalue)
		{
			double[] xg = new double[NUM];
			double[] yg = new double[NUM];

			dataRange(xData, yData, NUM);
			mapData(xg, yg);	// map the graph units to model world coordinates
			Gl.glDisable(Gl.GL_LIGHTING);
			prepareGraph();
			int i = 0;
			Gl.glPointSize(2f);
			Gl.glBegin(Gl.GL_POINTS);
			// A positive xvalue stops at the first x ≥ xvalue, a negative one stops at the first x
			// ≤ xvalue, and 0 draws nothing. Each loop stops after 500 points whatever NUM is.
			if(xvalue > 0)
				{
				while(i < NUM && xData[i] < xvalue)
					{
					Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[i] + WindowWorld.graphPos.y - yDiff, 0.01);
					i++;
					if(i > 499) break;
					}
				}
			if(xvalue < 0)
				{
				while(i < NUM && xData[i] > xvalue)
					{
					Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[i] + WindowWorld.graphPos.y - yDiff, 0.01);
					i++;
					if(i > 499) break;
					}
				}
			Gl.glEnd();
			Gl.glEnable(Gl.GL_LIGHTING);

			drawMainTitle(DataExchange.graphMainLabel.Text);
			drawXTitle();
			drawYTitle();
		}
		/// <summary>
		/// Calls neither dataRange nor mapData first, so the scaling comes from range fields left
		/// by an earlier call. ym must already hold three rows of y values.
		/// </summary>
		public void drawRealTimeNGraphs(double xvalue)
		{
			double[] xg = new double[NUM];
			double[,] yg = new double[3,NUM];
		
			mapDataN(xg, yg, 3);
			Gl.glDisable(Gl.GL_LIGHTING);
			prepareGraph();
			int i = 0;
			Gl.glPointSize(4f);
			Gl.glBegin(Gl.GL_POINTS);
			if(xvalue > 0)
				{
				while(i < NUM && xData[i] < xvalue)
					{
					Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[0,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[1,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[2,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					i++;
					if(i > 499) break;
					}
				}
			if(xvalue < 0)
				{
				while(i < NUM && xData[i] > xvalue)
					{
					Gl.glColor4d(DataExchange.graphColor[0], DataExchange.graphColor[1], DataExchange.graphColor[2], 1.0);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[0,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[1,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					Gl.glVertex3d(graphPos.x + xg[i] + xDiff, yg[2,i] + WindowWorld.graphPos.y - yDiff, 0.01);
					i++;
					if(i > 499) break;
					}
				}
			Gl.glEnd();
			drawMainTitle(DataExchange.graphMainLabel.Text);
			drawXTitle();
			drawYTitle();
			Gl.glPointSize(1f);
			Gl.glEnable(Gl.GL_LIGHTING);
		}
		/// <summary>
		/// Same scaling as mapData but without the 0.9 margin, and it leaves xFactor and yFactor
		/// unchanged. The y scale comes from ymin and ymax, not from ym, so points stay inside the
		/// frame only if those fields span the ym values.
		/// </summary>
		public void mapDataN(double[] xg, double[,] yg, int n)
		{
			double xf, yf;
			double xx, yy, xt, yt;
			double m;

			// for the x axis
			xt = graphWidth/2d;
			xx = Math.Abs(xmin);
			m = Math.Abs(xmax);
			if(xmax*xmin > 0)	// min and max have same sign
				{
				xf = xFactor/2d;
				if(m > xx)	// x has max value therefore use it only
					{
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*(xData[i] - xmin);
						}
					}
				else		// use xmin instead
					{
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xf*(xData[i] - xmax);
						}
					}
				}
			else
				{
				if(m > xx)	// x has max value therefore use it only
					{
					xt = graphWidth/(2d*m);
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xt*xData[i];
						}
					}
				else		// use xmin instead
					{
					xt = graphWidth/(2d*xx);
					for(int i = 0; i < NUM; i++)
						{
						xg[i] = xt*xData[i];
						}
					}
				}

			// for the y axis
			yt = graphHeight/2d;
			yy = Math.Abs(ymin);
			m = Math.Abs(ymax);
			if(ymax*ymin > 0)	// min and max have same sign
				{
				yf = yFactor/2d;
				if(m > yy)	// y has max value therefore use it only
					{
					for(int j = 0; j < n; j++)
						for(int i = 0; i < NUM; i++)
							{
							yg[j,i] = yf*(ym[j,i] - ymin);
							}
					}
				else		// use ymin instead
					{
					for(int j = 0; j < n; j++)
						for(int i = 0; i< NUM; i++)
							yg[j,i] = yf*(ym[j,i] - ymax);
					}
				}
			else
				{
				if(m > yy)	// y has max value therefore use it only
					{
					yt = graphHeight/(2d*m);
					for(int j = 0; j < n; j++)
						for(int i = 0; i < NUM; i++)
							{
							yg[j,i] = yt*ym[j,i];
							}
					}
				else		// use ymin instead
					{
					yt = graphHeight/(2d*yy);
					for(int j = 0; j < n; j++)
						for(int i = 0; i < NUM; i++)
							yg[j,i] = yt*ym[j,i];
					}
				}
		}

		/// <summary>
		/// Only mainTitle is applied; the axis labels keep their current text and are just placed
		/// and shown.
		/// </summary>
		public void drawGraphTitles(string mainTitle, string xTitle, string yTitle)
		{
			drawMainTitle(mainTitle);
			drawXTitle();
			drawYTitle();
		}

		public void drawGraphTitles()
		{
			drawMainTitle();
			drawXTitle();
			drawYTitle();
		}

		/// <summary>
		/// Writes to the shared label, so every graph that draws a title shows the same text.
		/// </summary>
		void drawMainTitle(string str)
		{
			DataExchange.graphMainLabel.Text = str;
			DataExchange.graphMainLabel.Visible = true;
			DataExchange.graphMainLabel.BringToFront();
		}

		void drawMainTitle()
		{
			DataExchange.graphMainLabel.Visible = true;
			DataExchange.graphMainLabel.BringToFront();
		}

		/// <summary>
		/// SetBounds takes window pixels, so these positions do not follow graphPos or the graph
		/// size.
		/// </summary>
		void drawXTitle()
		{
			// put the xTitle in the 'window coordinates'
			if(nGraphs == 1)
				{
				DataExchange.graphXLabel.SetBounds(401, 643, 80, 17); //401, 675-32 
				DataExchange.graphXLabel.Visible = true;
				DataExchange.graphXLabel.BringToFront();
				return;
				}
				// normal
			DataExchange.graphXLabel.SetBounds(400, 432, 80, 17);	// off by 28's for glWindow share
			DataExchange.graphXLabel.Visible = true;
			DataExchange.graphXLabel.BringToFront();
		}

		void drawYTitle()
		{
			if(nGraphs == 1)
				{
				DataExchange.graphYLabel.SetBounds(24, 158, 75, 17); //  24, 190,75=>180-17-17-17-32
				DataExchange.graphYLabel.Visible = true;
				DataExchange.graphYLabel.BringToFront();
				return;
				}
				
			DataExchange.graphYLabel.SetBounds(181, 189, 75, 17);	// off by 28's for glWindow share
			DataExchange.graphYLabel.Visible = true;
			DataExchange.graphYLabel.BringToFront();
		}

		void drawTicks()
		{
			drawHTicks();
			drawVTicks();
		}
		/// <summary>
		/// Draws 20 marks 0.1 long, stepping down from graphPos.y by graphHeight/20 (≈ 0.32 by
		/// default), starting on the vertical axis.
		/// </summary>
		void drawVTicks()
		{
			double count = 20;
			double countResolution = 0;
			double x = graphPos.x + xDiff;		// x offset	
			double y = graphPos.y;
			for(int i = 0; i < count; i++)
				{
				Gl.glBegin(Gl.GL_LINES);
				Gl.glColor4d(DataExchange.gridColor[0], DataExchange.gridColor[1], DataExchange.gridColor[2], 1.0);
				Gl.glVertex3d (x, y - countResolution, 0);
				Gl.glVertex3d (x + 0.1, y - countResolution, 0);
				Gl.glEnd();
				countResolution += graphHeight/count;
				}
		}
		void drawHTicks()
		{
			double count = 20;
			double countResolution = 0;

			double x = graphPos.x;		// x offset	
			double y = graphPos.y - yDiff;
			Gl.glColor4d(DataExchange.gridColor[0],DataExchange.gridColor[1],DataExchange.gridColor[2], 1.0);
			for(int i = 0; i < count; i++)
				{
				Gl.glBegin(Gl.GL_LINES);
				Gl.glVertex3d (x + countResolution, y, 0);
				Gl.glVertex3d (x + countResolution, y + 3.1, 0);
				Gl.glEnd();
				countResolution += graphWidth/count;
				}
		}

		void drawgrid()
		{
			drawgridh();
			drawgridv();
		}
		/// <summary>
		/// Draws horizontal grid lines, one every graphHeight/20 going down. With viewportID 5 they
		/// span x = -4 to 4 from y = 4.488; otherwise they run from 3 left of the vertical axis to
		/// 2.9 right of it.
		/// </summary>
		void drawgridv()
		{
			double count = 20;
			double countResolution = 0;
			double x = graphPos.x + xDiff;		// x offset	
			double y = graphPos.y;

			Gl.glColor4d(DataExchange.gridColor[0],DataExchange.gridColor[1],DataExchange.gridColor[2], 1.0);
			
			if(viewportID == 5)
				for(int i = 0; i < count; i++)
					{
					Gl.glBegin(Gl.GL_LINES);
					Gl.glVertex3d (-4, 4.4881889763779528 - countResolution, 0);
					Gl.glVertex3d (4, 4.4881889763779528 - countResolution, 0);
					Gl.glEnd();
					countResolution += graphHeight/count;
					}
			else
				for(int i = 0; i < count; i++)
					{
					Gl.glBegin(Gl.GL_LINES);
					Gl.glVertex3d(-3 + x, y - countResolution, 0);
					Gl.glVertex3d(x + 2.9, y - countResolution, 0);
					Gl.glEnd();
					countResolution += graphHeight/count;
					}
		}
		/// <summary>
		/// Draws vertical grid lines every graphWidth/20 going right. With viewportID 5 they span y
		/// = ±4.488 from x = -4; otherwise each runs from 3 below to 3 above the horizontal axis.
		/// </summary>
		void drawgridh()
		{
			double count = 20;
			double countResolution = 0;

			double x = graphPos.x;		// x offset	
			double y = graphPos.y - yDiff;
			Gl.glColor4d(DataExchange.gridColor[0],DataExchange.gridColor[1],DataExchange.gridColor[2], 1.0);

			if(viewportID == 5)
				for(int i = 0; i < count; i++)
					{
					Gl.glBegin(Gl.GL_LINES);
					Gl.glVertex3d (-4 + countResolution, 4.4881889763779528, 0);
					Gl.glVertex3d (-4 + countResolution, -4.4881889763779528, 0);
					Gl.glEnd();
					countResolution += graphWidth/count;
					}
			else
				for(int i = 0; i < count; i++)
					{
					Gl.glBegin(Gl.GL_LINES);
					Gl.glVertex3d(x + countResolution, y - 3, 0);
					Gl.glVertex3d(x + countResolution, y + 3, 0);
					Gl.glEnd();
					countResolution += graphWidth/count;
					}
		}

		// creates the x and y axes
		void drawAxes()
		{
			// Picks one of four shapes: a cross through the world origin (viewportID 5, origin 0),
			// a fixed L (viewportID 5, origin 1), an L along the left and bottom edges of the
			// rectangle (nGraphs 1), or otherwise a cross through the middle of the rectangle.
			Gl.glLineWidth(1.3f);
			Gl.glColor3d(0.5, 0.98, 0.98);
			if(viewportID == 5 && origin == 0)
				{
				Gl.glBegin(Gl.GL_LINES);
					Gl.glColor3d(0.5, 0.98, 0.98);
					Gl.glVertex3d(0, 4.4881889763779528, 0);
					Gl.glVertex3d(0, -4.4881889763779528, 0);
					Gl.glVertex3d(-4, 0.0, 0);
					Gl.glVertex3d(4, 0.0, 0);
				Gl.glEnd();
				}
			else
				if(viewportID == 5 && origin == 1)
					{
					Gl.glBegin(Gl.GL_LINE_STRIP);
						Gl.glVertex3d(4, -4.4381889763779528, 0);
						Gl.glVertex3d(-3.95, -4.4381889763779528, 0);
						Gl.glVertex3d(-3.95, 4.4881889763779528, 0);
					Gl.glEnd();
					}
				else
					if(nGraphs == 1)
						{
						Gl.glBegin(Gl.GL_LINE_STRIP);
							Gl.glVertex3d(graphPos.x + 0.05, graphPos.y - 0.05, 0.0);
							Gl.glVertex3d(graphPos.x + 0.05, graphPos.y - graphHeight + 0.05, 0.0);
							Gl.glVertex3d(graphPos.x + graphWidth - 0.05, graphPos.y - graphHeight+ 0.05, 0.0);
						Gl.glEnd();
						}
					else // normal
						{
						Gl.glBegin(Gl.GL_LINES);
							Gl.glVertex3d(graphPos.x + xDiff, graphPos.y, 0.0);
							Gl.glVertex3d(graphPos.x + xDiff, graphPos.y - graphHeight, 0.0);
							Gl.glVertex3d(graphPos.x, graphPos.y - yDiff, 0.0);
							Gl.glVertex3d(graphPos.x + graphWidth, graphPos.y - yDiff, 0.0);
						Gl.glEnd();
						}

			Gl.glLineWidth(1f);
		}
		/// <summary>
		/// Draws a rectangle graphWidth wide and 4 units tall, with its top edge at y = 0 and its
		/// left edge at -WindowWorld.xExt.
		/// </summary>
		void drawBorder()
		{
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(-WindowWorld.xExt, 0, 0);
				Gl.glVertex3d(-WindowWorld.xExt, -4, 0);
				Gl.glVertex3d(-WindowWorld.xExt + graphWidth, -4, 0);
				Gl.glVertex3d(-WindowWorld.xExt + graphWidth, 0, 0);
			Gl.glEnd();
		}
	
		/// <summary>
		/// Sets the text of both shared axis labels and brings them in front.
		/// </summary>
		void axisTitle(string strX, string strY)
		{
			DataExchange.graphXLabel.Text = strX;
			DataExchange.graphXLabel.Visible = true;
			DataExchange.graphXLabel.BringToFront();
			Point screenLoc = DataExchange.graphXLabel.Location;
			screenLoc.Offset(260, 380);
			DataExchange.graphYLabel.Text = strY;
			DataExchange.graphYLabel.Visible = true;
			DataExchange.graphYLabel.BringToFront();
			DataExchange.graphXLabel.Location.Offset(260, 300);
		}

		/// <summary>
		/// Clears only the colour buffer; depth and other buffers keep their contents.
		/// </summary>
		void clearScreen()
		{
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT);
		}

		public double getGraphWidth()
		{
			return graphWidth;
		}
		public double getGraphHeight()
		{
			return graphHeight;
		}
	}
}
