using System.Data;
using System.Windows.Forms;
using IxlaZo.Class;

namespace IxlaZo
{
    public partial class DataShow : System.Windows.Forms.Form
    {
        /// <summary>
        /// 统计评分：the trip's score, 0 to 100, of a torque × rpm table (column 0 the torque row
        /// label, columns named by rpm, a last 合计 column and a last total row) against the
        /// engine's score table, computed as Comm3.GetZongJie computes its 节油得分: the count-
        /// weighted mean of Comm3.GetFenShu over the cells of rpm above 0, times 20.
        /// </summary>
        /// <param name="dt">扭矩转速表</param>
        /// <param name="fdj">发动机型号，如MC11.44；fdjIsCode为true时为评分表的发动机代号，如11</param>
        /// <param name="fdjIsCode">fdj是否已是评分表的发动机代号</param>
        /// <returns>得分；表中没有转速大于0的点时为0</returns>
        private decimal TjPingFen_MC11(DataTable dt, string fdj, bool fdjIsCode)
        {
            string code = fdj;
            if (!fdjIsCode)
            {
                code = fdj.Contains("MC") ? fdj.Substring(2, 2) : fdj.Substring(1, 2);
            }
            // DrawAllChart_PingFen loads the engine's score table into FenShhuDT before it looks
            // at the picture, and a picture without width stops it there.
            using (PictureBox pb = new PictureBox())
            {
                pb.Width = 0;
                chartnew.DrawAllChart_PingFen(pb, dt, 0, 0, code);
            }
            int cs = 0;
            int tfs = 0;
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                for (int j = 1; j < dt.Columns.Count - 1; j++)
                {
                    if (dt.Rows[i][j].ToString() != "" && int.Parse(dt.Columns[j].ColumnName) > 0)
                    {
                        int ntnum = int.Parse(dt.Rows[i][j].ToString());
                        cs = cs + ntnum;
                        tfs = tfs + (ntnum * Comm3.GetFenShu(chartnew.FenShhuDT, int.Parse(dt.Rows[i][0].ToString()), int.Parse(dt.Columns[j].ColumnName)));
                    }
                }
            }
            if (cs == 0)
            {
                return 0;
            }
            return (decimal)tfs * 20 / cs;
        }
    }
}
