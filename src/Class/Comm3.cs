/*
 * Builds driving-feedback text and the lookups behind it. GetZongJie fetches a torque/speed score
 * table for the engine code through the GPS web service and weights each counted torque/speed cell
 * by its GetFenShu score to form a fuel-saving mark. It then finds the most frequent throttle,
 * engine speed, torque, vehicle speed and gear in the Project tables and applies rules specific to
 * each engine. GetZjDangW and GetZjChesu read gear ratios from bsx.dat beside the executable.
 * ReadFiles and SaveFiles keep a user id and password in a one-row XML table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Sql;
using IxlaZo.GPSService;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxlaZo.Class
{
    public class Comm3
    {
        [Serializable]
        public struct UserInfo
        {
            public string Userid;
            public string Pw;
        }
        /// <summary>
        /// 3次随机算法
        /// </summary>
        public static int Suanfa(int seed)
        {
            // * binds tighter than ^, so this computes (65521 * (seed + 1501)) XOR seed; seed 0
            // gives 98347021. Once seed + 1501 passes 32775, the product exceeds the int range and
            // wraps in an unchecked context.
            int mulRan = (65521 * (seed + 1501) ^ seed);
            return mulRan;
        }
        /// <summary>
        /// 读取XML
        /// </summary>
        public static UserInfo ReadFiles(string ls_ser)
        {
            UserInfo uis = new UserInfo();
            DataTable dt = GetXmlData(ls_ser);
            // Expects at least one row, with the id in column 0 and the password in column 1,
            // which is the layout SaveFiles writes; a table with no rows throws here.
            uis.Userid = dt.Rows[0][0].ToString();
            uis.Pw = dt.Rows[0][1].ToString();
            return uis;
        }
        //获取xml数据表
        public static DataTable GetXmlData(string FileNames)
        {
            DataSet myDataSet = new DataSet();
            myDataSet.ReadXml(FileNames);
            return myDataSet.Tables[0];
        }

        /// <summary>
        ///保存文件
        /// </summary>
        public static void SaveFiles(UserInfo uis, string ls_ser)
        {


            DataTable UserDt = new DataTable();
            // The table name becomes the row element name in the XML, and WriteXml replaces the
            // file with this single row.
            UserDt.TableName = "Userinfor";
            //添加列结构
            DataColumn dc = new DataColumn("userid");
            UserDt.Columns.Add(dc);
            dc = new DataColumn("pw");
            UserDt.Columns.Add(dc);
            //添加行数据
            DataRow row = UserDt.NewRow();
            row[0] = uis.Userid;
            row[1] = uis.Pw;
            UserDt.Rows.Add(row);//Add添加集合
            UserDt.WriteXml(ls_ser);
        }
        /// <summary>
        /// 取得总结
        /// </summary>
        public static string GetZongJie(Project pro)
        {
            string FDJ = "";
            // Takes the two characters after the engine prefix for the score lookup: "MC11…"
            // yields "11" and "D10…" yields "10". The code must be at least four characters long
            // when it contains MC, and three otherwise.
            if (pro.FDJ.Contains("MC"))
            {
                FDJ = pro.FDJ.Substring(2, 2);
            }
            else
            {
                FDJ = pro.FDJ.Substring(1, 2);
            }
            IxlaZo.GPSService.Service ser = new IxlaZo.GPSService.Service();
            Comm.SetWebService(ser);
            // Quotes in the code are doubled for the SQL literal; the columns come back as nj,
            // fenshu, zs, the order GetFenShu indexes by position.
            DataTable FenShuDt = ser.get_all_infoPW10018("select nj,fenshu,zs from sbh_fs_new where fdj='" + FDJ.Replace("'", "''") + "'").Tables[0];
            string s = "";
            int zhuansu = 0;
            int ntnum = 0;
            int bs = 0;
            int cs = 0;
            int tfs = 0;
            // The last row and the last column are not scored, and column 0 holds each row's
            // torque label rather than a count. The other column names must parse as engine speeds
            // and the cell text as counts.
            for (int i = 0; i < pro.Niuju_ZhuansuData.Rows.Count - 1; i++)//行转速
            {
                for (int j = 1; j < pro.Niuju_ZhuansuData.Columns.Count - 1; j++)
                {
                    if (pro.Niuju_ZhuansuData.Rows[i][j].ToString() != "")
                    {
                        ntnum = int.Parse(pro.Niuju_ZhuansuData.Rows[i][j].ToString());
                        zhuansu = int.Parse(pro.Niuju_ZhuansuData.Columns[j].ColumnName);
                        bs = int.Parse(pro.Niuju_ZhuansuData.Rows[i][0].ToString());
                        // Only positive speed columns count; each cell adds its count to cs and
                        // count × score to tfs.
                        if (int.Parse(pro.Niuju_ZhuansuData.Columns[j].ColumnName) > 0)
                        {
                            cs = cs + ntnum;
                            tfs = tfs + (ntnum * Comm3.GetFenShu(FenShuDt, bs, zhuansu));
                        }
                    }

                }
            }
            s = "※本次行程节油得分：";
            decimal result = 0;
            if (cs != 0)
            {
                // Count-weighted average score scaled by 20: counts 3 and 1 with scores 4 and 2
                // give tfs 14 and cs 4, so 14 × 20 / 4 = 70.0. With no counted cells the mark
                // stays 0.
                result = (decimal)tfs * 20 / cs;
            }
            string s2 = s + result.ToString("0.0") + "分。\r\n";
            #region 发动机分析

            string ls_ns = "";
            int maxyz = 0;
            int maxyzch = 0;
            int maxzs = 0;
            int maxzsch = 0;
            int maxnj = 0;
            int maxnjch = 0;
            int maxNTnum = 0;
            int maxNTnumCh = 0;
            int maxdw = 0;
            int maxdwch = 0;
            // Each scan keeps the label with the largest count, the first one on ties. Because the
            // test is strict against a start of 0, all-zero counts leave both the maximum and its
            // label at 0.
            foreach (DataColumn dc in pro.TaBanCount.Columns)
            {
                if (int.Parse(pro.TaBanCount.Rows[0][dc.ColumnName].ToString()) > maxyz)
                {
                    maxyz = int.Parse(pro.TaBanCount.Rows[0][dc.ColumnName].ToString());
                    maxyzch = int.Parse(dc.ColumnName);
                }
            }
            foreach (DataColumn dc in pro.Zhuansu_Data.Columns)
            {
                if (int.Parse(dc.ColumnName) > 750 && int.Parse(pro.Zhuansu_Data.Rows[0][dc.ColumnName].ToString()) > maxzs)
                {
                    maxzs = int.Parse(pro.Zhuansu_Data.Rows[0][dc.ColumnName].ToString());
                    maxzsch = int.Parse(dc.ColumnName);
                }
            }
            //常用扭矩取得
            for (int i = 0; i < pro.NiuJu_zhuansuData_NDS_NDT.Rows.Count - 1; i++)
            {
                int lastCol = pro.NiuJu_zhuansuData_NDS_NDT.Columns.Count - 1;
                // The last row is excluded, and so is any row labelled 3 or less. Each row's last
                // column supplies its count, and maxnjch takes the label of the winning row.
                if (int.Parse(pro.NiuJu_zhuansuData_NDS_NDT.Rows[i][0].ToString()) > 3 && int.Parse(pro.NiuJu_zhuansuData_NDS_NDT.Rows[i][lastCol].ToString()) > maxnj)
                {
                    maxnj = int.Parse(pro.NiuJu_zhuansuData_NDS_NDT.Rows[i][lastCol].ToString());
                    maxnjch = int.Parse(pro.NiuJu_zhuansuData_NDS_NDT.Rows[i][0].ToString());
                }
            }
            foreach (DataColumn dc in pro.Chesu_Data.Columns)
            {
                if (int.Parse(pro.Chesu_Data.Rows[0][dc.ColumnName].ToString()) > maxNTnum)
                {
                    maxNTnum = int.Parse(pro.Chesu_Data.Rows[0][dc.ColumnName].ToString());
                    maxNTnumCh = int.Parse(dc.ColumnName);
                }
            }
            foreach (DataColumn dc in pro.DangWeiFenBu.Columns)
            {
                if (pro.DangWeiFenBu.Rows[0][dc.ColumnName].ToString() != "")
                {
                    if (int.Parse(pro.DangWeiFenBu.Rows[0][dc.ColumnName].ToString()) > maxdw)
                    {

                        maxdw = int.Parse(pro.DangWeiFenBu.Rows[0][dc.ColumnName].ToString());
                        maxdwch = int.Parse(dc.ColumnName);
                    }
                }
            }
            // Each engine family has its own economic speed band, advice target and thresholds. A
            // code matching none of the four prefixes adds no advice and ends with the praise line
            // below. Example for MC11: a most-used speed of 1400 is above 1300 and advises
            // lowering by 1400 − 1250 = 150.
            if (pro.FDJ.StartsWith("MC11"))
            {
                if (maxzsch > 1300)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↑,经济区间：1100--1300。 请适当降低转速" + (maxzsch - 1250) + "转 \r\n";
                }
                else if (maxzsch < 1100)
                {
                    // A maxzsch of 0, which is left when no speed column above 750 has counts,
                    // also lands here and advises raising by the full target.
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↓,经济区间：1100--1300。 请适当提高转速" + (1250 - maxzsch) + "转\r\n";
                }
                // The most-used vehicle speed label is placed into a gear band for 1100–1300 rpm.
                // The gear is shown only when it is nonzero and differs from the most-used gear.
                int dwchesu1 = Comm3.GetZjDangW(maxNTnumCh, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi, 1100, 1300);
                if (dwchesu1 > 0 && maxdwch != dwchesu1 && pro.BianSuXiang != null)
                {
                    ls_ns = ls_ns + "※当前车速最佳档位：" + dwchesu1 + "档。\r\n";
                    ls_ns = ls_ns + "※本车最高档经济车速：" + Comm3.GetZjChesu(1250, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi).ToString("0.0") + "km/h。\r\n";
                }
                if (maxnjch > 70)
                {
                    ls_ns = ls_ns + "※常用扭矩：" + maxnjch + "↑,省油标准：<70%。 档位高或换挡转速低。\r\n";
                }
                else if (maxnjch < 45 && maxzsch >= 1300 && maxNTnumCh <= 75)
                {
                    // This low-load hint needs torque under 45, a speed of at least 1300 and a
                    // vehicle speed label of at most 75.
                    ls_ns += "※当前车辆负载率偏低，请提高一档降低转速到1250转，提高车辆平均车速。\r\n";
                }

                if (maxyzch > 60)
                {
                    ls_ns = ls_ns + "※常用油门：" + maxyzch + "↑,省油标准：<60%。 油门较大，请温柔驾驶\r\n";
                }
                // Downshift advice splits at 1300: below it, torque over 75 is enough; otherwise
                // torque and throttle must both exceed 85.
                if (maxzsch < 1300)
                {
                    if (maxnjch > 75)
                    {
                        ls_ns += "※适当降低档位，提高转速，或加大桥速比。\r\n";
                    }
                }
                else
                    if (maxnjch > 85 && maxyzch > 85)
                    {
                        ls_ns += "※适当降低档位，提高转速，或加大桥速比。\r\n";
                    }
            }
            else if (pro.FDJ.StartsWith("MC07"))
            {
                // Same rules as MC11, with the 1400–1800 band. Advice measures against 1500 when
                // the speed is too high and 1550 when too low, and the top-gear speed uses 1550.
                if (maxzsch > 1800)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↑,经济区间：1400--1800。 请适当降低转速" + (maxzsch - 1500) + "转\r\n";
                }
                else if (maxzsch < 1400)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↓,经济区间：1400--1800。 请适当提高转速" + (1550 - maxzsch) + "转\r\n";
                }
                int dwchesu1 = Comm3.GetZjDangW(maxNTnumCh, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi, 1400, 1800);
                if (dwchesu1 > 0 && maxdwch != dwchesu1 && pro.BianSuXiang != null)
                {
                    ls_ns = ls_ns + "※当前车速最佳档位：" + dwchesu1 + "档。\r\n";
                    ls_ns = ls_ns + "※本车最高档经济车速：" + Comm3.GetZjChesu(1550, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi).ToString("0.0") + "km/h。\r\n";
                }
                if (maxnjch > 70)
                {
                    ls_ns = ls_ns + "※常用扭矩：" + maxnjch + "↑,省油标准：<70%。原因：档位高或换挡转速低。\r\n";
                }
                else if (maxnjch < 50 && maxzsch >= 1550 && maxNTnumCh <= 65)
                {
                    ls_ns += "※当前车辆负载率偏低，请提高一档降低转速到1550转，提高车辆平均车速。\r\n";
                }
                if (maxyzch > 60)
                {
                    ls_ns = ls_ns + "※常用油门：" + maxyzch + "↑,省油标准：<60%。原因：油门较大，请温柔驾驶。\r\n";
                }
                if (maxzsch < 1500)
                {
                    if (maxnjch > 80)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }
                }
                else
                    if (maxnjch > 85 && maxyzch > 85)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }
            }
            else if (pro.FDJ.StartsWith("D10"))
            {
                // D10 uses the 1200–1500 band and a target of 1300 for advice and the top-gear
                // speed, with a 1350 speed threshold for the low-load hint.
                if (maxzsch > 1500)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↑,经济区间：1200--1500。 请适当降低转速" + (maxzsch - 1300) + "转\r\n";
                }
                else if (maxzsch < 1200)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↓,经济区间：1200--1500。 请适当提高转速" + (1300 - maxzsch) + "转\r\n";
                }
                int dwchesu1 = Comm3.GetZjDangW(maxNTnumCh, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi, 1200, 1500);
                if (dwchesu1 > 0 && maxdwch != dwchesu1 && pro.BianSuXiang != null)
                {
                    ls_ns = ls_ns + "※当前车速最佳档位：" + dwchesu1 + "档。\r\n";
                    ls_ns = ls_ns + "※本车最高档经济车速：" + Comm3.GetZjChesu(1300, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi).ToString("0.0") + "km/h。\r\n";
                }
                if (maxnjch > 70)
                {
                    ls_ns = ls_ns + "※常用扭矩：" + maxnjch + "↑,省油标准：<70%。 原因：档位高或换挡转速低。\r\n";
                }
                else if (maxnjch < 50 && maxzsch >= 1350 && maxNTnumCh <= 75)
                {
                    ls_ns += "※当前车辆负载率偏低，请提高一档降低转速到1250转，提高车辆平均车速。\r\n";
                }
                if (maxyzch > 60)
                {
                    ls_ns = ls_ns + "※常用油门：" + maxyzch + "↑,省油标准：<60%。 原因：油门较大，请温柔驾驶。\r\n";
                }
                if (maxzsch < 1300)
                {
                    if (maxnjch > 80)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }
                }
                else
                    if (maxnjch > 85 && maxyzch > 85)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }
            }
            else if (pro.FDJ.StartsWith("MC13"))
            {
                // MC13 uses the 1050–1350 band with 1200 as the advice target, while the top-gear
                // speed is computed at 1100.
                if (maxzsch > 1350)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↑,经济区间：1050--1350。 请适当降低转速" + (maxzsch - 1200) + "转\r\n";
                }
                else if (maxzsch < 1050)
                {
                    ls_ns = ls_ns + "※常用转速：" + maxzsch + "↓,经济区间：1050--1350。 请适当提高转速" + (1200 - maxzsch) + "转\r\n";
                }
                int dwchesu1 = Comm3.GetZjDangW(maxNTnumCh, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi, 1050, 1350);
                if (dwchesu1 > 0 && maxdwch != dwchesu1 && pro.BianSuXiang != null)
                {
                    ls_ns = ls_ns + "※当前车速最佳档位：" + dwchesu1 + "档。\r\n";
                    ls_ns = ls_ns + "※本车最高档经济车速：" + Comm3.GetZjChesu(1100, pro.BianSuXiang, pro.LunTai, pro.QiaoSuBi).ToString("0.0") + "km/h。\r\n";
                }
                if (maxnjch > 70)
                {
                    ls_ns = ls_ns + "※常用扭矩：" + maxnjch + "↑,省油标准：<70%。 原因：档位高或换挡转速低。\r\n";
                }
                else if (maxnjch < 50 && maxzsch >= 1250 && maxNTnumCh <= 75)
                {
                    ls_ns += "※当前车辆负载率偏低，请提高一档降低转速到1100转，提高车辆平均车速。\r\n";
                }
                if (maxyzch > 60)
                {
                    ls_ns = ls_ns + "※常用油门：" + maxyzch + "↑,省油标准：<60%。 原因：油门较大，请温柔驾驶。\r\n";
                }
                if (maxzsch < 1300)
                {
                    if (maxnjch > 80)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }
                }
                else
                    if (maxnjch > 85 && maxyzch > 85)
                    {
                        ls_ns += "※适当降低档位，同时提高发动机转速，或加大桥速比。\r\n";
                    }

            }
            // The score line always follows any advice; when there is no advice, a praise line is
            // added after it.
            if (ls_ns == "")
            {
                ls_ns = ls_ns + s2;
                ls_ns = ls_ns + "※车辆驾驶很好，请保持哟。\r\n";
            }
            else
            {
                ls_ns = ls_ns + s2;
            }
            return ls_ns;
            #endregion
        }
        /// <summary>
        /// 取得分数
        /// </summary>
        /// <param name="FenShhuDT">分数表</param>
        /// <param name="ls_nj">扭矩</param>
        /// <param name="ls_zs">转速</param>
        /// <returns>返回得分</returns>
        public static int GetFenShu(DataTable FenShhuDT, int ls_nj, int ls_zs)
        {
            int fs = 0;
            // Torque snaps to the nearest 10 and speed to the nearest 100 under Math.Round's
            // default to-even midpoint rule: 45 becomes 40 but 55 becomes 60, and 1250 becomes
            // 1200 but 1350 becomes 1400.
            ls_nj = (int)System.Math.Round(decimal.Parse(ls_nj.ToString()) / 10, 0) * 10;
            ls_zs = (int)System.Math.Round(decimal.Parse(ls_zs.ToString()) / 100, 0) * 100;
            foreach (DataRow dr in FenShhuDT.Rows)
            {
                // Matching is by text, torque in column 0 and speed in column 2, so the table must
                // hold plain integers. The first matching row decides; a blank score and no match
                // both return 0.
                if (dr[0].ToString() == ls_nj.ToString() && dr[2].ToString() == ls_zs.ToString())
                {
                    if (dr[1].ToString().Trim() != "")
                    {
                        fs = int.Parse(dr[1].ToString());
                        break;
                    }
                    else
                    {
                        fs = 0;
                        break;
                    }
                }
            }



            return fs;
        }
        /// <summary>
        /// 取得最佳档位
        /// </summary>
        /// <param name="cs">车速</param>
        /// <param name="bsx">变速箱</param>
        /// <param name="lt">轮胎</param>
        /// <param name="qsb">桥速比</param>
        /// <param name="zs1">转速下限</param>
        /// <param name="zs2">转速上限</param>
        /// <returns>返回档位</returns>
        public static int GetZjDangW(double cs, string bsx, double lt, double qsb, int zs1, int zs2)
        {
            int dw = 0;
            if (bsx == null)
            {
                return 0;
            }
            DataSet ds = new DataSet();
            // bsx.dat is read as XML from the executable's folder on every call. Its first table
            // must have bsx, dangwei, subi, mins and maxs columns.
            ds.ReadXml(Application.StartupPath + "\\bsx.dat");
            DataTable dt = new DataTable();
            DataTable DTNew1 = ds.Tables[0];
            dt = new DataTable();
            dt = DTNew1.Copy();
            // Copying and then clearing the rows keeps only the schema, which leaves an empty
            // table to receive the filtered rows and the two speed columns.
            dt.Rows.Clear();
            DataColumn dc = new DataColumn("chesu1");
            dt.Columns.Add(dc);
            dc = new DataColumn("chesu2");
            dt.Columns.Add(dc);
            foreach (DataRow dr in DTNew1.Rows)
            {
                if ((dr["bsx"].ToString()).Trim() == (bsx.Trim()))
                {
                    DataRow dr1 = dt.NewRow();
                    dr1["dangwei"] = dr["dangwei"];
                    dr1["subi"] = dr["subi"];
                    dr1["mins"] = dr["mins"];
                    dr1["maxs"] = dr["maxs"];
                    // Speed in this gear at the given engine speed: rpm × 60 gives revolutions per
                    // hour, dividing by the gear and axle ratios gives wheel turns, 2π × lt gives
                    // distance per turn, and /1000 gives km/h if lt is in metres. Example: 1250
                    // rpm, gear ratio 1, axle ratio 4 and lt 0.5 give 58.9.
                    dr1["chesu1"] = zs1 * 60 / double.Parse(dr["subi"].ToString()) / qsb * 2 * Math.PI * lt / 1000;
                    dr1["chesu2"] = zs2 * 60 / double.Parse(dr["subi"].ToString()) / qsb * 2 * Math.PI * lt / 1000;
                    dt.Rows.Add(dr1);
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                // The first gear in file order whose band strictly contains the speed wins, so a
                // speed exactly on a band edge is not inside that band.
                if (double.Parse(dr["chesu2"].ToString()) > cs && cs > double.Parse(dr["chesu1"].ToString()))
                {
                    dw = int.Parse(dr["dangwei"].ToString());
                    break;
                }
            }
            // With no band match, the highest gear is returned only when the speed exceeds that
            // gear's upper speed; otherwise the result is 0, as it also is when the gearbox has no
            // rows. Example: a top-gear upper speed of 90 with a speed of 100 returns the top
            // gear.
            if (dw == 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (double.Parse(dr["dangwei"].ToString()) > dw)
                    {
                        dw = int.Parse(dr["dangwei"].ToString());
                    }
                }
                foreach (DataRow dr in dt.Rows)
                {
                    if (double.Parse(dr["dangwei"].ToString()) == dw)
                    {
                        if (cs <= double.Parse(dr["chesu2"].ToString()))
                        {
                            dw = 0;
                        }
                        break;
                    }
                }
            }
            return dw;
        }
        /// <summary>
        /// 取得最佳车速
        /// </summary>
        /// <param name="zs">转速</param>
        /// <param name="bsx">变速箱</param>
        /// <param name="lt">轮胎</param>
        /// <param name="qsb">桥速比</param>
        /// <returns>返回最高档车速</returns>
        public static double GetZjChesu(double zs, string bsx, double lt, double qsb)
        {
            int dw = 0;
            if (bsx == null)
            {
                return 0;
            }
            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + "\\bsx.dat");
            DataTable dt = new DataTable();
            DataTable DTNew1 = ds.Tables[0];
            dt = new DataTable();
            dt = DTNew1.Copy();
            dt.Rows.Clear();

            foreach (DataRow dr in DTNew1.Rows)
            {
                if ((dr["bsx"].ToString()).Trim() == (bsx.Trim()))
                {
                    DataRow dr1 = dt.NewRow();
                    dr1["dangwei"] = dr["dangwei"];
                    dr1["subi"] = dr["subi"];
                    dr1["mins"] = dr["mins"];
                    dr1["maxs"] = dr["maxs"];
                    dt.Rows.Add(dr1);
                }
            }
            double subi = 0;
            // Keeps the ratio of the highest-numbered gear and then applies the same speed formula
            // as GetZjDangW at the given engine speed.
            foreach (DataRow dr in dt.Rows)
            {
                if (double.Parse(dr["dangwei"].ToString()) > dw)
                {
                    dw = int.Parse(dr["dangwei"].ToString());
                    subi = double.Parse(dr["subi"].ToString());
                }
            }
            return zs * 60 / subi / qsb * 2 * Math.PI * lt / 1000;
        }
    }
}
