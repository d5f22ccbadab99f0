/*
 * These tests drive a DataShow window through the Ui helper, opening the saved trip from
 * Trip.Saved() and reaching controls and private handlers by name. They check signal curves on
 * scroll, zoom and selection, saved pictures, exported tables, copied cells and the grid filter.
 * Before any click that writes a file, a test queues a fresh temp path in ui.Files, then reads
 * that file back and compares it with the window's own picture or table. Curve checks compare
 * whole pixel arrays from Ui.Pixels, or look for a colour near a point computed from the data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IxlaZo.Class;
using Xunit;

namespace IxlaZo.Tests
{
    /// <summary>Signal curves, saved pictures, exported tables, copied cells and the grid filter.</summary>
    public class WindowViewTests
    {
        // the trip is saved before a test's window thread starts: that thread must not start another
        public WindowViewTests() { Trip.Saved(); }

        static string Temp(string ext)
        {
            // The GUID in "N" format is 32 hex digits with no dashes, so each call gets its own
            // file name.
            return Path.Combine(Path.GetTempPath(), "ixlazo-view-" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>Whether the picture has the colour within two pixels of (x, y).</summary>
        static bool Near(Image image, int x, int y, Color c)
        {
            // The cast requires a Bitmap. The scan covers a 5×5 square, so (x, y) must lie at
            // least two pixels inside the image or GetPixel throws. ToArgb compares alpha too,
            // which is why only opaque colours such as Color.Blue will match.
            Bitmap b = (Bitmap)image;
            for (int i = x - 2; i <= x + 2; i++)
                for (int j = y - 2; j <= y + 2; j++)
                    if (b.GetPixel(i, j).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void SignalCurvesFollowSelectionTicksScrollAndZoom()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                Ui.Get<TabControl>(ds, "tabControl2").SelectedTab = Ui.Get<TabPage>(ds, "tabPage4");
                ListView list = Ui.Get<ListView>(ds, "listView1");
                PictureBox panel = Ui.Get<PictureBox>(ds, "picturePanel1");
                HScrollBar bar = Ui.Get<HScrollBar>(ds, "hScrollBar1");
                // drawn on opening, over the last samples; a scroll redraws it
                Assert.NotNull(panel.Image);
                // After a scroll to 100 the picture differs, and after a scroll to 599 it matches
                // this one exactly, so the window drawn on opening is the one ending at row 599.
                int[] opened = Ui.Pixels(panel.Image);
                Ui.Call(ds, "hScrollBar1_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, 100));
                Assert.NotEqual(opened, Ui.Pixels(panel.Image));
                Ui.Call(ds, "hScrollBar1_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, 599));
                Assert.Equal(opened, Ui.Pixels(panel.Image));

                ListViewItem rpm = list.Items.Cast<ListViewItem>().First(i => i.Text == "转速");
                rpm.Selected = true;
                Image shown = panel.Image;
                // The drawn image is 18 pixels narrower than the panel but just as tall.
                Assert.Equal(new Size(panel.Width - 18, panel.Height), shown.Size);
                // The rpm curve (Canxinhao.dat: 0..2500, blue) ends at the right edge at the last sample.
                int right = shown.Width - 32, top = 10, height = shown.Height - 35;
                Func<int, int> y = r => (int)(top + height - Convert.ToDouble(ds.pro.OldData.Rows[r]["转速"]) / 2500 * height);
                Assert.True(Near(shown, right, y(599), Color.Blue));
                // Row 100's value must not appear at the right edge while the window ends at row
                // 599. This holds only if the two rows' y values lie more than four pixels apart.
                Assert.False(Near(shown, right, y(100), Color.Blue));
                // This blue pixel count is the baseline: unchecking the item must remove every
                // blue pixel, and checking it again must restore exactly this count.
                int blue = Ui.Pixels(shown).Count(p => p == Color.Blue.ToArgb());

                rpm.Checked = false;
                Assert.Equal(0, Ui.Pixels(panel.Image).Count(p => p == Color.Blue.ToArgb()));
                rpm.Checked = true;
                Assert.Equal(blue, Ui.Pixels(panel.Image).Count(p => p == Color.Blue.ToArgb()));

                Ui.Call(ds, "hScrollBar1_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, 100));
                Assert.True(Near(panel.Image, right, y(100), Color.Blue));
                // The list item's second column shows the value of the row now at the right edge.
                Assert.Equal(ds.pro.OldData.Rows[100]["转速"].ToString(), rpm.SubItems[1].Text);

                int[] wide = Ui.Pixels(panel.Image);
                // The zoom button changes the picture, toolStripButton8 brings back the unzoomed
                // one, and a double click on the panel brings back the zoomed one.
                Ui.Get<ToolStripButton>(ds, "zoom").PerformClick();
                int[] near = Ui.Pixels(panel.Image);
                Assert.NotEqual(wide, near);
                Ui.Get<ToolStripButton>(ds, "toolStripButton8").PerformClick();
                Assert.Equal(wide, Ui.Pixels(panel.Image));
                Ui.Call(ds, "picturePanel1_DoubleClick", panel, EventArgs.Empty);
                Assert.Equal(near, Ui.Pixels(panel.Image));

                string path = Temp(".jpg");
                // The path is queued before the click, so the save writes here and the file can be
                // read back below.
                ui.Files.Enqueue(path);
                Ui.Get<ToolStripButton>(ds, "toolStripButton9").PerformClick();
                using (Image saved = Image.FromFile(path))
                {
                    Assert.Equal(near, Ui.Pixels(new Bitmap(saved)));
                }
            });
        }

        /// <summary>
        /// Each pair names a menu item and the picture box whose image that item saves.
        /// </summary>
        [Theory]
        [InlineData("保存图片ToolStripMenuItem", "pb_zhuansu_chesu")]
        [InlineData("toolStripMenuItem2", "pb_zhuansu_niuju")]
        [InlineData("toolStripMenuItem5", "pb_zhuansu_gonglv")]
        [InlineData("toolStripMenuItem8", "pb_zhuansu_chesu_wuds")]
        [InlineData("toolStripMenuItem11", "pb_zhuansu_niuju_wds")]
        [InlineData("toolStripMenuItem14", "pb_zhuansu_gonglv_wds")]
        [InlineData("toolStripMenuItem16", "pb_zhuansu_niuju_wdt")]
        [InlineData("toolStripMenuItem17", "pb_zhuansu_chesu_wudaoto")]
        [InlineData("toolStripMenuItem18", "pb_zhuansu_gonglv_wds")]
        [InlineData("toolStripMenuItem19", "pb_dangwei_niuju")]
        public void SavesAHeatMapPicture(string item, string box)
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                string path = Temp(".jpg");
                ui.Files.Enqueue(path);
                Ui.Get<ToolStripMenuItem>(ds, item).PerformClick();
                using (Image saved = Image.FromFile(path))
                {
                    Assert.Equal(Ui.Pixels(Ui.Get<PictureBox>(ds, box).Image), Ui.Pixels(new Bitmap(saved)));
                }
            });
        }

        /// <summary>
        /// Each pair names a menu item and a Project property holding the DataTable it exports. The
        /// "导出(" item sits on the grid's context menu, so it is found by its text, not its name.
        /// </summary>
        [Theory]
        [InlineData("导出数据ToolStripMenuItem", "Chesu_zhuansuData")]
        [InlineData("toolStripMenuItem1", "Niuju_ZhuansuData")]
        [InlineData("toolStripMenuItem4", "gonglv_ZhuansuData")]
        [InlineData("toolStripMenuItem7", "Chesu_zhuansuData_NDS")]
        [InlineData("toolStripMenuItem10", "Niuju_ZhuansuData_NDS")]
        [InlineData("toolStripMenuItem13", "gonglv_ZhuansuData_NDS")]
        [InlineData("导出(&O)", "OldData")]
        public void ExportsATableAsTabSeparatedText(string item, string table)
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                // If no property has that name, GetProperty returns null and the test fails here.
                DataTable dt = (DataTable)typeof(Project).GetProperty(table).GetValue(ds.pro);
                string path = Temp(".xls");
                ui.Files.Enqueue(path);
                ToolStripItem menu = item.StartsWith("导出(")
                    ? Ui.Get<DataGridView>(ds, "dataGridView21").ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item)
                    : Ui.Get<ToolStripMenuItem>(ds, item);
                menu.PerformClick();
                // The file is read with Encoding.Default, the same encoding the export is expected
                // to use.
                string[] lines = File.ReadAllLines(path, Encoding.Default);
                // One header line plus one line per row.
                Assert.Equal(dt.Rows.Count + 1, lines.Length);
                // Each line ends with a tab, so splitting it gives a final empty field. For
                // example, columns A and B give "A\tB\t", which splits into ["A", "B", ""].
                Assert.Equal(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Concat(new[] { "" }), lines[0].Split('\t'));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Assert.Equal(dt.Rows[i].ItemArray.Select(v => v.ToString()).Concat(new[] { "" }), lines[i + 1].Split('\t'));
                }
            });
        }

        [Fact]
        public void CopiesTheSelectedGridCells()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                DataGridView grid = Ui.Get<DataGridView>(ds, "dataGridView21");
                // This clears the default selection so that only the four chosen cells are copied.
                grid.ClearSelection();
                foreach (int r in new[] { 100, 101 })
                {
                    grid["车速", r].Selected = true;
                    grid["转速", r].Selected = true;
                }
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "复制(&C)").PerformClick();
                DataTable dt = ds.pro.OldData;
                // Rows are joined by "\n" and cells by a tab, with 车速 before 转速 in each row.
                string expected = string.Join("\n", new[] { 100, 101 }.Select(r => dt.Rows[r]["车速"] + "\t" + dt.Rows[r]["转速"]));
                // CRLF is turned into LF and trailing newlines are trimmed, so either line ending
                // and an optional final newline both pass.
                Assert.Equal(expected, Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n'));
            });
        }

        /// <summary>Both grids of 数据 paint, each row header with its number.</summary>
        [Fact]
        public void DataGridsPaintWithRowNumbers()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                Ui.Get<TabControl>(ds, "tabControl2").SelectedTab = Ui.Get<TabPage>(ds, "tabPage3");
                foreach (string page in new[] { "tabPage14", "tabPage16" })
                {
                    Ui.Get<TabControl>(ds, "tabControl4").SelectedTab = Ui.Get<TabPage>(ds, page);
                    DataGridView grid = Ui.Get<TabPage>(ds, page).Controls.OfType<DataGridView>().Single();
                    // With no current cell, no row header shows the current-row glyph, which could
                    // cover the number.
                    grid.CurrentCell = null;
                    grid.Refresh();
                    using (Bitmap b = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                        // the number "1" in the first row's header
                        Rectangle header = grid.GetRowDisplayRectangle(0, true);
                        // This searches an 8×10 block, starting 2 pixels right of and 5 pixels
                        // below the first row header's corner, for any black pixel.
                        Assert.Contains(Enumerable.Range(header.X + 2, 8).SelectMany(x => Enumerable.Range(header.Y + 5, 10).Select(y => b.GetPixel(x, y).ToArgb())), p => p == Color.Black.ToArgb());
                    }
                }
            });
        }

        [Fact]
        public void FiltersTheGridAndClearsTheFilter()
        {
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Trip.Saved());
                Ui.Get<TabControl>(ds, "tabControl2").SelectedTab = Ui.Get<TabPage>(ds, "tabPage3");
                DataGridView grid = Ui.Get<DataGridView>(ds, "dataGridView21");
                TextBox number = Ui.Get<TextBox>(ds, "textBox2");
                // Setting the field, the operator and the number is enough to filter the grid; no
                // button is clicked.
                Ui.Get<ComboBox>(ds, "xiangmu").Text = "车速";
                Ui.Get<ComboBox>(ds, "fuhao").Text = ">=";
                number.Text = "50";
                int fast = ds.pro.OldData.Rows.Cast<DataRow>().Count(r => (int)r["车速"] >= 50);
                // The filter must keep some rows and drop some, or the row count check below would
                // prove nothing.
                Assert.InRange(fast, 1, Trip.Samples - 1);
                Assert.Equal(fast, grid.RowCount);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True((int)r.Cells["车速"].Value >= 50));

                // button1 clears the filter and brings back every sample.
                Ui.Get<Button>(ds, "button1").PerformClick();
                Assert.Equal(Trip.Samples, grid.RowCount);
                // A number that does not parse leaves the grid unfiltered and raises no message,
                // as the empty ui.Messages confirms.
                number.Text = "5o";
                Assert.Equal(Trip.Samples, grid.RowCount);
                Assert.Empty(ui.Messages);
            });
        }
    }
}
