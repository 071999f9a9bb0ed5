/*
 * Shows particle families as labelled blocks of cubes in the left viewport, while the right
 * viewport only gets its borders. initSim takes two buttons from the shared control list and names
 * them for fundamental and composite particles. drawDiagram reads the shared
 * DataExchange.buttonFlag on every call. A value of 1 draws two three-by-two cube blocks with
 * quark and lepton labels, and 2 draws the same blocks with only meson and baryon headings. Any
 * other value draws nothing and leaves the labels as they were. Because the labels are shared
 * DataExchange controls, close hides all sixteen.
 */
namespace ModernPhysics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    using System.Windows.Forms;
    using Tao.OpenGl;
    public class Particles :ISim
    {
        GLWorld glWorld;
        public System.Collections.IEnumerator iter = null;
        public Button btn1;
        private string fileName = "particle.rtf";

        /// <summary>
        /// One SolidCube is reused for every cube; each Draw call gets the same arguments, so only
        /// the translations between calls place the cubes.
        /// </summary>
        public SolidCube solidcube = new SolidCube();
        public Particles(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
            this.glWorld = glWorld;
        }

        public void initSim(List<ArrayList> lst)
        {
            // The first two buttons in the list are used, in order, and btn1 ends up holding the
            // second. A list with fewer than two buttons makes Current throw.
            iter = lst[Ctrl.BUTTON].GetEnumerator();
            iter.MoveNext();
            btn1 = (Button)iter.Current;
            btn1.Text = "Funtamental Particles";
            // The two buttons sit side by side in one row with the same top (138) and size, and
            // left edges at 46 and 230.
            btn1.SetBounds(46, 138, 159, 26);
            btn1.Visible = true;
            iter.MoveNext();
            btn1 = (Button)iter.Current;
            btn1.Text = "Composite Particle";
            btn1.SetBounds(230, 138, 159, 26);
            btn1.Visible = true;
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }
        public void initGLWorld(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();

        } 
        public void simulateAnimate()
        {
            // Draws into the right viewport, while drawDiagram uses the left one; both outline
            // their viewport with the same border routine.
            glWorld.setViewRight();
            WindowWorld.drawLRViewportBorders();
        }
        public void close()
        {
            // Hides all sixteen shared labels, since either branch of drawDiagram may have shown
            // them and they would otherwise stay on the form.
            DataExchange.quarks.Visible = false;
            DataExchange.up.Visible = false;
            DataExchange.charm.Visible = false;
            DataExchange.top.Visible = false;
            DataExchange.down.Visible = false;
            DataExchange.strange.Visible = false;
            DataExchange.bottom.Visible = false;
            DataExchange.leptons.Visible = false;
            DataExchange.electron.Visible = false;
            DataExchange.muon.Visible = false;
            DataExchange.tau.Visible = false;
            DataExchange.electronn.Visible = false;
            DataExchange.muonn.Visible = false;
            DataExchange.taun.Visible = false;
            DataExchange.mesons.Visible = false;
            DataExchange.baryons.Visible = false;
            GC.Collect(0);

        }
        public void drawDiagram()
        {
            
            // Switches to the left viewport before any drawing, so the cubes appear beside the
            // right-hand view from simulateAnimate.
            glWorld.setViewLeft();
            WindowWorld.drawLRViewportBorders();
            // Flags 1 and 2 exclude each other: each branch hides the other branch's labels, so
            // switching buttons leaves only one label set on screen.
            if (DataExchange.buttonFlag == 1)
            {
                //fundamental particle
               Gl.glPushMatrix();
               // Three cubes are drawn 0.7 apart in x; a move of (-1.4, -0.7) then returns to the
               // first column one row lower for three more, giving a 3 by 2 block. The push and
               // pop keep these moves and the 15° turn out of the next block.
               Gl.glTranslated(-3.0, -1.5, 0.0);
                        Gl.glRotated(15.0, 0.0, 1.0, 0.0);
                        Gl.glDisable(Gl.GL_LIGHTING);
                        Gl.glColor3d(1.0, 1.0, 1.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glTranslated(0.7, 0.0, 0.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glTranslated(0.7, 0.0, 0.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glTranslated(-1.4, -0.7, 0.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glTranslated(0.7, 0.0, 0.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glTranslated(0.7, 0.0, 0.0);
                        solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                        Gl.glPopMatrix();
                // Hides the composite headings in case flag 2 was active before.
                DataExchange.mesons.Visible = false;
                DataExchange.baryons.Visible = false;
                // Label x positions 76, 120 and 165 follow the three cube columns, and two y
                // values 45 apart follow the rows; this lower block gets the quark labels at y 485
                // and 530. Bounds and visibility are set again on every call.
                DataExchange.quarks.SetBounds(80, 420, 0, 0);
                        DataExchange.quarks.Visible = true;
                        DataExchange.up.SetBounds(76, 485, 0, 0);
                        DataExchange.up.Visible = true;
                        DataExchange.charm.SetBounds(120, 485, 0, 0);
                        DataExchange.charm.Visible = true;
                        DataExchange.top.SetBounds(165, 485, 0, 0);
                        DataExchange.top.Visible = true;
                        DataExchange.down.SetBounds(76, 530, 0, 0);
                        DataExchange.down.Visible = true;
                        DataExchange.strange.SetBounds(120,530 , 0, 0);
                        DataExchange.strange.Visible = true;
                        DataExchange.bottom.SetBounds(165, 530, 0, 0);
                        DataExchange.bottom.Visible = true;
                //-------------------------------
                Gl.glPushMatrix();
                // The second block is drawn 3.5 units higher, at y = 2; its lepton labels use
                // smaller form y values (260 and 305) than the quark labels.
                Gl.glTranslated(-3.0, 2, 0.0);
                Gl.glRotated(15.0, 0.0, 1.0, 0.0);
                Gl.glDisable(Gl.GL_LIGHTING);
                Gl.glColor3d(1.0, 1.0, 1.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(-1.4, -0.7, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glPopMatrix();
                DataExchange.leptons.SetBounds(80,200, 0, 0);
                DataExchange.leptons.Visible = true;
                DataExchange.electron.SetBounds(76, 260, 0, 0);
                DataExchange.electron.Visible = true;
                DataExchange.muon.SetBounds(120, 260, 0, 0);
                DataExchange.muon.Visible = true;
                DataExchange.tau.SetBounds(165, 260, 0, 0);
                DataExchange.tau.Visible = true;
                DataExchange.electronn.SetBounds(76, 305, 0, 0);
                DataExchange.electronn.Visible = true;
                DataExchange.muonn.SetBounds(120, 305, 0, 0);
                DataExchange.muonn.Visible = true;
                DataExchange.taun.SetBounds(165, 305, 0, 0);
                DataExchange.taun.Visible = true;
            }
            if (DataExchange.buttonFlag == 2)
            {
                // Hides all fourteen fundamental-particle labels before the composite view is
                // drawn.
                DataExchange.quarks.Visible = false;
                DataExchange.up.Visible = false;
                DataExchange.charm.Visible = false;
                DataExchange.top.Visible = false;
                DataExchange.down.Visible = false;
                DataExchange.strange.Visible = false;
                DataExchange.bottom.Visible = false;
                DataExchange.leptons.Visible = false;
                DataExchange.electron.Visible = false;
                DataExchange.muon.Visible = false;
                DataExchange.tau.Visible = false;
                DataExchange.electronn.Visible = false;
                DataExchange.muonn.Visible = false;
                DataExchange.taun.Visible = false;
                //composite particle
                Gl.glPushMatrix();
                Gl.glTranslated(-3.0, -1.5, 0.0);
                Gl.glRotated(15.0, 0.0, 1.0, 0.0);
                Gl.glDisable(Gl.GL_LIGHTING);
                Gl.glColor3d(1.0, 1.0, 1.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(-1.4, -0.7, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glPopMatrix();
                // The meson heading takes the quark heading's spot (80, 420), and the baryon
                // heading below takes the lepton heading's spot (80, 200).
                DataExchange.mesons.SetBounds(80, 420, 0, 0);
                DataExchange.mesons.Visible = true;
                //--------------------
                Gl.glPushMatrix();
                Gl.glTranslated(-3.0, 2, 0.0);
                Gl.glRotated(15.0, 0.0, 1.0, 0.0);
                Gl.glDisable(Gl.GL_LIGHTING);
                Gl.glColor3d(1.0, 1.0, 1.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(-1.4, -0.7, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glTranslated(0.7, 0.0, 0.0);
                solidcube.Draw(0.0, .5f, 0.0, 0.5f, 0.0, .5f);
                Gl.glPopMatrix();
                DataExchange.baryons.SetBounds(80,200, 0, 0);
                DataExchange.baryons.Visible = true;
            }
        }

        public void initGraph()
        {

        }

        public void drawGraph()
        {
        }
        public void calculate()
        {
        }
        /// <summary>
        /// Draws only the left-viewport diagram; the right viewport is handled by simulateAnimate.
        /// </summary>
        public void renderScene()
        {
            
            drawDiagram();
        }

        public void drawBorders()
        {
        }
        public void showValues()
        {
        }
        public void readValues()
        {
        }
        public string getFileName()
        {
            return fileName;
        }

        public void resetValues()
        {
        }
    }
}
