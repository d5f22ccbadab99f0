/*
 * Turns the grid's measured rows into rounded count tables of vehicle speed, torque and power
 * against engine speed, and uploads the analysis project to the database. YuanZhengData first
 * rounds each grid row and writes the rounded values back into the grid. It then counts those
 * values into the tables, including copies that leave out rows with no positive speed, stores them
 * on pro and invokes OpenFileFinish. The double-click handlers let the user edit one of these
 * tables in ModifyHzData and then redraw through DrawPG. The upload button copies the vehicle
 * fields into pro, starts UpLoadCanProject on a new thread and shows a modal Pop; the worker zips
 * the project, writes it in chunks and reports through uper to upers, which closes Pop and
 * re-enables the UI. Curr_FileID ties a later re-upload or evaluation update to the folder last
 * uploaded from this window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using IxlaZo.IM;
using IxlaZo.Class;
using System.Data.SqlClient;
using System.Threading;
using System.Management;
using IxlaZo.GPSService;
using ZedGraph;
namespace IxlaZo
{
    /// <summary>
    /// DataShow 的摘要说明。
    /// </summary>
    public partial class DataShow : System.Windows.Forms.Form
    {
        /// <summary>
        /// 原整型数据统计
        /// </summary>
        public void YuanZhengData()
        {
            // The count tables share one set of engine-speed columns, so a single rounded engine
            // speed names a column in each of them. Count cells start as DBNull, and only the
            // cells that are hit ever receive numbers.
            DataTable dt = new DataTable(), dt_ns = new DataTable(), dt_gl = new DataTable(), dt_nds = new DataTable(), dt_gl_nds = new DataTable(), chesu_zhuansu_dwd = new DataTable();
            DataTable dt_ndt = new DataTable(), dt_ns_nds = new DataTable();
            DataTable tmp = new DataTable(), tmp_1 = new DataTable();
            DataColumn column;
            column = new DataColumn("车速", System.Type.GetType("System.Int32"));
            // Column 0 holds each row's key value; every row lookup below compares against this
            // column.
            dt.Columns.Add(column);
            //转速
            for (decimal i = 0; i <= 2400; i += xs_zhuansu)
            {
                // Engine-speed columns are 0 plus each step value from 550 to 2400. With a step of
                // 100 that gives 0, 600, 700 up to 2400; with a step of 50 it gives 0, 550, 600 up
                // to 2400.
                if (i == 0 || i >= 550)
                {
                    column = new DataColumn(((int)i).ToString(), System.Type.GetType("System.Int32"));
                    dt.Columns.Add(column);
                }
            }
            //合计
            column = new DataColumn("合计", System.Type.GetType("System.Int32"));
            // The 合计 column is added to each engine-speed table, but nothing in this method writes
            // to it.
            dt.Columns.Add(column);
            //车速
            List<decimal> list = new List<decimal>();
            // Vehicle-speed rows run from 0 to 120 by the step and are added in reverse so the
            // highest speed is the top row. Rounded speeds above 120 find no row in the lookup
            // loop and are not counted in this table or its coasting-excluded copies.
            for (decimal c = 0; c <= 120; c += xs_chesu)
            {
                list.Add(c);
            }
            for (int i = list.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.NewRow();
                dr[0] = list[i];
                dt.Rows.Add(dr);
            }
            // An extra row keyed -1 sits below the speed rows. It only gains counts when a rounded
            // speed equals -1.
            DataRow dr1 = dt.NewRow();
            dr1[0] = -1;
            dt.Rows.Add(dr1);

            //自动加入列
            //扭矩
            column = new DataColumn("扭矩", System.Type.GetType("System.Int32"));
            dt_ns.Columns.Add(column);
            for (decimal i = 0; i <= 2400; i += xs_zhuansu)
            {
                if (i == 0 || i >= 550)
                {
                    column = new DataColumn(((int)i).ToString(), System.Type.GetType("System.Int32"));
                    dt_ns.Columns.Add(column);
                }
            }
            //合计
            column = new DataColumn("合计", System.Type.GetType("System.Int32"));
            dt_ns.Columns.Add(column);
            //扭矩
            List<decimal> list_ns = new List<decimal>();
            // Torque rows run from 0 to 130 by the torque step and are reversed like the speed
            // rows, so the highest torque is row 0.
            for (decimal c = 0; c <= 130; c += xs_niuju)
            {
                list_ns.Add(c);
            }
            for (int i = list_ns.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt_ns.NewRow();
                dr[0] = list_ns[i];
                dt_ns.Rows.Add(dr);
            }
            // The list already ends with its own 0 row, and the lookup stops at its first match,
            // so counts for a rounded torque of 0 land in that earlier row rather than in this
            // appended one.
            DataRow dr2 = dt_ns.NewRow();
            dr2[0] = 0;
            dt_ns.Rows.Add(dr2);
            //自动加入列
            //功率
            column = new DataColumn("功率", System.Type.GetType("System.Int32"));
            dt_gl.Columns.Add(column);
            for (decimal i = 0; i <= 2400; i += xs_zhuansu)
            {
                if (i == 0 || i >= 550)
                {
                    column = new DataColumn(((int)i).ToString(), System.Type.GetType("System.Int32"));
                    dt_gl.Columns.Add(column);
                }
            }
            //合计
            column = new DataColumn("合计", System.Type.GetType("System.Int32"));
            dt_gl.Columns.Add(column);
            //功率
            for (decimal c = 500; c >= 0; c -= xs_gonglv)
            {
                // Power rows are generated from 500 down to 0, already highest first. The value 0
                // is among them only when 500 is a multiple of the power step.
                DataRow dr = dt_gl.NewRow();
                dr[0] = c;
                dt_gl.Rows.Add(dr);
            }
            // When the loop has already produced a 0 row, this second 0 row comes after it and is
            // never reached by the first-match lookup.
            DataRow dr3 = dt_gl.NewRow();
            dr3[0] = 0;
            dt_gl.Rows.Add(dr3);
            //踏板统计
            for (decimal c = 0; c <= 100; c += xs_taban)
            {
                // Pedal columns run from 0 to 100 by the pedal step. The table's single row holds
                // one count per rounded pedal position.
                column = new DataColumn(((int)c).ToString(), System.Type.GetType("System.Int32"));
                tmp.Columns.Add(column);
            }
            DataRow dr4 = tmp.NewRow();
            tmp.Rows.Add(dr4);
            //转速_扭矩_无倒拖
            for (decimal i = 0; i < 2400; i += xs_zhuansu)
            {
                if (i == 0 || i >= 550)
                {
                    column = new DataColumn(((int)i).ToString(), System.Type.GetType("System.Int32"));
                    tmp_1.Columns.Add(column);
                }
            }
            //转速_车速_无倒拖
            for (decimal c = 0; c < 120; c += xs_chesu)
            {
                // Speed column names come from decimal.ToString, so a fractional step keeps its
                // decimals in the name.
                column = new DataColumn(c.ToString().Trim(), System.Type.GetType("System.Int32"));
                chesu_zhuansu_dwd.Columns.Add(column);
            }
            // The copies are taken before any counting, so they start with the same row keys and
            // empty counts. dt_ndt is copied from dt_nds and therefore also matches dt's row
            // order, which lets the loop reuse the row index it found in dt.
            dt_nds = dt.Copy();
            dt_ns_nds = dt_ns.Copy();
            dt_gl_nds = dt_gl.Copy();
            dt_ndt = dt_nds.Copy();

            decimal cs = 0;
            int round_zhuansu = 0, round_chesu = 0, round_niuju = 0, round_gonglv = 0;
            decimal base_zhuansu = 0;
            // Each row is rounded first and its rounded cells are written back before counting.
            // The grid must therefore have the columns 圆整转速, 圆整车速, 圆整扭矩, 圆整踏板 and 圆整功率.
            foreach (DataGridViewRow dgvRow in dataGridView21.Rows)
            {
                //转速取整统计
                round_zhuansu = int.Parse(dgvRow.Cells["转速"].Value.ToString());
                // base_zhuansu is 550 rounded to a step multiple using Math.Round's default
                // rounding, where ties go to even. A step of 50 gives 11 × 50 = 550, and a step of
                // 100 gives 5.5 → 6 → 600; for these steps that is the first column above 0.
                base_zhuansu = Math.Round(550 / xs_zhuansu, 0) * (int)xs_zhuansu;
                // Speeds of 550 and up round to the nearest step multiple, with ties going to
                // even. With a step of 100, 1234 → 12.34 → 1200 and 1250 → 12.5 → 12 → 1200.
                // Positive speeds below 550 take base_zhuansu, and zero or negative speeds become
                // 0.
                if (round_zhuansu >= 550)
                {
                    round_zhuansu = (int)(Math.Round(round_zhuansu / xs_zhuansu, 0) * xs_zhuansu);
                }
                else if (round_zhuansu > 0)
                {
                    round_zhuansu = (int)base_zhuansu;
                }
                else
                {
                    round_zhuansu = 0;
                }
                dgvRow.Cells["圆整转速"].Value = round_zhuansu;
                //车速
                cs = decimal.Parse(dgvRow.Cells["车速"].Value.ToString());
                // Vehicle speeds up to 140 round to the speed step, and anything faster is pinned
                // to 140.
                if (cs <= 140)
                {
                    round_chesu = (int)(Math.Round(cs / xs_chesu, 0) * xs_chesu);
                }
                else
                {
                    round_chesu = 140;
                }
                dgvRow.Cells["圆整车速"].Value = round_chesu;
                //扭矩获取
                round_niuju = (int)(Math.Round(int.Parse(dgvRow.Cells["扭矩"].Value.ToString()) / xs_niuju, 0) * xs_niuju);
                // Torque here and power below are read with int.Parse, so those cells must hold
                // whole numbers.
                dgvRow.Cells["圆整扭矩"].Value = round_niuju;

                // The rounded pedal cell is only rewritten when the pedal cell is numeric. The
                // count below reads whatever that cell holds, so its text must name one of tmp's
                // columns.
                if (Comm.IsNum(dgvRow.Cells["踏板"].Value.ToString()))
                {
                    dgvRow.Cells["圆整踏板"].Value = (int)(Math.Round(decimal.Parse(dgvRow.Cells["踏板"].Value.ToString()) / xs_taban, 0) * xs_taban);
                }
                //踏板统计
                if (tmp.Rows[0][dgvRow.Cells["圆整踏板"].Value.ToString()].ToString() != "")
                {
                    // A DBNull cell prints as an empty string, so the first hit stores 1 and each
                    // later hit parses the cell and adds one. Every table below is counted with
                    // the same pattern.
                    tmp.Rows[0][dgvRow.Cells["圆整踏板"].Value.ToString().Trim()] = int.Parse(tmp.Rows[0][dgvRow.Cells["圆整踏板"].Value.ToString().Trim()].ToString()) + 1;
                }
                else
                {
                    tmp.Rows[0][dgvRow.Cells["圆整踏板"].Value.ToString().Trim()] = 1;
                }
                //功率获取
                dgvRow.Cells["圆整功率"].Value = (int)(Math.Round(int.Parse(dgvRow.Cells["功率"].Value.ToString()) / xs_gonglv, 0) * xs_gonglv);

                // The raw speed is read again here. The coasting-excluded tables test this
                // unrounded value, so a speed of 0.3 that rounds to 0 still counts as moving.
                cs = decimal.Parse(dgvRow.Cells["车速"].Value.ToString());

                // An engine speed above the top column is not counted in the rpm tables.
                if (!dt.Columns.Contains(round_zhuansu.ToString()))
                {
                    continue;
                }
                //转速车速
                int tmpIndex = -1;
                // This is a linear search for the row whose key equals the rounded speed. The
                // first match wins, and tmpIndex stays -1 when no row matches, which also blocks
                // the coasting-excluded count.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (decimal.Parse(dt.Rows[j][0].ToString()) == round_chesu)
                    {
                        tmpIndex = j;
                        if (dt.Rows[j][round_zhuansu.ToString()].ToString() != "")
                        {
                            dt.Rows[j][round_zhuansu.ToString().Trim()] = int.Parse(dt.Rows[j][round_zhuansu.ToString().Trim()].ToString()) + 1;
                        }
                        else
                        {
                            dt.Rows[j][round_zhuansu.ToString().Trim()] = 1;
                        }
                        break;
                    }
                }

                //转速车速无倒拖
                if (cs > 0 && tmpIndex >= 0)
                {
                    // Only rows with a positive raw speed and a matched speed row are counted
                    // here. tmpIndex indexes dt_nds directly because dt_nds was copied from dt.
                    if (dt_nds.Rows[tmpIndex][round_zhuansu.ToString()].ToString() != "")
                    {
                        dt_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = int.Parse(dt_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()].ToString()) + 1;
                    }
                    else
                    {
                        dt_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = 1;
                    }

                    //转速车速无倒拖无断油
                    if (Comm.IsNum(dgvRow.Cells["踏板"].Value.ToString()) && decimal.Parse(dgvRow.Cells["踏板"].Value.ToString()) > 0)
                    {
                        // dt_ndt additionally needs a numeric pedal value above 0, so its counts
                        // are a subset of dt_nds's counts.
                        if (dt_ndt.Rows[tmpIndex][round_zhuansu.ToString()].ToString() != "")
                        {
                            dt_ndt.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = int.Parse(dt_ndt.Rows[tmpIndex][round_zhuansu.ToString().Trim()].ToString()) + 1;
                        }
                        else
                        {
                            dt_ndt.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = 1;
                        }
                    }
                }

                //转速扭矩
                tmpIndex = -1;
                for (int j = 0; j < dt_ns.Rows.Count; j++)
                {
                    // Torque rows are matched by text: the key cell's string must equal the
                    // rounded torque's ToString, for example "40". A negative torque, or one above
                    // 130, finds no row and is counted in neither torque table.
                    if (dt_ns.Rows[j][0].ToString().Trim() == dgvRow.Cells["圆整扭矩"].Value.ToString())
                    {
                        tmpIndex = j;
                        if (dt_ns.Rows[j][round_zhuansu.ToString()].ToString() != "")
                        {
                            dt_ns.Rows[j][round_zhuansu.ToString().Trim()] = int.Parse(dt_ns.Rows[j][round_zhuansu.ToString().Trim()].ToString()) + 1;
                        }
                        else
                        {
                            dt_ns.Rows[j][round_zhuansu.ToString().Trim()] = 1;
                        }
                        break;
                    }
                }
                //转速扭矩无倒拖
                if (cs > 0 && tmpIndex >= 0)
                {
                    if (dt_ns_nds.Rows[tmpIndex][round_zhuansu.ToString()].ToString() != "")
                    {
                        dt_ns_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = int.Parse(dt_ns_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()].ToString()) + 1;
                    }
                    else
                    {
                        dt_ns_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = 1;
                    }
                }
                //转速功率
                tmpIndex = -1;
                for (int j = 0; j < dt_gl.Rows.Count; j++)
                {
                    // Power rows are matched by text in the same way. A power above 500, or below
                    // 0, finds no row and is counted in neither power table.
                    if (dt_gl.Rows[j][0].ToString().Trim() == dgvRow.Cells["圆整功率"].Value.ToString())
                    {
                        tmpIndex = j;
                        if (dt_gl.Rows[j][round_zhuansu.ToString()].ToString() != "")
                        {
                            dt_gl.Rows[j][round_zhuansu.ToString().Trim()] = int.Parse(dt_gl.Rows[j][round_zhuansu.ToString().Trim()].ToString()) + 1;
                        }
                        else
                        {
                            dt_gl.Rows[j][round_zhuansu.ToString().Trim()] = 1;
                        }
                        break;
                    }
                }
                //转速功率无倒拖
                if (cs > 0 && tmpIndex >= 0)
                {
                    if (dt_gl_nds.Rows[tmpIndex][round_zhuansu.ToString()].ToString() != "")
                    {
                        dt_gl_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = int.Parse(dt_gl_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()].ToString()) + 1;
                    }
                    else
                    {
                        dt_gl_nds.Rows[tmpIndex][round_zhuansu.ToString().Trim()] = 1;
                    }
                }
            }

            // The finished tables are stored on pro only after every grid row has been processed,
            // replacing the tables that were there before.
            pro.Chesu_zhuansuData = dt;
            pro.Niuju_ZhuansuData = dt_ns;
            pro.gonglv_ZhuansuData = dt_gl;
            pro.Chesu_zhuansuData_NDS = dt_nds;
            pro.Niuju_ZhuansuData_NDS = dt_ns_nds;
            pro.gonglv_ZhuansuData_NDS = dt_gl_nds;
            pro.Chesu_zhuansuData_NDS_NDT = dt_ndt;
            // Control.Invoke runs OpenFileFinish on the thread that owns the form and waits until
            // it returns.
            this.Invoke(OpenFileFinish);
        }

        //转速车速
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Each double-click handler here follows this pattern. The dialog receives one of
            // pro's tables and the chart colors. Only when it returns OK is that property set to
            // the dialog's Data and DrawPG("") called; any other result leaves the assignment as
            // it was.
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Chesu_zhuansuData;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Chesu_zhuansuData = modify.Data;
                DrawPG("");
            }
        }

        private void picturePanel2_Click(object sender, EventArgs e)
        {
        }

        //转速车速无倒拖
        private void picturePanel2_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Chesu_zhuansuData_NDS;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Chesu_zhuansuData_NDS = modify.Data;
                DrawPG("");
            }
        }

        //转速扭矩
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Niuju_ZhuansuData;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Niuju_ZhuansuData = modify.Data;
                DrawPG("");
            }
        }

        //转速扭矩无倒拖
        private void picturePanel3_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Niuju_ZhuansuData_NDS;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Niuju_ZhuansuData_NDS = modify.Data;
                DrawPG("");
            }
        }

        //转速功率
        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.gonglv_ZhuansuData;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.gonglv_ZhuansuData = modify.Data;
                DrawPG("");
            }
        }

        //转速功率无倒拖
        private void picturePanel4_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.gonglv_ZhuansuData_NDS;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.gonglv_ZhuansuData_NDS = modify.Data;
                DrawPG("");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing RowFilter on the grid table's default view shows every row again. The cast
            // requires DataSource to be a DataTable.
            if (dataGridView21.DataSource != null)
            {
                ((DataTable)dataGridView21.DataSource).DefaultView.RowFilter = "";
            }
        }

        //转速车速无倒拖无断油
        private void pictureBox4_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Chesu_zhuansuData_NDS_NDT;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Chesu_zhuansuData_NDS_NDT = modify.Data;
                DrawPG("");
            }
        }

        private void pictureBox5_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.NiuJu_zhuansuData_NDS_NDT;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.NiuJu_zhuansuData_NDS_NDT = modify.Data;
                DrawPG("");
            }
        }

        public static byte[] ReadAllBytes(String path)
        {
            // The buffer is sized from the file length read before the file is opened, and one
            // Read call fills it. The length is cast to int, so the file must fit in an int-sized
            // array.
            FileInfo info = new FileInfo(path);
            byte[] data = new byte[info.Length];
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                fs.Read(data, 0, (int)info.Length);
            }
            return data;
        }
        //与车架号对应的编号（用于修改）
        public string Curr_FileID { get; set; }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Both the tb_cjh and tb_Cph boxes must hold non-blank text, and the user must answer
            // Yes, before anything is uploaded.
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
            if (MessageBox.Show("是否上传数据？", "CAN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // With no project file open, the user picks a new .can path, and cancelling that
            // dialog ends the click with nothing changed. With a project file open, that file's
            // path is the target.
            if (OpenProjectFile == null)
            {
                SaveFileDialog Save = new SaveFileDialog();
                Save.Filter = "CAN分析工程文件|*.can";
                if (Save.ShowDialog() == DialogResult.OK)
                {
                    ls_savefilenames = Save.FileName;
                    tabControl2.Enabled = false;
                    // uper is the delegate the worker invokes for progress and results, so it has
                    // to be set before the thread starts.
                    uper = upers;
                    tool_1.Enabled = false;
                    pro.CJH = tb_cjh.Text;
                    pro.CPH = tb_Cph.Text;
                    pro.FDJ = comboBox1.Text;
                    // The configuration text is built only when pro has none. It joins textBox3,
                    // both boxes and the run's start and end times; later uploads keep the first
                    // text.
                    if (pro.ZhengChePeiZhi == "" || pro.ZhengChePeiZhi == null)
                    {
                        pro.ZhengChePeiZhi = textBox3.Text + "。车牌号: " + tb_Cph.Text + " 车架号:" + tb_cjh.Text + " 运行时间:" + pro.BeginDateTime.ToString("yyyy/MM/dd HH:mm:ss") + "——" + pro.EndDateTime.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    // ls_cjh and ls_mss hand these values to the worker thread, which reads them
                    // instead of the controls.
                    ls_cjh = tb_cjh.Text;
                    ls_mss = pro.ZhengChePeiZhi;
                    System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UpLoadCanProject));
                    // The worker is started before the modal Pop is created. ShowDialog blocks
                    // this handler until upers closes Pop on success or failure.
                    thread.Start();
                    pop = new Pop();
                    pop.ShowDialog();
                }
            }
            else
            {
                // This branch takes the same steps as the one above, with the open project's path
                // as the target.
                ls_savefilenames = OpenProjectFile;
                tabControl2.Enabled = false;
                uper = upers;
                tool_1.Enabled = false;
                pro.CJH = tb_cjh.Text;
                pro.CPH = tb_Cph.Text;
                pro.FDJ = comboBox1.Text;
                if (pro.ZhengChePeiZhi == "" || pro.ZhengChePeiZhi == null)
                {
                    pro.ZhengChePeiZhi = textBox3.Text + "。车牌号: " + tb_Cph.Text + " 车架号:" + tb_cjh.Text + " 运行时间:" + pro.BeginDateTime.ToString("yyyy/MM/dd HH:mm:ss") + "——" + pro.EndDateTime.ToString("yyyy/MM/dd HH:mm:ss");
                }
                ls_cjh = tb_cjh.Text;
                ls_mss = pro.ZhengChePeiZhi;
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UpLoadCanProject));
                thread.Start();
                pop = new Pop();
                pop.ShowDialog();
            }
        }

        //SQL字符串中的单引号转义
        private static string SqlEscape(string value)
        {
            // Doubling single quotes lets a value sit inside a quoted T-SQL literal. A null value
            // becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        //上传工程文件
        private void UpLoadCanProject()
        {
            try
            {
                string Path = "";
                Excel excellpro = new Excel();
                // SaveTmpe under the startup folder is deleted with its contents and recreated, so
                // the zip built below holds only the files written next.
                string datpath = System.Windows.Forms.Application.StartupPath + "\\SaveTmpe\\";
                Path = ls_savefilenames;
                if (System.IO.Directory.Exists(datpath))
                {
                    System.IO.Directory.Delete(datpath, true);
                }
                System.IO.Directory.CreateDirectory(datpath);
                string datTmpe = datpath + "tmpe.dat", datPro = datpath + "Pro.dat";
                // pro.OldData is written when it has rows, and otherwise the grid's current table
                // is written. OldData is then emptied before pro is serialized, so Pro.dat does
                // not carry it, and later uploads from this window fall back to the grid's table.
                if (pro.OldData.Rows.Count > 0)
                {
                    excellpro.SaveAsExcel(pro.OldData, datTmpe);
                }
                else
                {
                    excellpro.SaveAsExcel((DataTable)this.dataGridView21.DataSource, datTmpe);
                }
                pro.OldData = new DataTable();
                Comm.SerializeHash(pro, datPro);
                string[] FilesName = System.IO.Directory.GetFiles(datpath);
                // Every file in the temporary folder is zipped into the project path, and the
                // bytes of that zip are what gets uploaded.
                ZipClass.ZipMultiFile(Path, FilesName, "CAN", "", ZipClass.CompressLevel.Level8);
                string sourceFile = Path;
                FileInfo ff = new FileInfo(sourceFile);
                byte[] by = ReadAllBytes(sourceFile);

                byte[] txByte = new byte[1];
                // Chunks are at most 512000 bytes. For example, a 1,200,000-byte zip goes up as
                // ids 1, 2 and 3 holding 512000, 512000 and 176000 bytes, reporting 42, 85 and 100
                // percent. After the numbered chunks, a record with id 0 and a one-byte array is
                // written.
                long capacity = 512000;
                long index = 0;
                int id = 0;

                // Every upload, including a re-upload, gets a fresh folder key made of
                // Comm.GetListNo() and ls_cjh joined by an underscore.
                string InsertFilder = Comm.GetListNo() + "_" + ls_cjh;
                // A null Curr_FileID means nothing has been uploaded from this window yet, so no
                // older rows are deleted.
                if (Curr_FileID == null)
                {
                    int per = 0;
                    //上传数据库
                    while (index < by.Length)
                    {
                        // The last chunk shrinks to the remaining bytes. An empty file skips the
                        // loop, and only the id 0 record is written.
                        if (capacity > by.Length - index)
                        {
                            capacity = by.Length - index;
                        }

                        byte[] data = new byte[capacity];
                        Comm.CopyArray(by, data, index, 0);
                        id++;
                        fw.FileFolder_insert(InsertFilder, ff.Extension, 1, id.ToString(), Main.UserName, Comm.ConvertKMB(ff.Length), ff.LastWriteTime, "CANFX", data, ls_mss);

                        index += capacity;
                        // Progress is truncated to a whole percent and sent with an empty message,
                        // which upers treats as a progress-bar update only.
                        per = (int)((Decimal)(index * 100) / by.Length);
                        this.Invoke(uper, "", per);
                    }
                    //更新文件描述,peizhi
                    fw.FileFolder_insert(InsertFilder, ff.Extension, 1, 0.ToString(), Main.UserName, Comm.ConvertKMB(ff.Length), ff.LastWriteTime, "CANFX", txByte, ls_mss);
                }
                else
                {
                    // When this window has uploaded before, the rows for the old folder are
                    // removed from t_File_CM, t_fdb_up5m and t_fdb first. If that fails, the error
                    // goes to uper with -1 and the method returns without uploading.
                    string delstr = "";
                    //覆盖新备份文件前，先删除旧的
                    try
                    {
                        delstr = "delete from t_File_CM where folder='" + SqlEscape(Curr_FileID) + "'";
                        fw.update_allinfo(delstr, Comm3.Suanfa(992), 992);

                        delstr = "delete from t_fdb_up5m where folder='" + SqlEscape(Curr_FileID) + "'";
                        fw.update_allinfo(delstr, Comm3.Suanfa(992), 992);

                        delstr = "delete from t_fdb where folder='" + SqlEscape(Curr_FileID) + "'";
                        fw.update_allinfo(delstr, Comm3.Suanfa(992), 992);
                    }
                    catch (Exception ex)
                    {

                        this.Invoke(uper, ex.Message, -1);
                        return;
                    }
                    int per = 0;

                    //上传数据库
                    while (index < by.Length)
                    {
                        if (capacity > by.Length - index)
                        {
                            capacity = by.Length - index;
                        }

                        byte[] data = new byte[capacity];
                        Comm.CopyArray(by, data, index, 0);
                        id++;
                        fw.FileFolder_insert(InsertFilder, ff.Extension, 1, id.ToString(), Main.UserName, Comm.ConvertKMB(ff.Length), ff.LastWriteTime, "CANFX", data, ls_mss);

                        index += capacity;
                        per = (int)((Decimal)(index * 100) / by.Length);
                        this.Invoke(uper, "", per);
                    }

                    //更新文件描述,peizhi
                    fw.FileFolder_insert(InsertFilder, ff.Extension, 1, 0.ToString(), Main.UserName, Comm.ConvertKMB(ff.Length), ff.LastWriteTime, "CANFX", txByte, ls_mss);
                }

                // After the chunks, the new folder's ver=1 rows in t_fdb are marked with isfg=1.
                // t_File_CM then gets the fdj and cjh values taken from pro.
                string isfgsql = "update t_fdb set isfg=1,oper='CANFX',opdate=getdate() where folder='" + SqlEscape(InsertFilder) + "' and ver=1";
                fw.update_allinfo(isfgsql, Comm3.Suanfa(2357), 2357);

                string fdjsql = "update t_File_CM set fdj='" + SqlEscape(pro.FDJ) + "',cjh='" + SqlEscape(pro.CJH) + "' where folder='" + SqlEscape(InsertFilder) + "'";
                fw.update_allinfo(fdjsql, Comm3.Suanfa(2357), 2357);
                //更新整车配置
                DataTable dt_zcpz = fw3.get_all_infoPW10018("query_zhengche_Pz '" + SqlEscape(pro.CJH) + "'").Tables[0];
                // peizhi is replaced only when the configuration query for pro.CJH returns at
                // least one row; its first cell is used.
                if (dt_zcpz.Rows.Count > 0)
                {
                    fw.update_allinfo("update t_file_CM set peizhi='" + SqlEscape(dt_zcpz.Rows[0][0].ToString()) + "' where folder='" + SqlEscape(InsertFilder) + "'", Comm3.Suanfa(235), 235);
                }
                // The window now holds the project uploaded under the new folder.
                Curr_FileID = InsertFilder;
                this.Invoke(uper, "完成", 100);
            }
            catch (Exception ex)
            {
                // An exception from any step above is reported with -1, which re-enables the UI,
                // closes Pop and shows the message.
                this.Invoke(uper, "错误" + ex.Message, -1);
            }
        }

        private void upers(string s, int per)
        {
            // A -1 progress value re-enables the tab control and toolbar, closes the Pop dialog
            // and shows the message.
            if (per == -1)
            {
                tabControl2.Enabled = true;
                tool_1.Enabled = true;
                pop.Close();
                MessageBox.Show(s, "CAN");
                return;
            }
            // Any value other than -1 is put straight into the progress bar.
            toolStripProgressBar1.Value = per;
            if (s == "完成")
            {
                // The success branch runs on the 完成 call, which comes after the 100 percent
                // update. It sets the window title to the project file's name before closing Pop.
                if (ls_savefilenames != "")
                {
                    System.IO.FileInfo fi = new FileInfo(ls_savefilenames);

                    this.Text = fi.Name;
                }
                tabControl2.Enabled = true;
                tool_1.Enabled = true;
                pop.Close();
                MessageBox.Show("上传成功", "CAN");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // A new service proxy is prepared through Comm.SetWebService for this one lookup.
                // The first cell of the first result row fills tb_zcpz, and an empty result leaves
                // tb_zcpz unchanged.
                IxlaZo.GPSService.Service service = new IxlaZo.GPSService.Service();
                Comm.SetWebService(service);
                DataTable dt1 = service.get_all_infoPW10018("query_zhengche_Pz '" + SqlEscape(tb_cjh.Text) + "'").Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    tb_zcpz.Text = dt1.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                // Every exception lands here with the same network message, whatever its cause.
                MessageBox.Show("错误,网络异常", "");
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Updating the evaluation needs the folder from an earlier upload in this window.
                // The bz column of that folder's t_File_CM rows takes textBox3's text.
                if (Curr_FileID != null)
                {
                    string updatesql = "update t_File_CM set bz='" + SqlEscape(textBox3.Text) + "' where  folder='" + SqlEscape(Curr_FileID) + "'";
                    fw.update_allinfo(updatesql, Comm3.Suanfa(992), 992);
                    MessageBox.Show("更新成功", "CAN");
                }
                else
                {
                    MessageBox.Show("分析工程还未上传，不能更新评价！", "CAN");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误" + ex.Message, "");
            }
        }

        //档位扭矩
        private void pictureBox6_DoubleClick(object sender, EventArgs e)
        {
            ModifyHzData modify = new ModifyHzData();
            modify.Data = pro.Niuju_DangweiData;
            modify.MColor = chartnew.MColor;
            modify.MColorType = chartnew.MColorType;
            if (modify.ShowDialog() == DialogResult.OK)
            {
                pro.Niuju_DangweiData = modify.Data;
                DrawPG("");
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is copied into pro.FDJ only once FDJ has a value. The upload also
            // reads comboBox1.Text itself, so earlier selections are not lost.
            if (pro.FDJ != null)
            {
                pro.FDJ = comboBox1.Text;
            }
        }

        //保存图片_转速_车速_无倒拖
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog writes nothing. The picture box must already hold an Image
            // when the user saves.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Jpg图片|*.jpg";
            sfd.FileName = "转速_车速_无倒拖";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                pb_zhuansu_chesu_wudaoto.Image.Save(sfd.FileName);
            }
        }

        //保存图片_转速_扭矩_无倒拖
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // This handler uses the same save pattern for the torque picture box that excludes
            // coasting.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Jpg图片|*.jpg";
            sfd.FileName = "转速_扭矩_无倒拖";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                pb_zhuansu_niuju_wdt.Image.Save(sfd.FileName);
            }
        }

        //保存图片_转速_功率_无倒拖
        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Jpg图片|*.jpg";
            sfd.FileName = "转速_功率_无倒拖";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                pb_zhuansu_gonglv_wds.Image.Save(sfd.FileName);
            }
        }

        //保存图片_档位_扭矩
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Jpg图片|*.jpg";
            sfd.FileName = "档位_扭矩";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                pb_dangwei_niuju.Image.Save(sfd.FileName);
            }
        }
    }
}
