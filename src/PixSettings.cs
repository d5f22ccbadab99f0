using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxlaZo
{
    /// <summary>
    /// 统计间隔设置：转速、车速、扭矩、功率的圆整间隔。The caller sets the four steps before
    /// ShowDialog and reads them back when it returns OK.
    /// </summary>
    public class PixSettings : Form
    {
        TextBox tb_zhuansu = new TextBox();
        TextBox tb_chesu = new TextBox();
        TextBox tb_niuju = new TextBox();
        TextBox tb_gonglv = new TextBox();

        public PixSettings()
        {
            InitializeComponent();
        }

        public decimal Xs_zhuangsu { get; set; }
        public decimal Xs_chesu { get; set; }
        public decimal Xs_niuju { get; set; }
        public decimal Xs_gonglv { get; set; }

        private void InitializeComponent()
        {
            string[] names = { "转速间隔", "车速间隔", "扭矩间隔", "功率间隔" };
            TextBox[] boxes = { tb_zhuansu, tb_chesu, tb_niuju, tb_gonglv };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(70, 20);
                label.Text = names[i];
                boxes[i].Location = new Point(90, 12 + i * 30);
                boxes[i].Size = new Size(100, 20);
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            Button bt_ok = new Button();
            Button bt_cancel = new Button();
            bt_ok.Location = new Point(25, 135);
            bt_ok.Size = new Size(75, 25);
            bt_ok.Text = "确定";
            bt_ok.Click += new EventHandler(bt_ok_Click);
            bt_cancel.DialogResult = DialogResult.Cancel;
            bt_cancel.Location = new Point(115, 135);
            bt_cancel.Size = new Size(75, 25);
            bt_cancel.Text = "取消";
            this.Controls.Add(bt_ok);
            this.Controls.Add(bt_cancel);
            this.AcceptButton = bt_ok;
            this.CancelButton = bt_cancel;
            this.ClientSize = new Size(210, 172);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "统计间隔";
            this.Load += new EventHandler(PixSettings_Load);
        }

        private void PixSettings_Load(object sender, EventArgs e)
        {
            tb_zhuansu.Text = Xs_zhuangsu.ToString();
            tb_chesu.Text = Xs_chesu.ToString();
            tb_niuju.Text = Xs_niuju.ToString();
            tb_gonglv.Text = Xs_gonglv.ToString();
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
            // The statistics loop by each step and name their columns by whole numbers, so a
            // step is a whole number above 0; the rpm columns end at 2400.
            decimal zs, cs, nj, gl;
            if (!GetStep(tb_zhuansu, 2400, out zs) || !GetStep(tb_chesu, decimal.MaxValue, out cs)
                || !GetStep(tb_niuju, decimal.MaxValue, out nj) || !GetStep(tb_gonglv, decimal.MaxValue, out gl))
            {
                MessageBox.Show("间隔请输入大于0的整数（转速间隔不大于2400）！", "CAN");
                return;
            }
            Xs_zhuangsu = zs;
            Xs_chesu = cs;
            Xs_niuju = nj;
            Xs_gonglv = gl;
            this.DialogResult = DialogResult.OK;
        }

        private static bool GetStep(TextBox tb, decimal max, out decimal step)
        {
            return decimal.TryParse(tb.Text.Trim(), out step) && step > 0 && step <= max && step == decimal.Truncate(step);
        }
    }
}
