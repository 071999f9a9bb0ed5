using System;

namespace ModernPhysics
{
  /// <summary>
  /// Interface used to define necessary methods 
  /// to be implemented by a 3D object.
  /// </summary>
  public interface IDrawable
  {
    /// <summary>
    /// Action that draws the 3D figure in the virtual world.
    /// </summary>
    void Draw();
    /// <summary>
    /// Method that updates the 3D object figure if it is moving.
    /// </summary>
    /// <param name="diff"></param>
    void Update(double diff);
  }
}
