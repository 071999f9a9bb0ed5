/*
 * Start-screen simulation in which most ISim members are empty, so its visible work is showing the
 * six shared main labels in renderScene and disposing them in close. Because close disposes the
 * labels rather than hiding them, renderScene must not run on them after close. drawBorders
 * outlines three panels the same way WindowWorld.drawBorders does, but without the flush.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Tao.OpenGl;


namespace ModernPhysics
{
    public class KickOff : ISim
    {
        Sphere sphere1 = new Sphere();
        Sphere sphere2 = new Sphere();
        string fileName = "";

        GLWorld glWorld;

        /// <summary>
        /// Sets a perspective projection for the whole screen and initialises GL before storing the
        /// world; initGLWorld is empty here, so this is the only place in the class where the view
        /// is set.
        /// </summary>
        public KickOff(GLWorld glWorld)
        {
            glWorld.setScreenViewPerspective();
            glWorld.initGl();
            this.glWorld = glWorld;
        }


        /// <summary>
        /// 绘出仿真动画窗体。
        /// </summary>
        public void renderScene()
        {
            // Runs on every render, so the labels are shown each time; calling Show on a label
            // that is already visible changes nothing further.
            DataExchange.mainLabel1.Show();
            DataExchange.mainLabel2.Show();
            DataExchange.mainLabel3.Show();
            DataExchange.mainLabel4.Show();
            DataExchange.mainLabel5.Show();
            DataExchange.mainLabel6.Show();
        }

        /// <summary>
        /// 初始化该子类的参数。
        /// </summary>
        /// <param name="lst"></param>
        public void initSim(List<ArrayList> lst)
        {
            // Only restores the shared graph and grid colours to their defaults; the control lists
            // passed in are not used.
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }

        /// <summary>
        /// 初始化glWorld
        /// </summary>
        /// <param name="glWorld"></param>
        public void initGLWorld(GLWorld glWorld)
        {
        }

        public void close()
        {
            // Disposing frees the labels for good, and a later Show on them would throw
            // ObjectDisposedException, so this must be their last use; a generation-0 collection
            // is requested afterwards.
            DataExchange.mainLabel1.Dispose();
            DataExchange.mainLabel2.Dispose();
            DataExchange.mainLabel3.Dispose();
            DataExchange.mainLabel4.Dispose();
            DataExchange.mainLabel5.Dispose();
            DataExchange.mainLabel6.Dispose();
            GC.Collect(0);
        }

        /// <summary>
        /// 模拟动画一帧。
        /// </summary>
        public void simulateAnimate()
        {
           
        }

        /// <summary>
        /// 在图表子窗体上绘出图形矩形框。
        /// </summary>
        public void drawDiagram()
        {
            
        }

        /// <summary>
        /// 初始化该子类的参数，如果不初始化，将只绘出背景。
        /// </summary>
        public void initGraph()
        {
            
        }

        /// <summary>
        /// 绘图曲线。
        /// </summary>
        public void drawGraph()
        {
            
        }

        /// <summary>
        /// 计算仿真数据。
        /// </summary>
        public void calculate()
        {
        }

        public void drawBorders()
        {
            // Lighting is off while the outlines are drawn, so the yellow colour applies as given,
            // and it is turned back on at the end. Each strip starts at a panel's top-left corner,
            // goes right by its width, down by its height, then left, and back up to close the
            // rectangle at z = 0.01.
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01); Gl.glVertex3d(WindowWorld.graphPos.x + WindowWorld.graphWidth, WindowWorld.graphPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x + WindowWorld.graphWidth, WindowWorld.graphPos.y - WindowWorld.graphHeight, 0.01); Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y - WindowWorld.graphHeight, 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y, 0.01); Gl.glVertex3d(WindowWorld.simPos.x + WindowWorld.simWidth, WindowWorld.simPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.simPos.x + WindowWorld.simWidth, WindowWorld.simPos.y - WindowWorld.simHeight, 0.01); Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y - WindowWorld.simHeight, 0.01);
            Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y, 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.circuitPos.y, 0.01); Gl.glVertex3d(WindowWorld.circuitPos.x + WindowWorld.circuitWidth, WindowWorld.circuitPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.circuitPos.x + WindowWorld.circuitWidth, WindowWorld.circuitPos.y - WindowWorld.circuitHeight, 0.01); Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.circuitPos.y - WindowWorld.circuitHeight, 0.01);
            Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.circuitPos.y, 0.01);
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);
        }
        /// <summary>
        /// 将设置参数显示到参数输出对话框。
        /// </summary>
        public void showValues()
        {
        }

        /// <summary>
        /// 从参数设置对话框读取各参数值到该子类的相应变量。
        /// </summary>
        public void readValues()
        {
        }

        /// <summary>
        /// Returns the fileName field, which nothing in this class changes.
        /// </summary>
        public string getFileName()
        {
            return fileName;
        }

        public void resetValues()
        {
        }
    }
}
