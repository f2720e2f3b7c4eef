/*
 * Command-line entry point that picks a designer file path, then hands it with a fixed list of
 * model names to Utility.UpdateDBDesigner. It prints a progress line before and after the call,
 * and turns any exception into a printed message and exit code -1.
 */
using System;
using DBDesignerGenerator.DBObject;

namespace DBDesignerGenerator
{
    class Program
    {
        static int Main(string[] args)
        {
            string dbDesignerPath;
            try
            {
                dbDesignerPath = string.Empty;
                // Exactly one non-blank argument is used as the path only if that file exists; a
                // single argument naming a missing file leaves the path empty. Zero or several
                // arguments fall back to the built-in default path.
                if (args.Length == 1 &&  
                    !String.IsNullOrWhiteSpace(args[0])
                    )
                {
                    if (System.IO.File.Exists(args[0]))
                    {
                        dbDesignerPath = args[0];
                    }
                }
                else
                {
                    dbDesignerPath = @"D:\RT_TMS\MAIN\Features\Projects\RENVORA.RT.Framework.DBWrapper\RTDBModel.Designer.cs";
                }

                // The fixed set of model names handed to the update; the blank lines only group
                // them visually.
                string[] dataModels = new string[] {
                    ("tmsdeliverybeamgroup"),
                    ("tmstreatmentbeam"),
                    ("tmscontrolpoint"),
                    
                    ("tmsbeamrecord"),
                    ("tmscontrolpointrecord"),
                    
                    ("tmsprescription"),
                    ("tmspatient"),
                    ("tmssite")
                };

                Console.WriteLine("Rewrite DBModelDesigner-------------------------------------------------------");
                DBDesignerGenerator.DBObject.Utility.UpdateDBDesigner(dbDesignerPath, dataModels);
                Console.WriteLine("Code Generated----------------------------------------------------------------");
            }
            catch (Exception e)
            {
                Console.WriteLine( e.Message );
                // Any failure, including one thrown by the update, is reported only by its message
                // and exit code -1. Exit code 0 means the update returned normally.
                return -1;
            }
            return 0;
        }
    }
}
