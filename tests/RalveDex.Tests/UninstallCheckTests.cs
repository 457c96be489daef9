using System;
using System.Reflection;
using RalveDex;
using Xunit;

namespace RalveDex.Tests
{
  public class UninstallCheckTests
  {
    [Theory]
    [InlineData("1031", "de")]
    [InlineData("1041", "ja")]
    [InlineData("/lang", "en")]
    [InlineData(null, "en")]
    public void LangStringFromID_MapsTheInstallerLcid(string lcid, string expected)
    {
      Assert.Equal(expected, Language.LangStringFromID(lcid));
    }
  }
}

namespace RalveDex.Tests
{
  public class ReflectObjectTests
  {
    [Fact]
    public void InvokeMethod_PicksTheOverloadByTheArgumentsRuntimeTypes()
    {
      var sb = new ReflectObject("mscorlib", "System.Text.StringBuilder");
      sb.InvokeMethod("Append", "ab");
      sb.InvokeMethod("Append", 7);
      Assert.Equal(3, sb.GetPropertyValue("Length"));
      sb.InvokeMethod("Clear");
      Assert.Equal(0, sb.GetPropertyValue("Length"));
    }

    [Fact]
    public void AnUnknownClassInTheLibraryThrows_SoMainLetsTheUninstallGoOn()
    {
      Assert.ThrowsAny<Exception>(() => new ReflectObject("NoSuchClassInTheLibrary"));
    }
  }
}
