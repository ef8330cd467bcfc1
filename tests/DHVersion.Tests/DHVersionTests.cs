/*
 * Checks that each platform's packed values and strings in DHVersion are built from that
 * platform's MAJOR and MINOR constants and the shared BUILD, and how SplitVersion parses. The six
 * rows in Platforms feed every theory, so each rule runs once per platform. The packing tests rely
 * on the range tests: a major, minor or build too large for its bit field would overlap its
 * neighbour.
 */
using Xunit;

public class DHVersionTests
{
    /// <summary>
    /// ToString returns Name so each theory case is labelled by platform instead of by the record's
    /// delegate members.
    /// </summary>
    public record Platform(string Name, uint Major, uint Minor, Func<uint> Value, Func<uint> CompleteValue, Func<string> Short, Func<string> Complete)
    {
        public override string ToString() => Name;
    }

    /// <summary>
    /// Method groups become Func delegates here, so DHVersion's methods run inside each test body,
    /// not when the data is built.
    /// </summary>
    public static TheoryData<Platform> Platforms => new()
    {
        new("Default", DHVersion.MAJOR, DHVersion.MINOR, DHVersion.VersionValue, DHVersion.CompleteVersionValue, DHVersion.VersionString, DHVersion.CompleteVersionString),
        new("Android", DHVersion.MAJOR_ANDROID, DHVersion.MINOR_ANDROID, DHVersion.VersionValueAndroid, DHVersion.CompleteVersionValueAndroid, DHVersion.VersionStringAndroid, DHVersion.CompleteVersionStringAndroid),
        new("iOS", DHVersion.MAJOR_iOS, DHVersion.MINOR_iOS, DHVersion.VersionValueiOS, DHVersion.CompleteVersionValueiOS, DHVersion.VersionStringiOS, DHVersion.CompleteVersionStringiOS),
        new("Windows", DHVersion.MAJOR_WINDOWS, DHVersion.MINOR_WINDOWS, DHVersion.VersionValueWindows, DHVersion.CompleteVersionValueWindows, DHVersion.VersionStringWindows, DHVersion.CompleteVersionStringWindows),
        new("MacOSX", DHVersion.MAJOR_MACOSX, DHVersion.MINOR_MACOSX, DHVersion.VersionValueMacOSX, DHVersion.CompleteVersionValueMacOSX, DHVersion.VersionStringMacOSX, DHVersion.CompleteVersionStringMacOSX),
        new("Web", DHVersion.MAJOR_WEB, DHVersion.MINOR_WEB, DHVersion.VersionValueWeb, DHVersion.CompleteVersionValueWeb, DHVersion.VersionStringWeb, DHVersion.CompleteVersionStringWeb),
    };

    /// <summary>
    /// Example: major 1 and minor 35 pack to (1 &lt;&lt; 8) | 35 = 291.
    /// </summary>
    [Theory, MemberData(nameof(Platforms))]
    public void ValuePacksOwnMajorAndMinor(Platform p) =>
        Assert.Equal((p.Major << 8) | p.Minor, p.Value());

    /// <summary>
    /// Major takes bits 24–31, minor 16–23 and BUILD 0–15; for example 1, 35 and 7 give 16777216 +
    /// 2293760 + 7 = 19070983.
    /// </summary>
    [Theory, MemberData(nameof(Platforms))]
    public void CompleteValuePacksOwnMajorMinorAndSharedBuild(Platform p) =>
        Assert.Equal((p.Major << 24) | (p.Minor << 16) | DHVersion.BUILD, p.CompleteValue());

    [Theory, MemberData(nameof(Platforms))]
    public void ShortStringJoinsOwnMajorAndMinor(Platform p) =>
        Assert.Equal($"{p.Major}.{p.Minor}", p.Short());

    [Theory, MemberData(nameof(Platforms))]
    public void CompleteStringJoinsOwnMajorMinorAndSharedBuild(Platform p) =>
        Assert.Equal($"{p.Major}.{p.Minor}.{DHVersion.BUILD}", p.Complete());

    /// <summary>
    /// In the complete value major and minor each get eight bits, so 255 is the most either can
    /// hold.
    /// </summary>
    [Theory, MemberData(nameof(Platforms))]
    public void ConstantsFitTheirPackedFields(Platform p)
    {
        Assert.InRange(p.Major, 0u, 255u);
        Assert.InRange(p.Minor, 0u, 255u);
    }

    [Fact]
    public void SharedBuildFitsItsFieldAndLocationIsSet()
    {
        // BUILD fills the low sixteen bits of the complete value.
        Assert.InRange(DHVersion.BUILD, 0u, 65535u);
        Assert.False(string.IsNullOrEmpty(DHVersion.LOCATION));
    }

    /// <summary>
    /// Round trip: the default complete string must split back into MAJOR, MINOR and BUILD.
    /// </summary>
    [Fact]
    public void SplitVersionReadsCompleteStringBack()
    {
        Assert.True(DHVersion.SplitVersion(DHVersion.CompleteVersionString(), out uint major, out uint minor, out uint build));
        Assert.Equal((DHVersion.MAJOR, DHVersion.MINOR, DHVersion.BUILD), (major, minor, build));
    }

    [Theory]
    [InlineData("2.0.7.9", true, 2u, 0u, 7u)]
    [InlineData("1.35", false, 0u, 0u, 0u)]
    public void SplitVersionTakesThreePartsOrReturnsFalseWithZeros(string value, bool expected, uint expectedMajor, uint expectedMinor, uint expectedBuild)
    {
        Assert.Equal(expected, DHVersion.SplitVersion(value, out uint major, out uint minor, out uint build));
        Assert.Equal((expectedMajor, expectedMinor, expectedBuild), (major, minor, build));
    }

    /// <summary>
    /// A bad part throws instead of returning false: an empty part gives FormatException, a
    /// negative one OverflowException.
    /// </summary>
    [Theory]
    [InlineData("1..0", typeof(FormatException))]
    [InlineData("1.-35.0", typeof(OverflowException))]
    public void SplitVersionThrowsOnBadPart(string value, Type exception) =>
        Assert.Throws(exception, () => DHVersion.SplitVersion(value, out _, out _, out _));
}
