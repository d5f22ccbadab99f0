/*
 * Opens DataShow on trips and checks the figures it shows, working each expected value out again
 * from the trip's own tables. The first test loads the saved file through Ui.Open. The second
 * gives the window an in-memory project whose modes add up to more than 100 percent. It then
 * checks the coasting count that the window recomputes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxlaZo.Class;
using Xunit;
using ZedGraph;

namespace IxlaZo.Tests
{
    public class WindowTests
    {
        [Fact]
        public void OpensASavedProject()
        {
            // The trip is saved before the window thread starts.
            string can = Trip.Saved();
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(can);
                Assert.Equal(Trip.Samples, Ui.Get<DataGridView>(ds, "dataGridView21").RowCount);
                Assert.Equal(21, Ui.Get<ListView>(ds, "listView1").Items.Count);
                Assert.NotNull(Ui.Get<Pictrue2>(ds, "pb_zhuansu_niuju").Image);
                Assert.NotNull(Ui.Get<Pictrue2>(ds, "pb_dangwei_niuju").Image);
                Assert.NotEmpty(Ui.Get<ZedGraphControl>(ds, "zd_zhuansu").GraphPane.CurveList);
                Assert.NotEmpty(Ui.Get<ZedGraphControl>(ds, "zedGraphControl2").GraphPane.CurveList);
                // one full-throttle stretch of 60 samples
                DataTable jjs = (DataTable)Ui.Get<DataGridView>(ds, "dataGridView22").DataSource;
                Assert.Equal(1, jjs.Rows.Count);
                Assert.Contains("节油得分", Ui.Get<TextBox>(ds, "tb_pingjia").Text);
                Assert.NotEqual("", Ui.Get<TextBox>(ds, "textBox4").Text);
                // mean and standard deviation of the moving samples' speed and rpm
                double n = 0, v = 0, r = 0, vv = 0, rr = 0;
                DataTable t = ds.pro.Chesu_zhuansuData;
                for (int pass = 0; pass < 2; pass++)
                {
                    double mv = Math.Round(v / n, 1), mr = Math.Round(r / n, 1);
                    for (int i = 0; i < t.Rows.Count - 1; i++)
                        for (int j = 1; j < t.Columns.Count - 1; j++)
                        {
                            int speed = (int)t.Rows[i][0], rpm = int.Parse(t.Columns[j].ColumnName), k = t.Rows[i][j] == DBNull.Value ? 0 : (int)t.Rows[i][j];
                            if (speed == 0) continue;
                            if (pass == 0) { n += k; v += k * speed; r += k * rpm; }
                            else { vv += k * (speed - mv) * (speed - mv); rr += k * (rpm - mr) * (rpm - mr); }
                        }
                }
                // Means are shown to one decimal with units; for example, cells of speed 20 with
                // count 2 and speed 40 with count 1 give 80/3, shown as 26.7km/h.
                Assert.Equal((v / n).ToString("0.0") + "km/h", Ui.Get<TextBox>(ds, "tb_chesu").Text);
                Assert.Equal((r / n).ToString("0.0") + "rpm", Ui.Get<TextBox>(ds, "tb_zhuansu").Text);
                // The deviation divides by n, not n - 1, and is shown without units.
                Assert.Equal(Math.Sqrt(vv / n).ToString("0.0"), Ui.Get<TextBox>(ds, "tb_chesufc").Text);
                Assert.Equal(Math.Sqrt(rr / n).ToString("0.0"), Ui.Get<TextBox>(ds, "tb_zhuansufc").Text);
            });
        }

        /// <summary>Modes adding up to more than 100 % recount coasting in gear (带档滑行) from the torque table
        /// in the rpm bands of the engine, here a D10 named by its three letters.</summary>
        [Fact]
        public void OverfullModesRecountCoastingInTheBandsOfTheEngine()
        {
            Project pro = Trip.Make();
            pro.FDJ = "D10";
            // Coasting at 60 and idling at 50 add up to 110, more than 100.
            pro.ddhx = 60;
            pro.daisu = 50;
            int count = 0;
            DataTable t = pro.Niuju_ZhuansuData;
            for (int i = 0; i < t.Rows.Count - 1; i++)
                for (int j = 1; j < t.Columns.Count - 1; j++)
                {
                    int rpm = int.Parse(t.Columns[j].ColumnName);
                    // The expected count takes torque rows below 6 and rpm between 750 and 1000
                    // (both excluded) or above 1500, skipping empty cells.
                    if ((int)t.Rows[i][0] < 6 && (rpm > 750 && rpm < 1000 || rpm > 1500) && t.Rows[i][j] != DBNull.Value) count += (int)t.Rows[i][j];
                }
            Assert.True(count > 0);
            Ui.Run(ui =>
            {
                DataShow ds = new DataShow { pro = pro, FileName = new[] { "trip.dat" } };
                ds.Show();
                // The wait ends on whichever comes first: a message box or the full-throttle grid
                // being bound.
                ui.Until(() => ui.Messages.Count > 0 || Ui.Get<DataGridView>(ds, "dataGridView22").DataSource != null);
                Assert.Empty(ui.Messages);
                // Integer percent of all samples: a count of 45 out of 300 samples gives 15.
                Assert.Equal(count * 100 / Trip.Samples, ds.pro.ddhx);
                // 0.2 s per sample, truncated to whole seconds: a count of 45 gives 9 s, shown as
                // 00:00:09.
                Assert.Equal(TimeSpan.FromSeconds((int)(count * 0.2)).ToString(), Ui.Get<TextBox>(ds, "tb_ddhx").Text);
                Assert.Contains("节油得分", Ui.Get<TextBox>(ds, "tb_pingjia").Text);
            });
        }
    }
}
