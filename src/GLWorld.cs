/*
 * Sets up OpenGL viewports, projection matrices and a fixed camera for drawing into the whole
 * window, its left or right half, its top or bottom strip, or one of four quarters, plus one-time
 * lighting and material state. Each view method sets the viewport, resets and builds the
 * projection, then resets the modelview and places the eye at (0,0,4) looking at the origin with
 * +Y up, so any of them can be called just before drawing its region, in any order. All of them
 * change the current GL context's global state, so a context must be current; window sizes come
 * from static fields on WindowWorld.
 */
using Tao.OpenGl;
//class for constructing a gl "world"
//graphics frame, etc

namespace ModernPhysics
{
	public class GLWorld{
		
		public GLWorld()
		{
			
		}
		
///<param name="width">The new width</param>
		/// <param name="height">The new height</param>
		
		public void setView(int width, int height){
			
			
			// A zero width or height, such as a minimised window, falls back to WindowWorld's
			// stored size instead of setting an empty viewport.
			if (width == 0 || height == 0){
				Gl.glViewport(0,0, WindowWorld.screenWidth, WindowWorld.screenFinalHeight);
			}
			else{
				Gl.glViewport(0,0, width, height);
			}
			
			// glOrtho and gluLookAt multiply onto the current matrix, so each is preceded by
			// selecting the right matrix and loading identity; skipping that would stack
			// transforms from earlier calls.
			Gl.glMatrixMode ( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();										
			
			// The projection aspect is a fixed 706/1016 ≈ 0.695 rather than the passed size, so
			// 4/ratio ≈ 5.76 gives a horizontal half-extent of about 5.76 against a vertical one
			// of 4.
			double ratio = 706.0/1016.0;
						
			// Depth range -8 to 8 is relative to the eye at z=4, so scene z from about -4 to 12
			// stays visible.
			Gl.glOrtho(-4/(ratio), 4/(ratio), -4, 4, -8, 8 );
			
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		
		/// <summary>
		/// Left and right halves share one 508×570 pixel viewport size, offset by x=508; the
		/// projection keeps X at ±4 and widens Y by 570/508, giving about ±4.49.
		/// </summary>
		public void setViewLeft(){
			
			
			Gl.glViewport(0,0,508, 570);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			double ratio = 508.0/570.0;
			
			Gl.glOrtho(-4, 4, -4/(ratio), 4/(ratio), -8, 8 );
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewRight(){
			
			
			Gl.glViewport(508,0,508, 570);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 508.0/570.0;
			
			Gl.glOrtho(-4, 4, -4/(ratio), 4/(ratio), -8, 8 );
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewTop(){
			
			
			// Top and bottom strips are 1014×285 pixels, stacked at y=285 and y=0.
			Gl.glViewport(0,285,1014, 285);
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			// 3*13/24 is integer division and yields 1, so the half-width is 4*ratio ≈ 4*3.565 ≈
			// 14.26 against a half-height of 4.
			Gl.glOrtho(-4*(3*13/24)*(ratio), 4*(3*13/24)*(ratio), -4, 4, -8, 8 );
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewBottom(){
			
			
			Gl.glViewport(0,0, 1014, 285);
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			Gl.glOrtho(-4*(3*13/24)*(ratio), 4*(3*13/24)*(ratio), -4, 4, -8, 8 );
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewTopLeft(){
			
			
			Gl.glViewport(0,285, 508, 285);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			// Each quarter is 508×285 pixels; halving the strip ratio gives a half-width of about
			// 4*1.782 ≈ 7.13 so shapes keep the strip's horizontal scale.
			Gl.glOrtho(-4*(3*13/24)*(ratio/2), 4*(3*13/24)*(ratio/2), -4, 4, -8, 8 );
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewTopRight(){
			
			
			Gl.glViewport(508,285, 508, 285);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			Gl.glOrtho(-4*(3*13/24)*(ratio/2), 4*(3*13/24)*(ratio/2), -4, 4, -8, 8 );
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewBottomLeft(){
			
			
			Gl.glViewport(0,0, 508, 285);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			Gl.glOrtho(-4*(3*13/24)*(ratio/2), 4*(3*13/24)*(ratio/2), -4, 4, -8, 8 );
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		public void setViewBottomRight(){
			
			
			Gl.glViewport(508,0, 508, 285);
			
			
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
			
			double ratio = 1016.0/285.0;
			
			Gl.glOrtho(-4*(3*13/24)*(ratio/2), 4*(3*13/24)*(ratio/2), -4, 4, -8, 8 );
			
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
			
		}
		
		/// <summary>
		/// Full-window perspective with a 45° vertical field and fixed aspect 1.439; with the eye
		/// at z=4, near 1 and far 8 keep scene z between 3 and -4.
		/// </summary>
		public void setViewPerspective(int x, int y, int width, int height)
		{
					
		    Gl.glViewport(0,0, WindowWorld.screenWidth, WindowWorld.screenFinalHeight);
			Gl.glMatrixMode ( Gl.GL_PROJECTION );
			Gl.glLoadIdentity();

			double ratio = 1.439;

			Glu.gluPerspective(45,ratio,1,8);
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();	
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
		}
		
		/// <summary>
		/// Uses screenHeight rather than screenFinalHeight for the viewport and a wider 60° field
		/// with aspect 1.4.
		/// </summary>
		public void setScreenViewPerspective()
		{
			Gl.glViewport(0,0, WindowWorld.screenWidth, WindowWorld.screenHeight);
			Gl.glMatrixMode ( Gl.GL_PROJECTION );
			Gl.glLoadIdentity();
			
			double ratio = 1.4;
			
			Glu.gluPerspective(60,ratio,1,8);
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();	
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
		}
		
		/// <summary>
		/// Half-window perspective for the 508×570 left region; the fixed 0.8 aspect is close to
		/// 508/570 ≈ 0.89.
		/// </summary>
		public void setViewPerspectiveLeft()
		{		
						
			Gl.glViewport(0,0, 508, 570);
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();		
		
			double ratio = 0.8;
			
			Glu.gluPerspective(45,ratio,1,8);
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();		

			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
		}
		
		public void setViewPerspectiveRight()
		{
						
			Gl.glViewport(508,0, 508, 570);
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			Gl.glLoadIdentity ();	
		
			double ratio = 0.8;
			
			Glu.gluPerspective(45,ratio,1,8);
			
			
			Gl.glMatrixMode ( Gl.GL_MODELVIEW );
			Gl.glLoadIdentity ();					
			
			Glu.gluLookAt( 0.0, 0.0, 4.0, 0, 0, 0, 0, 1, 0);
			
		}

		/// <summary>
		/// Needs a current GL context and is meant to run before any drawing; it also clears colour
		/// and depth once.
		/// </summary>
		public void initGl()
		{
			
			Gl.glClearColor( 0.0f, 0.0f, 0.0f, 0.0f); 
			Gl.glShadeModel( Gl.GL_SMOOTH );
			Gl.glClear (Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
			
		
			Gl.glEnable(Gl.GL_DEPTH_TEST );
			Gl.glEnable(Gl.GL_COLOR_MATERIAL );
		
		
			// The fourth component 1.0 makes LIGHT0 a positional light at (0.8, 2, 8), in eye
			// coordinates of whatever modelview is current when this runs.
			float[] global_ambient = new float[] {0.8f, 2.0f, 8.0f, 1.0f};
			float[] light0_ambient = new float[]  { 0.2f, 0.2f, 0.2f, 1.0f };
		
		
			Gl.glLightModelfv( Gl.GL_LIGHT_MODEL_AMBIENT, light0_ambient);
			Gl.glLightfv( Gl.GL_LIGHT0, Gl.GL_POSITION, global_ambient );

		

			Gl.glEnable (Gl.GL_LIGHTING );
			Gl.glEnable(Gl.GL_LIGHT0 );
		
			float[] mat_ambient = new float[] { 0.2f, 0.2f, 0.2f, 1.0f };
		
			float[] mat_diffuse = new float[]  { 0.9f, 0.0f, 0.0f, 1.0f };
			float[] mat_specular = new float[] { 0.4f, 0.4f, 0.4f, 1.0f };
			float[] mat_emission = new float[] { 0.01f, 0.01f, 0.01f, 1.0f };
			float[] mat_shininess = new float[] { 100.0f };

			Gl.glMaterialfv( Gl.GL_FRONT, Gl.GL_AMBIENT, mat_ambient);
			Gl.glMaterialfv( Gl.GL_FRONT, Gl.GL_DIFFUSE, mat_diffuse );

			Gl.glMaterialfv (Gl.GL_FRONT, Gl.GL_SPECULAR, mat_specular);
			Gl.glMaterialfv( Gl.GL_FRONT, Gl.GL_SHININESS, mat_shininess);
			Gl.glMaterialfv( Gl.GL_FRONT, Gl.GL_EMISSION, mat_emission);



			// With GL_COLOR_MATERIAL enabled, the diffuse colour of both faces follows the current
			// glColor, so the red diffuse set above is replaced as soon as a colour is issued.
			Gl.glColorMaterial(Gl.GL_FRONT_AND_BACK, Gl.GL_DIFFUSE);
		   
			
		}	
		
		public void RenderScene()
		{
						
		}
	}	
}
