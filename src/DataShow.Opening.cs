/*
 * Loads an already decoded project held in pro into the form and derives its statistics.
 * SetFileValue binds the raw samples to the grid and trace chart, builds a table of acceleration
 * level against pedal position, and computes weighted averages and standard deviations from the
 * speed/rpm count table. It then fills the summary text boxes, draws the charts and lists the runs
 * where 踏板 stays above 95. The helpers keep listView1, dt_validSigleList and the trace chart in
 * step as the selected row changes. GetValidSingle writes into columns that
 * CreateViewMaxDataTables adds, so that method must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using System.IO;
using System.Xml.Xsl;
using System.Xml.XPath;
using ZedGraph;
using IxlaZo.Class;
using IxlaZo.IM;
using IXLAZO;

namespace IxlaZo
{
    public partial class DataShow : System.Windows.Forms.Form
    {
        #region 解密数据
        /// <summary>
        /// Everything runs inside one try block. A parse or lookup failure at any step shows a
        /// message box and closes pop, and the steps after it do not run.
        /// </summary>
        private void SetFileValue()
        {
            #region 解密
            try
            {
                // The grid and trace chart are set up only when there are samples. The statistics
                // below still run on the other tables when OldData is empty.
                if (pro.OldData.Rows.Count != 0)
                {
                    dataGridView21.DataSource = pro.OldData;
                    // The chart origin is BeginDateTime moved back by the first row's 时间 offset in
                    // seconds. For example, a first 时间 of 5 places the chart start 5 s before
                    // BeginDateTime.
                    chart.BeginDatetime = pro.BeginDateTime.AddSeconds(-Convert.ToDouble(pro.OldData.Rows[0]["时间"].ToString()));
                    dt_SelectSingleData = pro.OldData;
                    chart.Data = dt_SelectSingleData;
                    dt_SigleList = Comm.GetSingleFromFile(Application.StartupPath + "\\Canxinhao.dat");
                    chart.Data_MaxMin = dt_SigleList;
                    // The scrollbar range is row indexes, so its maximum is the last row index.
                    // The chart, the list view values and the scrollbar are then all placed on
                    // that last row.
                    hScrollBar1.Maximum = dt_SelectSingleData.Rows.Count - 1;
                    AddSingleIntoListView();
                    chart.CurrSeconde = dt_SelectSingleData.Rows.Count - 1;
                    UpdataRowData(dt_SelectSingleData.Rows[dt_SelectSingleData.Rows.Count - 1]);
                    hScrollBar1.Value = dt_SelectSingleData.Rows.Count - 1;
                    openchart();

                    // Every column except 日期 becomes a choice in xiangmu.
                    foreach (DataColumn dc in pro.OldData.Columns)
                    {

                        if (dc.ColumnName != "日期")
                        {
                            xiangmu.Items.Add(dc.ColumnName);

                        }
                    }
                    // Column width follows the header's character count: 2 gives 70, 3 gives 75
                    // and 4 gives 80. Other lengths keep their default width until the two fixed
                    // widths below.
                    foreach (DataGridViewColumn dc in dataGridView21.Columns)
                    {
                        if (dc.Name.Length == 2)
                        {
                            dc.Width = 70;
                        }
                        else if (dc.Name.Length == 3)
                        {
                            dc.Width = 75;
                        }
                        else if (dc.Name.Length == 4)
                        {
                            dc.Width = 80;
                        }
                    }
                    dataGridView21.Columns["时间"].Width = 110;
                    dataGridView21.Columns["日期"].Width = 120;
                }

                #region 计算档位
                {
                    
                    // Maps the ratio of a column's numeric name to the row's first value onto that
                    // cell's count. Only rows whose first value is at least 20 are used, and only
                    // counts above 100. The scan runs from column 5 up to the one before last. For
                    // example, column "1200" with first value 40 and count 150 gives key 30 → 150.
                    // When two cells give the same ratio, the first one found is kept.
                    Hashtable ht = new Hashtable();
                    foreach (DataRow dr in pro.Chesu_zhuansuData.Rows)
                    {
                        if (int.Parse(dr[0].ToString()) >= 20)
                        {
                            for (int i = 5; i < pro.Chesu_zhuansuData.Columns.Count - 1; i++)
                            {
                                if (dr[i].ToString() != "")
                                {
                                    int cishu = int.Parse(dr[i].ToString());
                                    if (cishu > 100)
                                    {
                                        decimal dang = int.Parse(pro.Chesu_zhuansuData.Columns[i].ColumnName) / Convert.ToDecimal(dr[0].ToString());
                                        if (!ht.Contains(dang))
                                        {
                                            ht.Add(dang, cishu);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    {
                        new Comm2().JiSuanDangWei(ht, 2);

                        // The acceleration table is built only once per project. It is reused
                        // while pro.Youmen_JiaSuDuData is not null.
                        if (pro.Youmen_JiaSuDuData == null)
                        {
                            // The layout is a decimal 加速度 column, then one Int32 column per even
                            // pedal value "0" through "100" (51 columns), then 合计.
                            DataTable dt = new DataTable();
                            DataColumn dc = new DataColumn("加速度", System.Type.GetType("System.Decimal"));
                            dt.Columns.Add(dc);
                            for (Decimal i = 0; i <= 100; i += 2)
                            {
                                int ii = (Int32)i;
                                dt.Columns.Add(new DataColumn(ii.ToString(), System.Type.GetType("System.Int32")));
                            }
                            dc = new DataColumn("合计", System.Type.GetType("System.Int32"));
                            dt.Columns.Add(dc);
                            List<decimal> lst = new List<decimal>();
                            // Decimal steps from -5 to 5 by 0.2 are exact, so 0 is hit exactly and
                            // skipped. This leaves 50 non-zero levels.
                            for (Decimal i = -5; i <= 5; i += 0.2m)
                            {
                                if (i != 0)
                                {
                                    lst.Add(i);
                                }
                            }
                            // Rows are added in reverse, so the table runs from the highest level
                            // down to the lowest.
                            for (int i = lst.Count - 1; i >= 0; i--)
                            {
                                DataRow dr = dt.NewRow();
                                dr[0] = lst[i];
                                dt.Rows.Add(dr);
                            }
                            pro.JiaSuDu = new Hashtable();

                            // The value -1 marks that no previous time or speed has been seen yet.
                            decimal oldTime = -1;
                            decimal oldChesu = -1;
                            decimal chesu = 0;
                            decimal jiasudu = 0;
                            decimal jiasudu_level = 0;
                            if (pro.OldData.Rows.Count > 0)
                            {
                                foreach (DataRow dr in pro.OldData.Rows)
                                {
                                    chesu = decimal.Parse(dr["车速"].ToString());
                                    // The first row only sets the starting time and the second
                                    // sets the starting speed and time. Accelerations are
                                    // computed from the third row on.
                                    if (oldTime == -1)
                                    {
                                        oldTime = decimal.Parse(dr["时间"].ToString());
                                    }
                                    else if (oldChesu == -1)
                                    {
                                        // Dividing by 3.6 turns km/h into m/s. For example, 36
                                        // km/h becomes 10 m/s.
                                        oldChesu = chesu / 3.6m;
                                        oldTime = decimal.Parse(dr["时间"].ToString());
                                    }
                                    else
                                    {
                                        // Samples with the same 时间 as the previous one are
                                        // skipped, because they would divide by zero.
                                        decimal tick = decimal.Parse(dr["时间"].ToString()) - oldTime;
                                        if (tick != 0)
                                        {
                                            // This is acceleration in m/s². For example, 10 m/s
                                            // rising to 11.86 m/s over 2 s gives 0.93. 0.93 / 0.2
                                            // = 4.65, which rounds to 5, so the level is 1.0.
                                            jiasudu = (chesu / 3.6m - oldChesu) / tick;
                                            // The value is written back into the 加速度 column of
                                            // OldData itself, so OldData must already have that
                                            // column.
                                            dr["加速度"] = jiasudu;
                                            jiasudu_level = Math.Round(jiasudu / 0.2m, 0) * 0.2m;
                                            // Samples that round to level 0 are counted in neither
                                            // table.
                                            if (jiasudu_level != 0)
                                            {
                                                string xiang = dr["踏板"].ToString();
                                                decimal taban = decimal.Parse(xiang);
                                                // The pedal value is rounded to the nearest even
                                                // number so that it matches a column name. For
                                                // example, 37.4 → 18.7 → 19 → "38".
                                                taban = Math.Round(taban / 2) * 2;

                                                xiang = taban.ToString(); 
                                                // The row is found by comparing string forms of the
                                                // level, and the first match ends the scan. A level
                                                // with no matching row is still counted in
                                                // pro.JiaSuDu below.
                                                foreach (DataRow drJiaSu in dt.Rows)
                                                {
                                                    if (drJiaSu[0].ToString().Trim() == jiasudu_level.ToString())
                                                    {
                                                        if (drJiaSu[xiang].ToString() != "")
                                                        {
                                                            drJiaSu[xiang.Trim()] = int.Parse(drJiaSu[xiang.Trim()].ToString()) + 1;
                                                        }
                                                        else
                                                        {
                                                            drJiaSu[xiang.Trim()] = 1;
                                                        }
                                                        break;
                                                    }
                                                }
                                                // pro.JiaSuDu counts samples per acceleration level,
                                                // ignoring the pedal value.
                                                if (!pro.JiaSuDu.ContainsKey(jiasudu_level))
                                                {
                                                    pro.JiaSuDu.Add(jiasudu_level, 1);
                                                }
                                                else
                                                {
                                                    pro.JiaSuDu[jiasudu_level] = int.Parse(pro.JiaSuDu[jiasudu_level].ToString()) + 1;
                                                }
                                            }
                                        }
                                        // The baseline always moves to this sample, even when it
                                        // was skipped for a zero time step.
                                        oldChesu = chesu / 3.6m;
                                        oldTime = decimal.Parse(dr["时间"].ToString());
                                    }
                                }
                            }
                            pro.Youmen_JiaSuDuData = dt;
                        }
                    }
                  
                    // With a project file open, the engine value is stored for the row whose
                    // folder equals the file name without its extension, and the 配置 text is read
                    // back. Single quotes are doubled inside the SQL literals. Any database error
                    // is swallowed, so loading carries on.
                    if (OpenProjectFile != null)
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(OpenProjectFile);
                            // For example, fi.Name "a.dat" with Extension ".dat" gives the folder
                            // "a".
                            string str = "update t_File_CM set fdj='" + (pro.FDJ ?? "").Replace("'", "''") + "' where folder='" + fi.Name.Replace(fi.Extension, "").Replace("'", "''") + "'";

                            fw.update_allinfo(str, Comm3.Suanfa(2357), 2357);

                            str = "select peizhi from t_file_cm where folder='" + fi.Name.Replace(fi.Extension, "").Replace("'", "''") + "'";
                            DataTable dt_peizhi = fw.get_all_info(str, "tab", Comm3.Suanfa(345), 345).Tables[0];
                            if (dt_peizhi.Rows.Count > 0)
                            {
                                tb_zcpz.Text = dt_peizhi.Rows[0][0].ToString();
                            }

                        }
                        catch
                        {

                        }
                    }

                    // A sample period of 0 is replaced with 0.2 s. The ddhx time below uses the
                    // same period per sample.
                    if (pro.PinLV == 0)
                    {
                        pro.PinLV = 0.2d;
                    }
                    // xs_zhouqi keeps the sample period after the 0 → 0.2 substitution above.
                    xs_zhouqi = (decimal)pro.PinLV;
                    tb_Cph.Text = pro.CPH;
                    tb_cjh.Text = pro.CJH;
                    comboBox1.Text = pro.FDJ;
                    textBox1.Text = pro.BeginDateTime.ToString();
                    tb_endatetime.Text = pro.EndDateTime.ToString();

                    tb_daisu.Text = pro.daisu_sj;
                    tb_ddhx.Text = pro.ddhx_sj;
                    tb_fdjtjsj.Text = pro.tingji_sj;
                    tb_fdjyxsj.Text = pro.fdjyxsj;
                    tb_jjzs.Text = pro.jjzs_sj;
                    tb_kdhx.Text = pro.kdhx_sj;
                    tb_pjyh.Text = pro.pjyh + " L/百公里";
                    tb_xingshisj.Text = pro.xingshisj;
                    // Two sets of count-weighted sums are kept. Those ending in 11 take cells
                    // whose column value is positive; the others take cells whose row speed is
                    // positive. Each loop stops before the last row and the last column.
                    int new_chezhongyunzhuan_liucheng = 0;
                    int old_chezhongyunzhuan_liucheng = 0;
                    int new_chezhongyunzhuan_liucheng_shu = 0;


                    int new_chezhongyunzhuan_liucheng11 = 0;
                    int old_chezhongyunzhuan_liucheng11 = 0;
                    int new_chezhongyunzhuan_liucheng_shu11 = 0;
                    for (int i = 1; i < pro.Chesu_zhuansuData.Columns.Count - 1; i++)
                    {
                        for (int j = 0; j < pro.Chesu_zhuansuData.Rows.Count - 1; j++)
                        {
                            if (int.Parse(pro.Chesu_zhuansuData.Columns[i].ColumnName) > 0)
                            {
                                if (pro.Chesu_zhuansuData.Rows[j][i].ToString() != "")
                                {
                                    new_chezhongyunzhuan_liucheng11 += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()) * int.Parse(pro.Chesu_zhuansuData.Rows[j][0].ToString());
                                    old_chezhongyunzhuan_liucheng11 += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()) * int.Parse(pro.Chesu_zhuansuData.Columns[i].ColumnName);
                                    new_chezhongyunzhuan_liucheng_shu11 += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString());
                                }
                            }
                            if (int.Parse(pro.Chesu_zhuansuData.Rows[j][0].ToString()) > 0)
                            {
                                if (pro.Chesu_zhuansuData.Rows[j][i].ToString() != "")
                                {
                                    new_chezhongyunzhuan_liucheng += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()) * int.Parse(pro.Chesu_zhuansuData.Rows[j][0].ToString());
                                    old_chezhongyunzhuan_liucheng += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()) * int.Parse(pro.Chesu_zhuansuData.Columns[i].ColumnName);
                                    new_chezhongyunzhuan_liucheng_shu += int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString());
                                }
                            }
                        }
                    }
                    // The averages are weighted by count. For example, cells (speed 40, column
                    // 1200, count 3) and (speed 60, column 1500, count 1) give pjchesu (120+60)/4
                    // = 45.0 and pjzhuansu (3600+1500)/4 = 1275.0.
                    if (new_chezhongyunzhuan_liucheng_shu > 0)
                    {
                        pro.pjzhuansu = ((decimal)old_chezhongyunzhuan_liucheng / new_chezhongyunzhuan_liucheng_shu).ToString("0.0");
                        pro.pjchesu = ((decimal)new_chezhongyunzhuan_liucheng / new_chezhongyunzhuan_liucheng_shu).ToString("0.0");
                        pro.fdjgz_pjchesu = ((decimal)new_chezhongyunzhuan_liucheng11 / new_chezhongyunzhuan_liucheng_shu11).ToString("0.0");
                        

                    }
                    double fangcha_chezhongyuzhuan = 0;
                    double fangcha_chesu = 0;
                    for (int i = 1; i < pro.Chesu_zhuansuData.Columns.Count - 1; i++)
                    {
                        for (int j = 0; j < pro.Chesu_zhuansuData.Rows.Count - 1; j++)
                        {
                            if (int.Parse(pro.Chesu_zhuansuData.Rows[j][0].ToString()) > 0)
                            {
                                if (pro.Chesu_zhuansuData.Rows[j][i].ToString() != "")
                                {
                                    // The variance accumulates squared deviations of the moving
                                    // samples from the averages just computed, weighted by count.
                                    // Its square root below is the standard deviation shown in
                                    // the text boxes.
                                    fangcha_chezhongyuzhuan += Math.Pow((double.Parse(pro.Chesu_zhuansuData.Columns[i].ColumnName) - double.Parse(pro.pjzhuansu)), 2) * int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()); ;
                                    // The means are parsed back from their "0.0" strings, so the
                                    // deviations use means rounded to one decimal.
                                    fangcha_chesu += Math.Pow((double.Parse(pro.Chesu_zhuansuData.Rows[j][0].ToString()) - double.Parse(pro.pjchesu)), 2) * int.Parse(pro.Chesu_zhuansuData.Rows[j][i].ToString()); ;
                                }
                            }
                        }
                    }
                    if (new_chezhongyunzhuan_liucheng_shu > 0)
                    {
                        // Continuing the example, the speed deviations are 3·25 + 1·225 = 300, and
                        // √(300/4) ≈ 8.7.
                        tb_chesufc.Text = Math.Sqrt(fangcha_chesu / new_chezhongyunzhuan_liucheng_shu).ToString("0.0");
                        tb_zhuansufc.Text = Math.Sqrt(fangcha_chezhongyuzhuan / new_chezhongyunzhuan_liucheng_shu).ToString("0.0");

                    }
                    tb_chesu.Text = pro.pjchesu + "km/h";
                    tb_fdjgz_pjcs.Text = pro.fdjgz_pjchesu + "km/h";
                    tb_zhuansu.Text = pro.pjzhuansu + "rpm";
                    tb_zlc.Text = pro.zlc.ToString("0.0") + "km";
                    tb_zsj.Text = pro.zsj;

                    double jiajiayouhao_zonglicheng_per = 0;
                    // The share of total fuel is computed only when total fuel is positive;
                    // otherwise it shows 0%.
                    if (pro.zyh > 0)
                    {
                        jiajiayouhao_zonglicheng_per = pro.起步加速油耗 / pro.zyh * 100;
                    }
                    tb_qbjiasuyh.Text = pro.起步加速油耗.ToString("0.00") + " L占" + jiajiayouhao_zonglicheng_per.ToString("0") + "% " + pro.起步次数.ToString() + "次";

                    jiajiayouhao_zonglicheng_per = 0;
                    if (pro.zlc > 0)
                    {
                        jiajiayouhao_zonglicheng_per = pro.起步里程 / pro.zlc * 100;
                    }
                    tb_qibulc.Text = pro.起步里程.ToString("0.00") + " km 占" + jiajiayouhao_zonglicheng_per.ToString("0") + "% ";
                    tb_zyh.Text = pro.zyh.ToString() + "L";
                    // Shows the up-shift count, the down-shift count and the total, as ↑a+↓b=c.
                    tb_hdcs.Text = "↑" + pro.UpDang + "+" + "↓" + pro.DownDang + "=" + pro.DangWeiCount;

                    tb_min_max.Text = pro.Being_lichengbiao.ToString("0.0") + "km" + "--" + pro.End_lichengbiao.ToString("0.0") + "km";
                    yj_min_max.Text = pro.Being_youhaobiao.ToString("0.0") + "L" + "--" + pro.End_youhaobiao.ToString("0.0") + "L";
                    // Text already entered in textBox3 is not overwritten.
                    if (textBox3.Text.Trim() == "")
                    {
                        textBox3.Text = pro.ZhengChePeiZhi;
                    }
                    ddhx = pro.ddhx;
                    daisu = pro.daisu;
                    kdhx = pro.kdhx;
                    this.jjzs = pro.jjzs;
                    this.tingji = pro.tingj;
                    tb_daisu_youhao.Text = pro.daisu_youhao.ToString() + "L";
                    tb_yundong_youhao.Text = (pro.zlc > 0 ? (pro.zyh - pro.daisu_youhao) / pro.zlc * 100 : 0).ToString("0.00") + " L/百公里";
                    // qita is whatever is left of 100 after the five other percentages. It feeds
                    // the pie chart.
                    qita = 100 - ddhx - daisu - kdhx - jjzs - tingji;
                    // When the five shares add up to more than 100, ddhx is recounted from the
                    // torque/rpm table. Cells count when the row value is under 6 and the column
                    // rpm is either between the lower limit and 1000 or above the upper limit. The
                    // limits depend on the engine prefix in comboBox1.
                    if (qita < 0)
                    {
                        int xiaoshu = 550; int dashu = 1450;

                        if (comboBox1.Text.StartsWith("MC11"))
                        {
                            xiaoshu = 650; dashu = 1450;

                        }
                        else if (comboBox1.Text.StartsWith("MC07"))
                        {
                            xiaoshu = 650; dashu = 1650;

                        }
                        else if (comboBox1.Text.StartsWith("D10"))
                        {
                            xiaoshu = 750; dashu = 1500;
                        }
                        int GlideZhuanSu = 0;
                        int niuju = 0; int Count = 0;

                        for (int j = 0; j < pro.Niuju_ZhuansuData.Rows.Count - 1; j++)
                        {
                            for (int i = 1; i < pro.Niuju_ZhuansuData.Columns.Count - 1; i++)
                            {
                                GlideZhuanSu = int.Parse(pro.Niuju_ZhuansuData.Columns[i].ColumnName);
                                niuju = int.Parse(pro.Niuju_ZhuansuData.Rows[j][0].ToString());
                                if (niuju < 6)
                                {
                                    // && binds tighter than ||. With the MC07 limits of 650/1650,
                                    // rpm 700 and 1700 count while 1200 does not.
                                    if (xiaoshu < GlideZhuanSu && GlideZhuanSu < 1000 || GlideZhuanSu > dashu)
                                    {
                                        if (pro.Niuju_ZhuansuData.Rows[j][i].ToString() != "")
                                        {
                                            Count += int.Parse(pro.Niuju_ZhuansuData.Rows[j][i].ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // Integer arithmetic truncates the result. For example, Count 37 over 400
                        // rows gives 9. The time shown is Count × PinLV seconds, truncated, so 37
                        // × 0.2 = 7.4 becomes 00:00:07.
                        ddhx = Count * 100 / pro.OldData.Rows.Count;
                        pro.ddhx = ddhx;
                        tb_ddhx.Text = TimeSpan.FromSeconds((int)(Count * pro.PinLV)).ToString();
                        qita = 100 - ddhx - daisu - kdhx - jjzs - tingji;
                    }

                    // These fields refer to the same DataTable objects that ClaerNullRows is given
                    // next.
                    this.ls_ChesuDt = pro.Chesu_Data;
                    this.ls_zhuangsuDT = pro.Zhuansu_Data;
                    Class.Comm.ClaerNullRows(pro.Chesu_Data);
                    Class.Comm.ClaerNullRows(pro.Zhuansu_Data);

                    Class.Comm.ClaerNullRows(pro.TaBanCount);
                    Create_ZhuanSu(this.zd_zhuansu);
                    CreateZhu_chesu(this.zd_chesu);
                    CreateZhu_taban(this.zd_youmen);
                    Create_HSQ(this.zgc_HSQ);
                    Create_Jiasud_ZZT(this.zd_jiasudu);
                    Create_HuanDangcishu_ZZT(this.zd_huandangcishu);
                    // These two tables pass through ClaerNullRows before their charts are drawn on
                    // the next lines.
                    Class.Comm.ClaerNullRows(pro.DangWeiFenBu);
                    Class.Comm.ClaerNullRows(pro.ShunshiYouHao);
                    CreateZhu_ShunShiYouHao(this.zd_shunshiyouhao);
                    CreateZhu_Dangwei(this.zd_dangwei);
                    PieChart(this.zd_yunxing, daisu, jjzs, tingji, ddhx, kdhx, qita);
                    decimal ndspj = TjPingFen_MC11(pro.NiuJu_zhuansuData_NDS_NDT, this.pro.FDJ, false);
                    this.textBox4.Text = ndspj.ToString("0.0");
                    decimal gonglv = 0; decimal gonglv2 = 0; decimal shuju_zongshu = 0;
                    // Each row's counts are summed over columns 1 up to the one before last, and
                    // that sum is weighted by the row's first value. Rows 1 up to the one before
                    // last are used. For example, rows 50 (10 counts) and 100 (30 counts) give
                    // (500+3000)/40 = 87.5 KW.
                    if (pro.gonglv_ZhuansuData_NDS != null)
                    {
                        for (int i = 1; i < pro.gonglv_ZhuansuData_NDS.Rows.Count - 1; i++)
                        {
                            gonglv2 = 0;
                            for (int j = 1; j < pro.gonglv_ZhuansuData_NDS.Columns.Count - 1; j++)
                            {
                                if (pro.gonglv_ZhuansuData_NDS.Rows[i][j].ToString() != "")
                                {
                                    gonglv2 += int.Parse(pro.gonglv_ZhuansuData_NDS.Rows[i][j].ToString());
                                }
                            }
                            shuju_zongshu += gonglv2;
                            gonglv += int.Parse(pro.gonglv_ZhuansuData_NDS.Rows[i][0].ToString()) * gonglv2;
                        }
                    }
                    if (shuju_zongshu != 0)
                    {
                        decimal pjgonglv= gonglv / shuju_zongshu;
                        tb_pjglv.Text = pjgonglv.ToString("0.0") + "KW " + (pjgonglv * 1.35962m).ToString("0.0") + "马力";
                        
                    }

                    DrawPG("");
                    this.tb_pingjia.Text = IxlaZo.Class.Comm3.GetZongJie(pro);

                    // Collects runs where 踏板 is above 95. A run opens on its first such row and
                    // closes on the first row at or below 95. Rows 10–14 at 98 followed by row 15
                    // at 80 give start row 10, end row 15, and a 时长 equal to 日期[15] − 日期[10] in
                    // seconds. A run still open at the last sample is never added.
                    pro.JiJiaSu = new DataTable();
                    pro.JiJiaSu = Comm.CreateJiJiaSuData(pro.JiJiaSu);
                    bool inJiJiaSu = false;
                    double tbs=0;
                    // This row is only a placeholder. A new row replaces it each time a run opens.
                    DataRow drs = pro.JiJiaSu.NewRow();
                    for (int i = 0; i < pro.OldData.Rows.Count; i++)
                    {
                        tbs = double.Parse(pro.OldData.Rows[i]["踏板"].ToString());
                        if (tbs > 95)
                        {
                            if (!inJiJiaSu)
                            {
                                inJiJiaSu = true;
                                drs = pro.JiJiaSu.NewRow();
                                drs["起始时间"] = pro.OldData.Rows[i]["日期"].ToString();
                                drs["起始行"] = i;
                            }
                        }
                        else
                        {
                            if (inJiJiaSu)
                            {

                                drs["时长"] = (DateTime.Parse(pro.OldData.Rows[i]["日期"].ToString()) - DateTime.Parse(drs["起始时间"].ToString())).TotalSeconds;
                                drs["结束行"] = i;
                                pro.JiJiaSu.Rows.Add(drs);
                                
                            }
                            inJiJiaSu = false;
                        }
                    }
                    // The row-index columns stay in the table but are hidden in the grid.
                    dataGridView22.DataSource = pro.JiJiaSu;
                    dataGridView22.Columns["起始行"].Visible = false;
                    dataGridView22.Columns["结束行"].Visible = false;
                    dataGridView22.Columns["起始行"].Visible = false;
                    dataGridView22.Columns["时长"].Width = 65;
                    dataGridView22.Columns["起始时间"].Width = 115;


                    // Failures inside Create_HaiBa_QuXian are ignored, so pop still closes after
                    // the other charts.
                    try
                    {
                        Create_HaiBa_QuXian(zedGraphControl2);

                    }
                    catch
                    {
                    }
                    pop.Close();
                }
                #endregion 计算档位
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误" + ex.Message, "");
                pop.Close();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 创建可消隐表格
        /// </summary> 
        private void CreateViewMaxDataTables()
        {
            // Adds eight untyped columns. A second call would throw on the duplicate names, so it
            // runs once before any use of GetValidSingle.
            DataColumn dc = new DataColumn("Signal");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("signalID");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("Max");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("Min");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("unit");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("style");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("type");
            dt_validSigleList.Columns.Add(dc);
            dc = new DataColumn("color");
            dt_validSigleList.Columns.Add(dc);
        }

        /// <summary>
        /// 获取可显示的参数
        /// </summary> 
        private void GetValidSingle()
        {
            // Rebuilds the table from scratch each time, taking checked list items in list order.
            // An item is matched to dt_SigleList when its key equals SignalID. That key is the
            // SubItems[0].Name set in AddSingleIntoListView.
            dt_validSigleList.Rows.Clear();
            foreach (ListViewItem lvi in listView1.Items)
            {
                if (lvi != null && lvi.Checked)
                {
                    foreach (DataRow dr in dt_SigleList.Rows)
                    {
                        if (dr["SignalID"].ToString().Trim() == lvi.SubItems[0].Name.Trim())
                        {
                            DataRow tmpDr = dt_validSigleList.NewRow();
                            tmpDr["Signal"] = dr["Signal"];
                            tmpDr["signalID"] = dr["signalID"];
                            tmpDr["Max"] = dr["Max"];
                            tmpDr["Min"] = dr["Min"];
                            tmpDr["unit"] = dr["unit"];
                            tmpDr["style"] = dr["style"];
                            tmpDr["color"] = dr["color"];
                            dt_validSigleList.Rows.Add(tmpDr);
                           
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制参数
        /// </summary> 
        private void openchart()
        {
            // Sizes the chart to the panel, minus 18 pixels of width, then places the view, list
            // values and scrollbar on the last row.
            chart.Height = picturePanel1.Height;
            chart.Width = picturePanel1.Width - 18;
            chart.CurrSeconde = dt_SelectSingleData.Rows.Count - 1;
            // Reads row Count - 1, so it needs at least one row.
            UpdataRowData(dt_SelectSingleData.Rows[dt_SelectSingleData.Rows.Count - 1]);
            SetShowAll();
            hScrollBar1.Maximum = dt_SelectSingleData.Rows.Count - 1;
            hScrollBar1.Value = dt_SelectSingleData.Rows.Count - 1;
        }

        /// <summary>
        /// 绘制参数
        /// </summary> 
        private void SetShowAll()
        {
            // With no rows there is nothing to draw, and the current image stays.
            if (dt_SelectSingleData.Rows.Count == 0)
            {
                return;
            }

            int j = dt_SelectSingleData.Rows.Count - 1;
            double tmpTime = Convert.ToDouble(dt_SelectSingleData.Rows[j]["时间"]);
            // The chart shows a 50-step window. The scrollbar's LargeChange is set to the same
            // size, so one page click moves exactly one window.
            chart.JiangeSec = 50;
            ls_TimeLine = chart.JiangeSec;
            hScrollBar1.LargeChange = chart.JiangeSec;
            chart.CurrSeconde = j;
            // Draws with ls_SignalID, the first signal ID set in AddSingleIntoListView.
            picturePanel1.Image = chart.DrawCharts(ls_SignalID);
            picturePanel1.OnloadImage();
        }

        /// <summary>
        /// 改变视图行数据
        /// </summary> 
        private void UpdataRowData(DataRow drs)
        {
            // Each list item shows the row value from the column whose name equals the item's key.
            // Items with no matching column keep their previous text.
            foreach (ListViewItem lvi in listView1.Items)
            {
                if (lvi != null)
                {
                    foreach (DataColumn dc in drs.Table.Columns)
                    {
                        if (lvi.SubItems[0].Name.Trim() == dc.ColumnName.Trim())
                        {
                            lvi.SubItems[1].Text = drs[lvi.SubItems[0].Name.Trim()].ToString();
                            break;
                        }
                    }
                }
            }
            // Refreshing dt_validSigleList here lets check-box changes reach the chart's range
            // table on the next row update.
            GetValidSingle();
            chart.Data_MaxMin = dt_validSigleList;
           
        }

        /// <summary>
        /// 添加Listview的参数
        /// </summary> 
        private void AddSingleIntoListView()
        {
            // Each item holds the signal name (keyed by SignalID), an empty value slot filled by
            // UpdataRowData, and the unit. Every item starts checked, coloured from the stored
            // ARGB integer.
            listView1.Items.Clear();
            if (dt_SigleList.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_SigleList.Rows)
                {
                    ListViewItem item = new ListViewItem(dr["Signal"].ToString());
                    item.SubItems[0].Name = dr["SignalID"].ToString();
                    item.SubItems[0].Text = dr["Signal"].ToString();
                    item.SubItems.Add("");
                    item.SubItems.Add(dr["unit"].ToString());
                    item.Checked = true;
                    item.ForeColor = Color.FromArgb(int.Parse(dr["color"].ToString()));
                    listView1.Items.Add(item);
                }
                // With an empty signal list, ls_SignalID keeps whatever value it had before.
                ls_SignalID = dt_SigleList.Rows[0]["SignalID"].ToString();
            }
        }

        private void tabPage4_Enter(object sender, EventArgs e)
        {

        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs redraws through DrawPG2.
            DrawPG2();
        }

        private void DataShow_Resize(object sender, EventArgs e)
        {
        }
    }
}
