using System.IO;
using Microsoft.Win32;

namespace Agilent.Vee.Helper
{
    static class Program
    {
        static void Main(string[] args)
        {
            // Registry keys
            string IOMONEXENAME = "IOMonitor.exe";
            string IOLIBBASE = Registry.LocalMachine.ToString() + @"\SOFTWARE\Agilent\IO Libraries\CurrentVersion";

            // Look for IO Monitor exe
            var path = (string)Registry.GetValue(IOLIBBASE, "BaseDir", string.Empty);
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(path, IOMONEXENAME);
                if (File.Exists(path))
                {
                    // IO Monitor location
                    StreamWriter sw = new StreamWriter(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "IOMon.txt"), false);
                    sw.WriteLine(path);
                    sw.Close();
                    // Success: Return 1
                    System.Environment.Exit(1);
                }
            }

            // Fail: Return 0
            System.Environment.Exit(0);
        }
    }
}
