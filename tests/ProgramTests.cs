/*
 * Runs the program's entry point against a temporary designer file and checks both the exit code
 * and the rewritten text.
 */
using DBDesignerGenerator.DBObject;
using System.IO;
using Xunit;

public class ProgramTests
{
    static int Run(string path)
    {
        // The path is passed as the only command-line argument, and the returned value is read as
        // the exit code.
        return (int)typeof(Utility).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });
    }

    [Fact]
    public void GuardsListedSettersOnce()
    {
        string setterStart = " : EntityObject\r\n{\r\n    set\r\n    {";
        string changingCall = "\r\n        OnnameChanging(value);\r\n    }\r\n}\r\n";
        string unlistedModel = "partial class other" + setterStart + changingCall;
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "partial class tmspatient" + setterStart + changingCall + unlistedModel);
        Assert.Equal(0, Run(path));
        // A second run must leave the file unchanged, which proves that the guard is added only
        // once.
        Assert.Equal(0, Run(path));
        Assert.Equal("partial class tmspatient" + setterStart + "\r\n        if (_name == value) return;" + changingCall + unlistedModel,
            File.ReadAllText(path));
    }

    [Fact]
    public void MissingFileFails()
    {
        // A path that cannot be read is expected to give exit code -1.
        Assert.Equal(-1, Run("/no/such/file"));
    }
}
