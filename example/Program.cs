using System;
using GarreLix.Code.Generators;

namespace Example
{
    // Does a host program's part: creates the generator in a domain of its own, shows the dialog
    // and prints what it collected. Arguments: [resource directory] [output directory].
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            AppDomain domain = AppDomain.CreateDomain("Generators");
            AssemblyInfoProb info = (AssemblyInfoProb)domain.CreateInstanceAndUnwrap(
                typeof(AssemblyInfoProb).Assembly.FullName, typeof(AssemblyInfoProb).FullName);
            if (args.Length > 0) info.WorkingDir = args[0];
            if (args.Length > 1) info.OutputDir = args[1];

            Console.WriteLine("DialogResult: " + info.ShowDialog());
            Console.WriteLine("IsCanceled: " + info.IsCanceled);
            Console.WriteLine("MasterAssembly: " + info.MasterAssembly);
            Console.WriteLine("Version: " + info.Version);
            Console.WriteLine("RuntimeVersion: " + info.RuntimeVersion);
            Console.WriteLine("OtherOptions: " + info.OtherOptions);
            Console.WriteLine("WorkingDir: " + info.WorkingDir);
            Console.WriteLine("OutputDir: " + info.OutputDir);
        }
    }
}
