using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace IxlaZo
{
    /// <summary>
    /// Draws the signal curves: every signal listed in Data_MaxMin (the ticked ones) over the
    /// JiangeSec samples of Data that end at row CurrSeconde, each scaled between its own Min and
    /// Max and drawn in its own colour.
    /// </summary>
    class chartview
    {
        Font font = new Font("宋体", 9);
        float[] dashValues = new float[2] { 4, 4 };

        public chartview()
        {
            JiangeSec = 50;
        }

        //样本数据表
        public DataTable Data { get; set; }
        //显示的参数（Signal, SignalID, Max, Min, unit, style, type, color）
        public DataTable Data_MaxMin { get; set; }
        //第一行样本的时刻，时间列是相对它的秒数
        public DateTime BeginDatetime { get; set; }
        //图右端样本的行号
        public int CurrSeconde { get; set; }
        //图中显示的样本数
        public int JiangeSec { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// 绘制参数曲线
        /// </summary>
        /// <param name="SignalID">选中参数的SignalID，其曲线加粗并在纵轴标出刻度</param>
        /// <returns>Width × Height 的图片；没有数据或尺寸为0时返回null</returns>
        public Image DrawCharts(string SignalID)
        {
            if (Data == null || Data_MaxMin == null || Width <= 0 || Height <= 0 || JiangeSec <= 0)
            {
                return null;
            }
            Bitmap image = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            // The plot leaves room for the value labels on the left and the times below.
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 80), Math.Max(1, Height - 35));
            Pen gridPen = new Pen(Color.Silver, 1);
            gridPen.DashPattern = dashValues;
            g.DrawRectangle(Pens.Gray, plot);
            for (int i = 1; i < 5; i++)
            {
                int y = plot.Top + plot.Height * i / 5;
                g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
            }
            // Row CurrSeconde sits at the right edge and row CurrSeconde - JiangeSec at the left.
            int first = CurrSeconde - JiangeSec;
            float step = (float)plot.Width / JiangeSec;
            for (int i = 0; i <= 5; i++)
            {
                int r = first + JiangeSec * i / 5;
                float x = plot.Left + (r - first) * step;
                g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                if (r >= 0 && r < Data.Rows.Count)
                {
                    string t = BeginDatetime.AddSeconds(Convert.ToDouble(Data.Rows[r]["时间"])).ToString("HH:mm:ss");
                    g.DrawString(t, font, Brushes.Black, x - 25, plot.Bottom + 4);
                }
            }
            foreach (DataRow sr in Data_MaxMin.Rows)
            {
                string id = sr["SignalID"].ToString().Trim();
                if (!Data.Columns.Contains(id))
                {
                    continue;
                }
                double max = Convert.ToDouble(sr["Max"]);
                double min = Convert.ToDouble(sr["Min"]);
                double range = max - min;
                if (range == 0)
                {
                    range = 1;
                }
                Color color = Color.FromArgb(int.Parse(sr["color"].ToString()));
                bool selected = id == (SignalID ?? "").Trim();
                List<PointF> points = new List<PointF>();
                double v;
                for (int r = Math.Max(0, first); r <= CurrSeconde && r < Data.Rows.Count; r++)
                {
                    // A sample that is not a number is skipped; the curve joins its neighbours.
                    if (double.TryParse(Data.Rows[r][id].ToString(), out v))
                    {
                        points.Add(new PointF(plot.Left + (r - first) * step, (float)(plot.Bottom - (v - min) / range * plot.Height)));
                    }
                }
                g.SetClip(plot);
                using (Pen pen = new Pen(color, selected ? 3 : 1))
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(pen, points.ToArray());
                    }
                }
                g.ResetClip();
                if (selected)
                {
                    // The selected signal's scale is written on the value axis in its colour.
                    using (Brush brush = new SolidBrush(color))
                    {
                        for (int i = 0; i <= 5; i++)
                        {
                            double label = min + (max - min) * i / 5;
                            g.DrawString(label.ToString("0.##"), font, brush, 2, plot.Bottom - plot.Height * i / 5 - 7);
                        }
                        g.DrawString(sr["Signal"].ToString() + "(" + sr["unit"].ToString() + ")", font, brush, plot.Left + 4, plot.Top + 2);
                    }
                }
            }
            gridPen.Dispose();
            g.Dispose();
            return image;
        }
    }
}
