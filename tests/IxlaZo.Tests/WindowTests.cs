using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace IxlaZo.Tests
{
    public class WindowTests
    {
        [Fact]
        public void OpensASavedProject()
        {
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
            });
        }
    }
}
