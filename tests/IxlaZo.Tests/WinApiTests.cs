/*
 * Checks the program's platform helpers against this machine. The internal ini class must keep
 * strings and integers and fall back to defaults, DataShow must take its steps from Config.ini
 * beside the executable, SystemIconsImageList must cache icons, and ZipClass must report this
 * machine's hardware ids. The Config.ini test rewrites the shared file and puts back its exact
 * bytes afterwards. The tests that need a window run through Ui.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxlaZo.Class;
using Xunit;

namespace IxlaZo.Tests
{
    public class WinApiTests
    {
        [Fact]
        public void IniFileKeepsStringsAndNumbers()
        {
            // The program's ini class is internal; it is called as the program calls it.
            object ini = Activator.CreateInstance(typeof(Comm).Assembly.GetType("IxlaZo.Class.ini"));
            // The path is joined with a backslash, as the program writes it; the slash form lets
            // GetDirectoryName find the folder where '/' is the separator.
            string file = Path.Combine(Path.GetTempPath(), "ixlazo-" + Guid.NewGuid().ToString("N")) + "\\t.ini";
            Directory.CreateDirectory(Path.GetDirectoryName(file.Replace('\\', '/')));
            // The first value holds a space and an '=' and is then overwritten, so the read below
            // must return only the last value written.
            Ui.Call(ini, "setProfile", "Thread", "name", "车速 a=b", file);
            Ui.Call(ini, "setValInt", "Thread", "step", 42, file);
            Ui.Call(ini, "setProfile", "Thread", "name", "转速", file);
            Assert.Equal("转速", Ui.Call(ini, "GetValString", "Thread", "name", "x", file));
            Assert.Equal(42, Ui.Call(ini, "GetValInt", "Thread", "step", 7, file));
            // A missing key in an existing section yields the given default, and a missing section
            // does the same for integers.
            Assert.Equal("x", Ui.Call(ini, "GetValString", "Thread", "none", "x", file));
            Assert.Equal(7, Ui.Call(ini, "GetValInt", "Other", "step", 7, file));
        }

        [Fact]
        public void WindowTakesItsStepsFromConfigIni()
        {
            string config = Path.Combine(Application.StartupPath, "Config.ini");
            // The raw bytes are kept so the restore in the finally block leaves the file exactly
            // as it was, encoding included.
            byte[] kept = File.ReadAllBytes(config);
            try
            {
                string text = File.ReadAllText(config);
                // (?m) makes ^ and $ match at each line, so only the whole zhuansu and pinlv lines
                // are replaced.
                text = Regex.Replace(text, "(?m)^zhuansu=.*$", "zhuansu=100");
                text = Regex.Replace(text, "(?m)^pinlv=.*$", "pinlv=10");
                File.WriteAllText(config, text);
                Ui.Run(ui =>
                {
                    DataShow ds = new DataShow();
                    ds.Show();
                    Assert.Equal(100m, Ui.Get<decimal>(ds, "xs_zhuansu"));
                    // A frequency of 10 must give a period of 1/10 = 0.1.
                    Assert.Equal(0.1m, Ui.Get<decimal>(ds, "xs_zhouqi"));
                    Assert.Empty(ui.Messages);
                });
            }
            finally
            {
                File.WriteAllBytes(config, kept);
            }
        }

        [Fact]
        public void FileIconsAreCachedPerExtensionAndPerProgram()
        {
            Ui.Run(ui =>
            {
                using (SystemIconsImageList icons = new SystemIconsImageList())
                {
                    // A second .txt in another folder gets index 0 again, so icons are shared per
                    // extension.
                    Assert.Equal(0, icons.GetIconIndex("/tmp/a.txt"));
                    Assert.Equal(1, icons.GetIconIndex("/tmp/b.can"));
                    Assert.Equal(0, icons.GetIconIndex("/x/other.txt"));
                    // Executables are cached by file name instead: IxlaZo.exe in two folders
                    // shares index 2, while setup.exe gets its own.
                    Assert.Equal(2, icons.GetIconIndex("/tmp/IxlaZo.exe"));
                    Assert.Equal(3, icons.GetIconIndex("/tmp/setup.exe"));
                    Assert.Equal(1, icons.GetIconIndex("/x/c.can", DriveType.Fixed));
                    Assert.Equal(4, icons.GetIconIndex("/tmp/d.xls", DriveType.Fixed));
                    Assert.Equal(2, icons.GetIconIndex("/y/IxlaZo.exe", DriveType.Fixed));
                    // Both lists grow together, one entry per cache key, five in all.
                    Assert.Equal(5, icons.SmallIconsImageList.Images.Count);
                    Assert.Equal(5, icons.LargeIconsImageList.Images.Count);
                    Assert.Equal(".xls", icons.LargeIconsImageList.Images.Keys[4]);
                    Assert.Equal("setup.exe", icons.SmallIconsImageList.Images.Keys[3]);
                }
            });
        }

        [Fact]
        public void HardwareIdsDescribeThisMachine()
        {
            // Each non-loopback interface with a unicast address gives its MAC as two-digit
            // uppercase hex joined by colons; empty addresses are dropped.
            string[] expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetIPProperties().UnicastAddresses.Count > 0)
                .Select(n => string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))))
                .Where(m => m != "").ToArray();
            Assert.NotEmpty(expected);
            Assert.Equal(expected, ZipClass.GetMacInfo());
            Assert.NotNull(ZipClass.GetCupInfo());
            Assert.NotNull(ZipClass.GetDiskInfo());
            Assert.NotEqual("unknow", ZipClass.GetDiskID());
        }
    }
}
