/*
 * Checks DbVer: parsing of "major.minor" strings, ordering by number rather than by text, and
 * CompareTo refusing other types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSqlLibrary;
using Xunit;

namespace SecurePack.Tests
{
  public class DbVerTests
  {
    [Fact]
    public void VersionsSortByMajorThenMinorAsNumbers()
    {
      // Numeric order puts "2.9" before "2.10" and "10.0" last, whereas text order would give
      // "1.11", "10.0", "2.10", "2.9"; the two equal 2.9 versions stay next to each other.
      var versions = new List<DbVer> { new DbVer("2.10"), new DbVer("10.0"), new DbVer("2.9"), new DbVer(2, 9), new DbVer("1.11") };
      versions.Sort();
      Assert.Equal(new[] { "1.11", "2.9", "2.9", "2.10", "10.0" }, versions.Select(v => v.ToString()));
      Assert.Equal(0, new DbVer("3.7").CompareTo(new DbVer(3, 7)));
      // Through the object overload, a greater version returns exactly 1.
      Assert.Equal(1, new DbVer(4, 0).CompareTo((object)new DbVer(3, 9)));
    }

    [Fact]
    public void OnlyTwoNumericPartsParse()
    {
      DbVer ver;
      Assert.True(DbVer.TryParse("3.7", out ver));
      Assert.Equal(3, ver.Major);
      Assert.Equal(7, ver.Minor);
      // Parsing succeeds only with exactly two non-empty numeric parts.
      foreach (string bad in new[] { "3", "3.7.1", "3.", "a.b", "" })
        Assert.False(DbVer.TryParse(bad, out ver), bad);
      // The string constructor does not throw on bad input; it yields version 0.0.
      Assert.Equal("0.0", new DbVer("3.x").ToString());
    }

    [Fact]
    public void ComparingWithAnotherTypeThrows()
    {
      Assert.Throws<ArgumentException>(() => new DbVer(1, 0).CompareTo("1.0"));
      Assert.Throws<ArgumentException>(() => new DbVer(1, 0).CompareTo((object)null));
    }
  }
}
