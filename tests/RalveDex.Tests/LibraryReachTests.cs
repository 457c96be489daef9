using System;
using System.Reflection;
using Xunit;

namespace RalveDex.Tests
{
  public class LibraryReachTests
  {
    // The uninstall checks find their classes and methods in the core library by name. SQL Server
    // can't run here, so a check may fail inside the library's data access, but never on the lookup.
    [Fact]
    public void TheUninstallChecksReachTheirMethodsInTheCoreLibrary()
    {
      var checks = new Func<bool>[]
      {
        () => new Traps().areTrapsRegisteredForThisServer(),
        () => new Device().IsXDMPerformingOffBoxValiation(),
      };
      foreach (Func<bool> check in checks)
      {
        Exception ex = Record.Exception(() => check());
        if (ex != null)
        {
          Assert.IsNotType<MissingMethodException>(ex);
          Assert.IsNotType<TypeLoadException>(ex);
          Assert.IsNotType<System.IO.FileNotFoundException>(ex);
        }
      }
      Assert.NotNull(new GlobalSettings());
    }
  }
}
