using System;
using System.IO;
using System.Reflection;

namespace AutoScale.Tests
{
    /// <summary>
    /// Base of every test class. The program joins file names straight onto its base folder, which
    /// ends with '/' when the program starts; under Mono the folder of xunit's test domain does not,
    /// so it is given one here.
    /// </summary>
    public abstract class ProgramFolder
    {
        static ProgramFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!folder.EndsWith("/") && !folder.EndsWith("\\") && setup != null)
                ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = folder + Path.DirectorySeparatorChar;
        }
    }
}
