/*
 * Rewrites a generated designer file in place, adding an equality guard before change
 * notifications in setters of chosen partial classes. The text is cut at each "partial class "
 * marker, only chunks whose name is listed are edited, and the same marker rejoins them.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace DBDesignerGenerator.DBObject
{
    public static class Utility
    {
        // Puts "if (_<Prop> == value) return;" before each unguarded On<Prop>Changing(value) of the listed classes.
        public static void UpdateDBDesigner(string dbDesignerPath, string[] dataModels)
        {
            string[] parts = File.ReadAllText(dbDesignerPath).Split("partial class ");
            // Index 0 holds the text before the first class and is never edited.
            for (int i = 1; i < parts.Length; i++)
            {
                // The class name is the text up to the first space, so "tmspatient : EntityObject"
                // gives "tmspatient", matched exactly and case-sensitively.
                if (Array.IndexOf(dataModels, parts[i].Split(' ')[0]) >= 0)
                {
                    // Only a call right after "set {" matches, so reruns add nothing;
                    // OnnameChanging(value) gains "if (_name == value) return;" at the same
                    // indent.
                    parts[i] = Regex.Replace(parts[i], @"(?<=set\s*\{)(\r?\n *)On(\w+)Changing\(value\);",
                        "$1if (_$2 == value) return;$1On$2Changing(value);");
                }
            }
            File.WriteAllText(dbDesignerPath, string.Join("partial class ", parts));
        }
    }
}
