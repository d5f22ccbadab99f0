using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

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
                DataGridView grid = Ui.Get<DataGridView>(ds, "dataGridView21");
                Assert.Equal(Trip.Samples, grid.RowCount);
            });
        }
    }
}
