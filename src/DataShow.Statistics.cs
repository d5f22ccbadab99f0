/*
 * Computes drive statistics from the rows of dataGridView21 and draws ZedGraph charts from those
 * results and from data held in pro. tjdata scans every grid row once and fills form fields with
 * totals, averages, state percentages and time strings. It then sorts the distinct rounded speed,
 * rpm, torque and power values, hands them to TSTZhuansu_Chesu, TSTZhuansu_niuju and TST, and sums
 * ZhuanSu_ChesuCount into the one-row tables ls_zhuangsuDT and ls_ChesuDt. Create_ZhuanSu and
 * CreateZhu_chesu read only those two tables and return without drawing while they are null. The
 * other chart methods read pro's tables and hashtables directly; each clears the target pane's
 * curves, sets titles and axis labels, adds bars, pie slices or lines, and ends with AxisChange
 * and Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ICSharpCode.SharpZipLib.BZip2;

namespace IxlaZo
{
    public partial class DataShow : Form
    {
        /// <summary>
        /// Single pass over the grid that fills the statistic fields read elsewhere on the form.
        /// Every row is treated as one 0.1 s sample, so counts become seconds by multiplying by 0.1
        /// and become shares by dividing by the row count. Any parse failure, missing column or
        /// empty grid lands in the catch, which shows the message; upExit is invoked in both cases.
        /// </summary>
        void tjdata()
        {
            try
            {
                // Distinct rounded values seen in the grid, one list per quantity. After sorting,
                // they decide the column order of the distribution tables and are passed to the
                // TST helpers.
                List<int> ls_Chesu = new List<int>();
                List<int> ls_Zhuansu = new List<int>();
                List<int> ls_niuju = new List<int>();
                List<int> ls_gonglv = new List<int>();

                int ls_newchesu = 0;
                int ls_zhuangsu = 0;
                Decimal ls_jiaaoliang = 0;
                int ls_zhidong = 0;
                int ls_kdhx = 0;
                int ls_daisu = 0;
                int ls_gejia = 0;
                int ls_gechesu = 0;
                int ls_jjzs = 0;
                int ls_tinji = 0;
                int ls_xingsi = 0;
                int ls_fdjyx = 0;

                // Row count as a decimal, so the percentage divisions below are decimal divisions;
                // 250 matching rows out of 1000 give 250 * 100 / 1000 = 25.
                decimal count = this.dataGridView21.RowCount;

                decimal TMP_油耗 = 0;
                decimal TMP_里程 = 0;
                // This is a large start value so that the first positive reading becomes the
                // minimum. If no positive reading arrives, it is not used.
                decimal ls_dishu = 100000000;

                // Running maximum of the fuel reading. It is paired with ls_dishu, so the fuel
                // used is max minus min.
                decimal ls_gaoshu = 0;
                decimal ls_gaole = 0;
                // Minimum mileage reading, seeded the same way as ls_dishu so that the first
                // positive reading replaces it.
                decimal ls_dilc = 100000000;
                decimal zonghe = 0;
                foreach (DataGridViewRow dr in dataGridView21.Rows)
                {
                    // The values -1 and 0 are skipped, so TMP_油耗 keeps the last valid reading. A
                    // missing sample therefore cannot pull the minimum down to zero.
                    if (dr.Cells["油耗"].Value.ToString() != "-1" && dr.Cells["油耗"].Value.ToString() != "0")
                    {
                        TMP_油耗 = Decimal.Parse(dr.Cells["油耗"].Value.ToString());
                    }
                    if (dr.Cells["里程"].Value.ToString() != "-1" && dr.Cells["里程"].Value.ToString() != "0")
                    {
                        TMP_里程 = Decimal.Parse(dr.Cells["里程"].Value.ToString());
                    }

                    // The maximum is taken from TMP_油耗 and not from the raw cell, so a -1 or 0 row
                    // repeats the previous valid value and cannot change the extremes.
                    if (ls_gaoshu < TMP_油耗)
                    {
                        ls_gaoshu = TMP_油耗;
                    }

                    // The minimum only takes positive values: before the first valid reading
                    // TMP_油耗 is still 0, and without this test the minimum would stay 0.
                    if (TMP_油耗 > 0)
                    {
                        if (ls_dishu > TMP_油耗)
                        {
                            ls_dishu = TMP_油耗;
                        }
                    }

                    if (ls_gaole < TMP_里程)
                    {
                        ls_gaole = TMP_里程;
                    }

                    if (TMP_里程 > 0)
                    {
                        if (ls_dilc > TMP_里程)
                        {
                            ls_dilc = TMP_里程;
                        }
                    }

                    // Contains keeps each rounded speed once; order does not matter here because
                    // the list is sorted after the loop.
                    if (!ls_Chesu.Contains(int.Parse(dr.Cells["圆整车速"].Value.ToString())))
                    {
                        ls_Chesu.Add(int.Parse(dr.Cells["圆整车速"].Value.ToString()));
                    }
                    // ls_zhuangsu is kept outside the loop because the state tests below compare
                    // against this rounded rpm.
                    ls_zhuangsu = int.Parse(dr.Cells["圆整转速"].Value.ToString());
                    if (!ls_Zhuansu.Contains(ls_zhuangsu))
                    {
                        ls_Zhuansu.Add(ls_zhuangsu);
                    }
                    int ls_niu = int.Parse(dr.Cells["圆整扭矩"].Value.ToString());
                    if (!ls_niuju.Contains(ls_niu))
                    {
                        ls_niuju.Add(ls_niu);
                    }

                    int ls_gong = int.Parse(dr.Cells["圆整功率"].Value.ToString());
                    if (!ls_gonglv.Contains(ls_gong))
                    {
                        ls_gonglv.Add(ls_gong);
                    }

                    //统计
                    ls_newchesu = int.Parse(dr.Cells["车速"].Value.ToString());
                    // Pedal value as a decimal; the coast and braking states require it to be
                    // exactly 0.
                    ls_jiaaoliang = decimal.Parse(dr.Cells["踏板"].Value.ToString());
                    int ls_newzhuansu = int.Parse(dr.Cells["转速"].Value.ToString());
                    // Raw speed and raw rpm sums, used only for the two averages after the loop.
                    ls_gechesu += ls_newchesu;
                    ls_gejia += ls_newzhuansu;
                    // The state tests below use the rounded engine speed from 圆整转速, which the code above
                    // set. The raw 转速 value is used only for the average and the engine-running
                    // count.
                    if (ls_newchesu == 0 && ls_zhuangsu == 550)
                    {
                        // The five state counters are mutually exclusive: two need zero speed with
                        // rounded rpm 550 or 0, and three need positive speed with the disjoint
                        // rpm ranges 550–600, 601–1049 and 1050–1450. The value qita below is
                        // therefore the share of rows that fall in none of them.
                        ls_daisu++;
                    }

                    if (ls_newchesu > 0 && (ls_zhuangsu >= 550 && ls_zhuangsu <= 600) && ls_jiaaoliang == 0)
                    {
                        // Positive speed, rounded rpm from 550 to 600 inclusive, pedal at 0.
                        ls_kdhx++;
                    }

                    if (ls_newchesu > 0 && ls_jiaaoliang == 0 && (ls_zhuangsu > 600 && ls_zhuangsu < 1050))
                    {
                        // Same pedal and speed test as above, with rounded rpm strictly between
                        // 600 and 1050.
                        ls_zhidong++;
                    }

                    if (ls_newchesu > 0 && ((ls_zhuangsu >= 1050 && ls_zhuangsu <= 1450)))
                    {
                        // This state does not test the pedal; any positive speed with rounded rpm
                        // from 1050 to 1450 inclusive counts.
                        ls_jjzs++;
                    }
                    if (ls_zhuangsu == 0 && ls_newchesu == 0)
                    {
                        ls_tinji++;
                    }
                    if (ls_newchesu > 0)
                    {
                        // Any positive speed counts as driving, whatever the other states say, so
                        // this overlaps the counters above.
                        ls_xingsi++;
                    }
                    if (ls_newzhuansu > 0)
                    {
                        // Uses the raw rpm, not the rounded one, so engine-running time can differ
                        // from the complement of the stopped count.
                        ls_fdjyx++;
                    }
                }

                // Total time in seconds, assuming 0.1 s per row: 36000 rows give 3600 s.
                ls_alltime = count * (decimal)0.1;//总时长
                // The fuel column is treated as a running counter, so consumption is the highest
                // reading minus the lowest positive one. For example, 1230.5 - 1200.5 = 30. With
                // no positive reading it stays 0.
                zonghe = ls_gaoshu > 0 ? ls_gaoshu - ls_dishu : 0;
                // Mileage is handled like fuel: highest reading minus lowest positive one, or 0
                // when there was no positive reading.
                ls_alllc = ls_gaole > 0 ? ls_gaole - ls_dilc : 0;
                // Shares in percent of all rows. With an empty grid count is 0, the decimal
                // division throws, and the catch reports the error.
                kdhx = (double)(ls_kdhx * 100 / count);
                ddhx = (double)(ls_zhidong * 100 / count);
                jjzs = (double)(ls_jjzs * 100 / count);
                daisu = (double)(ls_daisu * 100 / count);
                tingji = (double)(ls_tinji * 100 / count);

                // TimeSpan.ToString gives "hh:mm:ss" with an optional fraction, and Substring(0,
                // 8) keeps "hh:mm:ss"; 36000 samples give 3600 s, shown as "01:00:00".
                kdhx_sj = TimeSpan.FromSeconds(ls_kdhx * 0.1).ToString().Substring(0, 8);
                ddhx_sj = TimeSpan.FromSeconds(ls_zhidong * 0.1).ToString().Substring(0, 8);
                jjzs_sj = TimeSpan.FromSeconds(ls_jjzs * 0.1).ToString().Substring(0, 8);
                daisu_sj = TimeSpan.FromSeconds(ls_daisu * 0.1).ToString().Substring(0, 8);
                tingji_sj = TimeSpan.FromSeconds(ls_tinji * 0.1).ToString().Substring(0, 8);

                //其它
                qita = 100 - kdhx - ddhx - jjzs - daisu - tingji;

                //平均转速
                pjzhuansu = (ls_gejia / this.dataGridView21.RowCount).ToString();
                //平均车速
                pjchesu = (ls_gechesu / count).ToString("0.00");

                //总里程
                zlc = ls_alllc.ToString();

                // 总时间

                zsj = TimeSpan.FromSeconds((double)ls_alltime).ToString().Substring(0, 8);

                //行驶时间
                xingshisj = TimeSpan.FromSeconds(ls_xingsi * 0.1).ToString().Substring(0, 8);

                //停机时间
                tingjisj = TimeSpan.FromSeconds(ls_tinji * 0.1).ToString().Substring(0, 8);

                //发动机运行时间
                fdjyxsj = TimeSpan.FromSeconds(ls_fdjyx * 0.1).ToString().Substring(0, 8);

                //总油耗
                zyh = zonghe.ToString();

                //平均油耗
                if (ls_alllc > 0)
                {
                    // Fuel per 100 mileage units: 30 fuel over 600 mileage gives 30 / (600 / 100)
                    // = 5.00. The string "-1" marks that no distance was found.
                    pjyh = (zonghe / (ls_alllc / 100)).ToString("0.00");
                }
                else
                {
                    pjyh = "-1";
                }
                // Speed, torque and power end up descending and rpm ascending; the speed and rpm
                // orders become the column orders of ls_ChesuDt and ls_zhuangsuDT, and so the
                // left-to-right bar order in their charts.
                ls_Chesu.Sort();
                ls_Chesu.Reverse();
                ls_Zhuansu.Sort();
                ls_niuju.Sort();
                ls_niuju.Reverse();
                ls_gonglv.Sort();
                ls_gonglv.Reverse();
                TSTZhuansu_Chesu(ls_Chesu, ls_Zhuansu);
                TSTZhuansu_niuju(ls_niuju, ls_Zhuansu);
                // TST receives the power and rpm lists plus the column names it is given; its
                // result is stored in ls_Zhuansu_gonglv.
                ls_Zhuansu_gonglv = TST(ls_gonglv, ls_Zhuansu, "转速", "功率", "圆整功率", "圆整转速");//转速，功率

                //转速分布图
                ls_zhuangsuDT = new DataTable();
                for (int i = 0; i < ls_Zhuansu.Count; i++)
                {
                    DataColumn dc = new DataColumn(ls_Zhuansu[i].ToString().Trim(), System.Type.GetType("System.Int32"));
                    ls_zhuangsuDT.Columns.Add(dc);
                }
                DataRow rowzhuansu = ls_zhuangsuDT.NewRow();
                foreach (DataColumn dc in ls_zhuangsuDT.Columns)
                {
                    // The cell starts at 0 and adds the value of the same-named column from every
                    // row of ZhuanSu_ChesuCount; empty cells print as "" and are skipped.
                    rowzhuansu[dc.ColumnName] = 0;
                    foreach (DataRow dr in ZhuanSu_ChesuCount.Rows)
                    {
                        if (dr[dc.ColumnName].ToString() != "")
                        {
                            rowzhuansu[dc.ColumnName] = Convert.ToInt32(rowzhuansu[dc.ColumnName].ToString()) + Convert.ToInt32(dr[dc.ColumnName].ToString());
                        }
                    }
                }

                ls_zhuangsuDT.Rows.Add(rowzhuansu);

                //车速分布
                ls_ChesuDt = new DataTable();
                for (int i = 0; i < ls_Chesu.Count; i++)
                {
                    DataColumn dc = new DataColumn(ls_Chesu[i].ToString().Trim(), System.Type.GetType("System.Int32"));
                    ls_ChesuDt.Columns.Add(dc);
                }
                DataRow row = ls_ChesuDt.NewRow();
                foreach (DataColumn dc in ls_ChesuDt.Columns)
                {
                    row[dc.ColumnName] = 0;
                    foreach (DataRow dr in ZhuanSu_ChesuCount.Rows)
                    {
                        if (dr["车速"].ToString() == dc.ColumnName)
                        {
                            foreach (DataColumn x in ZhuanSu_ChesuCount.Columns)
                            {
                                // Sums every count column of the matching row, leaving out the 车速
                                // key and the 合计 column, which would otherwise double the result.
                                if (x.ColumnName != "车速" && x.ColumnName != "合计" && dr[x.ColumnName].ToString().Trim() != "")
                                {
                                    row[dc.ColumnName] = Convert.ToInt32(row[dc.ColumnName].ToString()) + Convert.ToInt32(dr[x.ColumnName].ToString());
                                }
                            }
                            // Only the first row with a matching speed is used.
                            break;
                        }
                    }
                }
                ls_ChesuDt.Rows.Add(row);
            }
            catch (Exception err)
            {
                MessageBox.Show("错误!" + err.Message, "CAN");
            }
            // Runs after both success and error. Invoke runs upExit on the thread that owns the
            // form.
            this.Invoke(upExit);
        }

        #region 转速分布
        /// <summary>
        /// Bar chart of the rpm distribution in percent of all samples in ls_zhuangsuDT. Every
        /// count goes into the total, but the bar for rpm "0" is forced to 0: counts 0:50, 550:30
        /// and 600:20 give a total of 100 and bars of 0, 30 and 20. Values are rounded to one
        /// decimal.
        /// </summary>
        void Create_ZhuanSu(ZedGraph.ZedGraphControl zgc)
        {
            if (ls_zhuangsuDT == null)
            {
                return;
            }
            int k = ls_zhuangsuDT.Columns.Count;
            double[] d = new double[ls_zhuangsuDT.Columns.Count];
            string[] zbz = new string[ls_zhuangsuDT.Columns.Count];

            double allcount = 0;
            for (int i = 0; i < k; i++)
            {
                if (ls_zhuangsuDT.Rows[0][i].ToString() != "")
                {
                    allcount += int.Parse(ls_zhuangsuDT.Rows[0][i].ToString());
                }
            }

            for (int i = 0; i < k; i++)
            {
                if (ls_zhuangsuDT.Rows[0][i].ToString() != "")
                {
                    // The zero-rpm column still goes into allcount above, so the other bars are
                    // shares of all samples, stopped ones included, and the bars add up to less
                    // than 100.
                    if (ls_zhuangsuDT.Columns[i].ColumnName == "0")
                    {
                        d[i] = 0;
                    }
                    else
                    {
                        d[i] = Math.Round(double.Parse(ls_zhuangsuDT.Rows[0][i].ToString()) * 100 / allcount, 1);
                    }

                }
                else
                {
                    d[i] = 0;
                }
                zbz[i] = ls_zhuangsuDT.Columns[i].ColumnName;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "发动机转速分布图";
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "发动机转速（rpm）";
            pane.YAxis.Title.Text = "%";

            ZedGraph.BarItem myBar = pane.AddBar("发动机转速", null, d, System.Drawing.Color.Green);

            myBar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Green, System.Drawing.Color.White, System.Drawing.Color.Green);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        /// <summary>
        /// Bar chart of pro.JiaSuDu, with its decimal keys sorted ascending as labels and each
        /// value divided by 60 as the bar height. Returns at once when the table is null.
        /// </summary>
        void Create_Jiasud_ZZT(ZedGraph.ZedGraphControl zgc)
        {
            if (pro.JiaSuDu == null)
            {
                return;
            }
            // Sorting a copy of the keys gives a stable ascending label order; the foreach casts
            // each key to decimal, so every key must be a decimal.
            System.Collections.ArrayList ht = new System.Collections.ArrayList(pro.JiaSuDu.Keys);
            ht.Sort();
            int k = pro.JiaSuDu.Count;
            double[] d = new double[k];
            string[] zbz = new string[k];
            int i = 0;
            foreach (decimal id in ht)
            {
                zbz[i] = id.ToString();
                d[i] = double.Parse(pro.JiaSuDu[id].ToString()) / 60;
                i++;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "加速度分布图";
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "加速度（m/s²）";
            pane.YAxis.Title.Text = "次数(分钟)";

            ZedGraph.BarItem myBar = pane.AddBar("加速度", null, d, System.Drawing.Color.Green);

            myBar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Green, System.Drawing.Color.White, System.Drawing.Color.Green);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        /// <summary>
        /// Generic bar chart for any Hashtable whose keys are ints, sorted ascending and used as
        /// labels; values are plotted unchanged. Txt is the title, Xtxt and YTxt the axis titles,
        /// and YTxt also names the bar series.
        /// </summary>
        void Create_Comm_ZZT(ZedGraph.ZedGraphControl zgc, string Txt, string Xtxt, string YTxt, System.Collections.Hashtable ht, System.Drawing.Color color)
        {
            if (ht == null)
            {
                return;
            }
            System.Collections.ArrayList ls = new System.Collections.ArrayList(ht.Keys);
            ls.Sort();
            int k = ht.Count;
            double[] d = new double[k];
            string[] zbz = new string[k];
            int i = 0;
            // The cast to int throws if any key of ht is not an int.
            foreach (int id in ls)
            {
                zbz[i] = id.ToString();
                d[i] = double.Parse(ht[id].ToString());
                i++;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = Txt;
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = Xtxt;
            pane.YAxis.Title.Text = YTxt;

            ZedGraph.BarItem myBar = pane.AddBar(YTxt, null, d, color);

            myBar.Bar.Fill = new ZedGraph.Fill(color, System.Drawing.Color.White, color);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        #endregion

        #region 海拔曲线
        /// <summary>
        /// Draws altitude with a city marker line on zgc, and fuel level with speed on
        /// zedGraphControl3. pro.OldData needs at least one row because its first date is read
        /// before the loop.
        /// </summary>
        void Create_HaiBa_QuXian(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.PointPairList list1 = new ZedGraph.PointPairList();//海拔
            ZedGraph.PointPairList list2 = new ZedGraph.PointPairList();//燃油
            ZedGraph.PointPairList list3 = new ZedGraph.PointPairList();//车速
            ZedGraph.PointPairList list4 = new ZedGraph.PointPairList();//城市
            int k = pro.OldData.Rows.Count;
            string[] zbz = new string[k];
            DateTime time = new DateTime(); ;
            DateTime lasttime = DateTime.Parse(pro.OldData.Rows[0]["日期"].ToString());
            double lasthaiba = 0;
            // The marker is 0 on normal samples and 200 on a sample where a city entry date falls
            // strictly between the previous sample's time and this one.
            double hbcs = 100;
            foreach (DataRow dr in pro.OldData.Rows)
            {
                time = DateTime.Parse(dr["日期"].ToString());
                double x = new ZedGraph.XDate(time);
                double y1 = double.Parse(dr["海拔"].ToString());
                // A zero altitude right after a reading above 20 is treated as a dropout and
                // replaced with the previous value. Since lasthaiba takes the replaced value, a
                // run of zeros keeps the last real altitude.
                if (y1 == 0 && lasthaiba > 20)
                {
                    y1 = lasthaiba;
                }
                list1.Add(x, y1);
                hbcs = 0;
                if (pro.CityHb != null)
                {
                    foreach (DataRow dr2 in pro.CityHb.Rows)
                    {
                        // Both bounds are strict. For the first row lasttime equals time, so the
                        // test cannot hold and the first marker is always 0.
                        if (time > DateTime.Parse(dr2["进入日期"].ToString()) && lasttime < DateTime.Parse(dr2["进入日期"].ToString()))
                        {
                            hbcs = 200;
                            break;
                        }
                    }
                }
                list4.Add(x, hbcs);
                lasttime = time;
                lasthaiba = y1;

                zedGraphControl1.Refresh();
            }
            // Fuel level and speed come from pro.OldData2 with their own timestamps; when it is
            // null, the second chart is drawn with empty curves.
            if (pro.OldData2 != null)
            {
                foreach (DataRow dr in pro.OldData2.Rows)
                {
                    time = DateTime.Parse(dr["日期"].ToString());
                    double x = new ZedGraph.XDate(time);
                    double y1 = double.Parse(dr["燃油液位"].ToString());
                    double y2 = double.Parse(dr["车速"].ToString());
                    list2.Add(x, y1);
                    list3.Add(x, y2);
                    zedGraphControl3.Refresh();
                }
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "海拔变化曲线图";
            // zbz holds only empty strings, and the axis type is switched to DateAsOrdinal a few
            // lines below, so points are spaced by order and labeled with their dates in MM-dd
            // HH:mm.
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "日期";
            pane.YAxis.Title.Text = "海拔";
            zgc.GraphPane.XAxis.Type = ZedGraph.AxisType.DateAsOrdinal;
            zgc.GraphPane.XAxis.Scale.Format = "MM-dd HH:mm";
            zgc.GraphPane.AddCurve("城市", list4, System.Drawing.Color.Blue, ZedGraph.SymbolType.None);
            zgc.GraphPane.AddCurve("海拔高度", list1, System.Drawing.Color.Red, ZedGraph.SymbolType.None);
            zgc.AxisChange();
            // MaxAuto is set after AxisChange, so the scale maximum stays automatic for later
            // redraws.
            zgc.GraphPane.XAxis.Scale.MaxAuto = true;
            zgc.Refresh();

            //燃油液位和车速
            ZedGraph.GraphPane pane2 = this.zedGraphControl3.GraphPane;
            this.zedGraphControl3.GraphPane.CurveList.Clear();
            pane2.Title.Text = "车速、燃油液位变化曲线图";
            pane2.XAxis.Scale.TextLabels = zbz;
            pane2.XAxis.IsVisible = true;
            pane2.XAxis.Type = ZedGraph.AxisType.Text;
            pane2.XAxis.Title.Text = "日期";
            pane2.YAxis.Title.Text = "车速";
            this.zedGraphControl3.GraphPane.XAxis.Type = ZedGraph.AxisType.DateAsOrdinal;
            this.zedGraphControl3.GraphPane.XAxis.Scale.Format = "MM-dd HH:mm";
            this.zedGraphControl3.GraphPane.AddCurve("燃油液位", list2, System.Drawing.Color.Blue, ZedGraph.SymbolType.None);
            this.zedGraphControl3.GraphPane.AddCurve("车速", list3, System.Drawing.Color.Red, ZedGraph.SymbolType.None);
            this.zedGraphControl3.AxisChange();
            this.zedGraphControl3.GraphPane.XAxis.Scale.MaxAuto = true;
            this.zedGraphControl3.Refresh();
        }
        #endregion

        #region 其它
        /// <summary>
        /// Bar chart of pro.HuanDangCishu, with int rpm keys sorted ascending and counts plotted
        /// unchanged; returns when the table is null.
        /// </summary>
        void Create_HuanDangcishu_ZZT(ZedGraph.ZedGraphControl zgc)
        {
            if (pro.HuanDangCishu == null)
            {
                return;
            }
            System.Collections.ArrayList ht = new System.Collections.ArrayList(pro.HuanDangCishu.Keys);
            ht.Sort();
            int k = pro.HuanDangCishu.Count;
            double[] d = new double[k];
            string[] zbz = new string[k];
            int i = 0;
            foreach (int id in ht)
            {
                zbz[i] = id.ToString();
                d[i] = double.Parse(pro.HuanDangCishu[id].ToString());
                i++;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "换挡后转速分布图";
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "转速";
            pane.YAxis.Title.Text = "次数";

            ZedGraph.BarItem myBar = pane.AddBar("换挡次数", null, d, System.Drawing.Color.Green);

            myBar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Green, System.Drawing.Color.White, System.Drawing.Color.Green);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        /// <summary>
        /// Pie chart of the pro.JiaSuDu counts. Each slice is its count as a percent of the total:
        /// counts 30 and 10 give 75.00% and 25.00%, written into the slice labels with the key.
        /// GraphObjList is cleared too, so no earlier text objects are left on the pane.
        /// </summary>
        void Create_JiaSudu_pei(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane myPane = zgc.GraphPane;
            //清空原有数据
            zgc.GraphPane.CurveList.Clear();
            zgc.GraphPane.GraphObjList.Clear();
            myPane.Title.Text = "车辆运行状态分布图";
            //设置坐标轴不可见
            myPane.XAxis.IsVisible = false;
            myPane.YAxis.IsVisible = false;
            myPane.Y2Axis.IsVisible = false;
            System.Collections.ArrayList ht = new System.Collections.ArrayList(pro.JiaSuDu.Keys);
            ht.Sort();
            // The counts are parsed as int for the total, even though each slice value is parsed
            // as a double below.
            int allcount = 0;
            foreach (decimal id in ht)
            {
                allcount += int.Parse(pro.JiaSuDu[id].ToString());
            }
            double baifenbi = 0;
            int i = 0;
            foreach (decimal id in ht)
            {
                baifenbi = double.Parse(pro.JiaSuDu[id].ToString()) * 100 / allcount;
                myPane.AddPieSlice(baifenbi, System.Drawing.Color.Green, System.Drawing.Color.White,
                 45F, 0, "加速度" + id + "m/s²" + baifenbi.ToString("0.00") + "%");
                i++;
            }
            //设置坐标轴的网格
            myPane.XAxis.MajorGrid.IsVisible = true;

            // Set the Chart Fill
            myPane.Chart.Fill = new ZedGraph.Fill(
             System.Drawing.Color.White, System.Drawing.Color.LightGoldenrodYellow, 45.0F);
            zgc.AxisChange();
            zgc.Refresh();
        }
        /// <summary>
        /// Bar chart of the first row of pro.HSQ_NiuJu; each nonempty cell is multiplied by
        /// xs_zhouqi and divided by 60 to give the bar height. The column named "0" and empty cells
        /// are plotted as 0.
        /// </summary>
        void Create_HSQ(ZedGraph.ZedGraphControl zgc)
        {
            if (pro.HSQ_NiuJu == null)
            {
                return;
            }
            int k = pro.HSQ_NiuJu.Columns.Count;
            double[] d = new double[pro.HSQ_NiuJu.Columns.Count];
            string[] zbz = new string[pro.HSQ_NiuJu.Columns.Count];
            for (int i = 0; i < k; i++)
            {
                if (pro.HSQ_NiuJu.Rows[0][i].ToString() != "")
                {
                    if (pro.HSQ_NiuJu.Columns[i].ColumnName == "0")
                    {
                        d[i] = 0;
                    }
                    else
                    {
                        d[i] = double.Parse(pro.HSQ_NiuJu.Rows[0][i].ToString()) * (double)xs_zhouqi / 60;
                    }

                }
                else
                {
                    d[i] = 0;
                }
                zbz[i] = pro.HSQ_NiuJu.Columns[i].ColumnName;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "缓速器实际扭矩分布图";
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "扭矩（rpm）";
            pane.YAxis.Title.Text = "时间(分钟)";

            ZedGraph.BarItem myBar = pane.AddBar("缓速器扭矩", null, d, System.Drawing.Color.Green);

            myBar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Green, System.Drawing.Color.White, System.Drawing.Color.Green);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        #endregion

        #region 车速分布图
        /// <summary>
        /// Bar chart of the speed distribution from ls_ChesuDt, built the same way as
        /// Create_ZhuanSu but rounded to two decimals. The zero-speed column is counted in the
        /// total yet drawn as 0, and the columns keep the descending speed order set in tjdata.
        /// </summary>
        void CreateZhu_chesu(ZedGraph.ZedGraphControl zgc)
        {
            if (ls_ChesuDt == null)
            {
                return;
            }
            int k = ls_ChesuDt.Columns.Count;
            double[] d = new double[k];
            string[] zbz = new string[k];

            double allcount = 0;
            for (int i = 0; i < k; i++)
            {
                if (ls_ChesuDt.Rows[0][i].ToString() != "")
                {
                    allcount += int.Parse(ls_ChesuDt.Rows[0][i].ToString());
                }
            }

            for (int i = 0; i < k; i++)
            {
                if (ls_ChesuDt.Rows[0][i].ToString() != "")
                {
                    if (ls_ChesuDt.Columns[i].ColumnName == "0")
                    {
                        d[i] = 0;
                    }
                    else
                    {
                        d[i] = Math.Round(double.Parse(ls_ChesuDt.Rows[0][i].ToString()) * 100 / allcount, 2);
                    }

                }
                else
                {
                    d[i] = 0;
                }
                zbz[i] = ls_ChesuDt.Columns[i].ColumnName;
            }
            ZedGraph.GraphPane pane = zgc.GraphPane;
            zgc.GraphPane.CurveList.Clear();
            pane.Title.Text = "车速分布图";
            pane.XAxis.Scale.TextLabels = zbz;
            pane.XAxis.IsVisible = true;
            pane.XAxis.Type = ZedGraph.AxisType.Text;
            pane.XAxis.Title.Text = "车速（km/h）";
            pane.YAxis.Title.Text = "%";

            ZedGraph.BarItem myBar = pane.AddBar("车速", null, d, System.Drawing.Color.Green);

            // The fill blends pink to green while the series color stays green, so the legend
            // swatch and the bars differ.
            myBar.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Pink, System.Drawing.Color.White, System.Drawing.Color.Green);
            // Fill the axis background with a gradient
            pane.Chart.Fill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 90F);


            //添加一个常规的直线梯度背景到整个图表中
            pane.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(250, 250, 255));


            zgc.AxisChange();
            zgc.Refresh();
        }
        #endregion
    }
}
