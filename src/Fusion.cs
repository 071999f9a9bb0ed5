/*
 * Draws a frame-stepped animation of two pairs of two-coloured spheres over a translucent quad:
 * the pairs first sit still, then slide toward each other, then appear side by side at fixed spots
 * with a photon drawn next to them. Each simulateAnimate call draws one frame and advances the
 * static counters count and phase by 0.01. Those counters pick the stage, and initSim resets them
 * along with the graph and grid colours. Most other interface methods are empty, so renderScene in
 * practice only draws the window borders.
 */
using System;
using Tao.OpenGl;
using System.Collections.Generic;
using System.Collections;

namespace ModernPhysics
{
    public class Fusion : ISim
    {
        /// <summary>
        /// Frame clock that picks the stage: below 0.8 the spheres are still, between 0.8 and 1.5
        /// they move, and above 1.5 the final layout is drawn.
        /// </summary>
        public static double count = 0.0;
        /// <summary>
        /// Offset added to or subtracted from the sphere x positions while they move; it only grows
        /// in the middle stage.
        /// </summary>
        public static double phase = 0;
        string fileName = "fusion.rtf";
        /// <summary>
        /// One sphere object reused for every drawn sphere; only the translation and colour change
        /// between draws.
        /// </summary>
        Sphere nuc = new Sphere(0.1, 0.0, 0.0, 0.0);

        /// <summary>
        /// Does the same view and GL setup as initGLWorld, so a new instance can draw at once.
        /// </summary>
        public Fusion(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }
        public void initSim(List<ArrayList> lst)
        {
            count = 0.0;
            phase = 0;
            // Copies each RGB channel one at a time from the defaults into the shared colour
            // arrays.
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

            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            Gl.glTranslated(1.0, 0.0, 0.0);
            Gl.glEnable(Gl.GL_BLEND);
            // With depth writes off, the translucent quad (alpha 0.7) blends with the spheres but
            // does not hide spheres drawn after it.
            Gl.glDepthMask(Gl.GL_FALSE);
            Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);

            Gl.glBegin(Gl.GL_POLYGON);
            // The top edge and the bottom edge get different colours, so the quad shows a gradient
            // between them.
            Gl.glColor4d(1.0, 0.8, 0.6, 0.7);
            Gl.glVertex3d(-1.0, 1.0, 1.0);
            Gl.glVertex3d(1.0, 1.0, 1.0);

            Gl.glColor4d(0.5, 0.3, 0.1, 0.7);
            Gl.glVertex3d(1.0, 1.0, -1.0);
            Gl.glVertex3d(-1.0, 1.0, -1.0);
            Gl.glEnd();
            Gl.glDepthMask(Gl.GL_TRUE);
            Gl.glDisable(Gl.GL_BLEND);
            Gl.glPopMatrix();
            Gl.glEnable(Gl.GL_LIGHTING);
            // count and phase are static, so they outlive this instance; initSim sets them back,
            // so reopening the scene replays it from the start.
            if (count < 0.8)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(-2.0, 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                Gl.glTranslated(-2.0, 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();

                Gl.glPushMatrix();
                Gl.glTranslated(-3.5, 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();                                                            //Travel
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                Gl.glTranslated(-3.5, 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();
                count = count + 0.01;
            }
            // Over about 70 frames phase reaches about 0.7, so the pair at -2.0 moves to about
            // -2.7 and the pair at -3.5 moves to about -2.8. These are the positions used in the
            // final stage.
            if (count > 0.8 && count < 1.5)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(-2.0 - (phase), 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                // The green sphere sits 0.1 above its orange partner, so each pair reads as one
                // two-coloured body.
                Gl.glTranslated(-2.0 - (phase), 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();

                Gl.glPushMatrix();
                Gl.glTranslated(-3.5 + phase, 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();                                                            //Travel
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                Gl.glTranslated(-3.5 + phase, 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();

                count = count + 0.01;
                phase = phase + 0.01;
            }
            // count stops changing here, so this stage repeats every frame until initSim resets
            // it.
            if (count > 1.5)
            {

                Gl.glPushMatrix();
                Gl.glTranslated(-2.8, 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                Gl.glTranslated(-2.8, 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();

                Gl.glPushMatrix();
                Gl.glTranslated(-2.7, 0.0, 0.0);
                Gl.glColor3d(0.9, 0.6, 0.1);
                nuc.Draw2();                                                            
                Gl.glPopMatrix();
                Gl.glPushMatrix();
                Gl.glTranslated(-2.7, 0.1, 0.0);
                Gl.glColor3d(0, 0.8, 0.1);
                nuc.Draw2();
                Gl.glPopMatrix();

                Gl.glPushMatrix();
                Gl.glTranslated(-2.6, 0.0, 0.0);
                // A new Photon is built on every frame and drawn at x = -2.6, just right of the
                // pair at -2.7.
                Photon p = new Photon();
                p.Draw(45.0);
                p.Update(0.05);
                Gl.glPopMatrix();
            }

        }
        public void close()
        {
            // Requests collection of generation 0 only.
            GC.Collect(0);
        }


        public void drawDiagram() { }
        public void initGraph() { }
        public void drawGraph() { }
        public void calculate() { }
        /// <summary>
        /// The diagram and graph calls are empty here, so only the borders are drawn.
        /// </summary>
        public void renderScene()
        {
            drawDiagram();
            drawGraph();
            drawBorders();
        }
        public void drawBorders()
        {
            WindowWorld.drawBorders();
        }
        public void showValues() { }
        public void readValues() { }
        public String getFileName() { return fileName; }
        public void resetValues() { }
    }
}
