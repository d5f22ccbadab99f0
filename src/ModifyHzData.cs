using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxlaZo
{
    /// <summary>
    /// 修改热图数据：edits a copy of Data in a grid whose cells are coloured as the heat map
    /// colours them. Data is replaced by the edited copy only when the dialog returns OK.
    /// </summary>
    public class ModifyHzData : Form
    {
        DataGridView dataGridView1 = new DataGridView();
        IxlaZo.Class.Chart chart = new IxlaZo.Class.Chart("11");
        int MaxValue;

        public ModifyHzData()
        {
            InitializeComponent();
        }

        //热图数据表：第0列为行名，最后一列为合计，最后一行为合计行
        public DataTable Data { get; set; }
        //颜色系数，同Chart.MColor
        public int MColor { get; set; }
        //颜色系数类型，同Chart.MColorType
        public int MColorType { get; set; }

        private void InitializeComponent()
        {
            Panel panel = new Panel();
            Button bt_ok = new Button();
            Button bt_cancel = new Button();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
            panel.Dock = DockStyle.Bottom;
            panel.Size = new Size(790, 40);
            bt_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_ok.Location = new Point(610, 8);
            bt_ok.Size = new Size(75, 25);
            bt_ok.Text = "确定";
            bt_ok.Click += new EventHandler(bt_ok_Click);
            bt_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_cancel.DialogResult = DialogResult.Cancel;
            bt_cancel.Location = new Point(700, 8);
            bt_cancel.Size = new Size(75, 25);
            bt_cancel.Text = "取消";
            panel.Controls.Add(bt_ok);
            panel.Controls.Add(bt_cancel);
            this.Controls.Add(dataGridView1);
            this.Controls.Add(panel);
            this.CancelButton = bt_cancel;
            this.ClientSize = new Size(790, 520);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改数据";
            this.Load += new EventHandler(ModifyHzData_Load);
        }

        private void ModifyHzData_Load(object sender, EventArgs e)
        {
            chart.MColor = MColor;
            chart.MColorType = MColorType;
            dataGridView1.DataSource = Data.Copy();
            // The row labels are kept, and the rows keep their order so that the last one stays
            // the total row.
            foreach (DataGridViewColumn dc in dataGridView1.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.Columns[0].ReadOnly = true;
            GetMaxValue();
        }

        /// <summary>
        /// The colour scale's maximum over the data cells, without the total row and column, as
        /// Chart.DrawAllChart takes it.
        /// </summary>
        private void GetMaxValue()
        {
            DataTable dt = (DataTable)dataGridView1.DataSource;
            int v;
            MaxValue = 0;
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                for (int j = 1; j < dt.Columns.Count - 1; j++)
                {
                    if (int.TryParse(dt.Rows[i][j].ToString(), out v) && v > MaxValue)
                    {
                        MaxValue = v;
                    }
                }
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GetMaxValue();
            dataGridView1.Invalidate();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int v;
            if (e.RowIndex >= 0 && e.RowIndex < dataGridView1.Rows.Count - 1 && e.ColumnIndex > 0 && e.ColumnIndex < dataGridView1.Columns.Count - 1
                && e.Value != null && int.TryParse(e.Value.ToString(), out v) && v >= 0)
            {
                try
                {
                    e.CellStyle.BackColor = chart.GetColor(v, MaxValue);
                }
                catch (DivideByZeroException)
                {
                    // A percentage that rounds the colour threshold down to 0 leaves the cell
                    // uncoloured, as the heat map is then left undrawn.
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Mono leaves the form of a MessageBox shown over this dialog undisposed and owned by
            // it; once both are collected, its finalizer lays this dialog out again with freed
            // fonts and the process dies. Disposing it here ends that ownership.
            foreach (Form f in this.OwnedForms)
            {
                f.Dispose();
            }
            base.OnFormClosed(e);
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            this.BindingContext[dataGridView1.DataSource].EndCurrentEdit();
            // The heat map parses every cell but the row label as a count, so a cell is either
            // empty or a whole number of at least 0.
            DataTable dt = (DataTable)dataGridView1.DataSource;
            int v;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 1; j < dt.Columns.Count; j++)
                {
                    if (dt.Rows[i][j].ToString() != "" && (!int.TryParse(dt.Rows[i][j].ToString(), out v) || v < 0))
                    {
                        MessageBox.Show("第" + (i + 1) + "行“" + dt.Columns[j].ColumnName + "”列：数据只能为空或不小于0的整数！", "CAN");
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[j];
                        return;
                    }
                }
            }
            Data = dt;
            this.DialogResult = DialogResult.OK;
        }
    }
}
