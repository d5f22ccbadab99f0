/*
 * Renders a DataTable as a grid of coloured cells on a new bitmap and assigns it to a picture box.
 * The table is read as a label in column 0, data columns with numeric headings, a totals column
 * last and a totals row last. In DrawAllChart, ClearNullRows first trims leading empty rows and
 * trailing empty columns and rewrites those totals, then cells are shaded with GetColor and totals
 * with GetColorXY. DrawAllChart can also mark gears from the table that GetBSXInfo loads into
 * bsxdt. Both drawing methods can overlay a curve from MCWTX.dat and contour curves chosen by the
 * first four characters of FDJ. DrawAllChart_PingFen instead colours every cell by a score grade
 * fetched through the service client and returns the score of one given point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace IxlaZo.Class
{
    /// <summary>
    /// Instances keep state between calls: bsxdt from GetBSXInfo, ls_dangwei from the last gear
    /// marker, FenShhuDT from the last score query, and CanKaoNiuju, which the drawing methods
    /// overwrite for some FDJ prefixes.
    /// </summary>
    class Chart
    {
        Font font = new Font("宋体", 7);//普通
        Font fontDW = new Font("黑体", 12);//档位
        Font GPfont = new Font("宋体", 9);//顶端和小于100的位数字体
        Font Tfont = new Font("宋体", 10);//顶端和小于100的位数字体
        /// <summary>
        /// Dash and gap lengths for the silver grid pen, in units of pen width: 4 on, 4 off,
        /// repeated.
        /// </summary>
        float[] dashValues = new float[4] { 4, 4, 4, 4 };
        /// <summary>
        /// Gear of the previous row while DrawAllChart marks gears; a marker is drawn only when the
        /// gear differs. It is a field and is not reset at the start of a call, so the first row of
        /// a new chart is compared with the last row looked up in the previous call.
        /// </summary>
        private int ls_dangwei = 0;
        /// <summary>
        /// Gear rows for the current BianSX, filled by GetBSXInfo with dangwei, subi, mins and
        /// maxs; while it is empty, getdangwei returns 0 for every row.
        /// </summary>
        DataTable bsxdt = new DataTable();
        /// <summary>
        /// Score rows from the last DrawAllChart_PingFen query, read by position as nj, fenshu, zs
        /// in the order of the select.
        /// </summary>
        public DataTable FenShhuDT = new DataTable();
       /// <summary>
       /// Service client for the score query; the constructor hands it to Comm.SetWebService before
       /// any query can use it.
       /// </summary>
       GPSService.Service fw = new GPSService.Service();
        /// <summary>
        /// Sets the default colour mode, MColorType 0 with a threshold of 200, and turns cell
        /// numbers on; FDJ, WTX and the titles are set afterwards through their properties.
        /// </summary>
        public Chart(string fdj)
        {
            MColorType = 0;
            MColor = 200;
            ShowNum = true;
            Comm.SetWebService(fw);
        }

        /// <summary>
        /// Y坐标名称
        /// </summary>
        public string YTitle { get; set; }
        /// <summary>
        /// X坐标名称
        /// </summary>
        public string XTitle { get; set; }
        /// <summary>
        /// Key of the row in MCWTX.dat to overlay; when it is not null the drawing methods read
        /// that file, and DrawAllChart also passes it to ClearNullRows as the Niuju switch.
        /// </summary>
        public string WTX { get; set; }
        /// <summary>
        /// Only the first four characters are read, to pick the contour file and offset. Once a WTX
        /// overlay is drawn it must be at least four characters long, or Substring throws and the
        /// drawing method's catch ends the call without a new image.
        /// </summary>
        public string FDJ { get; set; }
        public bool dangweiShow { get; set; }

        /// <summary>
        /// 变速箱名称
        /// </summary>
        public string BianSX { get; set; }

        //是否在图表上显示数字
        public bool ShowNum { get; set; }
        //是否显示推荐档位
        public bool ShowDangWei { get; set; }
        //参考点扭矩
        public int CanKaoNiuju { get; set; }

        //颜色（颜色值越小颜色越黑，颜色越大颜色越白。）颜色系数类型为百分数时填写0-100之间一位数,颜色类型为图上数值时填写100-999之间三位数。
        public int MColor { get; set; }
        //颜色系数类型 0：百分数 1：图上数值
        public int MColorType { get; set; }

        /// <summary>
        /// 根据颜色系数的类型获取图标颜色
        /// </summary>
        /// <param name="count">当前值</param>
        /// <param name="maxcount">最大值</param>
        /// <returns></returns>
        internal Color GetColor(int count, int maxcount)
        {
            // Maps count to a colour around a threshold MColorNum. Below it the blue channel falls
            // from 255, giving white to yellow; at or above it the green channel falls, giving
            // yellow to red at maxcount. Example with MColorType 0, MColor 200, maxcount 500:
            // count 100 gives blue 255 - 127 = 128, pale yellow; count 300 gives green 255 - 100 *
            // 0.85 = 170, orange; count 500 gives pure red.
            Color co;
            // A zero or negative maxcount, or a count above maxcount, gives white.
            if (maxcount > 0 && maxcount >= count)
            {
                int MColorNum = 100;
                // Only MColorType exactly 0 uses MColor as an absolute cell value; any other value
                // takes the percentage path below.
                if (MColorType == 0)
                {
                    MColorNum = MColor;
                }
                else
                {
                    // In value mode MColor is a percentage of the largest cell, so MColor 200 with
                    // maxcount 50 gives a threshold of 100; a threshold below 1 is taken as 1.
                    MColorNum = Math.Max(1, (int)(maxcount * (decimal.Parse(MColor.ToString()) / 100)));
                }
                // colorleve1 spreads 255 levels over 0..MColorNum, so a count just under the
                // threshold is nearly full yellow.
                decimal colorleve1 = decimal.Parse("255") / MColorNum;
                int ls_color = 0;
                // Integer division: for non-negative counts the quotient is 0 exactly when count
                // is below MColorNum, which selects the lower band.
                if (count / MColorNum == 0)
                {
                    ls_color = (int)(count * colorleve1);
                    // Red and green stay full while blue drops, so low counts read white to
                    // yellow.
                    co = Color.FromArgb(255, 255, 255 - ls_color);
                }
                else
                {
                    decimal colorLeve2 = new decimal(0);
                    // When maxcount is not above the threshold the upper band has no width; the
                    // only count that can reach this branch then is count == MColorNum ==
                    // maxcount, which gives ls_color 0, pure yellow.
                    if ((maxcount - MColorNum) > 0)
                    {
                        colorLeve2 = decimal.Parse("255") / (maxcount - MColorNum);
                    }
                    else
                    {
                        colorLeve2 = decimal.Parse("255");
                    }

                    // ls_color reaches 255 at count == maxcount, so the largest cell is pure red.
                    ls_color = (int)((count - MColorNum) * colorLeve2);
                    co = Color.FromArgb(255, 255 - ls_color, 0);
                }
            }
            else
            {
                co = Color.FromArgb(255, 255, 255);
            }
            return co;

        }



        /// <summary>
        /// 给评分表用的函数 根据评分获取颜色
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private Color GetColorPF(int count)
        {
            // Grades 0 to 5 map to dark red, red, yellow, yellow, light green and green; 2 and 3
            // share a colour, and any other value keeps the dark red set here.
            Color co = Color.FromArgb(0xc0, 0x0, 0x0);
            if (count == 0)
            {
                co = Color.FromArgb(0xc0, 0x0, 0x0);
            }
            if (count == 1)
            {
                co = Color.FromArgb(255, 0, 0);
            }
            if (count == 2)
            {
                co = Color.FromArgb(255, 255, 0);
            }
            if (count == 3)
            {
                co = Color.FromArgb(255, 255, 0);
            }
            if (count == 4)
            {
                co = Color.FromArgb(146, 208, 80);
            }
            if (count == 5)
            {
                co = Color.FromArgb(0, 176, 80);

            }
            return co;

        }

        //根据车速和转速来计算档位
        public void GetBSXInfo()
        {
            // Reads bsx.dat from the application folder as DataSet XML and keeps only the rows of
            // its first table whose bsx matches BianSX. BianSX must be set first; a null BianSX
            // throws, and this method has no catch. It must run before DrawAllChart marks gears,
            // since getdangwei and getdangweiChesu only read bsxdt.
            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + @"\bsx.dat");
            DataTable dt = ds.Tables[0];
            bsxdt = new DataTable();
            // Copy and then clear keeps the schema of the file table, so bsxdt has every column of
            // the file, with only the four copied below filled.
            bsxdt = dt.Copy();
            bsxdt.Rows.Clear();

            foreach (DataRow dr in dt.Rows)
            {
                // The match is exact text after trimming both sides, so case and inner spaces
                // count.
                if (dr["bsx"].ToString().Trim() == BianSX.Trim())
                {
                    DataRow dr_new = bsxdt.NewRow();
                    dr_new["dangwei"] = dr["dangwei"];
                    dr_new["subi"] = dr["subi"];
                    dr_new["mins"] = dr["mins"];
                    dr_new["maxs"] = dr["maxs"];
                    bsxdt.Rows.Add(dr_new);

                }
            }
        }
        /// <summary>
        /// 根据颜色系数的类型获取图标颜色
        /// </summary>
        /// <param name="count">当前值</param>
        /// <param name="maxcount">最大值</param>
        /// <returns></returns>
        private Color GetColorXY(int count, int maxcount)
        {
            // Shades totals from white at 0 to pure blue at maxcount by lowering red and green
            // together. Example: maxcount 400 and count 100 give 255 / 400 * 100 = 63, colour
            // (192, 192, 255). The callers pass the largest total as maxcount, so non-negative
            // totals stay within the 0..255 range.
            Color co;
            if (maxcount > 0)
            {
                decimal colorleve = decimal.Parse("255") / maxcount;
                int ls_color = 0;
                ls_color = (int)(count * colorleve);
                co = Color.FromArgb(255 - ls_color, 255 - ls_color, 255);
            }
            else
            {
                co = Color.FromArgb(255, 255, 255);
            }
            return co; ;

        }

        /// <summary>
        /// 周长
        /// </summary>
        public double zhouchang { get; set; }

        /// <summary>
        /// 桥速比
        /// </summary>
        public double qiaosibi { get; set; }

        /// <summary>
        /// 根据转速和车速获取档位
        /// </summary>
        /// <param name="zhuansu">车辆转速</param>
        /// <param name="chesu">车辆速度</param>
        /// <returns></returns>
        private int getdangwei(int zhuansu, double chesu)
        {
            // Turns speed chesu into a shaft speed bsxcs using zhouchang and qiaosibi, divides
            // engine speed zhuansu by it to get a ratio sd, and returns the first gear whose range
            // holds sd. Example: chesu 60, zhouchang 3, qiaosibi 4 gives 60 * 1000 / 60 = 1000, /
            // 3 = 333.3, * 4 = 1333.3; zhuansu 1600 then gives sd 1.2.
            int dw = 0;
            double bsxcs = chesu * 1000 / 60 / zhouchang * qiaosibi;
            // A speed of 0 gives bsxcs 0 and skips the search, so the result is gear 0.
            if (bsxcs > 0)
            {
                double sd = zhuansu / bsxcs;
                foreach (DataRow dr in bsxdt.Rows)
                {
                    // Both bounds are strict, so a ratio exactly on a bound matches no row there.
                    // Rows are tried in bsxdt order and the first match wins; with no match the
                    // gear stays 0.
                    if (double.Parse(dr["mins"].ToString()) < sd && double.Parse(dr["maxs"].ToString()) > sd)
                    {
                        dw = int.Parse(dr["dangwei"].ToString());
                        break;
                    }
                }
            }
            return dw;
        }
        /// <summary>
        /// 根据转速和档位获取车速
        /// </summary>
        /// <param name="zhuansu"></param>
        /// <param name="dangweo"></param>
        /// <returns></returns>
        private int getdangweiChesu(int zhuansu, int dangweo)
        {
            // Works the other way from getdangwei for one gear: it finds that gear's subi and
            // turns engine speed back into road speed, rounded down to an even number.
            double subi = 0;

            foreach (DataRow dr in bsxdt.Rows)
            {
                if (dangweo == int.Parse(dr["dangwei"].ToString()))
                {
                    subi = double.Parse(dr["subi"].ToString());
                    break;
                }
            }
            // Example: zhuansu 1500, subi 1, qiaosibi 4, zhouchang 3: 1500 * 60 = 90000 in int
            // arithmetic, / 1 / 4 = 22500, * 3 = 67500, / 1000 = 67.5, / 2 = 33.75, cast to 33, *
            // 2 = 66. Halving, truncating and doubling keeps results even, so they can match even
            // row labels in DrawAllChart.
            return (int)(zhuansu * 60 / subi / qiaosibi * zhouchang / 1000 / 2) * 2;
        }

        /// <summary>
        /// Trims the table in place and rebuilds its totals. Leading data rows with no values are
        /// deleted from the top, trailing data columns with no values are deleted from the right,
        /// then each data row's last cell and the whole last row are recomputed as sums. Column 0
        /// and the totals column are never removed. Data cells must be blank or parse as int; a
        /// parse failure lands in the empty catch, which keeps whatever changes were already made.
        /// </summary>
        private void ClearNullRows(System.Data.DataTable dts, string Niuju)
        {
            if (dts.Rows.Count == 0) return;
            try
            {
                if (dts.Rows.Count > 0)
                {

                    int ls_count = 0;
                    //去掉空行
                    for (int j = 0; j < dts.Rows.Count; j++)
                    {
                        ls_count = 0;
                        // Counts the empty data cells of row j; columns 0 and Count - 1 are left
                        // out, so a row is empty when the count reaches Count - 2.
                        for (int i = 1; i < dts.Columns.Count - 1; i++)
                        {

                            if (dts.Rows[j][i].ToString() == "")
                            {
                                ls_count = ls_count + 1;
                            }
                        }
                        // When Niuju is not null, only rows whose label is a number above 100 are
                        // examined, and other rows are passed over without ending the scan. When
                        // it is null, every row is examined.
                        if (Niuju != null)
                        {
                            if (Comm.IsNum(dts.Rows[j][0].ToString()))
                            {
                                if (int.Parse(dts.Rows[j][0].ToString()) > 100)
                                {
                                    // The first examined row with any value ends the row scan, so
                                    // only a leading run of empty rows is removed and empty rows
                                    // further down stay.
                                    if (ls_count != (dts.Columns.Count - 2))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // After removing row j the next row moves into index j, so
                                        // j is stepped back to check that row too.
                                        dts.Rows.Remove(dts.Rows[j]);
                                        j = j - 1;
                                        dts.AcceptChanges();
                                    }
                                }

                            }


                        }
                        else
                        {
                            if (ls_count != (dts.Columns.Count - 2))
                            {
                                break;
                            }
                            else
                            {
                                dts.Rows.Remove(dts.Rows[j]);
                                j = j - 1;
                                dts.AcceptChanges();
                            }
                        }

                    }
                    //去掉空列

                    for (int j = (dts.Columns.Count - 2); j > 0; j--)
                    {
                        // Columns are scanned from the last data column leftward. A column counts
                        // as empty when every row except the totals row is blank after trimming.
                        // The first column with a value ends the scan; removing column j does not
                        // move the columns left of it, so the loop can go on with j - 1.
                        ls_count = 0;
                        for (int i = 0; i < (dts.Rows.Count - 1); i++)
                        {
                            if (dts.Rows[i][j].ToString().Trim() == "")
                            {
                                ls_count = ls_count + 1;
                            }
                        }
                        if (ls_count != (dts.Rows.Count - 1))
                        {
                            break;
                        }
                        else
                        {
                            dts.Columns.Remove(dts.Columns[j]);
                            dts.AcceptChanges();
                        }

                    }
                    //得出总和
                    for (int i = 0; i < dts.Rows.Count - 1; i++)
                    {
                        ls_count = 0;
                        // Row totals cover the data rows. The bottom total row gets its grand
                        // total from the column loop below.
                        for (int j = 1; j < dts.Columns.Count - 1; j++)
                        {
                            if (dts.Rows[i][j].ToString() != "")
                            {
                                ls_count = ls_count + int.Parse(dts.Rows[i][j].ToString());
                            }

                        }
                        // The row total overwrites the last cell; for example, a row holding 3,
                        // blank and 5 gets 8.
                        dts.Rows[i][dts.Columns.Count - 1] = ls_count;
                    }
                    //得出总和
                    for (int j = 1; j < dts.Columns.Count; j++)
                    {
                        ls_count = 0;
                        // Column totals leave out the last row, so the totals are not counted
                        // twice. The last column sums the row totals just written, which gives
                        // the grand total.
                        for (int i = 0; i < dts.Rows.Count - 1; i++)
                        {
                            if (dts.Rows[i][j].ToString() != "")
                            {
                                ls_count = ls_count + int.Parse(dts.Rows[i][j].ToString());
                            }

                        }
                        // Example: two data rows with totals 8 and 4 give 12 in the bottom-right
                        // cell.
                        dts.Rows[dts.Rows.Count - 1][j] = ls_count;
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="Data"></param>
        public void DrawAllChart(Pictrue2 pb, DataTable Data)
        {
            // Builds the whole chart on a new bitmap sized to pb and assigns it only at the end,
            // so any exception, taken by the catch below, leaves pb showing its previous image.
            // Data is trimmed by ClearNullRows first, so the caller's table is changed as well.
            try
            {
                if (Data == null)
                {
                    return;
                }
                if (Data.Rows.Count == 0)
                {
                    return;
                }

                // A zero-sized box cannot back a Bitmap, so nothing is drawn.
                if (pb.Width == 0 || pb.Height == 0) return;
                IxlaZo.Class.ini ini = new ini();
                // bubu is the label step read from Config.ini, section Thread, key chesu, default
                // 2; it is used only to place gear lines whose chesu matches no row label.
                int bubu = int.Parse(ini.GetValString("Thread", "chesu", "2", System.Windows.Forms.Application.StartupPath + "\\Config.ini"));

                int width, height;
                //颜色值越小间隔
                int LinePianyi = 25;
                //计数器
                    int Gpcount = 0;

                if (Data.Rows.Count > 0)
                {
                    // With WTX set, only rows labelled above 100 are checked for removal.
                    ClearNullRows(Data, WTX);
                    // Drawing goes to this off-screen bitmap through g; pb sees none of it until
                    // pb.Image is set.
                    Bitmap image2 = new Bitmap(pb.Width, pb.Height);
                    width = image2.Width;
                    height = image2.Height;
                    Graphics g = Graphics.FromImage(image2);
                    // The white background is also the colour of blank cells and of counts that
                    // GetColor turns to white.
                    g.Clear(Color.White);
                    // Pen roles: Mypen draws the dashed grid, Mypen3 the red axes and gear
                    // ellipses, Mypen2 the WTX curve, Mypen4_Line1 the gear lines and Mypen_Curve
                    // the contours.
                    Brush myBrush = new SolidBrush(Color.FromArgb(80, 255, 80));
                    Brush XBrush = new SolidBrush(Color.FromArgb(220, 230, 240));
                    Brush FontBrush = new SolidBrush(Color.Black);
                    Pen Mypen2 = new Pen(Color.Green, 2);
                    Pen Mypen_Curve = new Pen(Color.FromArgb(255,102,0), 1);
                    Pen Mypen = new Pen(Color.Silver, 1);
                    Pen Mypen3 = new Pen(Color.Red, 2);
                    Pen Mypen4_Line1 = new Pen(Color.Blue, 2);
                    Mypen.DashPattern = dashValues;
                    // Column width spreads the box width, minus two 25 px margins, over all
                    // columns. Example: 800 px and 20 columns give 750 / 20 = 37.5, which
                    // Math.Round on a decimal rounds to even, 38.
                    decimal ColumnsWidth = decimal.Parse((width - LinePianyi * 2).ToString()) / decimal.Parse(Data.Columns.Count.ToString());

                    decimal exactRowHeight = new decimal(0);;
                    if (Data.Rows.Count > 0)
                    {
                        exactRowHeight = decimal.Parse((height - LinePianyi * 2).ToString()) / decimal.Parse((Data.Rows.Count).ToString());
                    }
                    else
                    {
                        return;
                    }

                    // rowHeight is the row height in pixels. For example, 525 px high
                    // with 20 rows gives (525 - 50) / 20 = 23.75, which rounds to 24.
                    int rowHeight = (int)Math.Round(exactRowHeight, 0);
                    // Cells sit at LinePianyi + j * Width and LinePianyi + i * rowHeight with the
                    // rounded sizes, so the grid's far edges can differ from the margins by the
                    // rounding times the number of columns or rows.
                    int Width = (int)Math.Round(ColumnsWidth, 0);
                    // MaxValue is the largest data cell; the totals row and column are left out,
                    // so cell colours scale only to ordinary cells.
                    int MaxValue = 0;
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        for (int j = 1; j < Data.Columns.Count - 1; j++)
                        {
                            if (Data.Rows[i][j].ToString() != "" && int.Parse(Data.Rows[i][j].ToString()) > MaxValue)
                            {
                                MaxValue = int.Parse(Data.Rows[i][j].ToString());
                            }
                        }
                    }

                    // MaxY is the largest column total and MaxX the largest row total; each one
                    // scales its own totals strip in GetColorXY.
                    int MaxY = 0;
                    for (int j = 1; j < Data.Columns.Count - 1; j++)
                    {
                        if (Data.Rows[Data.Rows.Count - 1][j].ToString() != "" && int.Parse(Data.Rows[Data.Rows.Count - 1][j].ToString()) > MaxY)
                        {
                            MaxY = int.Parse(Data.Rows[Data.Rows.Count - 1][j].ToString());
                        }
                    }

                    int MaxX = 0;
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        if (Data.Rows[i][Data.Columns.Count - 1].ToString() != "" && int.Parse(Data.Rows[i][Data.Columns.Count - 1].ToString()) > MaxX)
                        {
                            MaxX = int.Parse(Data.Rows[i][Data.Columns.Count - 1].ToString());
                        }
                    }

                    //单元格中文字居中显示，纵轴和横轴
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;

                    // Data cells with a value are filled and may be labelled, while blank cells
                    // keep the white background. In the same pass the totals-row cell of column j
                    // is filled again for every data row, and the row total is written into a
                    // strip starting at the totals column. No cell is drawn for the bottom-right
                    // grand total.
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        for (int j = 1; j < Data.Columns.Count - 1; j++)
                        {
                            if (Data.Rows[i][j].ToString() != "")
                            {

                                // A blank cell is skipped, but any other text must parse as int,
                                // or the catch ends the drawing without a new image.
                                myBrush = new SolidBrush(GetColor(int.Parse(Data.Rows[i][j].ToString()), MaxValue));
                                g.FillRectangle(myBrush, LinePianyi + j * Width, LinePianyi + i * rowHeight, Width, rowHeight);
                                Rectangle rectangle = new Rectangle(LinePianyi + j * Width, LinePianyi + i * rowHeight, Width, rowHeight);
                                //单元格中文字居中显示，判断是否显示
                                if (ShowNum)
                                {
                                    sf.Alignment = StringAlignment.Center;
                                    // The number is centred horizontally in its cell.
                                    g.DrawString(Data.Rows[i][j].ToString(), font, FontBrush, rectangle, sf);
                                }
                            }
                            sf.Alignment = StringAlignment.Near;
                            // Every data column of the totals row must hold an integer;
                            // ClearNullRows has just written them.
                            XBrush = new SolidBrush(GetColorXY(int.Parse(Data.Rows[Data.Rows.Count - 1][j].ToString()), MaxY));
                            Rectangle rectangle3 = new Rectangle(LinePianyi + j * Width, LinePianyi + (Data.Rows.Count - 1) * rowHeight, Width, rowHeight);
                            g.FillRectangle(XBrush, rectangle3);
                            g.DrawString(Data.Rows[Data.Rows.Count - 1][j].ToString(), font, FontBrush, rectangle3, sf);
                        }
                        sf.Alignment = StringAlignment.Near;
                        // The row-total strip is two cells wide, so it reaches one cell past the
                        // totals column.
                        XBrush = new SolidBrush(GetColorXY(int.Parse(Data.Rows[i][Data.Columns.Count - 1].ToString()), MaxX));
                        Rectangle rectangle2 = new Rectangle(LinePianyi + (Data.Columns.Count - 1) * Width, LinePianyi + i * rowHeight,
                            Width * 2, rowHeight);
                        g.FillRectangle(XBrush, rectangle2);
                        g.DrawString(Data.Rows[i][Data.Columns.Count - 1].ToString(), font, FontBrush, rectangle2, sf);
                    }
                    //绘制推荐档位
                    if (ShowDangWei)
                    {
                        // Gears are looked up per data row with the row label as chesu and the
                        // heading of column 8 as a fixed engine speed, so with ShowDangWei on the
                        // table needs at least nine columns and a numeric heading there.
                        for (int i = 0; i < Data.Rows.Count - 1; i++)
                        {
                            int idangwei = getdangwei(int.Parse(Data.Columns[8].ColumnName), double.Parse(Data.Rows[i][0].ToString()));
                            // A marker is drawn only where the gear changes from the previous row
                            // and is above 5; the red ellipse sits in column 9 and is one and a
                            // half rows tall.
                            if (ls_dangwei != idangwei)
                            {
                                if (idangwei > 5)
                                {
                                    Rectangle rec = new Rectangle(LinePianyi + 9 * Width, LinePianyi + i * rowHeight, Width, (int)(rowHeight * 1.5));
                                    g.DrawEllipse(Mypen3, rec);
                                    //根据当前转速和挡位  求出当前应是的车速
                                    int chesu = getdangweiChesu(int.Parse(Data.Columns[Data.Columns.Count - 2].ColumnName), idangwei);
                                    int lines = 0;
                                    for (int j = 0; j < Data.Rows.Count - 1; j++)
                                    {
                                        if (chesu == int.Parse(Data.Rows[j][0].ToString()))
                                        {
                                            lines = j;
                                            break;
                                        }
                                    }
                                    // With no match, or a match in row 0, the row is worked out
                                    // from the first label. Example: first label 100, chesu 60,
                                    // bubu 2 gives -(60 - 100) / 2 = 20 in integer division, which
                                    // is the matching row when labels fall by bubu per row.
                                    if (lines == 0)
                                    {
                                        lines = -(chesu - int.Parse(Data.Rows[0][0].ToString())) / bubu;
                                    }
                                    //斜线线条
                                    g.DrawLine(Mypen4_Line1, (float)rec.X, (float)rec.Y + rowHeight, LinePianyi + (Data.Columns.Count - 2) * Width, LinePianyi + lines * rowHeight);

                                    // The vertical centring set here stays on sf, so every later
                                    // label in this call is also centred vertically in its box.
                                    sf.Alignment = StringAlignment.Center;
                                    sf.LineAlignment = StringAlignment.Center;
                                    g.DrawString(idangwei.ToString(), fontDW, FontBrush, rec, sf);
                                }
                            }
                            // Updated for every row, including rows with gear 0, so returning to a
                            // gear after a gap draws a new marker.
                            ls_dangwei = idangwei;
                        }
                    }
                    //绘制横纵直线
                    sf.Alignment = StringAlignment.Center;
                    // Horizontal dashed lines start at the left edge of column 1, leaving column 0
                    // for row labels; Rows + 1 lines bound every row, including the totals row.
                    for (int i = 0; i < Data.Rows.Count + 1; i++)
                    {
                        g.DrawLine(Mypen, LinePianyi + Width, LinePianyi + rowHeight * i, LinePianyi +
                            Width * Data.Columns.Count, LinePianyi + rowHeight * i);
                    }
                    // Red baseline under the totals row, drawn one cell past the last column.
                    g.DrawLine(Mypen3, LinePianyi + Width, LinePianyi + rowHeight * (Data.Rows.Count), LinePianyi + Width * (Data.Columns.Count + 1),
                        LinePianyi + rowHeight * (Data.Rows.Count));
                    //绘制图形顶部名称

                    sf.Alignment = StringAlignment.Near;
                    // Vertical lines are drawn at every column edge from 1 to Count + 1 except at
                    // Count, and each numeric heading is written twice, below the grid and along
                    // the top at y 5.
                    for (int i = 1; i <= Data.Columns.Count + 1; i++)//+1是因为 多了个 计数
                    {
                        if (i != Data.Columns.Count)
                        {
                            //绘制竖线
                            g.DrawLine(Mypen, LinePianyi + Width * i, LinePianyi, LinePianyi + Width * (i), LinePianyi +
                                rowHeight * Data.Rows.Count);

                        }
                        if (i < Data.Columns.Count)//+1是因为 多了个 计数
                        {
                            if (Comm.IsNum(Data.Columns[i].ColumnName.Trim()))
                            {
                                int ist = int.Parse(Data.Columns[i].ColumnName);
                                // Headings of 0 or above 100 are shown only on multiples of 100,
                                // while headings from 1 to 100 are always shown. Example: 1250 is
                                // skipped and 1300 is written.
                                if (ist > 100 || ist == 0)
                                {
                                    if (ist % 100 == 0)
                                    {
                                        //横轴顶部名称
                                        Rectangle rectangle = new Rectangle(LinePianyi + Width * i, LinePianyi + rowHeight * Data.Rows.Count,
                                            Width * 4, rowHeight * 2);
                                        g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                        //横轴底部名称
                                        rectangle = new Rectangle(LinePianyi + Width * i, 5, Width * 4, rowHeight * 2);
                                        g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                    }
                                }
                                else
                                {
                                    //横轴顶部名称
                                    Rectangle rectangle = new Rectangle(LinePianyi + Width * i, LinePianyi + rowHeight * Data.Rows.Count,
                                        Width * 4, rowHeight * 2);
                                    g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                    //横轴底部名称
                                    rectangle = new Rectangle(LinePianyi + Width * i, 5, Width * 4, rowHeight * 2);
                                    g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);

                                }
                            }


                        }

                    }
                    // Red vertical axis along the left edge of column 1.
                    g.DrawLine(Mypen3, LinePianyi + Width, LinePianyi, LinePianyi + Width, LinePianyi + rowHeight * (Data.Rows.Count));
                    //绘制左边底部文字
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        // Gpcount starts at 0 in each call, so labels go on rows 0, 2, 4 and so
                        // on; each label box is two rows tall and starts 10 px into the left
                        // margin.
                        if (Gpcount % 2 == 0)
                        {
                            Rectangle rectangle = new Rectangle(LinePianyi - 10, LinePianyi + i * rowHeight, Width * 2, rowHeight * 2);
                            g.DrawString(Data.Rows[i][0].ToString(), GPfont, FontBrush, rectangle, sf);
                        }
                        Gpcount = Gpcount + 1;
                    }

                    sf.Alignment = StringAlignment.Near;
                    // YTitle goes in the 25 px left margin beside the grid, and XTitle in the
                    // bottom 25 px strip.
                    Rectangle recGp = new Rectangle(0, LinePianyi, LinePianyi, rowHeight * Data.Rows.Count);
                    g.DrawString(YTitle, Tfont, FontBrush, recGp, sf);

                    sf.Alignment = StringAlignment.Near;
                    recGp = new Rectangle(LinePianyi, pb.Height - 25, Width * Data.Columns.Count, 25);
                    g.DrawString(XTitle, Tfont, FontBrush, recGp, sf);

                    //绘制万有引力线圈的标线
                    if (WTX != null)
                    {

                        // Curve data comes from MCWTX.dat in the application folder. The first row
                        // whose trimmed first cell equals WTX is used, and nothing more is drawn
                        // over the grid when no row matches.
                        DataTable wanyou = Comm.GetSingleFromFile(Application.StartupPath + "\\MCWTX.dat");
                        //获取最大值 以及最大值显示的列
                        int maxzhi = 0;
                        int maxzhi2 = 0;
                        int ishow = 0;
                        // dr starts as a detached new row only so it holds a value; ishow records
                        // whether a real match was found.
                        DataRow dr = wanyou.NewRow();
                        foreach (DataRow dr_temp in wanyou.Rows)
                        {
                            if (dr_temp[0].ToString().Trim() == WTX)
                            {
                                dr = dr_temp;
                                ishow = ishow + 1;
                                break;
                            }
                        }

                        if (ishow > 0)
                        {
                            //获取最大值
                            for (int i = 1; i < wanyou.Columns.Count; i++)
                            {
                                // maxzhi is the largest numeric value in the matched row, with
                                // blank cells skipped; it sets the vertical scale.
                                if (dr[i].ToString() != "" && int.Parse(dr[i].ToString()) > maxzhi)
                                {
                                    maxzhi = int.Parse(dr[i].ToString());
                                }
                            }
                            //获取到最大值之后就找到了最大值对应的数字

                            maxzhi2 = int.Parse(Data.Columns[Data.Columns.Count - 2].ToString());

                            // maxzhi2 is the heading of the last data column. decs maps maxzhi
                            // onto the full height of the data rows, and decs2 maps the span from
                            // 550 to maxzhi2 onto Count - 4 cell widths, with 550 placed at 2 *
                            // Width + 25. Example: rowHeight 24, 21 rows and maxzhi 2000 give 480
                            // / 2000 = 0.24 px per unit.
                            double decs = (rowHeight * (Data.Rows.Count - 1)) / double.Parse((maxzhi).ToString());
                            double decs2 = (Width * (Data.Columns.Count - 4)) / double.Parse((maxzhi2 - 550).ToString());

                            //外特性曲线
                            for (int j = 2; j < wanyou.Columns.Count; j++)
                            {
                                // Each segment joins the values under headings j - 1 and j of the
                                // file. Headings must parse as Int16, and a segment is drawn only
                                // while heading j is at most maxzhi2 and both ends lie right of
                                // the left margin.
                                if (Convert.ToInt16(wanyou.Columns[j].ColumnName) <= maxzhi2)
                                {
                                    double ls_maxy1 = Convert.ToDouble(dr[j - 1]);
                                    double ls_maxy2 = Convert.ToDouble(dr[j]);
                                    // Screen y grows downward, so values are subtracted from the
                                    // bottom; a value of 0 lands at height - rowHeight - 25, one
                                    // row above the bottom margin.
                                    double y1 = (height) - ls_maxy1 * decs - rowHeight - LinePianyi;
                                    double y2 = (height) - ls_maxy2 * decs - rowHeight - LinePianyi;

                                    // Example: Width 30, 20 columns and maxzhi2 2200 give decs2 =
                                    // 30 * 16 / 1650 = 0.29, so heading 1200 lands at 60 + 25 +
                                    // 0.29 * 650, about 274 px.
                                    double x1 = Width * 2 + LinePianyi + decs2 * (Convert.ToDouble(wanyou.Columns[j - 1].ColumnName) - 550);
                                    double x2 = Width * 2 + LinePianyi + decs2 * (Convert.ToDouble(wanyou.Columns[j].ColumnName) - 550);

                                    if (x2 >= LinePianyi && x1 >= LinePianyi)
                                        g.DrawLine(Mypen2, (float)x1, (float)y1, (float)x2, (float)y2);
                                }
                            }

                            // _canPianyi is added to every contour value before scaling, which
                            // lifts the contours; its value depends on the FDJ prefix.
                            int _canPianyi = 200;


                            //绘制推荐线
                            string tempfilename = "";
                            DataTable dt = new DataTable();
                            // The first four characters of FDJ pick the contour file and offset.
                            // MC11 and MC13 also copy maxzhi into CanKaoNiuju, so the contours
                            // share the curve's vertical scale, while MC07 leaves CanKaoNiuju as
                            // it was. Any other prefix assigns the image and returns without
                            // calling pb.OnloadImage.
                            if (FDJ.Substring(0, 4) == "MC11")
                            {
                                tempfilename = Application.StartupPath + @"\WanYoutx.dat";
                                _canPianyi = 200;
                                this.CanKaoNiuju = maxzhi;
                            }
                            else if (FDJ.Substring(0, 4) == "MC13")
                            {
                                tempfilename = Application.StartupPath + @"\WanYoutx13.dat";
                                _canPianyi = 0;
                                this.CanKaoNiuju = maxzhi;
                            }
                            else if (FDJ.Substring(0, 4) == "MC07")
                            {
                                tempfilename = Application.StartupPath + @"\WanYoutx07.dat";
                                _canPianyi = 150;

                            }
                            else
                            {
                                pb.Image = image2;
                                return;
                            }

                            // Only the MC11 and MC13 files are drawn in this method; for MC07
                            // neither branch runs, so the chart ends with the WTX curve.
                            if (System.IO.File.Exists(tempfilename) && FDJ.Substring(0, 4) == "MC11")
                            {
                                dt = Comm.GetSingleFromFile(tempfilename);
                                // Each target in youliangs becomes one contour; the file rows must
                                // have youliang, niuju, zhuansu and xh columns.
                                int[] youliangs = { 186, 187, 188, 190, 195, 200, 210, 220, 240 };
                                int yl = 0;
                                int maxzhi3 = int.Parse(Data.Columns[Data.Columns.Count - 2].ToString());
                                // dec1 equals decs, because CanKaoNiuju was just set to maxzhi.
                                // dec2 spreads 550..maxzhi3 over Count - 3 cell widths, one more
                                // than decs2, so the contours use a slightly wider horizontal
                                // scale than the curve.
                                double dec1 = (rowHeight * (Data.Rows.Count - 1)) / double.Parse((this.CanKaoNiuju).ToString());
                                double dec2 = (Width * (Data.Columns.Count - 3)) / double.Parse((maxzhi3 - 550).ToString());
                                Point firstPoint = new Point(0, 0);
                                Point drawPoint;
                                double y11 = 0.00;
                                double y22 = 0.00;
                                double x11 = 0.00;
                                List<DataTable> dtList = new List<DataTable>();
                                foreach (int youliang in youliangs)
                                {
                                    firstPoint = new Point(0, 0);
                                    DataTable dstemp = new DataTable();
                                    DataColumn dcs = new DataColumn("zhuansu");
                                    dstemp.Columns.Add(dcs);
                                    dcs = new DataColumn("niuju");
                                    dstemp.Columns.Add(dcs);
                                    dcs = new DataColumn("xh", Type.GetType("System.Int16"));
                                    dstemp.Columns.Add(dcs);
                                    dstemp.Rows.Clear();
                                    foreach (DataRow dr_tx in dt.Rows)
                                    {
                                        // Values below 205 are rounded to whole numbers and larger
                                        // ones to tens, so each row joins the target it rounds to.
                                        // Math.Round on a double rounds halves to even: 187.4
                                        // gives 187, 212 gives 210, 215 gives 220 and 225 gives
                                        // 220. A row that rounds to a value not in the list, such
                                        // as 204.6 to 205, is left out.
                                        if (double.Parse(dr_tx["youliang"].ToString()) < 205)
                                        {
                                            yl = (int)Math.Round(double.Parse(dr_tx["youliang"].ToString()), 0);
                                        }
                                        else
                                        {
                                            yl = (int)(Math.Round(double.Parse(dr_tx["youliang"].ToString()) / 10, 0) * 10);
                                        }
                                        if (yl == youliang)
                                        {
                                            DataRow dr1 = dstemp.NewRow();
                                            dr1["niuju"] = dr_tx["niuju"];
                                            dr1["zhuansu"] = dr_tx["zhuansu"];
                                            dr1["xh"] = dr_tx["xh"];
                                            dstemp.Rows.Add(dr1);
                                        }
                                    }
                                    // Sorting by the Int16 column xh orders each contour's points
                                    // numerically; ToTable copies the sorted view into a new table
                                    // named after its target.
                                    DataView dv = dstemp.DefaultView;
                                    dv.Sort = "xh";
                                    DataTable tempdt = dv.ToTable();
                                    tempdt.TableName = youliang.ToString();
                                    dtList.Add(tempdt);
                                }
                                foreach (DataTable tempdt in dtList)
                                {
                                    firstPoint = new Point(0, 0);
                                    List<Point> pList = new List<Point>();
                                    // The first row sets the label position and is added again by
                                    // the loop below, so the first point appears twice in pList. A
                                    // target with no rows makes Rows[0] throw, and the outer catch
                                    // then ends the call without a new image.
                                    y11 = Convert.ToDouble(tempdt.Rows[0]["niuju"].ToString()) + _canPianyi;
                                    y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                    x11 = Width * 2 + LinePianyi + dec2 * (Convert.ToDouble(tempdt.Rows[0]["zhuansu"].ToString()) - 550);
                                    drawPoint = new Point();
                                    drawPoint.X = (int)x11;
                                    drawPoint.Y = (int)y22;
                                    pList.Add(drawPoint);
                                    // Each label is drawn at its contour's first point in a new
                                    // bold 11 pt font.
                                    g.DrawString(tempdt.TableName, new Font("宋体", 11, FontStyle.Bold), FontBrush, drawPoint);
                                    foreach (DataRow dr_line in tempdt.Rows)
                                    {
                                        y11 = Convert.ToDouble(dr_line["niuju"].ToString()) + _canPianyi;
                                        y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                        x11 = Width * 2 + LinePianyi + dec2 * (Convert.ToDouble(dr_line["zhuansu"].ToString()) - 550);
                                        drawPoint.X = (int)x11;
                                        drawPoint.Y = (int)y22;
                                        pList.Add(drawPoint);
                                        // firstPoint keeps the first point, so the curve can be
                                        // closed. A point that lands exactly at (0,0) would not
                                        // count as set.
                                        if (firstPoint.X == 0 && firstPoint.Y == 0)
                                        {
                                            firstPoint.X = drawPoint.X;
                                            firstPoint.Y = drawPoint.Y;
                                        }
                                    }
                                    // Contours at 195 and below are closed by repeating their
                                    // first point, so DrawCurve draws a loop; higher ones stay
                                    // open.
                                    if (int.Parse(tempdt.TableName) <= 195)
                                    {
                                        pList.Add(firstPoint);
                                    }
                                    // DrawCurve draws a smooth spline through the points in xh
                                    // order.
                                    g.DrawCurve(Mypen_Curve, pList.ToArray());
                                }
                            }
                            else if (System.IO.File.Exists(tempfilename) && FDJ.Substring(0, 4) == "MC13")
                            {
                                dt = Comm.GetSingleFromFile(tempfilename);
                                // Same steps as the MC11 branch, with its own targets, a rounding
                                // limit of 210 instead of 205, and closing only below 185, which
                                // here is the 183 contour alone.
                                int[] youliangs = { 183,185, 190, 195, 200, 210 };
                                int yl = 0;
                                int maxzhi3 = int.Parse(Data.Columns[Data.Columns.Count - 2].ToString());
                                double dec1 = (rowHeight * (Data.Rows.Count - 1)) / double.Parse((this.CanKaoNiuju).ToString());
                                double dec2 = (Width * (Data.Columns.Count - 3)) / double.Parse((maxzhi3 - 550).ToString());
                                Point firstPoint = new Point(0, 0);
                                Point drawPoint;
                                double y11 = 0.00;
                                double y22 = 0.00;
                                double x11 = 0.00;
                                List<DataTable> dtList = new List<DataTable>();
                                foreach (int youliang in youliangs)
                                {
                                    firstPoint = new Point(0, 0);
                                    DataTable dstemp = new DataTable();
                                    DataColumn dcs = new DataColumn("zhuansu");
                                    dstemp.Columns.Add(dcs);
                                    dcs = new DataColumn("niuju");
                                    dstemp.Columns.Add(dcs);
                                    dcs = new DataColumn("xh", Type.GetType("System.Int16"));
                                    dstemp.Columns.Add(dcs);
                                    dstemp.Rows.Clear();
                                    foreach (DataRow dr_tx in dt.Rows)
                                    {
                                        if (double.Parse(dr_tx["youliang"].ToString()) < 210)
                                        {
                                            yl = (int)Math.Round(double.Parse(dr_tx["youliang"].ToString()), 0);
                                        }
                                        else
                                        {
                                            yl = (int)(Math.Round(double.Parse(dr_tx["youliang"].ToString()) / 10, 0) * 10);
                                        }
                                        if (yl == youliang)
                                        {
                                            DataRow dr1 = dstemp.NewRow();
                                            dr1["niuju"] = dr_tx["niuju"];
                                            dr1["zhuansu"] = dr_tx["zhuansu"];
                                            dr1["xh"] = dr_tx["xh"];
                                            dstemp.Rows.Add(dr1);
                                        }
                                    }
                                    DataView dv = dstemp.DefaultView;
                                    dv.Sort = "xh";
                                    DataTable tempdt = dv.ToTable();
                                    tempdt.TableName = youliang.ToString();
                                    dtList.Add(tempdt);
                                }
                                foreach (DataTable tempdt in dtList)
                                {
                                    firstPoint = new Point(0, 0);
                                    List<Point> pList = new List<Point>();
                                    y11 = Convert.ToDouble(tempdt.Rows[0]["niuju"].ToString()) + _canPianyi;
                                    y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                    x11 = Width * 2 + LinePianyi + dec2 * (Convert.ToDouble(tempdt.Rows[0]["zhuansu"].ToString()) - 550);
                                    drawPoint = new Point();
                                    drawPoint.X = (int)x11;
                                    drawPoint.Y = (int)y22;
                                    pList.Add(drawPoint);
                                    g.DrawString(tempdt.TableName, new Font("宋体", 11, FontStyle.Bold), FontBrush, drawPoint);
                                    foreach (DataRow dr_line in tempdt.Rows)
                                    {
                                        y11 = Convert.ToDouble(dr_line["niuju"].ToString()) + _canPianyi;
                                        y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                        x11 = Width * 2 + LinePianyi + dec2 * (Convert.ToDouble(dr_line["zhuansu"].ToString()) - 550);
                                        drawPoint.X = (int)x11;
                                        drawPoint.Y = (int)y22;
                                        pList.Add(drawPoint);
                                        if (firstPoint.X == 0 && firstPoint.Y == 0)
                                        {
                                            firstPoint.X = drawPoint.X;
                                            firstPoint.Y = drawPoint.Y;
                                        }
                                    }
                                    if (int.Parse(tempdt.TableName) < 185)
                                    {
                                        pList.Add(firstPoint);
                                    }
                                    g.DrawCurve(Mypen_Curve, pList.ToArray());
                                }

                            }
                        }
                    }
                    // Assigned only after all drawing has succeeded, and then pb.OnloadImage is
                    // called.
                    pb.Image = image2;

                    pb.OnloadImage();
                }
                else
                {
                    Bitmap image = new Bitmap(20, 20);
                    return;
                }
            }
            catch
            {
                return;
            }

        }
        /// <summary>
        /// 2014-08-23  给功率下面的数据填充推荐后的数据
        /// </summary>
        /// <param name="pb">放推荐的图片</param>
        /// <param name="Data">推荐的原始数据</param>
        /// <returns></returns>
        public int DrawAllChart_PingFen(PictureBox pb, DataTable Data, int niuju, int zhuansu, string fdj)
        {
            // Colours every data cell by the grade the score query gives for its floored row label
            // and column heading, paints the cell of the floored niuju and zhuansu aqua, and
            // returns the score found for that point, or 0. Data is not trimmed here, so its
            // totals row and column must already be in place; the cell loops leave them out. Any
            // exception returns 0, and pb keeps its old image unless drawing finished.
            try
            {
                // The query runs before the size check, so FenShhuDT is refreshed even when
                // nothing is drawn. A null fdj becomes an empty string and quotes in it are
                // doubled before it goes into the SQL text.
                FenShhuDT = fw.get_all_infoPW10018("select nj,fenshu,zs from sbh_fs_new where fdj='" + (fdj ?? "").Replace("'", "''") + "'").Tables[0];

                int fenshu = 0;

                if (pb.Width == 0 || pb.Height == 0) return 0;

                int width, height;
                //数值越小间隔
                int LinePianyi = 25;

                // With no rows nothing is drawn, pb is left as it is, and 0 is returned.
                if (Data.Rows.Count > 0)
                {
                    Bitmap image2 = new Bitmap(pb.Width, pb.Height);
                    width = image2.Width;
                    height = image2.Height;
                    Graphics g = Graphics.FromImage(image2);
                    g.Clear(Color.White);
                    Brush myBrush = new SolidBrush(Color.FromArgb(80, 255, 80));
                    Brush FontBrush = new SolidBrush(Color.Black);
                    Pen Mypen2 = new Pen(Color.Blue, 1);
                    Pen Mypen = new Pen(Color.Silver, 1);
                    Pen Mypen3 = new Pen(Color.Red, 2);
                    Mypen.DashPattern = dashValues;
                    decimal ColumnsWidth = decimal.Parse((width - LinePianyi * 2).ToString()) / decimal.Parse(Data.Columns.Count.ToString());

                    decimal exactRowHeight = new decimal(0);;
                    if (Data.Rows.Count > 0)
                    {
                        exactRowHeight = decimal.Parse((height - LinePianyi * 2).ToString()) / decimal.Parse((Data.Rows.Count).ToString());
                    }
                    else
                    {
                        return 0;
                    }

                    int rowHeight = (int)Math.Round(exactRowHeight, 0);
                    int Width = (int)Math.Round(ColumnsWidth, 0);
                    int MaxValue = 0;
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        for (int j = 1; j < Data.Columns.Count - 1; j++)
                        {
                            if (Data.Rows[i][j].ToString() != "" && int.Parse(Data.Rows[i][j].ToString()) > MaxValue)
                            {
                                MaxValue = int.Parse(Data.Rows[i][j].ToString());
                            }
                        }
                    }

                    int MaxY = 0;
                    for (int j = 1; j < Data.Columns.Count - 1; j++)
                    {
                        if (Data.Rows[Data.Rows.Count - 1][j].ToString() != "" && int.Parse(Data.Rows[Data.Rows.Count - 1][j].ToString()) > MaxY)
                        {
                            MaxY = int.Parse(Data.Rows[Data.Rows.Count - 1][j].ToString());
                        }
                    }

                    int MaxX = 0;
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        if (Data.Rows[i][Data.Columns.Count - 1].ToString() != "" && int.Parse(Data.Rows[i][Data.Columns.Count - 1].ToString()) > MaxX)
                        {
                            MaxX = int.Parse(Data.Rows[i][Data.Columns.Count - 1].ToString());
                        }
                    }
                    // Both inputs are floored the same way as the cell keys below: niuju to tens
                    // and zhuansu to hundreds. Example: 1234 becomes 1230 and 1875 becomes 1800.
                    niuju = (niuju/10)*10;
                    zhuansu = (zhuansu / 100) * 100;

                    //单元格中文字居中显示，纵轴和横轴
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;

                    int dengji = 0;
                    int niaojufen = 0;
                    int zhuansufen = 0;
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        for (int j = 1; j < Data.Columns.Count - 1; j++)
                        {
                            // Row labels and column headings must parse as int; flooring them the
                            // same way lets a cell and the input point share one key.
                            niaojufen = (int.Parse(Data.Rows[i][0].ToString()) / 10) * 10;
                            zhuansufen = (int.Parse(Data.Columns[j].ColumnName) / 100) * 100;

                            // A cell with no matching score row gets the colour of score 0.
                            dengji = 0;
                            foreach (DataRow dr in FenShhuDT.Rows)
                            {
                                // Every score row is scanned for every cell, and the last match
                                // wins.
                                if (dr[0].ToString() == niaojufen.ToString() && dr[2].ToString() == zhuansufen.ToString())
                                {
                                    // Keys are compared as text, so nj and zs must print exactly
                                    // as the integers do, for example 1230 rather than 1230.0. A
                                    // blank score counts as 0.
                                    if (dr[1].ToString().Trim() != "")
                                        dengji = int.Parse(dr[1].ToString().Trim());
                                    else
                                        dengji = 0;
                                }
                                // fenshu is set during the cell loops, so when the grid has no
                                // data cells the result stays 0 even if the score exists.
                                if (dr[0].ToString() == niuju.ToString() && dr[2].ToString() == zhuansu.ToString())
                                {
                                    // fenshu follows the same last-match rule. The input point is
                                    // checked against every score row for every cell, so the
                                    // result does not depend on the point lying inside the grid.
                                    if (dr[1].ToString().Trim() != "")
                                        fenshu = int.Parse(dr[1].ToString().Trim());
                                    else
                                        fenshu = 0;
                                }
                            }

                            // Unlike DrawAllChart, every data cell is filled whether blank or not,
                            // and the cell of the input point has its grade colour replaced with
                            // aqua.
                            myBrush = new SolidBrush(GetColorPF(dengji));
                            if (zhuansufen == zhuansu && niuju == niaojufen)
                            {
                                myBrush = new SolidBrush(Color.Aqua);
                            }

                            g.FillRectangle(myBrush, LinePianyi + j * Width, LinePianyi + i * rowHeight, Width, rowHeight);
                        }
                    }
                    sf.Alignment = StringAlignment.Center;
                    // Grid lines, axes, headings and titles use the same layout as DrawAllChart.
                    for (int i = 0; i < Data.Rows.Count + 1; i++)
                    {
                        g.DrawLine(Mypen, LinePianyi + Width, LinePianyi + rowHeight * i, LinePianyi +
                            Width * Data.Columns.Count, LinePianyi + rowHeight * i);
                    }
                    g.DrawLine(Mypen3, LinePianyi + Width, LinePianyi + rowHeight * (Data.Rows.Count), LinePianyi + Width * (Data.Columns.Count + 1),
                        LinePianyi + rowHeight * (Data.Rows.Count));
                    //绘制图形顶部名称

                    sf.Alignment = StringAlignment.Near;
                    for (int i = 1; i <= Data.Columns.Count + 1; i++)//+1是因为 多了个 计数
                    {
                        if (i != Data.Columns.Count)
                        {
                            //绘制竖线
                            g.DrawLine(Mypen, LinePianyi + Width * i, LinePianyi, LinePianyi + Width * (i), LinePianyi +
                                rowHeight * Data.Rows.Count);

                        }
                        if (i < Data.Columns.Count)//+1是因为 多了个 计数
                        {
                            if (Comm.IsNum(Data.Columns[i].ColumnName.Trim()))
                            {
                                int ist = int.Parse(Data.Columns[i].ColumnName);
                                if (ist > 100 || ist == 0)
                                {
                                    if (ist % 100 == 0)
                                    {
                                        //横轴顶部名称
                                        Rectangle rectangle = new Rectangle(LinePianyi + Width * i, LinePianyi + rowHeight * Data.Rows.Count,
                                            Width * 4, rowHeight * 2);
                                        g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                        //横轴底部名称
                                        rectangle = new Rectangle(LinePianyi + Width * i, 5, Width * 4, rowHeight * 2);
                                        g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                    }
                                }
                                else
                                {
                                    //横轴顶部名称
                                    Rectangle rectangle = new Rectangle(LinePianyi + Width * i, LinePianyi + rowHeight * Data.Rows.Count,
                                        Width * 4, rowHeight * 2);
                                    g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);
                                    //横轴底部名称
                                    rectangle = new Rectangle(LinePianyi + Width * i, 5, Width * 4, rowHeight * 2);
                                    g.DrawString(Data.Columns[i].ColumnName.Trim(), GPfont, FontBrush, rectangle, sf);

                                }
                            }


                        }

                    }
                    g.DrawLine(Mypen3, LinePianyi + Width, LinePianyi, LinePianyi + Width, LinePianyi + rowHeight * (Data.Rows.Count));
                    //绘制左边底部文字
                    for (int i = 0; i < Data.Rows.Count - 1; i++)
                    {
                        // Every row label is written here, not every other one, using the Near
                        // alignment left on sf above.
                        Rectangle rectangle = new Rectangle(LinePianyi - 10, LinePianyi + i * rowHeight, Width * 2, rowHeight * 2);
                        g.DrawString(Data.Rows[i][0].ToString(), GPfont, FontBrush, rectangle, sf);

                    }

                    sf.Alignment = StringAlignment.Near;
                    Rectangle recGp = new Rectangle(0, LinePianyi, LinePianyi, rowHeight * Data.Rows.Count);
                    g.DrawString(YTitle, Tfont, FontBrush, recGp, sf);

                    sf.Alignment = StringAlignment.Near;
                    recGp = new Rectangle(LinePianyi, pb.Height - 25, Width * Data.Columns.Count, 25);
                    g.DrawString(XTitle, Tfont, FontBrush, recGp, sf);

                    //绘制万有引力线圈的标线
                    if (WTX != null)
                    {

                        // Curve overlay as in DrawAllChart, drawn with the thinner blue Mypen2.
                        DataTable wanyou = Comm.GetSingleFromFile(Application.StartupPath + "\\MCWTX.dat");
                        //获取最大值 以及最大值显示的列
                        int maxzhi = 0;
                        int maxzhi2 = 0;
                        int ishow = 0;
                        DataRow dr = wanyou.NewRow();
                        foreach (DataRow dr_temp in wanyou.Rows)
                        {
                            if (dr_temp[0].ToString().Trim() == WTX)
                            {
                                dr = dr_temp;
                                ishow = ishow + 1;
                                break;
                            }
                        }

                        if (ishow > 0)
                        {
                            //获取最大值
                            for (int i = 1; i < wanyou.Columns.Count; i++)
                            {
                                if (dr[i].ToString() != "" && int.Parse(dr[i].ToString()) > maxzhi)
                                {
                                    maxzhi = int.Parse(dr[i].ToString());
                                }
                            }
                            //获取到最大值之后就找到了最大值对应的数字

                            maxzhi2 = int.Parse(Data.Columns[Data.Columns.Count - 2].ToString());

                            double decs = (rowHeight * (Data.Rows.Count - 1)) / double.Parse((maxzhi).ToString());
                            double decs2 = (Width * (Data.Columns.Count - 4)) / double.Parse((maxzhi2 - 550).ToString());



                            //横线  Gp
                            for (int j = 2; j < wanyou.Columns.Count; j++)
                            {
                                if (Convert.ToInt16(wanyou.Columns[j].ColumnName) <= maxzhi2)
                                {
                                    double ls_maxy1 = Convert.ToDouble(dr[j - 1]);
                                    double ls_maxy2 = Convert.ToDouble(dr[j]);
                                    double y1 = 0;
                                    y1 = (height) - ls_maxy1 * decs - rowHeight - LinePianyi;
                                    double y2 = 0;
                                    y2 = (height) - ls_maxy2 * decs - rowHeight - LinePianyi;

                                    double x1 = Width * 2 + LinePianyi + decs2 * (Convert.ToDouble(wanyou.Columns[j - 1].ColumnName) - 550);
                                    double x2 = Width * 2 + LinePianyi + decs2 * (Convert.ToDouble(wanyou.Columns[j].ColumnName) - 550);
                                    if (x2 >= LinePianyi && x1 >= LinePianyi)
                                        g.DrawLine(Mypen2, (float)x1, (float)y1, (float)x2, (float)y2);

                                }
                            }
                        }

                        // This prefix choice sits outside the ishow check, so it runs even when no
                        // row matched WTX; maxzhi then stays 0, and MC11 copies that 0 into
                        // CanKaoNiuju. Only MC11 and MC07 draw contours here; any other prefix,
                        // MC13 included, assigns the image and returns the score.
                        int _canPianyi = 200;

                        //绘制推荐线
                        string tempfilename = "";
                        DataTable dt = new DataTable();
                        if (FDJ.Substring(0, 4) == "MC11")
                        {
                            tempfilename = Application.StartupPath + @"\WanYoutx.dat";
                            _canPianyi = 200;
                            this.CanKaoNiuju = maxzhi;
                        }
                        else if (FDJ.Substring(0, 4) == "MC07")
                        {
                            tempfilename = Application.StartupPath + @"\WanYoutx07.dat";
                            _canPianyi = 150;
                        }
                        else
                        {
                            pb.Image = image2;
                            return fenshu;
                        }

                        // For MC07, CanKaoNiuju is not set in this method, so dec1 uses whatever
                        // value the property already holds, from the caller or from an earlier
                        // MC11 or MC13 draw.
                        if (System.IO.File.Exists(tempfilename))
                        {
                            dt = Comm.GetSingleFromFile(tempfilename);
                            int[] youliangs = { 186, 187, 188, 190, 195, 200, 210, 220, 240 };
                            int yl = 0;
                            int maxzhi3 = int.Parse(Data.Columns[Data.Columns.Count - 2].ToString());
                            double dec1 = (rowHeight * (Data.Rows.Count - 1)) / double.Parse((this.CanKaoNiuju).ToString());
                            // Here dec2 starts from the exact ColumnsWidth rather than the rounded
                            // Width, and x below starts at Width + 25, one column left of the
                            // contour start used in DrawAllChart.
                            double dec2 = (double)ColumnsWidth * (Data.Columns.Count - 3) / double.Parse((maxzhi3 - 550).ToString());
                            Point firstPoint = new Point(0, 0);
                            Point drawPoint = new Point();
                            double y11 = 0.00;
                            double y22 = 0.00;
                            double x11 = 0.00;
                            List<DataTable> dtList = new List<DataTable>();
                            // Contours use the same grouping, rounding, sorting and closing rules
                            // as the MC11 branch of DrawAllChart, drawn with Mypen2.
                            foreach (int youliang in youliangs)
                            {
                                firstPoint = new Point(0, 0);
                                DataTable dstemp = new DataTable();
                                DataColumn dcs = new DataColumn("zhuansu");
                                dstemp.Columns.Add(dcs);
                                dcs = new DataColumn("niuju");
                                dstemp.Columns.Add(dcs);
                                dcs = new DataColumn("xh", Type.GetType("System.Int16"));
                                dstemp.Columns.Add(dcs);
                                dstemp.Rows.Clear();
                                foreach (DataRow dr_tx in dt.Rows)
                                {
                                    if (double.Parse(dr_tx["youliang"].ToString()) < 205)
                                    {
                                        yl = (int)Math.Round(double.Parse(dr_tx["youliang"].ToString()), 0);
                                    }
                                    else
                                    {
                                        yl = (int)(Math.Round(double.Parse(dr_tx["youliang"].ToString()) / 10, 0) * 10);
                                    }
                                    if (yl == youliang)
                                    {
                                        DataRow dr1 = dstemp.NewRow();
                                        dr1["niuju"] = dr_tx["niuju"];
                                        dr1["zhuansu"] = dr_tx["zhuansu"];
                                        dr1["xh"] = dr_tx["xh"];
                                        dstemp.Rows.Add(dr1);
                                    }
                                }
                                DataView dv = dstemp.DefaultView;
                                dv.Sort = "xh";
                                DataTable tempdt = dv.ToTable();
                                tempdt.TableName = youliang.ToString();
                                dtList.Add(tempdt);
                            }
                            foreach (DataTable tempdt in dtList)
                            {
                                firstPoint = new Point(0, 0);
                                List<Point> pList = new List<Point>();
                                y11 = Convert.ToDouble(tempdt.Rows[0]["niuju"].ToString()) + _canPianyi;
                                y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                x11 = Width + LinePianyi + dec2 * (Convert.ToDouble(tempdt.Rows[0]["zhuansu"].ToString()) - 550);
                                drawPoint.X = (int)x11;
                                drawPoint.Y = (int)y22;
                                pList.Add(drawPoint);
                                g.DrawString(tempdt.TableName, new Font("宋体", 11, FontStyle.Bold), FontBrush, drawPoint);
                                foreach (DataRow dr_line in tempdt.Rows)
                                {
                                    y11 = Convert.ToDouble(dr_line["niuju"].ToString()) + _canPianyi;
                                    y22 = (height) - y11 * dec1 - rowHeight - LinePianyi;
                                    x11 = Width + LinePianyi + dec2 * (Convert.ToDouble(dr_line["zhuansu"].ToString()) - 550);
                                    drawPoint.X = (int)x11;
                                    drawPoint.Y = (int)y22;
                                    pList.Add(drawPoint);
                                    if (firstPoint.X == 0 && firstPoint.Y == 0)
                                    {
                                        firstPoint.X = drawPoint.X;
                                        firstPoint.Y = drawPoint.Y;
                                    }
                                }
                                if (int.Parse(tempdt.TableName) <= 195)
                                {
                                    pList.Add(firstPoint);
                                }
                                g.DrawCurve(Mypen2, pList.ToArray());
                            }
                        }
                    }
                    // The image is set, but pb.OnloadImage is not called here, unlike in
                    // DrawAllChart.
                    pb.Image = image2;
                }
                else
                {
                    Bitmap image = new Bitmap(20, 20);
                }

                // fenshu stays 0 when no score row matched the floored point or the grid had no
                // data cells.
                return fenshu;
            }
            catch
            {
                return 0;
            }

        }
    }
}
