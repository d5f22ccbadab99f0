/*
 * Builds, in memory, a 600-sample MC11.44 trip and the distribution tables that the DataShow
 * window reads. Handed and Saved then drive that window, which saves the trip as a .can file. Make
 * computes every row from i alone, so each call gives the same data. Heat and Row count the rows
 * that fall exactly on each bin. Saved keeps its path in a static field and reuses the file while
 * it exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxlaZo.Class;

namespace IxlaZo.Tests
{
    /// <summary>
    /// A short afternoon trip of an MC11 truck, built as the program's own import would leave it,
    /// and saved as a .can by the window's Save button.
    /// </summary>
    public static class Trip
    {
        /// <summary>
        /// At 0.2 s a sample, 600 samples span 120 s. That matches EndDateTime (Samples / 5
        /// seconds) and PinLV.
        /// </summary>
        public const int Samples = 600;
        public static readonly DateTime Begin = new DateTime(2026, 5, 6, 14, 30, 0);

        public static Project Make()
        {
            Project pro = new Project();
            pro.FDJ = "MC11.44";
            pro.CJH = "LZZ1BLSJ7KD000001";
            pro.CPH = "鲁A12345";
            pro.BeginDateTime = Begin;
            pro.EndDateTime = Begin.AddSeconds(Samples / 5);
            pro.CanKaoNiuJu = 2100;
            pro.PinLV = 0.2;
            pro.OldData = Comm.CreateOldData(new DataTable());
            double fuel = 0, km = 0;
            for (int i = 0; i < Samples; i++)
            {
                DataRow dr = pro.OldData.NewRow();
                double t = i * 0.2;
                // For the first 50 samples (10 s) the truck stands. After that it gains 1 km/h
                // every 5 samples and reaches the cap of 80 at i = 450.
                int speed = i < 50 ? 0 : Math.Min(80, (i - 50) / 5);
                // The idle speed is 600 rpm. While moving, the rpm runs from 1000 to 1899, e.g. i
                // = 100 gives 1000 + 700 = 1700.
                int rpm = speed == 0 ? 600 : 1000 + (i * 7) % 900;
                // The pedal is at 100 for i from 200 to 259 (12 s of full throttle). Otherwise it
                // is 0 when standing and (i*3)%80, from 0 to 79, when moving.
                int pedal = i >= 200 && i < 260 ? 100 : (speed == 0 ? 0 : (i * 3) % 80);
                int torque = speed == 0 ? 5 : pedal;
                fuel += 0.002 + torque * 0.0001;
                // Each sample adds speed in km/h × 0.2 s / 3600 s to the kilometres.
                km += speed / 3600.0 * 0.2;
                dr["日期"] = Begin.AddSeconds(t);
                dr["时间"] = t;
                dr["车速"] = speed;
                dr["转速"] = rpm;
                dr["扭矩"] = torque;
                // This is integer arithmetic that truncates. The largest product, 1899 × 100 ×
                // 2100 = 398,790,000, stays within int range. Example: 1700 rpm at 100 gives
                // 3,570,000 / 9550 = 373.
                dr["功率"] = rpm * torque * 2100 / 100 / 9550;
                dr["踏板"] = pedal;
                dr["油耗"] = Math.Round(fuel, 3);
                dr["里程"] = Math.Round(km, 3);
                dr["海拔"] = 100 + i / 10;
                // This fill runs before the rounded columns are written, so they overwrite its
                // zeros. Every column left unset, such as 档位 or 进气压力, stays 0, and those tables
                // count every row in bin 0.
                foreach (DataColumn c in pro.OldData.Columns)
                {
                    if (dr[c] == DBNull.Value) dr[c] = 0;
                }
                // Each value rounds down to its bin: speed 37 goes to 35, rpm 1749 to 1700, torque
                // 73 to 70, power 373 to 360, pedal 79 to 75.
                dr["圆整车速"] = speed / 5 * 5;
                dr["圆整转速"] = rpm / 50 * 50;
                dr["圆整扭矩"] = torque / 5 * 5;
                dr["圆整功率"] = Convert.ToInt32(dr["功率"]) / 20 * 20;
                dr["圆整踏板"] = pedal / 5 * 5;
                pro.OldData.Rows.Add(dr);
            }
            DataRow[] rows = pro.OldData.Select();
            // The bins are 0 plus 550 to 2400 in steps of 50, which makes 39 bins.
            int[] rpmBins = Enumerable.Range(0, 49).Select(k => k * 50).Where(k => k == 0 || k >= 550).ToArray();
            pro.Chesu_zhuansuData = Heat("车速", Steps(120, 5), rpmBins, rows, "圆整车速", "圆整转速");
            // The _NDS tables count only rows with speed above 0; the _NDS_NDT ones also need a
            // pedal above 0.
            pro.Chesu_zhuansuData_NDS = Heat("车速", Steps(120, 5), rpmBins, rows.Where(r => Convert.ToInt32(r["车速"]) > 0).ToArray(), "圆整车速", "圆整转速");
            pro.Chesu_zhuansuData_NDS_NDT = Heat("车速", Steps(120, 5), rpmBins, rows.Where(r => Convert.ToInt32(r["车速"]) > 0 && Convert.ToDouble(r["踏板"]) > 0).ToArray(), "圆整车速", "圆整转速");
            pro.Niuju_ZhuansuData = Heat("扭矩", Steps(130, 5), rpmBins, rows, "圆整扭矩", "圆整转速");
            pro.Niuju_ZhuansuData_NDS = Heat("扭矩", Steps(130, 5), rpmBins, rows.Where(r => Convert.ToInt32(r["车速"]) > 0).ToArray(), "圆整扭矩", "圆整转速");
            pro.NiuJu_zhuansuData_NDS_NDT = Heat("扭矩", Steps(130, 5), rpmBins, rows.Where(r => Convert.ToInt32(r["车速"]) > 0 && Convert.ToDouble(r["踏板"]) > 0).ToArray(), "圆整扭矩", "圆整转速");
            pro.gonglv_ZhuansuData = Heat("功率", Steps(500, 20), rpmBins, rows, "圆整功率", "圆整转速");
            pro.gonglv_ZhuansuData_NDS = Heat("功率", Steps(500, 20), rpmBins, rows.Where(r => Convert.ToInt32(r["车速"]) > 0).ToArray(), "圆整功率", "圆整转速");
            pro.Niuju_DangweiData = Heat("扭矩", Steps(130, 5), Enumerable.Range(0, 13).ToArray(), rows, "圆整扭矩", "档位");
            pro.ZhuanSu_JinQiCount = Heat("进气压力", Steps(300, 20), rpmBins, rows, "进气压力", "圆整转速");
            pro.Youmen_JiaSuDuData = Heat("加速度", Steps(10, 1), Steps(100, 5), rows, "加速度", "圆整踏板");
            pro.Zhuansu_Data = Row(rpmBins, rows, "圆整转速");
            pro.Chesu_Data = Row(Steps(120, 5), rows, "圆整车速");
            pro.TaBanCount = Row(Steps(100, 5), rows, "圆整踏板");
            pro.DangWeiFenBu = Row(Enumerable.Range(0, 13).ToArray(), rows, "档位");
            pro.ShunshiYouHao = Row(Steps(60, 3), rows, "瞬时油耗");
            pro.HSQ_NiuJu = Row(Steps(100, 5), rows, "缓速器扭矩");
            return pro;
        }

        static int[] Steps(int max, int step)
        {
            // Steps(120, 5) gives 0, 5, …, 120, which is 25 values. A max that is not a multiple
            // of step is cut down to the last whole step.
            return Enumerable.Range(0, max / step + 1).Select(k => k * step).ToArray();
        }

        /// <summary>A heat table: the label column, one column a bin, 合计, and a last total row; empty cells where nothing was counted, as the program leaves them.</summary>
        static DataTable Heat(string label, int[] rowBins, int[] colBins, DataRow[] rows, string rowColumn, string colColumn)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(label, typeof(int));
            foreach (int c in colBins) dt.Columns.Add(c.ToString(), typeof(int));
            dt.Columns.Add("合计", typeof(int));
            // The rows go from the highest bin down.
            foreach (int r in rowBins.Reverse())
            {
                DataRow dr = dt.NewRow();
                dr[0] = r;
                int sum = 0;
                foreach (int c in colBins)
                {
                    int n = rows.Count(s => Convert.ToInt32(s[rowColumn]) == r && Convert.ToInt32(s[colColumn]) == c);
                    // Cells with no hits stay DBNull. Rows whose values hit no bin are not counted
                    // anywhere.
                    if (n > 0) dr[c.ToString()] = n;
                    sum += n;
                }
                dr["合计"] = sum;
                dt.Rows.Add(dr);
            }
            DataRow total = dt.NewRow();
            // -1 marks the total row in the label column.
            total[0] = -1;
            // Starting from j = 1 skips the label column. Each column's sum, 合计 included, treats
            // an empty cell as 0. dt.Select() is taken before the total row is added, so that row
            // is not summed into itself.
            for (int j = 1; j < dt.Columns.Count; j++) total[j] = dt.Select().Sum(r => r[j] == DBNull.Value ? 0 : (int)r[j]);
            dt.Rows.Add(total);
            return dt;
        }

        /// <summary>A one-row distribution: one column a bin.</summary>
        static DataTable Row(int[] bins, DataRow[] rows, string column)
        {
            DataTable dt = new DataTable();
            foreach (int c in bins) dt.Columns.Add(c.ToString(), typeof(int));
            DataRow dr = dt.NewRow();
            // This counts exact matches only. Rows outside the bins are not counted.
            foreach (int c in bins) dr[c.ToString()] = rows.Count(s => Convert.ToInt32(s[column]) == c);
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>A window handed the trip, as the import does, once it has filled itself.</summary>
        public static DataShow Handed(Ui ui)
        {
            DataShow ds = new DataShow { pro = Make(), FileName = new[] { "trip.dat" } };
            ds.Show();
            // the window fills itself on its first timer tick; the full-throttle table is the sign
            ui.Until(() => Ui.Get<DataGridView>(ds, "dataGridView22").DataSource != null);
            return ds;
        }

        static string saved;

        /// <summary>The trip saved by the window's Save button, once for all tests.</summary>
        public static string Saved()
        {
            // The saved file is reused while it still exists; otherwise the trip is saved again
            // under a new name.
            if (saved != null && File.Exists(saved)) return saved;
            string path = Path.Combine(Path.GetTempPath(), "ixlazo-trip-" + Guid.NewGuid().ToString("N") + ".can");
            Ui.Run(ui =>
            {
                DataShow ds = Handed(ui);
                Ui.Get<TextBox>(ds, "tb_cjh").Text = "LZZ1BLSJ7KD000001";
                Ui.Get<TextBox>(ds, "tb_Cph").Text = "鲁A12345";
                Ui.Get<ComboBox>(ds, "comboBox1").Text = "MC11.44";
                // The queued path is the one the save takes. The wait below needs the queue to be
                // empty, so the path must have been used.
                ui.Files.Enqueue(path);
                Ui.Get<ToolStripButton>(ds, "toolStripButton4").PerformClick();
                // The file must exist and be non-empty before the window is closed.
                ui.Until(() => File.Exists(path) && new FileInfo(path).Length > 0 && ui.Files.Count == 0);
                ds.Close();
            });
            return saved = path;
        }
    }
}
