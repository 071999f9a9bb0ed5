/*
 * Implements the ISim interface for the physical electronics screen with minimal behaviour: GL
 * setup, colour reset, buffer clearing and border drawing. The constructor and initGLWorld both
 * size the GL view to WindowWorld's screen dimensions before initialising GL. initSim copies the
 * three default graph and grid colour components into DataExchange's shared arrays. renderScene
 * draws only the window borders, and the other interface methods do nothing.
 */
using System;
using Tao.OpenGl;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace ModernPhysics
{
    /// <summary>
    /// Handles the states of the Particle Expt.
    /// </summary>
    public class PhysicalElectronics : ISim
    {   
        public PhysicalElectronics(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }
        
        public void initSim(List<ArrayList> lst)
        {
            //intialize the colors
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
            // Clears only the colour and depth buffers, so the animation step leaves an empty
            // frame.
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);            
        }
        public void close()
        {          
            // Requests a collection of generation 0, the youngest objects, when the simulation is
            // closed.
            System.GC.Collect(0);
        }

        public void drawDiagram()
        {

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

        public void renderScene()
        {            
            drawBorders();
         
        }

        public void drawBorders()
        {
            WindowWorld.drawBorders();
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

        /// <summary>
        /// Name of the rtf document returned by getFileName.
        /// </summary>
        private string fileName = "phyelectronics.rtf";
    
       
    }
}
