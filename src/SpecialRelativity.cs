/*
 * Runs a special-relativity simulation that draws with OpenGL and drives WinForms controls.
 * initSim takes over shared control lists, where each control's role comes from its category and
 * position, and sets their text. renderScene then recomputes contracted length, dilated time and
 * increased mass from velocity through calculate, draws the scene chosen by
 * DataExchange.buttonFlag, plots the velocity curve chosen by DataExchange.graphID, and draws
 * panel borders. Slider positions reach the graphs through static DataExchange fields, and
 * readValues writes typed values back into them. close undoes initSim's changes to the combo box
 * and track bars.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{
	public class SpecialRelativity:ISim
	{
		
		public static double count=0;
		public static double count1=0;
		public static double count2=0;
		/// <summary>
		/// Animation offset for the moving object. It is static, so it carries over between
		/// instances and when buttonFlag switches scenes. Scene 1 wraps it at 1.5 and scene 3 at
		/// 4.8, so a value above 1.5 left by scene 3 is drawn once in scene 1 and then reset to 0.
		/// </summary>
		public static double phase=0;
		
		/// <summary>
		/// Control lists indexed by Ctrl constants and stored by initSim. close and resetValues
		/// read it, so initSim must run before either of them.
		/// </summary>
		private System.Collections.Generic.List<ArrayList> lst;
		/// <summary>
		/// Scratch references that every walk over the lists overwrites, so after a walk they hold
		/// only the last control reached.
		/// </summary>
		public GroupBox gb;
		public ComboBox cb;
		public TrackBar tb;
		public Label lbl;
		public Button btn1;
		public static double m;
		/// <summary>
		/// One enumerator reused for every walk. Its MoveNext result is never checked, so each list
		/// must hold at least as many controls as a walk steps over, or Current throws.
		/// </summary>
		public IEnumerator iter;
		
		Graph graph=new Graph();
		
		public int graphID=1;	
		/// <summary>
		/// Derived by calculate from the rest values and velocity. resetValues sets them to 1, but
		/// its closing calculate call replaces them.
		/// </summary>
		public double Length;
		public double Time;
		public double Mass;
		
		/// <summary>
		/// Speed as a fraction of c. calculate needs it below 1, and it also scales each animation
		/// step.
		/// </summary>
		public double velocity=0.1;
			
		public double Length0=1.0;
		public double Time0=1.0;
		public double Mass0=1.0;
		
		public static double theta;
		Sphere source=new Sphere(0.16,0,0,0);
		
		string fileName;
		
		
		/// <summary>
		/// Applies the same view and GL setup as initGLWorld, and fixes the file name that
		/// getFileName returns.
		/// </summary>
		public SpecialRelativity(GLWorld glWorld)
		{
			fileName="sprelativity.rtf";
			
			glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
			glWorld.initGl();
		}

		/// <summary>
		/// Walks each category list in a fixed order, so a control's position decides its role. The
		/// walk takes two group boxes, one combo box, four track bars, thirteen labels and three
		/// buttons. After the title, the labels come in name/value/unit triples, and resetValues
		/// relies on that order.
		/// </summary>
		public void initSim(System.Collections.Generic.List<ArrayList> lst)
		{
			this.lst=lst;
			
			iter=lst[Ctrl.GROUPBOX].GetEnumerator();
			
			iter.MoveNext();
			gb=(GroupBox)iter.Current;
			gb.Visible=true;
			
			iter.MoveNext();
			gb=(GroupBox)iter.Current;
			gb.Visible=true;
			gb.BringToFront();

			iter=lst[Ctrl.COMBOBOX].GetEnumerator();
			
			iter.MoveNext();
			cb=(ComboBox)iter.Current;
			// drawGraph has no branch for graph 4, so that entry is removed while this simulation
			// runs; close restores the full list.
			cb.Items.Remove("Draw Graph 4");
			cb.Enabled=true;
			
			iter=lst[Ctrl.TRACKBAR].GetEnumerator();
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			tb.Visible=true;
			tb.Enabled=true;
			
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			tb.Visible=true;
			tb.Enabled=true;
			
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			tb.Visible=true;
			tb.Enabled=true;
			
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			tb.Visible=true;
			// The fourth track bar stays disabled while this simulation runs; close re-enables it.
			tb.Enabled=false;
			
			iter=lst[Ctrl.LABEL].GetEnumerator();
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="Special Relativity";
			lbl.Visible=true;
			lbl.BringToFront();
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="Velocity";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="0.1c";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="m/s";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="Length";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text=" m";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="Mass";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text=" Kg";
			lbl.Visible=true;			
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="Time";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			lbl.Visible=true;
			
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text=" sec";
			lbl.Visible=true;
			
			iter=lst[Ctrl.BUTTON].GetEnumerator();

			iter.MoveNext();
			btn1=(Button)iter.Current;
			btn1.Text="Length Contraction";
			btn1.SetBounds(546,138,139,26);
			btn1.Visible=true;
			
			iter.MoveNext();
			btn1=(Button)iter.Current;
			btn1.Text="Time Dilation";
			btn1.SetBounds(694,138,139,26);
			btn1.Visible=true;
			
			iter.MoveNext();
			btn1=(Button)iter.Current;
			btn1.Text="Mass Increment";
			btn1.SetBounds(841,138,139,26);
			btn1.Visible=true;
			
			// Graph and grid colours go back to their defaults, one RGB component per index.
			DataExchange.graphColor[0]=DataExchange.defaultGraphColor[0];
			DataExchange.graphColor[1]=DataExchange.defaultGraphColor[1];
			DataExchange.graphColor[2]=DataExchange.defaultGraphColor[2];
			
			DataExchange.gridColor[0]=DataExchange.defaultGridColor[0];
			DataExchange.gridColor[1]=DataExchange.defaultGridColor[1];
			DataExchange.gridColor[2]=DataExchange.defaultGridColor[2];

		}
		
		public void initGLWorld(GLWorld glWorld)
		{
			glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
			glWorld.initGl();
		}
		
		/// <summary>
		/// Clears colour and depth, then draws one of three scenes chosen by
		/// DataExchange.buttonFlag (1, 2 or 3); any other value leaves the frame empty. Each scene
		/// draws a white three-line axis at (1.5,-2.8) and an ellipse, circle and sphere figure,
		/// and sets the two title labels.
		/// </summary>
		public void simulateAnimate()
		{
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
			
			/*stationary frame*/
			
			if(DataExchange.buttonFlag==1)
			{
				Gl.glDisable(Gl.GL_LIGHTING);
				
				/*velocity along horizontal axis*/
				Gl.glPushMatrix();
				// The arrow moves four units right per unit of phase. phase grows by 0.01*velocity
				// per call, so at 0.1c it takes 1500 calls to pass 1.5 and restart at x 0.2.
				Gl.glTranslated(0.2+phase*4,1,0);
				Cube velocityArrow=new Cube();
				Gl.glColor3d(1,0.5,0.5);
				velocityArrow.Draw(0,Length*0.5,0,0.1,0,1);
				Gl.glPopMatrix();
				
				count=count+0.01;
				phase=phase+0.01*velocity;
				if(phase>1.5)
				{
					phase=0;
				}
			
				/*axis for coordinate frame in fixed frame*/
				Gl.glPushMatrix();
				Gl.glTranslated(1.5,-2.8,0);
				Gl.glBegin(Gl.GL_LINES);
					Gl.glColor3d(1,1,1);
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(1.5,0,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(0,1.5,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(-1,-1,0);
				Gl.glEnd();
				Gl.glPopMatrix();
				////stationary object/////
				
				Gl.glPushMatrix();
				Gl.glTranslated(2.5,-2,0);
				Gl.glBegin(Gl.GL_LINE_LOOP);
					// A step of 0.04 rad gives 158 vertices around 2π. Halving the sine term makes
					// an ellipse 0.6 wide and 0.3 tall, and GL_LINE_LOOP joins the last vertex
					// back to the first.
					double radi= 0.3;
					double ii=0.0;
					while(ii<Math.PI*2)
					{
						Gl.glVertex3d(radi * Math.Cos(ii),radi *0.5* Math.Sin(ii), 0);
						ii=ii+0.04;
					}
				Gl.glEnd();
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi1= 0.1;
					double ii1=0.0;
					while(ii1<Math.PI*2)
					{
						Gl.glVertex3d(radi1 * Math.Cos(ii1),radi1 * Math.Sin(ii1), 0);
						ii1=ii1+0.04;
					}
				Gl.glEnd();
				Sphere muon=new Sphere();
				Gl.glColor3d(1,1,0);
				muon.Draw(0.05);
				Gl.glPopMatrix();
				
				/*labels*/
				DataExchange.titleLabel1.Text="Moving Reference Frame";
				DataExchange.titleLabel1.SetBounds(520,180,90,22);
				DataExchange.titleLabel1.Visible=true;
				
				DataExchange.titleLabel2.Text="Observer";
				DataExchange.titleLabel2.SetBounds(520,450,90,22);
				DataExchange.titleLabel2.Visible=true;
				
			}
			
			
			
			/*moving frame*/
				
			if(DataExchange.buttonFlag==3)
			{
				
				// Lighting is on only for the wire ball and is switched off right after it, so the
				// lines below are drawn unlit.
				Gl.glEnable(Gl.GL_LIGHTING);
				/*ball*/
				Gl.glPushMatrix();
				Gl.glTranslated(1+phase,0.8,0);
				Gl.glRotated(30,1,1,0);
				// Mesh density follows the truncated mass: Mass 1.25 gives 1*2+20 = 22 lines and
				// Mass 2.5 gives 24, so fractional mass changes leave the mesh unchanged.
				int lines=((int)Mass)*2+20;
				WireSphere eball=new WireSphere();
				Gl.glColor3d(0.7,0,0);
				eball.Draw(0.8,0,0,0,lines);
				Gl.glPopMatrix();
				
				Gl.glDisable(Gl.GL_LIGHTING);
				/*moving axis*/
				Gl.glPushMatrix();
				Gl.glTranslated(1.5,-2.8,0);
				Gl.glBegin(Gl.GL_LINES);
					Gl.glColor3d(1,1,1);
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(1.5,0,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(0,1.5,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(-1,-1,0);
				Gl.glEnd();
				Gl.glPopMatrix();
				
				/*muon*/
				Gl.glPushMatrix();
				Gl.glTranslated(2.5,-2,0);
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi= 0.3;
					double ii=0.0;
					while(ii<Math.PI*2)
					{
						Gl.glVertex3d(radi * Math.Cos(ii),radi *0.5* Math.Sin(ii), 0);
						ii=ii+0.04;
					}
				Gl.glEnd();
				
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi1= 0.1;
					double ii1=0.0;
					while(ii1<Math.PI*2)
					{
						Gl.glVertex3d(radi1 * Math.Cos(ii1),radi1 * Math.Sin(ii1), 0);
						ii1=ii1+0.04;
					}
				Gl.glEnd();
			
				Sphere muon=new Sphere();
				Gl.glColor3d(0.3,1,0.6);
				muon.Draw(0.05);
				
				count=count+0.01;
				// This scene steps twice as far per call as scene 1 and wraps at 4.8. At 0.1c the
				// ball travels from x 1 to 5.8 over 2400 calls.
				phase=phase+0.02*velocity;
				
				if(phase>4.8)
				{
					phase=0;
				}
				Gl.glPopMatrix();
				
				/*labels***/
				
				DataExchange.titleLabel1.Text="Moving Reference Frame";
				DataExchange.titleLabel1.SetBounds(520,180,90,22);
				DataExchange.titleLabel1.Visible=true;
				
				DataExchange.titleLabel2.Text="Observer";
				DataExchange.titleLabel2.SetBounds(520,450,90,22);
				DataExchange.titleLabel2.Visible=true;	
				
				
			}
			
			// Scene 2 draws only static shapes and advances neither phase nor count. Its first two
			// circles set no colour of their own, so they take whatever colour was set last.
			if(DataExchange.buttonFlag==2)
			{
			
				Gl.glPushMatrix();
				Gl.glPopMatrix();
				/*stationary object*/
				Gl.glPushMatrix();
				Gl.glTranslated(2.5,1,0);
				Gl.glDisable(Gl.GL_LIGHTING);
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi= 0.3;
					double ii=0.0;
					while(ii<Math.PI*2)
					{
						Gl.glVertex3d(radi * Math.Cos(ii),radi * Math.Sin(ii), 0);
						ii=ii+0.04;
					}
				Gl.glEnd();
				Gl.glPopMatrix();
				
				Gl.glPushMatrix();
				Gl.glTranslated(3.5,-2,0);
				Gl.glDisable(Gl.GL_LIGHTING);
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi1= 0.3;
					double ii1=0.0;
					while(ii1<Math.PI*2)
					{
						Gl.glVertex3d(radi1 * Math.Cos(ii1),radi1 * Math.Sin(ii1), 0);
						ii1=ii1+0.04;
					}
				Gl.glEnd();
				
				Gl.glPopMatrix();
				Gl.glPushMatrix();
				Gl.glTranslated(1.5,-2.8,0);
				Gl.glBegin(Gl.GL_LINES);
					Gl.glColor3d(1,1,1);
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(1.5,0,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(0,1.5,0);
					
					Gl.glVertex3d(0,0,0);
					Gl.glVertex3d(-1,-1,0);
				Gl.glEnd();
				Gl.glPopMatrix();
				
				////stationary object/////
				
				Gl.glPushMatrix();
				Gl.glTranslated(2.5,-2,0);
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi2= 0.3;
					double ii2=0.0;
					while(ii2<Math.PI*2)
					{
						Gl.glVertex3d(radi2 * Math.Cos(ii2),radi2 *0.5* Math.Sin(ii2), 0);
						ii2=ii2+0.04;
					}
				Gl.glEnd();
				Gl.glBegin(Gl.GL_LINE_LOOP);
					double radi3= 0.1;
					double ii3=0.0;
					while(ii3<Math.PI*2)
					{
						Gl.glVertex3d(radi3 * Math.Cos(ii3),radi3 * Math.Sin(ii3), 0);
						ii3=ii3+0.04;
					}
				Gl.glEnd();
				Sphere muon=new Sphere();
				Gl.glColor3d(1,1,0);
				muon.Draw(0.05);
				Gl.glPopMatrix();
				
				/*labels***/
				
				DataExchange.titleLabel1.Text="Moving Reference Frame";
				DataExchange.titleLabel1.SetBounds(520,180,90,22);
				DataExchange.titleLabel1.Visible=true;
				
				DataExchange.titleLabel2.Text="Observer";
				DataExchange.titleLabel2.SetBounds(520,450,90,22);
				DataExchange.titleLabel2.Visible=true;	
			
			}
		
		}
		
		/// <summary>
		/// Refills the combo box with all five entries, hides the title labels and re-enables the
		/// fourth track bar, which four MoveNext calls reach. GC.Collect(0) then requests a
		/// collection of generation 0 only.
		/// </summary>
		public void close()
		{
			iter=lst[Ctrl.COMBOBOX].GetEnumerator();
			
			iter.MoveNext();
			cb=(ComboBox)iter.Current;
			cb.Items.Clear();
			cb.Items.AddRange(new object[] {"Draw Graph 1","Draw Graph 2","Draw Graph 3","Draw Graph 4","Close Graph"});
			
			DataExchange.titleLabel1.Visible=false;
			DataExchange.titleLabel2.Visible=false;
			
			iter=lst[Ctrl.TRACKBAR].GetEnumerator();
			
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Enabled=true;
			
			GC.Collect(0);
		}
		
		/// <summary>
		/// Only switches lighting off. renderScene calls it last, so lighting stays disabled after
		/// each render.
		/// </summary>
		public void drawDiagram()
		{
			Gl.glDisable(Gl.GL_LIGHTING);
		}


		public void initGraph()
		{
			
		}


		/// <summary>
		/// Fills 500 points for the curve chosen by DataExchange.graphID (1 length, 2 time, 3 mass)
		/// and draws it; any other ID only sets the labels. Velocity starts at 0.1 and steps by
		/// 0.002 up to about 1.098, so points beyond v = 1 get NaN from the square root.
		/// </summary>
		public void drawGraph()
		{
			
			DataExchange.graphMainLabel.Text="Graph\n Velocity vs Length ";
			DataExchange.graphXLabel.Text="   Velocity";
		  	DataExchange.graphYLabel.Text=" Length";
			
			
			// The field keeps a copy, but the branches below read DataExchange.graphID directly.
			graphID=DataExchange.graphID;
			
			graph.NUM=500;
			
			double vel=0.1;
			
			
			// Slider values are divided by 50 to give the rest value that scales each curve: 50
			// gives 1 and 100 gives 2.
			double l=DataExchange.tb2Value/50;
			double mss=DataExchange.tb3Value/50;
			double t=DataExchange.tb4Value/50;
			
			if(DataExchange.graphID==1)
			{
		
				for(int i=0;i<graph.NUM;i++)
				{
					graph.xData[i]=vel;
					// The 0.7 offset lifts the curve above the graph's x axis. Example: l 1 at v
					// 0.6 gives 0.7+0.8=1.5.
					graph.yData[i]=0.7+l*Math.Sqrt(1.0-vel*vel);
					graph.yy[i]=10*Math.Sqrt(1-vel*vel);	
					vel=vel+0.002;
					// Resets a negative point to the 0.7 baseline. A negative point can arise only
					// when l is negative, because the square root is never negative.
					if(graph.yData[i]<0)
					{
						graph.yData[i]=0.7;
					}
				}
				// The argument turns the first slider value back into a velocity: 0 gives 0.1 and
				// 280 gives 0.6. readValues writes the inverse.
				graph.drawRealTimeGraph((DataExchange.tb1Value/560)+0.1);
				
				Arrow.filledRight(-1.8,-1.06,0.05);
				Arrow.filledUp(-3.1,1.1,0.05);
			}
			if(DataExchange.graphID==2)
			{
				DataExchange.graphMainLabel.Text="Graph\n Velocity vs Time ";
				DataExchange.graphXLabel.Text="   Velocity";
				DataExchange.graphYLabel.Text=" Time";
				
				
				graph.NUM=500;
				vel=0.1;
				for(int i=0;i<graph.NUM;i++)
				{
					graph.xData[i]=vel;
					// Time dilation: t 1 at v 0.6 gives 0.7+1.25 = 1.95.
					graph.yData[i]=0.7+ t/Math.Sqrt(1-vel*vel);
					graph.yy[i]=10*Math.Sqrt(1-vel*vel);	
					vel=vel+0.002;
					if(graph.yData[i]<0)
					{
						graph.yData[i]=0.7;
					}
				}
				graph.drawRealTimeGraph((DataExchange.tb1Value/560)+0.1);
					
				Arrow.filledRight(-1.8,-1.06,0.05);
				Arrow.filledUp(-3.1,1.1,0.05);
			}
			if(DataExchange.graphID==3)
			{
				vel=0.1;
				DataExchange.graphMainLabel.Text="\tGraph\nVelocity vs Mass ";
				DataExchange.graphXLabel.Text="   Velocity";
				DataExchange.graphYLabel.Text=" Mass";
				
				graph.NUM=500;
				for(int i=0;i<graph.NUM;i++)
				{
					graph.xData[i]=vel;
					// Mass increase follows the same shape as the time curve: mss 2 at v 0.6 gives
					// 0.7+2.5 = 3.2. Here a negative point is clamped to 0, not to the 0.7
					// baseline used by graphs 1 and 2.
					graph.yData[i]=0.7+mss/Math.Sqrt(1-vel*vel);
					graph.yy[i]=0.7+10/Math.Sqrt(1-vel*vel);
					vel=vel+0.002;
					if(graph.yData[i]<0)
					{
						graph.yData[i]=0;
					}
				}
				graph.drawRealTimeGraph((DataExchange.tb1Value/560)+0.1);
				
				Arrow.filledRight(-1.8,-1.06,0.05);
				Arrow.filledUp(-3.1,1.1,0.05);
			}
			Gl.glFlush();
			
		}
		
		public void calculate()
		{
			// Lorentz factor applied with velocity as a fraction of c, so it must stay below 1; at
			// 1 Mass divides by zero (Infinity) and above 1 all three become NaN. Example:
			// velocity 0.6 gives sqrt(0.64)=0.8, so Length 0.8, Time 1.25, Mass 1.25.
			Length=Length0*Math.Sqrt(1-velocity*velocity);
			Time=Time0/Math.Sqrt(1-velocity*velocity);
			Mass=Mass0/Math.Sqrt(1-velocity*velocity);
		}
		
		/// <summary>
		/// The order matters. calculate runs first so the scene uses the current Length and Mass.
		/// simulateAnimate comes before any other drawing because it clears the buffers and would
		/// erase anything drawn earlier. drawBorders re-enables lighting, and drawDiagram then
		/// disables it again.
		/// </summary>
		public void renderScene()
		{
			calculate();
			simulateAnimate();
			drawGraph();
			drawBorders();
			drawDiagram();
		}
		
		/// <summary>
		/// Draws, unlit and in yellow, a closed rectangle offset from WindowWorld.graphPos and two
		/// open strips from simPos and circuitPos, all at z 0.01. Lighting is switched back on at
		/// the end.
		/// </summary>
		public void drawBorders()
		{
			Gl.glDisable(Gl.GL_LIGHTING);
			
			Gl.glColor3d(0.9,0.8,0);
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(WindowWorld.graphPos.x,WindowWorld.graphPos.y,0.01);
				Gl.glVertex3d(WindowWorld.graphPos.x+5.746373937677054,WindowWorld.graphPos.y,0.01);
				Gl.glVertex3d(WindowWorld.graphPos.x+5.746373937677054,WindowWorld.graphPos.y-6.404249291784703,0.01);
				Gl.glVertex3d(WindowWorld.graphPos.x,WindowWorld.graphPos.y-6.404249291784703,0.01);
				Gl.glVertex3d(WindowWorld.graphPos.x,WindowWorld.graphPos.y,0.01);
			Gl.glEnd();
			
			Gl.glBegin(Gl.GL_LINE_STRIP);
				Gl.glVertex3d(WindowWorld.simPos.x,WindowWorld.simPos.y,0.01);
				Gl.glVertex3d(WindowWorld.simPos.x+5.6563739376770545,WindowWorld.simPos.y,0.01);
				Gl.glVertex3d(WindowWorld.simPos.x+5.6563739376770545,WindowWorld.simPos.y-3.1921246458923513,0.01);
			Gl.glEnd();
			
			Gl.glBegin(Gl.GL_LINE_STRIP);
				Gl.glVertex3d(WindowWorld.circuitPos.x+5.6563739376770545,WindowWorld.graphPos.y-6.404249291784703,0.01);
				Gl.glVertex3d(WindowWorld.circuitPos.x,WindowWorld.simPos.y-6.404249291784703,0.01);
				Gl.glVertex3d(WindowWorld.circuitPos.x,WindowWorld.simPos.y,0.01);

			Gl.glEnd();
			
			Gl.glFlush();
			Gl.glEnable(Gl.GL_LIGHTING);
		}
		
		/// <summary>
		/// Shows the values from the last calculate in a modal FormOutput. It fills seven rows and
		/// disposes rows 7 to 9 so they don't appear, then disposes the form once ShowDialog
		/// returns.
		/// </summary>
		public void showValues()
		{
			FormOutput form1=new FormOutput();
			form1.mainLabel.Text="Special Theory of Relativity";
			
			form1.labelValueName1.Text="Velocity of Particle";
			// In this custom format the trailing c is copied as a literal and no digit stands
			// before the point, so 0.6 shows as .600000000c.
			form1.labelValue1.Text=velocity.ToString(".000000000c");
			form1.labelUnit1.Text="m/s";
			
			form1.labelValueName2.Text="Length at Rest";
			form1.labelValue2.Text=Length0.ToString(".000");
			form1.labelUnit2.Text="m";
			
			form1.labelValueName3.Text="Relative Length";
			form1.labelValue3.Text=Length.ToString(".000000000");
			form1.labelUnit3.Text="m";
			
			form1.labelValueName4.Text="Mass at Rest";
			// E9 gives scientific notation with nine decimals, so 1.25 shows as 1.250000000E+000.
			form1.labelValue4.Text=Mass0.ToString("E9");
			form1.labelUnit4.Text="kg";
			
			form1.labelValueName5.Text="Relative Mass";
			form1.labelValue5.Text=Mass.ToString("E9");
			form1.labelUnit5.Text="kg";
			
			form1.labelValueName6.Text="Rest Time";
			form1.labelValue6.Text=Time0.ToString(".000");
			form1.labelUnit6.Text="seconds";
			
			form1.labelValueName7.Text="Relative Time";
			form1.labelValue7.Text=Time.ToString(".000");
			form1.labelUnit7.Text="seconds";
			
			for(int i=7;i<10;i++)
			{
				form1.labelValueNames[i].Dispose();
				form1.labelValues[i].Dispose();
				form1.labelUnits[i].Dispose();
			}
			
			form1.ShowDialog();
			form1.Dispose();
			
		}

		/// <summary>
		/// Opens a modal FormInput with four parameter rows and disposes rows 4 to 7. Values are
		/// taken only when done is set after the dialog closes; otherwise nothing changes.
		/// calculate is not called here, so the next renderScene recomputes Length, Time and Mass.
		/// </summary>
		public void readValues()
		{
			FormInput form2=new FormInput();
			form2.mainLabel.Text="Special Theory of Relativity";
			
			form2.labelParam1.Text="Velocity of Particle";
			form2.labelParam2.Text="Length at Rest";
			form2.labelParam3.Text="Mass at Rest";
			form2.labelParam4.Text="Time at Rest";
			
			form2.labelParamUnit1.Text="xc m/s";
			form2.labelParamUnit2.Text="m";
			form2.labelParamUnit3.Text="kg";
			form2.labelParamUnit4.Text="seconds";
			
			for(int i=4;i<8;i++)
			{
				form2.textBoxParams[i].Dispose();
				form2.labelParams[i].Dispose();
				form2.labelParamUnits[i].Dispose();
			}
			
			form2.ShowDialog();
			
			if(form2.done)
			{
				// Example: velocity 0.6 and Length0 2 give tb1Value 280 and tb2Value 100, which
				// drawGraph turns back into 0.6 and 2.
				velocity=form2.param1*1;
				Length0=form2.param2*1;
				Mass0=form2.param3*1;
				Time0=form2.param4*1;
			
				// The entered values are copied to the shared slider values as bar positions,
				// the inverse of drawGraph's /560 and /50, so the graphs use them.
				DataExchange.tb1Value=(velocity-0.1)*560;
				DataExchange.tb2Value=Length0*50;
				DataExchange.tb3Value=Mass0*50;
				DataExchange.tb4Value=Time0*50;
				
				form2.done=false;
			}
			form2.Dispose();
			
		}
		
		public string getFileName()
		{
			return fileName;
		}
		
		/// <summary>
		/// Sets the four track bars to 0 and the value labels back to their starting text, reaching
		/// them by position. After three MoveNext calls the enumerator sits on label 2 (velocity
		/// value), then on labels 5, 8 and 11, matching initSim's triples. Name and unit labels are
		/// left as they are.
		/// </summary>
		public void resetValues()
		{
			iter=lst[Ctrl.TRACKBAR].GetEnumerator();
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			iter.MoveNext();
			tb=(TrackBar)iter.Current;
			tb.Value=0;
			
			iter=lst[Ctrl.LABEL].GetEnumerator();
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="0.1c";
			
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			lbl=(Label)iter.Current;
			lbl.Text="1";
			
			// With these values, drawGraph uses l, mss and t of 1/50 = 0.02 and a velocity marker
			// of 1/560+0.1, about 0.1018.
			DataExchange.tb1Value=1;
			DataExchange.tb2Value=1;
			DataExchange.tb3Value=1;
			DataExchange.tb4Value=1;
			
			Length=1.0;
			Length0=1.0;
			Mass0=1.0;
			Mass=1.0;
			Time0=1.0;
			Time=1.0;
			velocity=0.1;
			
			// Replaces the 1.0 values just set: at 0.1c the factor is sqrt(0.99) ≈ 0.995, so
			// Length becomes about 0.995 and Time and Mass about 1.005.
			calculate();
			
		}
		
		
	}
}
