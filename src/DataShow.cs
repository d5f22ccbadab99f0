/*
 * Hosts a Windows Forms window that shows recorded signal data as a grid, charts and statistics.
 * The constructor builds the designer controls, passes the three web service proxies through
 * Comm.SetWebService and loads the window icon. DataShow_Load then reads display thresholds and a
 * sampling rate from Config.ini and fills the window from one of two sources: an opened project
 * file path, or a Project object passed in through the pro property. The statistics button runs
 * tjdata on a separate thread while a modal Pop dialog blocks the window; ClosePoP, wrapped in the
 * popclose delegate, closes whichever Pop the pop field holds at that moment. Several tables are
 * shared by reference, so the project's data table feeds both the grid and the chartview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using ZedGraph;
using System.IO;
using System.Threading;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using IxlaZo.Class;

namespace IxlaZo
{
    public partial class DataShow : Form
    {
        #region 自定义变量
        /// <summary>
        /// The service proxies fw, fw2 and fw3 are created here and then configured in the
        /// constructor by Comm.SetWebService, which runs before any other method of this form.
        /// </summary>
        GPSService.Service fw3 = new GPSService.Service();
        IxlaZo.IM.IMCMService fw = new IM.IMCMService();
        IxlaZo.Service.Service fw2 = new IxlaZo.Service.Service();
        /// <summary>
        /// Signal list read from Canxinhao.dat in the startup folder during load. The same
        /// DataTable instance is handed to chart.Data_MaxMin, so a change made through either
        /// reference is seen through both.
        /// </summary>
        DataTable dt_SigleList = new DataTable();
        DataTable dt_validSigleList = new DataTable();
        /// <summary>
        /// Replaced in load by pro.OldData. From then on this field, dataGridView21.DataSource and
        /// chart.Data all refer to one DataTable, so the grid and the chart view show the same
        /// rows.
        /// </summary>
        DataTable dt_SelectSingleData = new DataTable();
        /// <summary>
        /// Reader for Config.ini. Each lookup in load passes the section "Thread", a key and a
        /// default value.
        /// </summary>
        IxlaZo.Class.ini ins = new IxlaZo.Class.ini();
        decimal ls_alltime;
        /// <summary>
        /// The xs_ decimals are filled in load from the "Thread" section of Config.ini. Where the
        /// defaults given in load apply, they are zhuansu 50, chesu 5, niuju 5, gonglv 20, taban 5
        /// and shunshiyouhao 3.
        /// </summary>
        decimal xs_zhuansu;
        decimal xs_chesu;
        decimal xs_niuju;
        decimal xs_gonglv;
        decimal xs_taban;
        /// <summary>
        /// Derived in load as 1 / Xs_pinlv: the default 5 gives 0.2 and a value of 4 gives 0.25. A
        /// configured 0 makes the decimal division throw, which ends load in its catch block with a
        /// message box.
        /// </summary>
        decimal xs_zhouqi;
        decimal xs_shunshiyouhao;
        /// <summary>
        /// Integer value read with GetValInt, default 5; it is the divisor for xs_zhouqi.
        /// </summary>
        int Xs_pinlv;
        decimal ls_alllc;
        string FolderID = "";
        /// <summary>
        /// Initial instance, replaced by a fresh Pop on each statistics run. ClosePoP closes
        /// whichever instance is stored here when it is called.
        /// </summary>
        Pop pop = new Pop();
        DataTable ZhuanSu_ChesuCount = new DataTable();
        DataTable niujuzhuansu = new DataTable();
        DataTable ls_Zhuansu_gonglv = new DataTable();
        DataTable ls_ChesuDt = new DataTable();
        DataTable ls_zhuangsuDT = new DataTable();
        /// <summary>
        /// Chart helper built with the argument "11". Load sets its MColor from ColorInt and its
        /// CanKaoNiuju from the project.
        /// </summary>
        IxlaZo.Class.Chart chartnew = new IxlaZo.Class.Chart("11");
        string ls_UNfileName = "";
        /// <summary>
        /// Chart view that receives the project's data table as Data and the signal list as
        /// Data_MaxMin during load.
        /// </summary>
        chartview chart = new chartview();
        int ls_TimeLine = 10;
        string ls_SignalID = "";
        string ls_mss = "";
        string ls_cjh = "";
        string ls_savefilenames = "";
        DatapageList dpl = new DatapageList();
        Hashtable YouLiangTongJi = new Hashtable();
        int maxdangwei = 16;
        /// <summary>
        /// Worker thread that runs tjdata. A new Thread is created on every statistics click that
        /// passes the row check.
        /// </summary>
        Thread TjThread;
        double kdhx;
        double ddhx;
        double jjzs;
        double tingji;
        double daisu;
        double qita;
        string kdhx_sj;
        string ddhx_sj;
        string jjzs_sj;
        string tingji_sj;
        string daisu_sj;
        string pjzhuansu;
        string zlc;
        string zyh;
        string pjyh;
        string pjchesu;
        string zsj;
        string xingshisj;
        string fdjyxsj;
        string tingjisj;

        #region 定义代理

        delegate void UpdateClose();

        /// <summary>
        /// Bound to CloseForm when the statistics button is pressed, before the worker thread
        /// starts.
        /// </summary>
        UpdateClose upExit;

        delegate void ClosePop();

        /// <summary>
        /// Bound to ClosePoP in load, giving a delegate that closes the current Pop dialog.
        /// </summary>
        ClosePop popclose;

        /// <summary>
        /// Drawing callback type taking a target ZedGraphControl, a Hashtable of values, a series
        /// name and the x and y maxima.
        /// </summary>
        public delegate void DrawPG_TH(ZedGraphControl ZGC, Hashtable ht, string speedname, double max_x, double max_y);

        DrawPG_TH dpg_th;

        public delegate void OpenFileDaiLi();

        OpenFileDaiLi OpenFileFinish;

        Thread OpenFileThread;

        /// <summary>
        /// Progress callback signature. It takes a status text and an integer value for the
        /// progress display.
        /// </summary>
        delegate void UpdatePer(string x, int pr);

        UpdatePer uper;

        delegate void UpdateClosenew(ZedGraphControl zgc);

        UpdateClosenew upExitnew;

        delegate void UpdateClose2(int jgs);

        UpdateClose2 upExit2;

        delegate void UpdateClose3();

        UpdateClose3 upExit3;
        #endregion

        int huifangsudu;

        bool beginhf;
        #endregion

        #region 属性
        /// <summary>
        /// Chart color value. Only a positive number is copied into chartnew.MColor in load; zero
        /// or a negative value falls back to 200.
        /// </summary>
        public int ColorInt { get; set; }

        /// <summary>
        /// Path of a project file to open. When it is non-null, load derives Curr_FileID from it,
        /// enables timer1 and skips the FileName and pro handling entirely.
        /// </summary>
        public string OpenProjectFile { get; set; }

        /// <summary>
        /// Project that supplies the data when no project file path is set. Its CLI text fills
        /// textBox3, CanKaoNiuJu goes to chartnew, and OldData becomes the table for the grid and
        /// the chart view.
        /// </summary>
        public IxlaZo.Class.Project pro { get; set; }

        public List<IxlaZo.Class.Project> ProjectList { get; set; }

        public string FDJXH { get; set; }

        public string CJH { get; set; }

        /// <summary>
        /// Source file names. Load uses only the first and the last to build the window title:
        /// {a.dat} gives a.dat, and {a.dat, b.dat, c.dat} gives a.dat-b.dat. An empty array makes
        /// FileName[0] throw, which the catch in load reports.
        /// </summary>
        public string[] FileName { get; set; }

        public DataTable HaiBaiData { get; set; }
        #endregion

        #region 构造函数
        public DataShow()
        {
            InitializeComponent();
            Comm.SetWebService(fw);
            Comm.SetWebService(fw2);
            Comm.SetWebService(fw3);
            // The icon is read from CAN.ico next to the executable. This line sits outside any try
            // block, so a missing file makes the constructor throw and the form is not created.
            this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\CAN.ico");
        }

        public void ClosePoP()
        {
            pop.Close();
        }

        //窗体加载
        private void DataShow_Load(object sender, EventArgs e)
        {
            // Any failure below, such as a non-numeric Config.ini value reaching decimal.Parse,
            // stops the remaining load steps. It is only shown in a message box, and the form
            // still opens.
            try
            {
                if (ColorInt > 0)
                {
                    chartnew.MColor = ColorInt;
                }
                else
                {
                    chartnew.MColor = 200;
                }
                // Navigate returns before the page has loaded, so load does not wait for the
                // browser.
                this.webBrowser1.Navigate("http://www.portal-host.example/kk.aspx");
                xs_shunshiyouhao = decimal.Parse(ins.GetValString("Thread", "shunshiyouhao", "3", Application.StartupPath + "\\Config.ini"));
                xs_zhuansu = decimal.Parse(ins.GetValString("Thread", "zhuansu", "50", Application.StartupPath + "\\Config.ini"));
                xs_chesu = decimal.Parse(ins.GetValString("Thread", "chesu", "5", Application.StartupPath + "\\Config.ini"));
                xs_niuju = decimal.Parse(ins.GetValString("Thread", "niuju", "5", Application.StartupPath + "\\Config.ini"));
                xs_gonglv = decimal.Parse(ins.GetValString("Thread", "gonglv", "20", Application.StartupPath + "\\Config.ini"));
                xs_taban = decimal.Parse(ins.GetValString("Thread", "taban", "5", Application.StartupPath + "\\Config.ini"));
                Xs_pinlv = ins.GetValInt("Thread", "pinlv", 5, Application.StartupPath + "\\Config.ini");
                // Both operands are cast to decimal so the result keeps its fraction; integer
                // division would give 0 for any rate above 1.
                xs_zhouqi = (decimal)1 / (decimal)Xs_pinlv;
                popclose = new ClosePop(ClosePoP);
                CreateViewMaxDataTables();
                // The project-file path and the in-memory project are exclusive. When a path is
                // given, the title and pro handling in the else branch does not run.
                if (OpenProjectFile != null)
                {
                    FileInfo FI = new FileInfo(OpenProjectFile);
                    // Removes the extension text from the bare file name, so trip01.dat gives
                    // trip01.
                    Curr_FileID = FI.Name.Replace(FI.Extension, "");
                    timer1.Enabled = true;
                }
                else
                {
                    if (this.FileName != null)
                    {
                        FileInfo FI = new FileInfo(FileName[0]);
                        if (FileName.Length == 1)
                        {
                            this.Text = FI.Name;
                        }
                        else if (FileName.Length > 1)
                        {
                            FileInfo FI_end = new FileInfo(FileName[FileName.Length - 1]);
                            this.Text = FI.Name + "-" + FI_end.Name;
                        }
                    }
                    if (pro != null)
                    {
                        if (pro.CLI != null)
                        {
                            // Des, Dunwen and Lukuang of pro.CLI are written only when textBox3 is
                            // blank, so text already in the box is kept.
                            if (this.textBox3.Text.Trim() == "")
                            {
                                this.textBox3.Text = "描述：" + pro.CLI.Des + ", 吨位：" + pro.CLI.Dunwen + ", 路况：" + pro.CLI.Lukuang;
                            }
                        }
                        chartnew.CanKaoNiuju = pro.CanKaoNiuJu;
                        dt_SelectSingleData = pro.OldData;
                        dataGridView21.DataSource = pro.OldData;
                        timer1.Enabled = true;
                        chart.Data = dt_SelectSingleData;
                        // Loaded after the project table is bound, then assigned to
                        // chart.Data_MaxMin before the list view is filled.
                        dt_SigleList = Class.Comm.GetSingleFromFile(Application.StartupPath + "\\Canxinhao.dat");
                        chart.Data_MaxMin = dt_SigleList;
                        AddSingleIntoListView();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误"+ex.Message, "警示");
            }
        }
        #endregion

        #region 关闭
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 定时统计
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Does nothing when no table is bound or the bound table has no rows, so tjdata never
            // starts on empty data.
            if (dataGridView21.DataSource != null)
            {
                if (dataGridView21.RowCount == 0)
                {
                    return;
                }
                // The toolbar is disabled so that statistics cannot be started a second time while
                // tjdata is running.
                tool_1.Enabled = false;
                upExit = new UpdateClose(CloseForm);
                // The worker thread starts first. ShowDialog then blocks this handler and the
                // window until the new Pop is closed.
                TjThread = new Thread(new ThreadStart(tjdata));
                TjThread.Start();
                pop = new Pop();
                pop.ShowDialog();
            }

        }
        #endregion

        #region 窗体控件
        /// <summary>
        /// Designer container for the form's non-visual components, such as the timer, image list
        /// and tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main toolbar, disabled by the statistics button when a run starts.
        /// </summary>
        private System.Windows.Forms.ToolStrip tool_1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.TabPage 转速统计柱状图;
        private ZedGraph.ZedGraphControl zd_zhuansu;
        private System.Windows.Forms.TabPage 运行状态分布饼图;
        private System.Windows.Forms.TextBox tb_ddhx;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_kdhx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_zsj;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_zhuansu;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_chesu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_pjyh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_zyh;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_zlc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox tb_cjh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Cph;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox tb_jjzs;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_daisu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_fdjyxsj;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_fdjtjsj;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_xingshisj;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage 转速_车速透视图;
        private System.Windows.Forms.TabPage 转速_扭矩透视图;
        private Pictrue2 pb_zhuansu_niuju;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 保存图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置颜色ToolStripMenuItem;
        private System.Windows.Forms.TabPage 转速_功率透视图;
        private Pictrue2 pb_zhuansu_gonglv;
        private System.Windows.Forms.ToolStripMenuItem 导出数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private Pictrue2 pb_zhuansu_chesu;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox tb_endatetime;
        private System.Windows.Forms.Label label18;
        private Pictrue2 picturePanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton zoom;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.TabPage 转速_车速_无怠速;
        private System.Windows.Forms.TabPage 转速_扭矩_无怠速;
        private System.Windows.Forms.TabPage 转速_功率_无怠速;
        private Pictrue2 pb_zhuansu_chesu_wuds;
        private Pictrue2 pb_zhuansu_niuju_wds;
        private Pictrue2 pb_zhuansu_gonglv_wds;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        /// <summary>
        /// Enabled in load on both the project-file path and the project-object path.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox fuhao;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox xiangmu;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage 转速车速_无倒拖;
        private Pictrue2 pb_zhuansu_chesu_wudaoto;
        private System.Windows.Forms.TabPage 转速_扭矩_无倒拖;
        private Pictrue2 pb_zhuansu_niuju_wdt;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Receives the project description in load, but only while the box is empty.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.TextBox tb_zcpz;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage1;
        private ZedGraph.ZedGraphControl zd_dangwei;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private ZedGraph.ZedGraphControl zd_shunshiyouhao;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private ZedGraph.ZedGraphControl zd_youmen;
        private ZedGraph.ZedGraphControl zd_yunxing;
        private ZedGraph.ZedGraphControl zd_chesu;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage 档位扭矩;
        private Pictrue2 pb_dangwei_niuju;
        private System.Windows.Forms.ContextMenuStrip zs_cs_wdt;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ContextMenuStrip zs_nj_wdt;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ContextMenuStrip zs_gonglv_wdt;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ContextMenuStrip dangwei_niuju;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton11;
        private System.Windows.Forms.ToolStripMenuItem 自动分段ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义分段ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem tls_viewfenduan;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private ZedGraph.ZedGraphControl zgc_HSQ;
        private System.Windows.Forms.TabPage tabPage5;
        private Pictrue2 pb_jiasuud_youmen;
        private System.Windows.Forms.TabPage tabPage6;
        private ZedGraph.ZedGraphControl zd_jiasudu;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage 转速进气压力;
        private Pictrue2 zhuasu_jinqiyali;
        private System.Windows.Forms.ContextMenuStrip cm_zhuansu_jinqiyali;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.TextBox tb_zhuansufc;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_chesufc;
        private System.Windows.Forms.Label label29;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox tb_hdcs;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tb_pjglv;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ContextMenuStrip cm_youmenjiasudu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private ZedGraph.ZedGraphControl zd_huandangcishu;
        private System.Windows.Forms.TabPage tabPage9;
        private ZedGraph.ZedGraphControl zedGraphControl2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage11;
        private Pictrue2 pictureBox1;
        private System.Windows.Forms.TabPage tabPage12;
        private Pictrue2 pictureBox2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private ZedGraph.ZedGraphControl zgc_zhuansuyhZZT;
        private ZedGraph.ZedGraphControl zgc_chesuyh_ZZT;
        private System.Windows.Forms.ToolStripMenuItem 自定义分段时间ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox1;
        private IxlaZo.Class.DoubleBufferListView listView1;
        private System.Windows.Forms.ColumnHeader item;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader unit;
        private System.Windows.Forms.TextBox tb_yundong_youhao;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tb_daisu_youhao;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox yj_min_max;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tb_min_max;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.TabPage tabPage15;
        /// <summary>
        /// Navigated to a fixed page in load, without waiting for the page to finish loading.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tb_pingjia;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private ZedGraph.ZedGraphControl zedGraphControl3;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage16;
        private IXLAZO.DataGridView2 dataGridView22;
        /// <summary>
        /// Shows pro.OldData. The statistics button checks its DataSource and RowCount before
        /// starting a run.
        /// </summary>
        private IXLAZO.DataGridView2 dataGridView21;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tb_fdjgz_pjcs;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tb_qbjiasuyh;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tb_qibulc;
        private System.Windows.Forms.Label label40;
        #endregion
    }
}
