/*
 * Drives DataShow on the saved trip through Ui.Run and checks each toolbar action: saving again,
 * statistics, new steps, colours, a table edit and tab switches. F reads a private field, Click
 * presses a toolbar button, and Button looks for a dialog button by its text. With registers a
 * handler on Ui.Dialog before the action that opens the dialog, then rethrows any failure from
 * inside the dialog once that action returns. Total picks a table's last row, which holds the
 * column totals read under 合计.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxlaZo.Class;
using Xunit;
using ZedGraph;

namespace IxlaZo.Tests
{
    /// <summary>The window's actions on the saved trip: save, statistics, steps, colours, edits, tabs.</summary>
    public class WindowActionTests
    {
        // the trip is saved before a test's window thread starts: that thread must not start another
        public WindowActionTests() { Trip.Saved(); }

        static T F<T>(object o, string name) { return Ui.Get<T>(o, name); }

        static void Click(DataShow ds, string button) { F<ToolStripButton>(ds, button).PerformClick(); }

        /// <summary>
        /// Depth first: a control that is not a button is searched through its children, but a
        /// button's children are not.
        /// </summary>
        static Button Button(Control c, string text)
        {
            foreach (Control k in c.Controls)
            {
                Button b = k as Button ?? Button(k, text);
                if (b != null && b.Text == text) return b;
            }
            return null;
        }

        /// <summary>Opens a dialog of type T and acts on it once shown, so that a message box it raises is answered.</summary>
        static void With<T>(Ui ui, Action open, Action<T> act) where T : Form
        {
            Exception error = null;
            // Ui calls this once for each new visible dialog. BeginInvoke defers the action until
            // the dialog's own message loop runs it, so message boxes raised inside are still
            // answered by the timer.
            ui.Dialog = f =>
            {
                // On failure the dialog is closed so that the call that opened it can return and
                // the error can be rethrown.
                if (f is T) f.BeginInvoke(new Action(() => { try { act((T)f); } catch (Exception e) { error = e; f.Close(); } }));
            };
            open();
            if (error != null) throw error;
        }

        static DataRow Total(DataTable t) { return t.Rows[t.Rows.Count - 1]; }

        [Fact]
        public void SavedAgainAndReopenedKeepsSamplesAndTables()
        {
            Project made = Trip.Make();
            // A fresh name for each run, so no earlier file can satisfy the wait below.
            string again = Path.Combine(Path.GetTempPath(), "ixlazo-again-" + Guid.NewGuid().ToString("N") + ".can");
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                DataTable shown = ds.pro.Niuju_ZhuansuData_NDS.Copy();
                // Queued for the save dialog that toolStripButton4 opens; Ui types it in and
                // dequeues it once that dialog is gone.
                ui.Files.Enqueue(again);
                Click(ds, "toolStripButton4");
                // The wait needs both conditions: the file must exist and the dialog must have
                // closed.
                ui.Until(() => File.Exists(again) && ui.Files.Count == 0);
                ds.Close();
                Project got = ui.Open(again).pro;
                Assert.Equal(Trip.Samples, got.OldData.Rows.Count);
                for (int i = 0; i < Trip.Samples; i++)
                {
                    // 日期 is written to the second, on a 24-hour clock
                    DateTime t = (DateTime)made.OldData.Rows[i]["日期"];
                    // The saved time keeps whole seconds only: 12:00:00.750 is expected back as
                    // 12:00:00.
                    Assert.Equal(t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond)), got.OldData.Rows[i]["日期"]);
                    // The rest of each row, from the second column on, is compared as text.
                    Assert.Equal(made.OldData.Rows[i].ItemArray.Skip(1).Select(v => v.ToString()), got.OldData.Rows[i].ItemArray.Skip(1).Select(v => v.ToString()));
                }
                Assert.Equal(shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName), got.Niuju_ZhuansuData_NDS.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(shown.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray), got.Niuju_ZhuansuData_NDS.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            });
        }

        [Fact]
        public void StatisticsFillBoxesBarsPieAndHeatMaps()
        {
            DataRow[] rows = Trip.Make().OldData.Select();
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                ZedGraphControl[] charts = { F<ZedGraphControl>(ds, "zd_zhuansu"), F<ZedGraphControl>(ds, "zd_chesu"), F<ZedGraphControl>(ds, "zd_yunxing") };
                // Curves and images are cleared first, so the checks below prove that
                // toolStripButton3 drew them again.
                foreach (ZedGraphControl z in charts) z.GraphPane.CurveList.Clear();
                Pictrue2[] heat = new[] { "chesu", "chesu_wuds", "chesu_wudaoto", "niuju", "niuju_wds", "gonglv", "gonglv_wds" }
                    .Select(n => F<Pictrue2>(ds, "pb_zhuansu_" + n)).ToArray();
                foreach (Pictrue2 pb in heat) pb.Image = null;
                Click(ds, "toolStripButton3");
                // The test takes tool_1 being enabled again as the end of the statistics run.
                ui.Until(() => F<ToolStrip>(ds, "tool_1").Enabled);
                // Range of the positive readings, with zeros ignored: readings 0, 120.5 and 130.0
                // give 9.5.
                Func<string, decimal> span = c =>
                {
                    decimal[] v = rows.Select(r => decimal.Parse(r[c].ToString())).Where(x => x > 0).ToArray();
                    return v.Max() - v.Min();
                };
                // Mean rpm uses integer division and is truncated: a mean of 1234.7 shows as 1234.
                Assert.Equal((rows.Sum(r => (int)r["转速"]) / Trip.Samples).ToString(), F<TextBox>(ds, "tb_zhuansu").Text);
                Assert.Equal((rows.Sum(r => (int)r["车速"]) / (decimal)Trip.Samples).ToString("0.00"), F<TextBox>(ds, "tb_chesu").Text);
                Assert.Equal(span("里程").ToString(), F<TextBox>(ds, "tb_zlc").Text);
                Assert.Equal(span("油耗").ToString(), F<TextBox>(ds, "tb_zyh").Text);
                Assert.All(charts, z => Assert.NotEmpty(z.GraphPane.CurveList));
                // The third chart must hold exactly six curves.
                Assert.Equal(6, charts[2].GraphPane.CurveList.Count);
                Assert.All(heat, pb => Assert.NotNull(pb.Image));
                // the rpm × speed table counts every sample once, idling ones too
                DataTable t = ds.pro.Chesu_zhuansuData;
                Assert.Equal(Trip.Samples, Total(t)["合计"]);
                // Every idle sample is expected in the 600 rpm column of the speed 0 row.
                Assert.Equal(rows.Count(r => (int)r["车速"] == 0), t.Select("车速 = 0")[0]["600"]);
            });
        }

        [Fact]
        public void NewStepsRebinTheHeatTables()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                DataTable before = ds.pro.Chesu_zhuansuData;
                bool stayed = false;
                With<PixSettings>(ui, () => Click(ds, "toolStripButton1"), f =>
                {
                    // A step of 0 is refused: one message box appears, the dialog stays open and
                    // is then cancelled, and the table must remain the same object.
                    F<TextBox>(f, "tb_zhuansu").Text = "0";
                    Button(f, "确定").PerformClick();
                    stayed = f.Visible;
                    Button(f, "取消").PerformClick();
                });
                Assert.True(stayed);
                Assert.Equal(new[] { "间隔请输入大于0的整数（转速间隔不大于2400）！" }, ui.Messages);
                Assert.Same(before, ds.pro.Chesu_zhuansuData);
                With<PixSettings>(ui, () => Click(ds, "toolStripButton1"), f =>
                {
                    F<TextBox>(f, "tb_zhuansu").Text = "100";
                    Button(f, "确定").PerformClick();
                });
                DataTable t = ds.pro.Chesu_zhuansuData;
                // The rpm columns are those between the speed column and the 合计 column.
                string[] rpm = t.Columns.Cast<DataColumn>().Skip(1).Take(t.Columns.Count - 2).Select(c => c.ColumnName).ToArray();
                // empty rows above the top speed and columns above the top rpm are trimmed
                Assert.Equal(new[] { "0" }.Concat(Enumerable.Range(6, 14).Select(k => (k * 100).ToString())), rpm);
                // The first row is speed 80, the highest speed left after trimming.
                Assert.Equal(80, t.Rows[0][0]);
                Assert.Equal(Trip.Samples, Total(t)["合计"]);
                // After rebinning, each sample's rounded rpm is a multiple of the 100 step.
                Assert.All(ds.pro.OldData.Select(), r => Assert.Equal(0, (int)r["圆整转速"] % 100));
            });
        }

        /// <summary>Samples beyond the tables' bins (speed above 120, rpm above 2400, torque above 130,
        /// power above 500) are left out of the tables they miss, and one without a pedal value out of
        /// the no-fuel-cut table.</summary>
        [Fact]
        public void NewStepsLeaveOutSamplesBeyondTheBins()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                DataTable data = ds.pro.OldData;
                // moving means the speed is above 0; pedal also needs a pedal value above 0.
                Func<DataRow, bool> moving = r => (int)r["车速"] > 0, pedal = r => moving(r) && r["踏板"] != DBNull.Value && (double)r["踏板"] > 0;
                // Four pedal samples each get one out-of-range value: speed, rpm, torque with
                // power, or no pedal value.
                DataRow[] rows = data.Select().Where(pedal).Take(4).ToArray();
                rows[0]["车速"] = 130;
                rows[1]["转速"] = 2600;
                rows[2]["扭矩"] = 140;
                rows[2]["功率"] = 600;
                rows[3]["踏板"] = DBNull.Value;
                // These counts are taken after the edits, so the sample that lost its pedal is
                // already missing from pushes.
                int all = data.Rows.Count, runs = data.Select().Count(moving), pushes = data.Select().Count(pedal);
                With<PixSettings>(ui, () => Click(ds, "toolStripButton1"), f =>
                {
                    F<TextBox>(f, "tb_zhuansu").Text = "100";
                    Button(f, "确定").PerformClick();
                });
                // Adds every cell except the totals row and the first and last columns, with empty
                // cells counting as 0.
                Func<DataTable, int> sum = t => Enumerable.Range(0, t.Rows.Count - 1).Sum(i => Enumerable.Range(1, t.Columns.Count - 2).Sum(j => t.Rows[i][j] == DBNull.Value ? 0 : (int)t.Rows[i][j]));
                // The speed table loses the speed and rpm outliers, and the torque table loses the
                // rpm and torque outliers: two samples each.
                Assert.Equal(all - 2, sum(ds.pro.Chesu_zhuansuData));
                Assert.Equal(runs - 2, sum(ds.pro.Chesu_zhuansuData_NDS));
                Assert.Equal(pushes - 2, sum(ds.pro.Chesu_zhuansuData_NDS_NDT));
                Assert.Equal(all - 2, sum(ds.pro.Niuju_ZhuansuData));
                Assert.Equal(runs - 2, sum(ds.pro.Niuju_ZhuansuData_NDS));
                // The power table loses the rpm and power outliers.
                Assert.Equal(runs - 2, sum(ds.pro.gonglv_ZhuansuData_NDS));
            });
        }

        [Fact]
        public void ColourSettingsAndNumbersRedrawTheHeatMaps()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                Pictrue2 pb = F<Pictrue2>(ds, "pb_zhuansu_chesu");
                // The pixels are copied, so the later comparisons see whether the picture was
                // redrawn.
                int[] first = Ui.Pixels(pb.Image);
                With<Sttings>(ui, () => Click(ds, "toolStripButton6"), f =>
                {
                    F<TextBox>(f, "tb_count").Text = "5";
                    Button(f, "确定").PerformClick();
                });
                int[] coloured = Ui.Pixels(pb.Image);
                Assert.NotEqual(first, coloured);
                // toolStripButton7 toggles the numbers in the cells; its caption must change and
                // the picture must be redrawn.
                Click(ds, "toolStripButton7");
                Assert.Equal("显示点数", F<ToolStripButton>(ds, "toolStripButton7").Text);
                Assert.NotEqual(coloured, Ui.Pixels(pb.Image));
                // a share of the largest cell that comes to less than one sample still draws
                pb.Image = null;
                With<Sttings>(ui, () => Click(ds, "toolStripButton6"), f =>
                {
                    F<ComboBox>(f, "cb_type").SelectedIndex = 1;
                    F<TextBox>(f, "tb_count").Text = "1";
                    Button(f, "确定").PerformClick();
                });
                Assert.NotNull(pb.Image);
            });
        }

        [Fact]
        public void EditingTheNoDragTorqueTableChangesOnlyItAndRedraws()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                Pictrue2 pb = F<Pictrue2>(ds, "pb_zhuansu_niuju_wdt");
                int[] before = Ui.Pixels(pb.Image);
                DataTable nds = ds.pro.Niuju_ZhuansuData_NDS;
                // The values of the table with drag are kept, to show that an edit to the no-drag
                // table leaves them unchanged.
                object[] ndsRows = nds.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray();
                // The grid rows are taken to follow the table rows, so this index also picks the
                // torque 50 row in the dialog.
                int row = ds.pro.NiuJu_zhuansuData_NDS_NDT.Rows.IndexOf(ds.pro.NiuJu_zhuansuData_NDS_NDT.Select("扭矩 = 50")[0]);
                // a double-click on the chart, as its DoubleClick event raises it
                With<ModifyHzData>(ui, () => Ui.Call(pb, "OnDoubleClick", EventArgs.Empty), f =>
                {
                    DataGridView grid = F<DataGridView>(f, "dataGridView1");
                    // The edit goes into the 1000 rpm cell of that row.
                    grid.CurrentCell = grid.Rows[row].Cells["1000"];
                    grid.CurrentCell.Value = 500;
                    Button(f, "确定").PerformClick();
                });
                DataTable t = ds.pro.NiuJu_zhuansuData_NDS_NDT;
                Assert.Equal(500, t.Rows[row]["1000"]);
                // the totals follow the edit
                Func<DataRow, int> sum = r => Enumerable.Range(1, t.Columns.Count - 2).Sum(j => r[j] == DBNull.Value ? 0 : (int)r[j]);
                // The row's 合计 and the totals row must both be recomputed from the new value.
                Assert.Equal(sum(t.Rows[row]), t.Rows[row]["合计"]);
                Assert.Equal(sum(Total(t)), Total(t)["合计"]);
                Assert.Same(nds, ds.pro.Niuju_ZhuansuData_NDS);
                Assert.Equal(ndsRows, nds.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                Assert.NotEqual(before, Ui.Pixels(pb.Image));
            });
        }

        [Fact]
        public void SwitchingTabsDrawsThatHeatMapAndTheFuelCharts()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                TabControl tabs = F<TabControl>(ds, "tabControl1");
                List<TabPage> pages = tabs.TabPages.Cast<TabPage>().ToList();
                // Single requires each page to hold exactly one picture.
                Func<TabPage, Pictrue2> pic = p => p.Controls.OfType<Pictrue2>().Single();
                pages.ForEach(p => pic(p).Image = null);
                HashSet<TabPage> seen = new HashSet<TabPage>();
                // each tab in turn, the first (already selected) last
                foreach (TabPage p in pages.Skip(1).Concat(pages.Take(1)))
                {
                    tabs.SelectedTab = p;
                    seen.Add(p);
                    // After each switch, exactly the pages visited so far have images: earlier
                    // ones keep theirs and unvisited ones stay empty.
                    Assert.Equal(pages.Select(q => seen.Contains(q) ? q.Text : null), pages.Select(q => pic(q).Image != null ? q.Text : null));
                }
                // the import's fuel-rate tables (rows by fuel rate, columns by rpm or speed); the trip has none
                ds.pro.ZhuansuShunShiYouHao = ds.pro.Niuju_ZhuansuData.Copy();
                ds.pro.ChesuShunShiYouHao = ds.pro.Chesu_zhuansuData.Copy();
                // Selecting tabPage10 must draw both fuel pictures and add curves to both fuel
                // charts.
                F<TabControl>(ds, "tabControl2").SelectedTab = F<TabPage>(ds, "tabPage10");
                Assert.NotNull(F<Pictrue2>(ds, "pictureBox1").Image);
                Assert.NotNull(F<Pictrue2>(ds, "pictureBox2").Image);
                Assert.NotEmpty(F<ZedGraphControl>(ds, "zgc_zhuansuyhZZT").GraphPane.CurveList);
                Assert.NotEmpty(F<ZedGraphControl>(ds, "zgc_chesuyh_ZZT").GraphPane.CurveList);
            });
        }
    }
}
