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
