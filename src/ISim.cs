using System.Collections;
using System.Collections.Generic;

namespace ModernPhysics
{
  /// <summary>
  /// Interface that contains methods that are necessary
  /// to implement in each specific simulation.
  /// </summary>
  public interface ISim
  {
    /// <summary>
    /// Method that initializes the specific simulation variables.
    /// </summary>
    /// <param name="lst"></param>
    void initSim(List<ArrayList> lst);
    /// <summary>
    /// Method that defines the basic flow of the simulation.
    /// </summary>
    void simulateAnimate();
    /// <summary>
    /// Method that takes all the necessary procedures
    /// to make when the simulation is closed.
    /// </summary>
    void close();
    /// <summary>
    /// Method that draws a diagram of a specific simulation.
    /// </summary>
    void drawDiagram();
    /// <summary>
    /// Method that draws an animated 3D scene of a specific simulation.
    /// </summary>
    void drawGraph();
    /// <summary>
    /// Method that defines how the output values
    /// specific for each simulation should be calculated.
    /// </summary>
    void calculate();
    /// <summary>
    /// Method that renders the scene in the virtual 3D world.
    /// </summary>
    void renderScene();
    /// <summary>
    /// Method that draws borders of the virtual 3D trainer.
    /// </summary>
    void drawBorders();
    /// <summary>
    /// Method that shows the calculated output values.
    /// </summary>
    void showValues();
    /// <summary>
    /// Method that returns the file name containing the log output results.
    /// </summary>
    /// <returns name="fileName">The file with log output results from the simulation.
    /// </returns>
    string getFileName();
    /// <summary>
    /// Method that initializes a simulation in the virtual 3D world.
    /// </summary>
    void initGraph();
    /// <summary>
    /// Method that inserts a simulation in a virtual 3D world.
    /// </summary>
    /// <param name="glWorld"></param>
    void initGLWorld(GLWorld glWorld);
    /// <summary>
    /// Method that defines the initial simulation input information.
    /// </summary>
    void readValues();
    /// <summary>
    /// Method that returns the simulation to the initial state values.
    /// </summary>
    void resetValues();
  }
}
