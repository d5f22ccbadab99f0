using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxlaZo
{
    /// <summary>
    /// 热图颜色设置：颜色系数类型和颜色系数。The caller sets both before ShowDialog and reads
    /// them back when it returns OK.
    /// </summary>
    public class Sttings : Form
    {
        ComboBox cb_type = new ComboBox();
        TextBox tb_count = new TextBox();

        public Sttings()
        {
            InitializeComponent();
        }

        //颜色系数类型，与Chart.MColorType相同：0 系数为点数，1 系数为最大点数的百分比
        public int MColorType { get; set; }
        //颜色系数，与Chart.MColor相同，大于0的整数
        public int MColorCount { get; set; }

        private void InitializeComponent()
        {
            Label label1 = new Label();
            Label label2 = new Label();
            Button bt_ok = new Button();
            Button bt_cancel = new Button();
            label1.Location = new Point(12, 15);
            label1.Size = new Size(90, 20);
            label1.Text = "颜色系数类型";
            cb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_type.Items.AddRange(new object[] { "点数", "百分比" });
            cb_type.Location = new Point(105, 12);
            cb_type.Size = new Size(120, 20);
            label2.Location = new Point(12, 45);
            label2.Size = new Size(90, 20);
            label2.Text = "颜色系数";
            tb_count.Location = new Point(105, 42);
            tb_count.Size = new Size(120, 20);
            bt_ok.Location = new Point(40, 78);
            bt_ok.Size = new Size(75, 25);
            bt_ok.Text = "确定";
            bt_ok.Click += new EventHandler(bt_ok_Click);
            bt_cancel.DialogResult = DialogResult.Cancel;
            bt_cancel.Location = new Point(130, 78);
            bt_cancel.Size = new Size(75, 25);
            bt_cancel.Text = "取消";
            this.Controls.AddRange(new Control[] { label1, cb_type, label2, tb_count, bt_ok, bt_cancel });
            this.AcceptButton = bt_ok;
            this.CancelButton = bt_cancel;
            this.ClientSize = new Size(245, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "颜色设置";
            this.Load += new EventHandler(Sttings_Load);
        }

        private void Sttings_Load(object sender, EventArgs e)
        {
            cb_type.SelectedIndex = MColorType;
            tb_count.Text = MColorCount.ToString();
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
            // Chart divides by the coefficient, so only a whole number above 0 is taken.
            int count;
            if (!int.TryParse(tb_count.Text.Trim(), out count) || count <= 0)
            {
                MessageBox.Show("颜色系数请输入大于0的整数！", "CAN");
                return;
            }
            MColorType = cb_type.SelectedIndex;
            MColorCount = count;
            this.DialogResult = DialogResult.OK;
        }
    }
}
