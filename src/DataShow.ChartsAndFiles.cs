/*
 * Draws run statistics as ZedGraph bar and pie charts, tallies the rows of dataGridView21 into
 * count tables, moves the finished results into the shared pro object, and saves or loads project
 * archives. The bar methods read percentages from the first row of a DataTable held by pro. The
 * TST family builds a new table with one key column and one column per zhuansu value, and counts
 * grid rows into it. CloseForm runs on the UI thread after analysis: it copies the results into
 * text boxes and pro, draws the charts, and closes the pop wait dialog. Saving and loading each
 * run on a worker thread while pop is shown modally; both use the SaveTmpe folder under the
 * startup path and report back by invoking OpenFileFinish or popclose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxlaZo.Class;
using IXLAZO;
using ZedGraph;

namespace IxlaZo
{
    public partial class DataShow : Form
    {
        /// <summary>
        ///  瞬时油耗条形图
        /// </summary>
        private void CreateZhu_ShunShiYouHao(ZedGraphControl zgc)
        {
            // Only row 0 of the table is read; each column becomes one bar, and its header text
            // becomes the bar label.
            if (pro.ShunshiYouHao == null)
                return;

            int n = pro.ShunshiYouHao.Columns.Count;
            double[] VA = new double[n];
            string[] t = new string[n];
            // allCount sums every filled cell, including the one in the column named "0", and is
            // the denominator for all bars.
            double allCount = 0;

            for (int i = 0; i < n; i++)
            {
                if (pro.ShunshiYouHao.Rows[0][i].ToString() != "")
                {
                    // Cells are parsed with int.Parse here, so a filled cell must hold a whole
                    // number; empty cells (DBNull reads as "") are skipped.
                    allCount = allCount + int.Parse(pro.ShunshiYouHao.Rows[0][i].ToString());
                }
            }


            for (int j = 0; j < n; j++)
            {
                if (pro.ShunshiYouHao.Rows[0][j].ToString() != "")
                {
                    // The "0" column is drawn with zero height, but its count stays in allCount,
                    // so the other bars need not add up to 100. Example: "0"=50, "10"=30, "20"=20
                    // gives allCount 100 and bars 0, 30, 20.
                    if (pro.ShunshiYouHao.Columns[j].ColumnName == "0")
                    {
                        VA[j] = 0;
                    }
                    else
                    {
                        // Share in percent, rounded to two places; 1 out of 3 gives 33.33.
                        VA[j] = Math.Round((double.Parse(pro.ShunshiYouHao.Rows[0][j].ToString()) * 100.0) / allCount, 2);
                    }
                }
                else
                {
                    VA[j] = 0;
                }

                t[j] = pro.ShunshiYouHao.Columns[j].ColumnName;
            }

            GraphPane myPane = zgc.GraphPane;
            // Only curves are cleared; the title, axis labels and fills are overwritten below, so
            // the same control can be redrawn many times.
            zgc.GraphPane.CurveList.Clear();
            myPane.Title.Text = "瞬时油耗分布图";
            // With AxisType.Text, ZedGraph places bars at ordinal positions and shows t[j] under
            // bar j, which is why AddBar gets null for the x values.
            myPane.XAxis.Scale.TextLabels = t;
            myPane.XAxis.IsVisible = true;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Title.Text = "瞬时油耗（L/百公里）";
            myPane.YAxis.Title.Text = "%";

            BarItem myCurve = myPane.AddBar("瞬时油耗", null, VA, Color.Green);
            // A three-colour Fill draws a gradient across each bar.
            myCurve.Bar.Fill = new Fill(Color.Green, Color.White, Color.Red);

            myPane.Chart.Fill = new Fill(Color.White, Color.White, 90f);

            myPane.Fill = new Fill(Color.FromArgb(250, 250, 255));

            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
            // AxisChange rescales the axes to the new values before Refresh repaints.
            zgc.Refresh();
        }

        /// <summary>
        /// 档位
        /// </summary>
        private void CreateZhu_Dangwei(ZedGraphControl zgc)
        {
            // Same percentage calculation as above, but with no special case for "0": every filled
            // column gets its share drawn.
            if (pro.DangWeiFenBu == null)
                return;
            int n = pro.DangWeiFenBu.Columns.Count;
            double[] VA = new double[n];
            string[] t = new string[n];
            double allCount = 0;

            for (int i = 0; i < n; i++)
            {
                if (pro.DangWeiFenBu.Rows[0][i].ToString() != "")
                {
                    allCount = allCount + int.Parse(pro.DangWeiFenBu.Rows[0][i].ToString());
                }
            }


            for (int j = 0; j < n; j++)
            {
                if (pro.DangWeiFenBu.Rows[0][j].ToString() != "")
                {
                    // Example: counts 2, 6 and 2 give allCount 10 and bars of 20, 60 and 20.
                    VA[j] = Math.Round((double.Parse(pro.DangWeiFenBu.Rows[0][j].ToString()) * 100.0) / allCount, 2);
                }
                else
                {
                    VA[j] = 0;
                }

                t[j] = pro.DangWeiFenBu.Columns[j].ColumnName;
            }

            GraphPane myPane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            myPane.Title.Text = "档位分布图";
            myPane.XAxis.Scale.TextLabels = t;
            myPane.XAxis.IsVisible = true;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Title.Text = "档位";
            myPane.YAxis.Title.Text = "%";

            BarItem myCurve = myPane.AddBar("档位", null, VA, Color.Green);
            myCurve.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green);

            myPane.Chart.Fill = new Fill(Color.White, Color.White, 90f);

            myPane.Fill = new Fill(Color.FromArgb(250, 250, 255));

            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
            zgc.Refresh();
        }

        /// <summary>
        /// 油门
        /// </summary>
        private void CreateZhu_YouLiang(ZedGraphControl zgc, Hashtable ht)
        {
            if (pro.DangWeiFenBu == null)
                return;
            // Bars come from ht: each key is a label and each value is a count.
            int n = ht.Count;
            double[] VA = new double[n];
            string[] t = new string[n];
            // Keys are copied in Hashtable enumeration order, which is not sorted, so the bar
            // order is not tied to the key values.
            ArrayList al = new ArrayList(ht.Keys);

            for (int i = 0; i < al.Count; i++)
            {
                if (ht[al[i]].ToString() != "")
                {
                    // Each count is scaled by xs_zhouqi and divided by 60, with no division by a
                    // total; a count of 120 with xs_zhouqi 1 gives 2.0.
                    VA[i] = (double.Parse(ht[al[i]].ToString()) * (double)xs_zhouqi / 60.0);
                }
                else
                {
                    VA[i] = 0;
                }

                t[i] = al[i].ToString();
            }

            GraphPane myPane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            myPane.Title.Text = "油量统计分布图";
            myPane.XAxis.Scale.TextLabels = t;
            myPane.XAxis.IsVisible = true;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Title.Text = "油量";
            myPane.YAxis.Title.Text = "时间(分钟)";

            BarItem myCurve = myPane.AddBar("油量", null, VA, Color.Green);
            myCurve.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green);

            myPane.Chart.Fill = new Fill(Color.White, Color.White, 90f);

            myPane.Fill = new Fill(Color.FromArgb(250, 250, 255));

            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
            zgc.Refresh();
        }

        /// <summary>
        /// 踏板条形图
        /// </summary>
        private void CreateZhu_taban(ZedGraphControl zgc)
        {
            // TaBanCount is handled like ShunshiYouHao: row 0 per column, percent of the total,
            // and the column named "0" drawn as zero.
            if (pro.TaBanCount == null)
                return;

            int n = pro.TaBanCount.Columns.Count;
            double[] VA = new double[n];
            string[] t = new string[n];
            double allCount = 0;

            for (int i = 0; i < n; i++)
            {
                if (pro.TaBanCount.Rows[0][i].ToString() != "")
                {
                    allCount = allCount + int.Parse(pro.TaBanCount.Rows[0][i].ToString());
                }
            }


            for (int j = 0; j < n; j++)
            {
                if (pro.TaBanCount.Rows[0][j].ToString() != "")
                {
                    if (pro.TaBanCount.Columns[j].ColumnName == "0")
                    {
                        VA[j] = 0;
                    }
                    else
                    {
                        VA[j] = Math.Round((double.Parse(pro.TaBanCount.Rows[0][j].ToString()) * 100.0) / allCount, 2);
                    }
                }
                else
                {
                    VA[j] = 0;
                }

                t[j] = pro.TaBanCount.Columns[j].ColumnName;
            }

            GraphPane myPane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            myPane.Title.Text = "油门分布图";
            myPane.XAxis.Scale.TextLabels = t;
            myPane.XAxis.IsVisible = true;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Title.Text = "油门百分比（%）";
            myPane.YAxis.Title.Text = "%";

            BarItem myCurve = myPane.AddBar("油门", null, VA, Color.Green);
            myCurve.Bar.Fill = new Fill(Color.Red, Color.White, Color.Green);

            myPane.Chart.Fill = new Fill(Color.White, Color.White, 90f);

            myPane.Fill = new Fill(Color.FromArgb(250, 250, 255));

            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
            zgc.Refresh();
        }

        //创建扇形饼图
        private void PieChart(ZedGraphControl zgc, double daisu, double jjzs, double tj, double ddhx, double kdhx, double qita)
        {
            // Both the curve list and GraphObjList are cleared, so neither slices nor graph
            // objects from an earlier draw remain.
            GraphPane myPane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            zgc.GraphPane.GraphObjList.Clear();
            myPane.Title.Text = "车辆运行状态分布图";
            myPane.XAxis.IsVisible = false;
            myPane.YAxis.IsVisible = false;
            myPane.Y2Axis.IsVisible = false;
            // Slices are added in this fixed order, which sets the legend order and differs from
            // the parameter order. Each label shows the value to one decimal place plus "%"
            // (12.345 becomes "12.3%"), so callers pass values already in percent.
            myPane.AddPieSlice(jjzs, Color.Green, Color.White, 45f, 0, "经济转速 " + jjzs.ToString("0.0") + "%");
            myPane.AddPieSlice(ddhx, Color.Blue, Color.White, 45f, 0, "带档滑行 " + ddhx.ToString("0.0") + "%");
            // The .2 displacement pulls this slice, and the daisu and tj slices, out from the rest
            // of the pie.
            myPane.AddPieSlice(kdhx, Color.Red, Color.White, 45f, .2, "空挡滑行" + kdhx.ToString("0.0") + "%");
            myPane.AddPieSlice(qita, Color.Yellow, Color.White, 45f, 0, "非经济转速 " + qita.ToString("0.0") + "%");
            myPane.AddPieSlice(daisu, Color.LimeGreen, Color.White, 45f, .2, "怠速 " + daisu.ToString("0.0") + "%");
            myPane.AddPieSlice(tj, Color.Aqua, Color.White, 45f, .2, "停机 " + tj.ToString("0.0") + "%");

            myPane.XAxis.MajorGrid.IsVisible = true;

            myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
            // Calculate the Axis Scale Ranges
            zgc.AxisChange();
            zgc.Refresh();
        }

        /// <summary>
        /// 创建行车和怠速图形
        /// </summary>
        private void TSTZhuansu_Chesu(List<int> chesu, List<int> zhuansu)
        {
            // Rebuilds ZhuanSu_ChesuCount from scratch. Column 0 holds the 车速 key, then there is
            // one Int32 column per zhuansu value, named by its decimal text, then a 合计 column that
            // this method leaves empty.
            ZhuanSu_ChesuCount = new DataTable();
            DataColumn dimension = new DataColumn("车速", Type.GetType("System.Int32"));
            ZhuanSu_ChesuCount.Columns.Add(dimension);
            int i;
            for (i = 0; i < zhuansu.Count; i++)
            {
                int zs = zhuansu[i];
                // Two equal values in zhuansu would produce two columns with the same name, and
                // DataColumnCollection.Add throws DuplicateNameException.
                DataColumn items = new DataColumn(zs.ToString().Trim(), Type.GetType("System.Int32"));
                ZhuanSu_ChesuCount.Columns.Add(items);
            }
            ZhuanSu_ChesuCount.Columns.Add(new DataColumn("合计", Type.GetType("System.Int32")));

            // One row per chesu value; its count cells start as DBNull.
            for (i = 0; i < chesu.Count; i++)
            {
                DataRow dr = ZhuanSu_ChesuCount.NewRow();
                dr["车速"] = chesu[i];
                ZhuanSu_ChesuCount.Rows.Add(dr);
            }
            // Rows.Add(-1) treats -1 as the values array, which appends one more row with key -1
            // and no counts.
            ZhuanSu_ChesuCount.Rows.Add(-1);
            // For each grid row, finds the first table row whose key text equals the trimmed 圆整车速
            // cell and adds one to the column named by the trimmed 圆整转速 cell. A grid row with no
            // matching key is not counted. A 圆整转速 value with no matching column makes the indexer
            // throw.
            foreach (DataGridViewRow dgvr in dataGridView21.Rows)
            {
                foreach (DataRow dr in ZhuanSu_ChesuCount.Rows)
                {
                    if (dr[0].ToString() == dgvr.Cells["圆整车速"].Value.ToString().Trim())
                    {
                        // An empty cell reads as "", so the first hit stores 1 and later hits add
                        // to it. Two grid rows with 20 and 1200 leave 2 in row 20, column "1200".
                        if (dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()].ToString() != "")
                        {
                            dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()] = (int.Parse(dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()].ToString()) + 1);
                            // break stops the scan after the first match, so each grid row is
                            // counted at most once.
                            break;
                        }
                        else
                        {
                            dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()] = 1;
                            break;
                        }

                    }
                }
            }
        }

        /// <summary>
        ///  创建扭矩图形
        /// </summary>
        private void TSTZhuansu_niuju(List<int> niuju, List<int> zhuansu)
        {
            // Same cross-table as TSTZhuansu_Chesu, keyed by 扭矩 values and matched against the
            // 圆整扭矩 grid column; the result is kept in niujuzhuansu.
            niujuzhuansu = new DataTable();
            DataColumn dimension = new DataColumn("扭矩", Type.GetType("System.Int32"));
            niujuzhuansu.Columns.Add(dimension);

            int i;
            for (i = 0; i < zhuansu.Count; i++)
            {
                int zs = zhuansu[i];
                DataColumn items = new DataColumn(zs.ToString().Trim(), Type.GetType("System.Int32"));
                niujuzhuansu.Columns.Add(items);
            }
            niujuzhuansu.Columns.Add(new DataColumn("合计", Type.GetType("System.Int32")));

            for (i = 0; i < niuju.Count; i++)
            {
                DataRow dr = niujuzhuansu.NewRow();
                dr["扭矩"] = niuju[i];
                niujuzhuansu.Rows.Add(dr);
            }
            niujuzhuansu.Rows.Add(-1);
            foreach (DataGridViewRow dgvr in dataGridView21.Rows)
            {
                foreach (DataRow dr in niujuzhuansu.Rows)
                {
                    if (dr[0].ToString() == dgvr.Cells["圆整扭矩"].Value.ToString().Trim())
                    {
                        if (dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()].ToString() != "")
                        {
                            dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()] = (int.Parse(dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()].ToString()) + 1);
                            break;
                        }
                        else
                        {
                            dr[dgvr.Cells["圆整转速"].Value.ToString().Trim()] = 1;
                            break;
                        }

                    }
                }
            }
        }


        /// <summary>
        /// 创建统计图形数据
        /// </summary>
        private DataTable TST(List<int> gonglv, List<int> zhuansu, string Xzb, string Yzb, string YData, string XData)
        {
            // General form of the two methods above. Yzb names the key column, filled from gonglv;
            // YData and XData name the grid columns matched against the row keys and the column
            // names. The table is returned rather than stored, so the caller decides where it
            // goes.
            DataTable ls_dt = new DataTable();
            DataColumn dimension = new DataColumn(Yzb, Type.GetType("System.Int32"));
            ls_dt.Columns.Add(dimension);
            int i;
            for (i = 0; i < zhuansu.Count; i++)
            {
                int zs = zhuansu[i];
                DataColumn items = new DataColumn(zs.ToString().Trim(), Type.GetType("System.Int32"));
                ls_dt.Columns.Add(items);
            }
            ls_dt.Columns.Add(new DataColumn("合计", Type.GetType("System.Int32")));

            for (i = 0; i < gonglv.Count; i++)
            {
                DataRow dr = ls_dt.NewRow();
                dr[Yzb] = gonglv[i];
                ls_dt.Rows.Add(dr);
            }
            ls_dt.Rows.Add(-1);
            foreach (DataGridViewRow dgvr in dataGridView21.Rows)
            {
                foreach (DataRow dr in ls_dt.Rows)
                {
                    // Matching compares text: a grid value of " 20 " matches key 20 after Trim,
                    // but "20.0" does not.
                    if (dr[0].ToString() == dgvr.Cells[YData].Value.ToString().Trim())
                    {
                        if (dr[dgvr.Cells[XData].Value.ToString().Trim()].ToString() != "")
                        {
                            dr[dgvr.Cells[XData].Value.ToString().Trim()] = (int.Parse(dr[dgvr.Cells[XData].Value.ToString().Trim()].ToString()) + 1);
                            break;
                        }
                        else
                        {
                            dr[dgvr.Cells[XData].Value.ToString().Trim()] = 1;
                            break;
                        }

                    }
                }
            }
            return ls_dt;
        }

        /// <summary>
        /// 关闭主窗体的等待窗体
        /// </summary>
        private void CloseForm()
        {
            // Sets controls, so it has to run on the UI thread. It re-enables tool_1 and shows the
            // computed result strings.
            tool_1.Enabled = true;

            tb_chesu.Text = pjchesu;
            tb_daisu.Text = daisu_sj;
            tb_ddhx.Text = ddhx_sj;
            tb_fdjtjsj.Text = tingjisj;
            tb_fdjyxsj.Text = fdjyxsj;
            tb_jjzs.Text = jjzs_sj;
            tb_kdhx.Text = kdhx_sj;
            tb_pjyh.Text = pjyh;
            tb_xingshisj.Text = xingshisj;
            tb_zhuansu.Text = pjzhuansu;
            tb_zlc.Text = zlc;
            tb_zsj.Text = zsj;
            tb_zyh.Text = zyh;

            // The same results go into pro, which SaveFile serialises.
            pro.pjchesu = pjchesu;
            pro.daisu_sj = daisu_sj;
            pro.ddhx_sj = ddhx_sj;
            pro.tingji_sj = tingjisj;
            pro.fdjyxsj = fdjyxsj;
            pro.jjzs_sj = jjzs_sj;
            pro.kdhx_sj = kdhx_sj;
            pro.pjyh = pjyh;
            pro.xingshisj = xingshisj;
            pro.pjzhuansu = pjzhuansu;
            // zlc and zyh are parsed as double; a non-numeric string throws, and the rest of
            // CloseForm, including the chart drawing and pop.Close, does not run.
            pro.zlc = double.Parse(zlc);
            pro.zsj = zsj;
            pro.zyh = double.Parse(zyh);
            pro.ddhx = ddhx;
            pro.daisu = daisu;
            pro.kdhx = kdhx;
            pro.jjzs = jjzs;
            pro.tingj = tingji;

            // The new tables are stored in pro before drawing because the DrawAllChart calls below
            // read them back from pro.
            pro.Chesu_zhuansuData = ZhuanSu_ChesuCount;
            pro.Zhuansu_Data = ls_zhuangsuDT;
            pro.Chesu_Data = ls_ChesuDt;
            pro.Niuju_ZhuansuData = niujuzhuansu;
            pro.gonglv_ZhuansuData = ls_Zhuansu_gonglv;

            // chartnew is shared, so XTitle, YTitle and WTX are set before each DrawAllChart call.
            // WTX carries pro.FDJ only for the two 扭矩 charts and is set back to null elsewhere, so
            // no earlier value carries over.
            chartnew.XTitle = "转速";
            chartnew.YTitle = "车速";
            chartnew.WTX = null;
            chartnew.DrawAllChart(pb_zhuansu_chesu, pro.Chesu_zhuansuData);

            chartnew.XTitle = "转速";
            chartnew.YTitle = "车速";
            chartnew.WTX = null;
            chartnew.DrawAllChart(pb_zhuansu_chesu_wuds, pro.Chesu_zhuansuData_NDS);

            chartnew.XTitle = "转速";
            chartnew.YTitle = "车速";
            chartnew.WTX = null;
            chartnew.DrawAllChart(pb_zhuansu_chesu_wudaoto, pro.Chesu_zhuansuData_NDS_NDT);

            chartnew.XTitle = "转速";
            chartnew.YTitle = "扭矩百分比";
            chartnew.WTX = pro.FDJ;
            chartnew.DrawAllChart(pb_zhuansu_niuju, pro.Niuju_ZhuansuData);

            chartnew.XTitle = "转速";
            chartnew.YTitle = "扭矩百分比";
            chartnew.WTX = pro.FDJ;
            chartnew.DrawAllChart(pb_zhuansu_niuju_wds, pro.Niuju_ZhuansuData_NDS);

            chartnew.XTitle = "转速";
            chartnew.YTitle = "功率（KW）";
            chartnew.WTX = null;
            chartnew.DrawAllChart(pb_zhuansu_gonglv, pro.gonglv_ZhuansuData);


            chartnew.XTitle = "转速";
            chartnew.YTitle = "功率（KW）";
            chartnew.WTX = null;
            chartnew.DrawAllChart(pb_zhuansu_gonglv_wds, pro.gonglv_ZhuansuData_NDS);


            // The ZedGraph charts are drawn last, and pop.Close ends the modal wait that the
            // caller started.
            Create_ZhuanSu(zd_zhuansu);
            Create_HSQ(zgc_HSQ);
            CreateZhu_chesu(zd_chesu);
            PieChart(zd_yunxing, daisu, jjzs, tingji, ddhx, kdhx, qita);
            pop.Close();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving needs a loaded pro and non-empty tb_cjh and tb_Cph; each missing value
                // shows a message and returns.
                if (pro == null)
                    return;

                if (tb_cjh.Text.Trim() == "")
                {
                    MessageBox.Show("请输入车架号再保存！", "CAN");
                    return;
                }
                if (tb_Cph.Text.Trim() == "")
                {
                    MessageBox.Show("请输入车牌号再保存！", "CAN");
                    return;
                }

                pro.CJH = tb_cjh.Text;
                pro.CPH = tb_Cph.Text;
                pro.FDJ = comboBox1.Text;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "CAN分析工程文件|*.can";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // OpenFileFinish is set before the worker starts because SaveFile invokes it
                    // when done.
                    OpenFileFinish = SetFileValue;
                    // The archive is written on a worker thread while pop.ShowDialog blocks here,
                    // so the form keeps painting. Exceptions on that thread do not reach this
                    // catch; SaveFile catches them itself.
                    Thread th = new Thread(new ParameterizedThreadStart(SaveFile));
                    th.Start(saveFileDialog1.FileName);
                    pop = new Pop();
                    pop.ShowDialog();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("错误" + er.Message, "");
            }
        }

        private void SaveFinishFile()
        {
            // Only closes the wait dialog.
            pop.Close();

        }

        private void SaveFile(object fn)
        {
            try
            {
                Excel excel1 = new Excel();
                // SaveTmpe is deleted and recreated so that only this save's files get zipped.
                string saveFloder = Application.StartupPath + "\\SaveTmpe\\";
                if (Directory.Exists(saveFloder))
                {
                    Directory.Delete(saveFloder, true);
                }
                Directory.CreateDirectory(saveFloder);
                // Rows already loaded into pro.OldData take priority; otherwise the DataTable
                // bound to the grid is written, and the cast throws if the DataSource is some
                // other type.
                if (pro.OldData.Rows.Count > 0)
                {
                    excel1.SaveAsExcel(pro.OldData, saveFloder + "tmpe.dat");
                }
                else
                {
                    DataTable dt = (DataTable)dataGridView21.DataSource;
                    excel1.SaveAsExcel(dt, saveFloder + "tmpe.dat");
                }
                // OldData is emptied before serialising, so Pro.dat holds no rows; the rows travel
                // in tmpe.dat. pro keeps the empty table after the save.
                pro.OldData = new DataTable();
                Comm.SerializeHash(pro, saveFloder + "Pro.dat");

                string[] ls = Directory.GetFiles(saveFloder);
                // Every file in the folder (tmpe.dat and Pro.dat) is packed into the chosen .can
                // path at level 8.
                Class.ZipClass.ZipMultiFile((string)fn, ls, "CAN", "", Class.ZipClass.CompressLevel.Level8);

                // Invoke runs the completion callback on the UI thread and waits for it to finish.
                this.Invoke(OpenFileFinish);
            }
            catch (Exception er)
            {
                // The callback is also invoked on failure, so the wait dialog does not stay open;
                // the message box then shows from the worker thread.
                this.Invoke(OpenFileFinish);
                MessageBox.Show("错误！" + er.Message, "CAN");
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenData = new OpenFileDialog();
            OpenData.Filter = "CAN分析工程文件|*.can";
            if (OpenData.ShowDialog() == DialogResult.OK)
            {
                OpenProjectFile = OpenData.FileName;
                FileInfo soucefile = new FileInfo(OpenData.FileName);
                // The form title becomes the file name without its directory.
                this.Text = soucefile.Name;
                // ReadUNFile takes no parameter, so the path reaches it through ls_UNfileName.
                ls_UNfileName = OpenData.FileName;

                OpenFileFinish = SetFileValue;
                OpenFileThread = new Thread(ReadUNFile);
                OpenFileThread.Start();
                // pop stays modal until the worker's callback closes it.
                pop.ShowDialog();
            }
        }

        private void ReadUNFile()
        {
            try
            {
                // Loading reuses SaveTmpe: the folder is cleared, the archive is unpacked into it,
                // and Pro.dat is deserialised into pro, replacing the current project.
                string saveFloder = Application.StartupPath + "\\SaveTmpe\\";
                if (Directory.Exists(saveFloder))
                {
                    Directory.Delete(saveFloder, true);
                }
                Directory.CreateDirectory(saveFloder);
                Class.ZipClass.UnZip(new string[] { ls_UNfileName, saveFloder });
                pro = (Project)Comm.UnSerializeHash(saveFloder + "Pro.dat");
                string[] ls = { "" };
                // If tmpe.dat is missing, pro keeps the OldData that was deserialised, which
                // SaveFile leaves empty.
                if (File.Exists(saveFloder + "tmpe.dat"))
                {
                    string[] lines;
                    lines = File.ReadAllLines(saveFloder + "tmpe.dat");
                    pro.OldData = new DataTable();
                    pro.OldData = Comm.CreateOldData(pro.OldData);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        // Fields are separated by tabs (char 9).
                        ls = lines[i].Split(Convert.ToChar(9));
                        DataRow dr = pro.OldData.NewRow();
                        // A line with at most one field more than the table's column count is
                        // copied by position; an extra trailing field is dropped and empty fields
                        // become 0.
                        if (ls.Length <= dr.Table.Columns.Count + 1)
                        {
                            for (int j = 0; j < ls.Length; j++)
                            {
                                if (j < dr.Table.Columns.Count)
                                {
                                    if (ls[j] == "")
                                    {
                                        dr[j] = 0;
                                    }
                                    else
                                    {
                                        dr[j] = ls[j];
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Wider lines use another layout. Fields 0–17 map straight across,
                            // fields 23, 24, 26, 27, 29, 31, 32, 33 and 34 fill columns 18–26, and
                            // column 27 is set to 0. Such a line needs at least 35 fields,
                            // otherwise indexing throws and the whole load goes to the catch.
                            for (int j = 0; j < 18; j++)
                            {
                                if (j < dr.Table.Columns.Count)
                                {
                                    if (ls[j] == "")
                                    {
                                        dr[j] = 0;
                                    }
                                    else
                                    {
                                        dr[j] = ls[j];
                                    }
                                }
                            }
                            dr[18] = ls[23];
                            dr[19] = ls[24];
                            dr[20] = ls[26];
                            dr[21] = ls[27];
                            dr[22] = ls[29];
                            dr[23] = ls[31];
                            dr[24] = ls[32];
                            dr[25] = ls[33];
                            dr[26] = ls[34];
                            dr[27] = 0;
                        }
                        pro.OldData.Rows.Add(dr);
                    }
                }

                // On success the UI thread runs OpenFileFinish, which was set to SetFileValue
                // before the thread started.
                this.Invoke(OpenFileFinish);
            }
            catch (Exception er)
            {
                // On failure popclose is invoked instead, then the message box shows from the
                // worker thread.
                this.Invoke(popclose);
                MessageBox.Show("错误！可能文件错误！" + er.Message, "智能行车");
            }
        }
    }
}
