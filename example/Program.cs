// Prints every platform's version forms and LOCATION, then reads each argument back with SplitVersion.
var platforms = new (string Name, string Short, string Complete, uint Value, uint CompleteValue)[]
{
    ("Default", DHVersion.VersionString(), DHVersion.CompleteVersionString(), DHVersion.VersionValue(), DHVersion.CompleteVersionValue()),
    ("Android", DHVersion.VersionStringAndroid(), DHVersion.CompleteVersionStringAndroid(), DHVersion.VersionValueAndroid(), DHVersion.CompleteVersionValueAndroid()),
    ("iOS", DHVersion.VersionStringiOS(), DHVersion.CompleteVersionStringiOS(), DHVersion.VersionValueiOS(), DHVersion.CompleteVersionValueiOS()),
    ("Windows", DHVersion.VersionStringWindows(), DHVersion.CompleteVersionStringWindows(), DHVersion.VersionValueWindows(), DHVersion.CompleteVersionValueWindows()),
    ("MacOSX", DHVersion.VersionStringMacOSX(), DHVersion.CompleteVersionStringMacOSX(), DHVersion.VersionValueMacOSX(), DHVersion.CompleteVersionValueMacOSX()),
    ("Web", DHVersion.VersionStringWeb(), DHVersion.CompleteVersionStringWeb(), DHVersion.VersionValueWeb(), DHVersion.CompleteVersionValueWeb()),
};

// Rows print in the array's order, and the tuple element names let each field be read by name.
foreach (var p in platforms)
{
    Console.WriteLine($"{p.Name}: {p.Short} {p.Complete} {p.Value} {p.CompleteValue}");
}

// There is a single LOCATION rather than one per platform, so it is printed once after the table.
Console.WriteLine($"Location: {DHVersion.LOCATION}");

// With no arguments the program ends after printing the table.
foreach (var arg in args)
{
    // The tests expect a bad part such as "1..0" to throw rather than return false, and nothing
    // here catches that, so such an argument stops the loop.
    bool split = DHVersion.SplitVersion(arg, out uint major, out uint minor, out uint build);
    // When split is false the tests expect all three outputs to be zero, so "1.35" prints "1.35:
    // False 0 0 0".
    Console.WriteLine($"{arg}: {split} {major} {minor} {build}");
}
