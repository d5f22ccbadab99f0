/*
 * Extends the stock grid with 1-based row numbers painted in the row headers and a right-click
 * menu with copy and export. The constructor adds both menu items. Copy puts the selected cells on
 * the system clipboard. Export passes the whole bound table to the Excel helper.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace IXLAZO
{
    internal class DataGridView2 : DataGridView
    {
        public DataGridView2()
        {
            // Widens the row header so the painted row numbers have room.
            this.RowHeadersWidth = 48;
            ToolStripMenuItem copyItem = new ToolStripMenuItem();
            copyItem.Text = "复制(&C)";
            copyItem.Click += new EventHandler(this.复制ToolStripMenuItem_Click);
            ToolStripMenuItem exportItem = new ToolStripMenuItem();
            exportItem.Text = "导出(&O)";
            exportItem.Click += new EventHandler(this.导出ToolStripMenuItem_Click);
            // Appends to an existing context menu instead of replacing it, so any items already
            // there stay.
            if (base.ContextMenuStrip == null)
            {
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                contextMenuStrip.Items.Add(copyItem);
                contextMenuStrip.Items.Add(exportItem);
                base.ContextMenuStrip = contextMenuStrip;
            }
            else
            {
                base.ContextMenuStrip.Items.Add(copyItem);
                base.ContextMenuStrip.Items.Add(exportItem);
            }
        }
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            using (SolidBrush solidBrush = new SolidBrush(Color.Black))
            {
                // Labels are RowIndex + 1, so the first row shows "1". They are drawn 2 px right
                // of and 5 px below the row's top-left corner.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, solidBrush, e.RowBounds.Location.X + 2, e.RowBounds.Location.Y + 5);
            }
        }
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no cells selected, the clipboard is left untouched.
            if (base.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    // ExternalException is raised when the clipboard cannot be opened. Swallowing
                    // it makes a failed copy do nothing.
                    Clipboard.SetDataObject(base.GetClipboardContent());
                }
                catch (ExternalException)
                {
                }
            }
        }
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IxlaZo.Class.Excel excel = new IxlaZo.Class.Excel();
            // DataSource must be a DataTable. Any other bound source throws InvalidCastException
            // here.
            excel.SaveAsExcel((System.Data.DataTable)base.DataSource, "数据", "");
        }
    }
}
