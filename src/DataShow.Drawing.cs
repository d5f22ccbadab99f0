/*
 * Draws the form's charts from the loaded project `pro` and handles the UI events that redraw,
 * save or export them. DrawPG and DrawPG2 draw through one shared `chartnew` renderer, setting its
 * axis titles, WTX and ShowDangWei before each DrawAllChart call, so any setting not reassigned
 * carries over from the previous draw. The signal view uses a separate `chart` object: the list
 * view, scroll bar and zoom buttons set its CurrSeconde or JiangeSec and then redraw
 * picturePanel1. File reading and recomputation start on a background thread, after OpenFileFinish
 * is assigned, while the modal `pop` dialog is shown. The remaining handlers save a picture box
 * image to a .jpg path or pass one project table to Excel.SaveAsExcel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Collections;
using IxlaZo.Class;

namespace IxlaZo
{
        public partial class DataShow : System.Windows.Forms.Form
        {
                /// <summary>
                /// Dispatches on `title`: an empty string redraws every chart, and any other value
                /// redraws only the chart whose tab text matches one of the literals below. A title
                /// that matches none of them draws nothing, and a null `pro` returns before any
                /// drawing.
                /// </summary>
                private void DrawPG(string title)
                {
                        if (pro == null)
                        {
                                return;
                        }
                        if (title == "")//曲线图
                        {
                                // Blocks the calling thread for 200 ms before the full redraw.
                                // When DrawPG is reached from a UI handler, that thread is the UI
                                // thread.
                                Thread.Sleep(200);
                                // Gear data is loaded into chartnew only when the project has a
                                // BianSuXiang. zhouchang is 2·π·LunTai, so a LunTai of 0.5 gives
                                // about 3.1416.
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.BianSX = pro.BianSuXiang;
                                        chartnew.zhouchang = 2 * Math.PI * pro.LunTai;
                                        chartnew.qiaosibi = pro.QiaoSuBi;
                                        chartnew.GetBSXInfo();
                                }
                                // CanKaoNiuju and FDJ are set here and are not reassigned by the
                                // per-tab branches below. Those branches therefore depend on this
                                // full redraw having run at least once.
                                chartnew.CanKaoNiuju = pro.CanKaoNiuJu;
                                chartnew.FDJ = pro.FDJ;
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                // ShowDangWei is only ever set to true here, never cleared.
                                // Without a BianSuXiang, this chart keeps whatever ShowDangWei
                                // value the previous DrawAllChart call left, which is false only
                                // if an earlier chart in this method or a previous call cleared
                                // it.
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu, pro.Chesu_zhuansuData);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu_wuds, pro.Chesu_zhuansuData_NDS);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu_wudaoto, pro.Chesu_zhuansuData_NDS_NDT);

                                // The torque charts pass FDJ as WTX, whereas the speed, pressure,
                                // power and throttle charts pass null.
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju, pro.Niuju_ZhuansuData);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju_wds, pro.Niuju_ZhuansuData_NDS);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju_wdt, pro.NiuJu_zhuansuData_NDS_NDT);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "进气压力";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.zhuasu_jinqiyali, pro.ZhuanSu_JinQiCount);

                                chartnew.XTitle = "档位";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                // Rewrites the shared Niuju_DangweiData table in place before
                                // drawing, so the change persists in `pro` and a later "扭矩档位" tab
                                // redraw shows the same zeroed cells. For every column, each row
                                // whose first cell parses below 3 gets that column set to 0; for
                                // example, a row whose first cell is "2" ends up all zeros. The
                                // loops stop at Rows.Count - 1, so the last row is never touched.
                                // int.Parse throws FormatException if a first cell is not an
                                // integer.
                                foreach (DataColumn dc in pro.Niuju_DangweiData.Columns)
                                {
                                        for (int i = 0; i < pro.Niuju_DangweiData.Rows.Count - 1; i++)
                                        {
                                                if (int.Parse(pro.Niuju_DangweiData.Rows[i][0].ToString()) < 3)
                                                {
                                                        pro.Niuju_DangweiData.Rows[i][dc.ColumnName] = 0;
                                                }
                                        }
                                        // A column named "0" is zeroed in every row except the
                                        // last, whatever that row's first cell holds.
                                        if (dc.ColumnName == "0")
                                        {
                                                for (int j = 0; j < pro.Niuju_DangweiData.Rows.Count - 1; j++)
                                                {
                                                        pro.Niuju_DangweiData.Rows[j][dc.ColumnName] = 0;
                                                }
                                        }
                                }
                                chartnew.DrawAllChart(this.pb_dangwei_niuju, pro.Niuju_DangweiData);


                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "功率（KW）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_gonglv, pro.gonglv_ZhuansuData);

                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "功率（KW）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_gonglv_wds, pro.gonglv_ZhuansuData_NDS);


                                chartnew.XTitle = "油门";
                                chartnew.YTitle = "加速度（m/s²）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_jiasuud_youmen, pro.Youmen_JiaSuDuData);
                                return;
                        }
                        // The branches below are independent `if` tests with no early return, but
                        // every literal is different, so at most one of them draws. Each branch
                        // repeats the matching block from the full redraw above.
                        if (title == "转速_车速")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu, pro.Chesu_zhuansuData);
                        }
                        if (title == "转速_车速_无怠速")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu_wuds, pro.Chesu_zhuansuData_NDS);
                        }
                        if (title == "转速_车速_无倒拖")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "车速";
                                chartnew.WTX = null;
                                if (pro.BianSuXiang != null)
                                {
                                        chartnew.ShowDangWei = true;
                                }
                                chartnew.DrawAllChart(this.pb_zhuansu_chesu_wudaoto, pro.Chesu_zhuansuData_NDS_NDT);
                        }
                        if (title == "转速_扭矩")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju, pro.Niuju_ZhuansuData);
                        }
                        if (title == "转速_扭矩_无怠速")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju_wds, pro.Niuju_ZhuansuData_NDS);
                        }
                        if (title == "转速_扭矩_无倒拖")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = pro.FDJ;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_niuju_wdt, pro.NiuJu_zhuansuData_NDS_NDT);
                        }
                        if (title == "转速进气压力")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "进气压力";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.zhuasu_jinqiyali, pro.ZhuanSu_JinQiCount);
                        }
                        if (title == "扭矩档位")
                        {
                                chartnew.XTitle = "档位";
                                chartnew.YTitle = "扭矩百分比";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_dangwei_niuju, pro.Niuju_DangweiData);
                        }
                        if (title == "转速_功率")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "功率（KW）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_gonglv, pro.gonglv_ZhuansuData);
                        }
                        if (title == "转速_功率_无怠速")
                        {
                                chartnew.XTitle = "转速";
                                chartnew.YTitle = "功率（KW）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_zhuansu_gonglv_wds, pro.gonglv_ZhuansuData_NDS);
                        }
                        if (title == "油门加速度")
                        {
                                chartnew.XTitle = "油门";
                                chartnew.YTitle = "加速度（m/s²）";
                                chartnew.WTX = null;
                                chartnew.ShowDangWei = false;
                                chartnew.DrawAllChart(this.pb_jiasuud_youmen, pro.Youmen_JiaSuDuData);
                        }
                }
                /// <summary>
                /// Draws the two fuel-rate line charts and then, for each table that is not null,
                /// builds one weighted total per column and hands it to Create_Comm_ZZT.
                /// DrawAllChart is called on both tables before the null checks.
                /// </summary>
                private void DrawPG2()
                {

                        chartnew.XTitle = "转速";
                        chartnew.YTitle = "瞬时油耗(L/100km)";
                        chartnew.WTX = null;
                        chartnew.ShowDangWei = false;
                        chartnew.DrawAllChart(this.pictureBox1, pro.ZhuansuShunShiYouHao);

                        chartnew.XTitle = "车速";
                        chartnew.YTitle = "瞬时油耗(L/100km)";
                        chartnew.WTX = null;
                        chartnew.ShowDangWei = false;
                        chartnew.DrawAllChart(this.pictureBox2, pro.ChesuShunShiYouHao);

                        // youhao holds a weighted fuel-use total and is reset for each column.
                        decimal youhao = 0;
                        if (pro.ZhuansuShunShiYouHao != null)
                        {
                                Hashtable hs = new Hashtable();
                                // Covers columns 1 to Count-2 and rows 1 to Count-2, so the first
                                // and last column and the first and last row are left out of the
                                // totals. The first column of each row supplies its weight.
                                for (int i = 1; i < pro.ZhuansuShunShiYouHao.Columns.Count - 1; i++)
                                {
                                        youhao = 0;
                                        for (int j = 1; j < pro.ZhuansuShunShiYouHao.Rows.Count - 1; j++)
                                        {
                                                // Empty cells are skipped. A non-empty cell, or a
                                                // row weight, that is not an integer makes int.Parse
                                                // throw FormatException.
                                                if (pro.ZhuansuShunShiYouHao.Rows[j][i].ToString() != "")
                                                {
                                                        // Each cell is multiplied by its row's first-column
                                                        // value. For example, in column "1500", cells 3 and
                                                        // 4 in rows weighted 10 and 20 give 3·10 + 4·20 =
                                                        // 110. The product is computed as an int before it
                                                        // is added to the decimal.
                                                        youhao += int.Parse(pro.ZhuansuShunShiYouHao.Rows[j][i].ToString()) * int.Parse(pro.ZhuansuShunShiYouHao.Rows[j][0].ToString());
                                                }
                                        }
                                        // The key is the column name parsed as an int. A
                                        // non-numeric column name throws FormatException, and two
                                        // columns with the same numeric name make Hashtable.Add
                                        // throw ArgumentException.
                                        hs.Add(int.Parse(pro.ZhuansuShunShiYouHao.Columns[i].ColumnName), youhao);
                                }
                                Create_Comm_ZZT(zgc_zhuansuyhZZT, "转速-瞬时油耗", "转速", "瞬时油耗", hs, Color.Green);
                        }
                        if (pro.ChesuShunShiYouHao != null)
                        {
                                Hashtable hs = new Hashtable();
                                // Same weighted per-column sum as above, applied to the
                                // vehicle-speed table and plotted in red instead of green.
                                for (int i = 1; i < pro.ChesuShunShiYouHao.Columns.Count - 1; i++)
                                {
                                        youhao = 0;
                                        for (int j = 1; j < pro.ChesuShunShiYouHao.Rows.Count - 1; j++)
                                        {
                                                if (pro.ChesuShunShiYouHao.Rows[j][i].ToString() != "")
                                                {
                                                        youhao += int.Parse(pro.ChesuShunShiYouHao.Rows[j][i].ToString()) * int.Parse(pro.ChesuShunShiYouHao.Rows[j][0].ToString());
                                                }
                                        }
                                        hs.Add(int.Parse(pro.ChesuShunShiYouHao.Columns[i].ColumnName), youhao);
                                }
                                Create_Comm_ZZT(zgc_chesuyh_ZZT, "车速-瞬时油耗", "车速", "瞬时油耗", hs, Color.Red);
                        }

                }

                /// <summary>
                /// Acts only when an item is selected and `chart` already holds data. The signal ID
                /// is the trimmed Name of the first subitem of the first selected item, and it is
                /// stored in ls_SignalID for later redraws by the scroll and zoom handlers.
                /// </summary>
                private void listView1_SelectedIndexChanged(object sender, EventArgs e)
                {
                        if (listView1.SelectedItems.Count > 0)
                        {
                                if (chart.Data != null)
                                {
                                        // The chart is sized to the panel before every DrawCharts
                                        // call, here and in the handlers below, so the image
                                        // follows the panel's current size.
                                        chart.Height = this.picturePanel1.Height;
                                        chart.Width = this.picturePanel1.Width - 18;
                                        ls_SignalID = listView1.SelectedItems[0].SubItems[0].Name.Trim();
                                        // GetValidSingle runs after ls_SignalID is set and before
                                        // DrawCharts uses it.
                                        GetValidSingle();
                                        this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                                        this.picturePanel1.OnloadImage();
                                }
                        }
                }

                /// <summary>
                /// Redraws at the current scroll position when an item's check state changes. It
                /// does nothing until a first image exists or when the scroll value is outside
                /// dt_SelectSingleData's rows.
                /// </summary>
                private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
                {
                        if (picturePanel1.Image == null)
                        {
                                return;
                        }
                        if (hScrollBar1.Value < dt_SelectSingleData.Rows.Count)
                        {
                                chart.Height = this.picturePanel1.Height;
                                chart.Width = this.picturePanel1.Width - 18;

                                // CurrSeconde is set and UpdataRowData gets the matching row
                                // before DrawCharts, so the drawn chart and the row data refer to
                                // the same position.
                                chart.CurrSeconde = hScrollBar1.Value;
                                UpdataRowData(dt_SelectSingleData.Rows[hScrollBar1.Value]);
                                this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                                this.picturePanel1.OnloadImage();
                        }
                }

                /// <summary>
                /// Moves the signal view to the scroll bar's new value. The value is used directly
                /// as a row index into dt_SelectSingleData, with no range check here.
                /// </summary>
                private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
                {
                        if (picturePanel1.Image == null)
                        {
                                return;
                        }
                        chart.Height = this.picturePanel1.Height;
                        chart.Width = this.picturePanel1.Width - 18;
                        // LargeChange is set to JiangeSec, so a page click on the scroll bar moves
                        // by one visible window width.
                        hScrollBar1.LargeChange = chart.JiangeSec;
                        chart.CurrSeconde = e.NewValue;
                        UpdataRowData(dt_SelectSingleData.Rows[e.NewValue]);
                        this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                        this.picturePanel1.OnloadImage();
                }

                /// <summary>
                /// Passes the newly selected tab's text as the DrawPG title, so only a tab whose
                /// text matches one of DrawPG's literals triggers a redraw.
                /// </summary>
                private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
                {
                        DrawPG(this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Text);
                }

                private void DataShow_ResizeBegin(object sender, EventArgs e)
                {
                }

                /// <summary>
                /// Saves the image currently shown in pb_zhuansu_chesu to the chosen path. The
                /// picture box must already hold an image, otherwise Image is null when Save is
                /// called.
                /// </summary>
                private void 保存图片ToolStripMenuItem_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = "转速_车速";
                        sfd.Filter = "jpg|*.jpg";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_chesu.Image.Save(sfd.FileName);
                        }
                }
                private void 设置颜色ToolStripMenuItem_Click(object sender, EventArgs e)
                {
                }
                /// <summary>
                /// Hands Chesu_zhuansuData and a label to Excel.SaveAsExcel, with an empty third
                /// argument.
                /// </summary>
                private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.Chesu_zhuansuData, "车速转速", "");
                }
                private void toolStripMenuItem1_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.Niuju_ZhuansuData, "扭矩转速", "");
                }
                private void toolStripMenuItem2_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = "转速_扭矩";
                        sfd.Filter = "jpg|*.jpg";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_niuju.Image.Save(sfd.FileName);
                        }
                }
                private void toolStripMenuItem4_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.gonglv_ZhuansuData, "功率转速", "");
                }
                private void toolStripMenuItem5_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = "转速_功率";
                        sfd.Filter = "jpg|*.jpg";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_gonglv.Image.Save(sfd.FileName);
                        }
                }

                /// <summary>
                /// Opens the color settings seeded with chartnew's current values. Only on OK are
                /// they copied back and every chart redrawn.
                /// </summary>
                private void toolStripButton6_Click(object sender, EventArgs e)
                {
                        Sttings settings = new Sttings();
                        settings.MColorType = chartnew.MColorType;
                        settings.MColorCount = chartnew.MColor;
                        if (settings.ShowDialog() == DialogResult.OK)
                        {
                                chartnew.MColor = settings.MColorCount;
                                chartnew.MColorType = settings.MColorType;
                                DrawPG("");
                        }
                }

                /// <summary>
                /// Saves picturePanel1's current signal chart image, using "转速_车速_无怠速" as the
                /// default file name.
                /// </summary>
                private void toolStripButton9_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = "转速_车速_无怠速";
                        sfd.Filter = "Jpg图片|*.jpg";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.picturePanel1.Image.Save(sfd.FileName);
                        }
                }

                /// <summary>
                /// Narrows the window by 5 only while JiangeSec is above 5. For example, 12 becomes
                /// 7 and then 2, while 10 becomes 5 and then stays at 5.
                /// </summary>
                private void zoom_Click(object sender, EventArgs e)
                {
                        if (chart.JiangeSec > 5)
                        {
                                chart.JiangeSec = chart.JiangeSec - 5;
                                this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                                this.picturePanel1.OnloadImage();
                        }
                }



                /// <summary>
                /// Double-clicking the panel does the same 5-step narrowing as the zoom button.
                /// </summary>
                private void picturePanel1_DoubleClick(object sender, EventArgs e)
                {
                        if (chart.JiangeSec > 5)
                        {
                                chart.JiangeSec = chart.JiangeSec - 5;
                                this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                                this.picturePanel1.OnloadImage();
                        }
                }

                /// <summary>
                /// Widens the window by 5 on every click, with no upper limit checked here.
                /// </summary>
                private void toolStripButton8_Click(object sender, EventArgs e)
                {
                        chart.JiangeSec = chart.JiangeSec + 5;
                        this.picturePanel1.Image = chart.DrawCharts(ls_SignalID);
                        this.picturePanel1.OnloadImage();
                }

                private void toolStripMenuItem7_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.Chesu_zhuansuData_NDS, "车速转速-无怠速", "");
                }

                private void toolStripMenuItem10_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.Niuju_ZhuansuData_NDS, "扭矩转速-无怠速", "");
                }

                private void toolStripMenuItem13_Click(object sender, EventArgs e)
                {
                        Excel ex = new Excel();
                        ex.SaveAsExcel(pro.gonglv_ZhuansuData_NDS, "功率转速-无怠速", "");
                }

                private void toolStripMenuItem8_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.FileName = "转速_车速_无怠速";
                        sfd.Filter = "Jpg图片|*.jpg";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_chesu_wuds.Image.Save(sfd.FileName);
                        }
                }

                private void toolStripMenuItem11_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Filter = "Jpg图片|*.jpg";
                        sfd.FileName = "转速_扭矩_无怠速";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_niuju_wds.Image.Save(sfd.FileName);
                        }
                }

                private void toolStripMenuItem14_Click(object sender, EventArgs e)
                {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Filter = "Jpg图片|*.jpg";
                        sfd.FileName = "转速_功率_无怠速";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                                this.pb_zhuansu_gonglv_wds.Image.Save(sfd.FileName);
                        }
                }

                /// <summary>
                /// Disables the timer first, so the body runs once per enable. If OpenProjectFile
                /// is set, it shows the file name in the caption, assigns SetFileValue to
                /// OpenFileFinish and starts ReadUNFile on a new thread before blocking on the
                /// modal `pop` dialog. Otherwise it calls SetFileValue directly.
                /// </summary>
                private void timer1_Tick(object sender, EventArgs e)
                {
                        timer1.Enabled = false;
                        // Sleeps the UI thread for 300 ms before loading.
                        Thread.Sleep(300);
                        if (OpenProjectFile != null)
                        {
                                FileInfo finfo = new FileInfo(OpenProjectFile);
                                this.Text = finfo.Name;
                                ls_UNfileName = OpenProjectFile;
                                // OpenFileFinish is assigned before the thread starts, so it
                                // already holds SetFileValue when ReadUNFile begins running.
                                OpenFileFinish = SetFileValue;
                                OpenFileThread = new Thread(ReadUNFile);
                                OpenFileThread.Start();
                                pop.ShowDialog();
                        }
                        else
                        {
                                SetFileValue();
                        }
                }

                /// <summary>
                /// Replaces `pro` with a new Project when the form closes, so code that runs later
                /// sees an empty project rather than a null one.
                /// </summary>
                private void DataShow_FormClosed(object sender, FormClosedEventArgs e)
                {
                        pro = new Project();
                }

                /// <summary>
                /// Filters the grid's bound DataTable through its DefaultView. The filter is built
                /// only when the grid has a data source and textBox2 passes Comm.IsNum. For
                /// example, a column "车速", a sign "&gt;" and the text "50" produce the filter "车速
                /// &gt; 50".
                /// </summary>
                private void textBox2_TextChanged(object sender, EventArgs e)
                {
                        if (this.dataGridView21.DataSource != null)
                        {
                                if (Comm.IsNum(textBox2.Text))
                                {
                                        DataView dv = ((DataTable)this.dataGridView21.DataSource).DefaultView;
                                        dv.RowFilter = xiangmu.Text + " " + fuhao.Text + " " + textBox2.Text.Trim();
                                }
                        }
                }

                /// <summary>
                /// Toggles point labels on chartnew, switches the button text to match the new
                /// state, and redraws every chart.
                /// </summary>
                private void toolStripButton7_Click(object sender, EventArgs e)
                {
                        chartnew.ShowNum = !chartnew.ShowNum;
                        if (chartnew.ShowNum)
                        {
                                toolStripButton7.Text = "关闭点数";
                        }
                        else
                        {
                                toolStripButton7.Text = "显示点数";
                        }
                        DrawPG("");
                }

                /// <summary>
                /// Opens the PixSettings dialog seeded with the four xs_ factors. OpenFileFinish is
                /// set to DrawPGClosePOP before the dialog opens, so it stays changed even if the
                /// dialog is cancelled.
                /// </summary>
                private void toolStripButton1_Click(object sender, EventArgs e)
                {
                        PixSettings set = new PixSettings();
                        set.Xs_chesu = xs_chesu;
                        set.Xs_gonglv = xs_gonglv;
                        set.Xs_niuju = xs_niuju;
                        set.Xs_zhuangsu = xs_zhuansu;
                        OpenFileFinish = DrawPGClosePOP;
                        if (set.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                                // On OK the edited factors are copied back before YuanZhengData
                                // starts on a new thread. A fresh `pop` is then created and shown
                                // modally.
                                xs_chesu = set.Xs_chesu;
                                xs_gonglv = set.Xs_gonglv;
                                xs_niuju = set.Xs_niuju;
                                xs_zhuansu = set.Xs_zhuangsu;
                                OpenFileThread = new Thread(YuanZhengData);
                                OpenFileThread.Start();
                                pop = new Pop();
                                pop.ShowDialog();
                        }
                }
                /// <summary>
                /// Routine assigned to OpenFileFinish by toolStripButton1_Click. It redraws every
                /// chart and then closes the current `pop` dialog.
                /// </summary>
                private void DrawPGClosePOP()
                {
                        DrawPG("");
                        pop.Close();
                }
        }
}
