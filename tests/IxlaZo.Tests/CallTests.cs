/*
 * Exercises IxlaZo's helpers: a torque heat map drawn through reflection on Chart, the gear and
 * economic-speed lookups, the login file, the score lookup, the gear-share sums and the zip
 * routines. Each file test works in its own new temp folder from TempDir, so tests share no files.
 * HeatMap and Lines work as a pair: a map drawn with a null engine is the baseline, and Lines
 * counts only the pixels that differ from it, sorted by colour. Calls that need the window loop go
 * through Ui.Run or Ui.Call, and Ui.Run's ui.Messages collects the messages shown meanwhile.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using IxlaZo.Class;
using Xunit;

namespace IxlaZo.Tests
{
    public class CallTests
    {
        static string TempDir()
        {
            // The GUID in "N" form is 32 hex digits with no dashes, so each call gets a new
            // folder. The folders are left in place after the run.
            string dir = Path.Combine(Path.GetTempPath(), "ixlazo-calls-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The torque heat map of the trip drawn for an engine; null: no full-load curve.</summary>
        static Bitmap HeatMap(string fdj)
        {
            // Chart is looked up by name in the assembly that holds Comm and is built with one
            // empty-string constructor argument, so its properties are set by reflection as well.
            object chart = Activator.CreateInstance(typeof(Comm).Assembly.GetType("IxlaZo.Class.Chart"), "");
            // For null, FDJ falls back to MC11.44 while WTX gets null as it is, so the baseline
            // keeps MC11.44 as its engine.
            chart.GetType().GetProperty("FDJ").SetValue(chart, fdj ?? "MC11.44");
            chart.GetType().GetProperty("WTX").SetValue(chart, fdj);
            chart.GetType().GetProperty("CanKaoNiuju").SetValue(chart, 2100);
            // DrawAllChart draws the trip's torque/rpm table into this 900×600 Pictrue2, and the
            // result is read back from pb.Image.
            Pictrue2 pb = new Pictrue2 { Width = 900, Height = 600 };
            Ui.Call(chart, "DrawAllChart", pb, Trip.Make().Niuju_ZhuansuData);
            return (Bitmap)pb.Image;
        }

        /// <summary>Pixels changed from the plain map: green ones (full-load curve), orange ones (fuel contours).</summary>
        static int[] Lines(Bitmap map, Bitmap plain)
        {
            // The loop walks map's bounds and reads plain at the same point, so both bitmaps must
            // be the same size. Skipping pixels equal to the baseline leaves out everything the
            // maps share.
            int green = 0, orange = 0;
            for (int x = 0; x < map.Width; x++)
                for (int y = 0; y < map.Height; y++)
                {
                    Color c = map.GetPixel(x, y);
                    if (c == plain.GetPixel(x, y)) continue;
                    // A green pixel needs G above 90 with R and B under 80, e.g. (0,128,0); an
                    // orange one needs R above 220, G from 71 to 139 and B under 60, e.g.
                    // (255,100,0). Green needs R under 80 and orange needs R above 220, so no
                    // pixel counts in both.
                    if (c.G > 90 && c.R < 80 && c.B < 80) green++;
                    if (c.R > 220 && c.G > 70 && c.G < 140 && c.B < 60) orange++;
                }
            return new[] { green, orange };
        }

        [Fact]
        public void TorqueHeatMapShowsFullLoadCurveAndFuelContoursOfTheEngine()
        {
            // There are four maps: the null baseline, MC11.44 (expected to have a curve and
            // contours), D10.38 (a curve but no contours) and XX99.99, an unknown engine.
            Bitmap plain = HeatMap(null), mc11 = HeatMap("MC11.44"), d10 = HeatMap("D10.38"), none = HeatMap("XX99.99");
            Assert.NotNull(plain);
            int[] m = Lines(mc11, plain), d = Lines(d10, plain), n = Lines(none, plain);
            // 300 changed pixels is the least that counts as a drawn line.
            Assert.True(m[0] > 300 && m[1] > 300, "MC11.44: " + m[0] + " curve, " + m[1] + " contour pixels");
            Assert.True(d[0] > 300 && d[1] == 0, "D10.38: " + d[0] + " curve, " + d[1] + " contour pixels");
            // The unknown engine must add no green and no orange pixel at all.
            Assert.Equal(new[] { 0, 0 }, n);
        }

        [Fact]
        public void BestGearAndEconomicSpeedComeFromTheGearbox()
        {
            // 12JSD200T, tyre radius 0.5 m, axle 4.11: 11th gear spans 39.4-46.6 km/h at 1100-1300 rpm.
            Assert.Equal(11, Comm3.GetZjDangW(40, "12JSD200T", 0.5, 4.11, 1100, 1300));
            // At 80 km/h the expected gear is the 12th.
            Assert.Equal(12, Comm3.GetZjDangW(80, "12JSD200T", 0.5, 4.11, 1100, 1300));
            // below 1st gear's span (3.2-3.8 km/h) no gear is advised
            Assert.Equal(0, Comm3.GetZjDangW(2, "12JSD200T", 0.5, 4.11, 1100, 1300));
            // A null or unknown gearbox name must give 0 rather than throw.
            Assert.Equal(0, Comm3.GetZjDangW(40, null, 0.5, 4.11, 1100, 1300));
            Assert.Equal(0, Comm3.GetZjDangW(40, "NOSUCHBOX", 0.5, 4.11, 1100, 1300));
            // 57.33 equals 2π × 0.5 m × 1250 rpm × 60 / 1000 / 4.11, which is 235.6 km/h / 4.11.
            // The last argument 2 compares to two decimal places.
            Assert.Equal(57.33, Comm3.GetZjChesu(1250, "12JSD200T", 0.5, 4.11), 2);
            Assert.Equal(0, Comm3.GetZjChesu(1250, null, 0.5, 4.11));
        }

        [Fact]
        public void LoginFileRoundTrips()
        {
            string file = Path.Combine(TempDir(), "user.xml");
            // A Chinese user id and a password holding < & > ' " and a space check that the file
            // keeps non-ASCII text and escapes markup characters both ways.
            Comm3.SaveFiles(new Comm3.UserInfo { Userid = "张三", Pw = "p<&>'\"w 1" }, file);
            Comm3.UserInfo back = Comm3.ReadFiles(file);
            Assert.Equal("张三", back.Userid);
            Assert.Equal("p<&>'\"w 1", back.Pw);
        }

        [Fact]
        public void ScoreIsLookedUpAtRoundedTorqueAndRpm()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("nj", typeof(int));
            dt.Columns.Add("fenshu", typeof(string));
            dt.Columns.Add("zs", typeof(int));
            // nj is the torque, fenshu the score kept as a string, and zs the rpm.
            dt.Rows.Add(70, "4", 1200);
            dt.Rows.Add(60, " ", 1300);
            // 72 and 1180 must round onto the stored 70 and 1200, whose score "4" becomes 4.
            Assert.Equal(4, Comm3.GetFenShu(dt, 72, 1180));
            // A blank score string must give 0.
            Assert.Equal(0, Comm3.GetFenShu(dt, 60, 1300));
            // No row at torque 90 also gives 0.
            Assert.Equal(0, Comm3.GetFenShu(dt, 90, 1200));
        }

        [Fact]
        public void GearSharesSumTheTimeBelowEachStep()
        {
            // The keys are decimals, so the lookups below must use decimal literals too; a boxed
            // double 1.2 is a different Hashtable key. Each expected value is the total time of
            // all smaller gears: 3.5 gets 10+20+30 = 60, and 1.2 gets the 10 of 0.5.
            Hashtable dw = new Hashtable { { 0.5m, 10 }, { 1.2m, 20 }, { 3m, 30 }, { 3.5m, 40 } };
            Hashtable r = new Comm2().JiSuanDangWei(dw, 1);
            Assert.Equal(2, r.Count);
            Assert.Equal(10, r[1.2m]);
            Assert.Equal(60, r[3.5m]);
            // the step is the caller's: with 2, 1.5 is passed over on the way to 2.5
            r = new Comm2().JiSuanDangWei(new Hashtable { { 1m, 10 }, { 1.5m, 20 }, { 2.5m, 30 }, { 6m, 40 } }, 2);
            Assert.Equal(new[] { 2.5m, 6m }, r.Keys.Cast<decimal>().OrderBy(k => k));
            Assert.Equal(30, r[2.5m]);
            Assert.Equal(60, r[6m]);
            // whole-number gears, one apart: the smallest has nothing below it, the rest still count
            r = new Comm2().JiSuanDangWei(new Hashtable { { 1m, 10 }, { 2m, 20 }, { 3m, 30 } }, 1);
            Assert.Equal(new[] { 2m, 3m }, r.Keys.Cast<decimal>().OrderBy(k => k));
            Assert.Equal(30, r[3m]);
        }

        /// <summary>
        /// A real file that reports CanSeek as false, so ZipOutputStream cannot go back over what
        /// it has written.
        /// </summary>
        class Unseekable : FileStream
        {
            public Unseekable(string path) : base(path, FileMode.Create) { }
            public override bool CanSeek { get { return false; } }
        }

        [Fact]
        public void ZipAndUnzipRoundTrip()
        {
            // The output folders end in "/" because the file paths below are built by plain
            // concatenation.
            string dir = TempDir(), src = Path.Combine(dir, "src"), out1 = Path.Combine(dir, "o1") + "/", out2 = Path.Combine(dir, "o2") + "/";
            Directory.CreateDirectory(src);
            // 3000 lines of "行 i" come to 25,889 UTF-8 bytes (4 bytes for 行 and the space, 10,890
            // digits, 2,999 newlines). That is many times 2048.
            byte[] big = Encoding.UTF8.GetBytes(string.Join("\n", Enumerable.Range(0, 3000).Select(i => "行 " + i)));
            File.WriteAllBytes(Path.Combine(src, "a.txt"), big);
            File.WriteAllText(Path.Combine(src, "b.dat"), "乙 b");
            string a = Path.Combine(src, "a.txt"), b = Path.Combine(src, "b.dat");

            ZipClass.ZipFile(a, Path.Combine(dir, "plain.zip"), 6, 2048);
            ZipClass.UnZip(new[] { Path.Combine(dir, "plain.zip"), out1 });
            // A single zipped file is expected back under the entry name ZippedFile, not a.txt.
            Assert.Equal(big, File.ReadAllBytes(out1 + "ZippedFile"));
            ZipClass.ZipFile(a, Path.Combine(dir, "pw.zip"), 6, 2048, "secret");
            ZipClass.UnZip(new[] { Path.Combine(dir, "pw.zip"), out2 }, "secret");
            Assert.Equal(big, File.ReadAllBytes(out2 + "ZippedFile"));
            // an archive written as a stream has each entry's sizes after its data, unknown until it is read
            using (ZipOutputStream zos = new ZipOutputStream(new Unseekable(Path.Combine(dir, "stream.zip"))))
            {
                zos.PutNextEntry(new ZipEntry("a.txt"));
                zos.Write(big, 0, big.Length);
            }
            Assert.Equal(big, ZipClass.UnZipXFile(Path.Combine(dir, "stream.zip"), null, "a.txt"));

            // The folder's files are expected under their bare names, a.txt and b.dat.
            ZipClass.ZipFileMain(new[] { src, Path.Combine(dir, "main.zip") });
            Assert.Equal(big, ZipClass.UnZipXFile(Path.Combine(dir, "main.zip"), null, "a.txt"));
            Assert.Equal("乙 b", Encoding.UTF8.GetString(ZipClass.UnZipXFile(Path.Combine(dir, "main.zip"), null, "b.dat")));

            // The return value is expected to be the count of files added, here 2.
            Assert.Equal(2, ZipClass.ZipMultiFile(Path.Combine(dir, "multi.zip"), new[] { a, b }, "x", "pw2", ZipClass.CompressLevel.Best));
            ZipClass.UnZip(new[] { Path.Combine(dir, "multi.zip"), out1 }, "pw2");
            Assert.Equal(big, File.ReadAllBytes(out1 + "a.txt"));
            Assert.Equal("乙 b", File.ReadAllText(out1 + "b.dat"));
            Assert.Equal(big, ZipClass.UnZipXFile(Path.Combine(dir, "multi.zip"), "pw2", "a.txt"));
        }

        [Fact]
        public void ZipMultiFileStopsAtAMissingFileAndSaysWhich()
        {
            string dir = TempDir(), a = Path.Combine(dir, "a.txt"), missing = Path.Combine(dir, "gone.txt"), zip = Path.Combine(dir, "m.zip");
            File.WriteAllText(a, "甲");
            Ui.Run(ui =>
            {
                // The same file comes both before and after the missing one. The count of 1 shows
                // that zipping stops at the missing file, so the second a.txt is never added.
                Assert.Equal(1, ZipClass.ZipMultiFile(zip, new[] { a, missing, a }, "", null, ZipClass.CompressLevel.Level6));
                Assert.Contains(ui.Messages, m => m.Contains(missing));
            });
            // What was written before the stop must still open as a valid archive.
            Assert.Equal("甲", Encoding.UTF8.GetString(ZipClass.UnZipXFile(zip, null, "a.txt")));
        }

        [Fact]
        public void UnzipWritesNoEntryOutsideTheTargetFolder()
        {
            string dir = TempDir(), zip = Path.Combine(dir, "evil.zip"), target = Path.Combine(dir, "out") + "/";
            // A null NameTransform leaves the entry names as given, so the archive really holds
            // ../evil.txt.
            using (ZipOutputStream zos = new ZipOutputStream(File.Create(zip)) { NameTransform = null })
            {
                foreach (string name in new[] { "../evil.txt", "good.txt", "sub/deep.txt" })
                {
                    zos.PutNextEntry(new ZipEntry(name));
                    byte[] data = Encoding.UTF8.GetBytes(name);
                    zos.Write(data, 0, data.Length);
                }
            }
            ZipClass.UnZip(new[] { zip, target });
            Assert.Equal("good.txt", File.ReadAllText(target + "good.txt"));
            Assert.Equal("sub/deep.txt", File.ReadAllText(target + "sub/deep.txt"));
            Directory.Delete(target, true);
            // The call is run again through the overload that takes a password (null), so both
            // entry points are checked.
            ZipClass.UnZip(new[] { zip, target }, null);
            Assert.Equal("good.txt", File.ReadAllText(target + "good.txt"));
            Assert.Equal("sub/deep.txt", File.ReadAllText(target + "sub/deep.txt"));
            // ../evil.txt would have landed in dir, one level above the target.
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
            // a failure reaches the caller
            Assert.Throws<FileNotFoundException>(() => ZipClass.UnZip(new[] { Path.Combine(dir, "gone.zip"), target }));
        }
    }
}
