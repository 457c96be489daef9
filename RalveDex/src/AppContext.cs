using System;

namespace RalveDex
{
  /// <summary>
  /// Use as storage for application level variables.  Variables in this class 
  /// can be accessed anywhere throughout the program using:
  //      AppContext.MyVariable
  /// </summary>
  public class AppContext
  {
  }
}
