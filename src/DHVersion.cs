/// <summary>
/// Holds a major and minor version for a general build and for each platform, plus one build number
/// they all share, and turns them into packed integers or dotted strings. Short values put the
/// major in the high byte and the minor in the low byte of 16 bits. Complete values add the build
/// in the low 16 bits of 32. SplitVersion reads a three-part dotted string back into numbers.
/// </summary>
public static class DHVersion {

    public const uint MAJOR = 1;
    public const uint MAJOR_ANDROID = 1;
    public const uint MAJOR_iOS = 1;
    public const uint MAJOR_WINDOWS = 1;
    public const uint MAJOR_MACOSX = 1;
    public const uint MAJOR_WEB = 1;

    /// <summary>
    /// Each minor must stay at or below 255, because the packed values give it only 8 bits and a
    /// larger one would overlap the major's bits.
    /// </summary>
    public const uint MINOR = 35;
    public const uint MINOR_ANDROID = 35;
    public const uint MINOR_iOS = 35;
    public const uint MINOR_WINDOWS = 35;
    public const uint MINOR_MACOSX = 35;
    public const uint MINOR_WEB = 35;

    /// <summary>
    /// Every Complete variant uses this one build number; it fills the low 16 bits of the packed
    /// value, so it must stay at or below 65535.
    /// </summary>
    public const uint BUILD = 0;

    public const string LOCATION = "Korea";

    public static uint VersionValue()
    {
        // With MAJOR 1 and MINOR 35 this yields 1 << 8 = 256, then 256 | 35 = 291 (0x0123).
        uint value = 0;

        value = MAJOR;
        
        value <<= 8;

        value |= MINOR;

        // The ushort cast keeps only the low 16 bits, so a major above 255 loses its high bits.
        return (ushort)value;
    }

    public static uint VersionValueAndroid()
    {
        // Same layout as VersionValue, fed by the Android constants; the other platform methods
        // below follow it too.
        uint value = 0;

        value = MAJOR_ANDROID;

        value <<= 8;

        value |= MINOR_ANDROID;

        return (ushort)value;
    }

    public static uint VersionValueiOS()
    {
        uint value = 0;

        value = MAJOR_iOS;

        value <<= 8;

        value |= MINOR_iOS;

        return (ushort)value;
    }

    public static uint VersionValueWindows()
    {
        uint value = 0;

        value = MAJOR_WINDOWS;

        value <<= 8;

        value |= MINOR_WINDOWS;

        return (ushort)value;
    }

    public static uint VersionValueMacOSX()
    {
        uint value = 0;

        value = MAJOR_MACOSX;

        value <<= 8;

        value |= MINOR_MACOSX;

        return (ushort)value;
    }

    public static uint VersionValueWeb()
    {
        uint value = 0;

        value = MAJOR_WEB;

        value <<= 8;

        value |= MINOR_WEB;

        return (ushort)value;
    }

    public static uint CompleteVersionValue()
    {
        // Major ends in bits 24-31, minor in bits 16-23 and build in bits 0-15, so 1, 35, 0 gives
        // 291 << 16 = 19070976 (0x01230000).
        uint value = 0;

        value = MAJOR;

        value <<= 8;

        value |= MINOR;

        // This second shift moves major and minor above the 16-bit build field.
        value <<= 16;

        value |= BUILD;

        return value;

    }

    /// <summary>
    /// Same layout as CompleteVersionValue with the Android pair and the shared BUILD; the platform
    /// methods that follow repeat it.
    /// </summary>
    public static uint CompleteVersionValueAndroid()
    {
        uint value = 0;

        value = MAJOR_ANDROID;

        value <<= 8;

        value |= MINOR_ANDROID;

        value <<= 16;

        value |= BUILD;

        return value;

    }

    public static uint CompleteVersionValueiOS()
    {
        uint value = 0;

        value = MAJOR_iOS;

        value <<= 8;

        value |= MINOR_iOS;

        value <<= 16;

        value |= BUILD;

        return value;

    }

    public static uint CompleteVersionValueWindows()
    {
        uint value = 0;

        value = MAJOR_WINDOWS;

        value <<= 8;

        value |= MINOR_WINDOWS;

        value <<= 16;

        value |= BUILD;

        return value;

    }

    public static uint CompleteVersionValueMacOSX()
    {
        uint value = 0;

        value = MAJOR_MACOSX;

        value <<= 8;

        value |= MINOR_MACOSX;

        value <<= 16;

        value |= BUILD;

        return value;

    }

    public static uint CompleteVersionValueWeb()
    {
        uint value = 0;

        value = MAJOR_WEB;

        value <<= 8;

        value |= MINOR_WEB;

        value <<= 16;

        value |= BUILD;

        return value;

    }

    public static string VersionString()
    {
        string value = string.Empty;

        // Gives "1.35" for the current constants, with no build part.
        value = System.Convert.ToString(MAJOR) + "." + System.Convert.ToString(MINOR);

        return value;
    }

    public static string VersionStringAndroid()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_ANDROID) + "." + System.Convert.ToString(MINOR_ANDROID);

        return value;
    }

    public static string VersionStringiOS()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_iOS) + "." + System.Convert.ToString(MINOR_iOS);

        return value;
    }

    public static string VersionStringWindows()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_WINDOWS) + "." + System.Convert.ToString(MINOR_WINDOWS);

        return value;
    }

    public static string VersionStringMacOSX()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_MACOSX) + "." + System.Convert.ToString(MINOR_MACOSX);

        return value;
    }

    public static string VersionStringWeb()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_WEB) + "." + System.Convert.ToString(MINOR_WEB);

        return value;
    }

    public static string CompleteVersionString()
    {
        string value = string.Empty;

        // Gives "1.35.0", and this three-part form is the one SplitVersion accepts.
        value = System.Convert.ToString(MAJOR) + "." + System.Convert.ToString(MINOR) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static string CompleteVersionStringAndroid()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_ANDROID) + "." + System.Convert.ToString(MINOR_ANDROID) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static string CompleteVersionStringiOS()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_iOS) + "." + System.Convert.ToString(MINOR_iOS) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static string CompleteVersionStringWindows()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_WINDOWS) + "." + System.Convert.ToString(MINOR_WINDOWS) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static string CompleteVersionStringMacOSX()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_MACOSX) + "." + System.Convert.ToString(MINOR_MACOSX) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static string CompleteVersionStringWeb()
    {
        string value = string.Empty;

        value = System.Convert.ToString(MAJOR_WEB) + "." + System.Convert.ToString(MINOR_WEB) + "." + System.Convert.ToString(BUILD);

        return value;
    }

    public static bool SplitVersion(string Value, out uint Major, out uint Minor, out uint Build)
    {
        // Outputs are zeroed first so a false return leaves all three at 0.
        Major = 0;
        Minor = 0;
        Build = 0;

        // A null Value throws here rather than returning false.
        string[] versions = Value.Split('.');

        // "1.35" yields two parts and returns false, while parts beyond the third are ignored.
        if (versions.Length < 3) 
        {
            return false;
        }

        // Convert.ToUInt32 throws FormatException on an empty or non-numeric part and
        // OverflowException on a negative or too-large one, instead of returning false.
        Major = System.Convert.ToUInt32(versions[0]);
        Minor = System.Convert.ToUInt32(versions[1]);
        Build = System.Convert.ToUInt32(versions[2]);

        return true;
    }
}
