// Stand-in for the parts of the Visual Basic runtime (Microsoft.VisualBasic.dll) that src/ calls,
// which Debian's Mono does not ship. Only those members are here.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualBasic
{

    public enum AppWinStyle
    {
        MinimizedNoFocus = 6
    }

    public static class Interaction
    {

        // The command line after the program's name, as Windows hands it over: file names in double quotes.
        public static string Command()
        {
            return string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Select(a => a.StartsWith("-") ? a : "\"" + a + "\""));
        }

        // Runs PathName through the command interpreter; Style does nothing here.
        public static int Shell(string PathName, AppWinStyle Style, bool Wait)
        {
            Process prc = Process.Start(new ProcessStartInfo("cmd", "/c \"" + PathName + "\"") { UseShellExecute = false });
            if (!Wait)
            {
                return prc.Id;
            }
            prc.WaitForExit();
            return 0;
        }
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{

    public class AssemblyInfo
    {
        public string DirectoryPath
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
        }
    }

    public class ConsoleApplicationBase
    {
        public AssemblyInfo Info { get; } = new AssemblyInfo();
    }
}

namespace Microsoft.VisualBasic.Devices
{

    public class FileSystemProxy
    {
        public void DeleteFile(string file)
        {
            File.Delete(file);
        }
    }

    public class Computer
    {
        public FileSystemProxy FileSystem { get; } = new FileSystemProxy();
    }
}
