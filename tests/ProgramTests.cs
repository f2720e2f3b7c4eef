using DBDesignerGenerator.DBObject;
using System.IO;
using Xunit;

public class ProgramTests
{
    static int Run(string path)
    {
        return (int)typeof(Utility).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });
    }

    [Fact]
    public void GuardsListedSettersOnce()
    {
        string set = " : EntityObject\r\n{\r\n    set\r\n    {";
        string call = "\r\n        OnnameChanging(value);\r\n    }\r\n}\r\n";
        string other = "partial class other" + set + call;
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "partial class tmspatient" + set + call + other);
        Assert.Equal(0, Run(path));
        Assert.Equal(0, Run(path));
        Assert.Equal("partial class tmspatient" + set + "\r\n        if (_name == value) return;" + call + other,
            File.ReadAllText(path));
    }

    [Fact]
    public void MissingFileFails()
    {
        Assert.Equal(-1, Run("/no/such/file"));
    }
}
