namespace IxlaZo
{
    partial class DataShow
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.自动分段ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义分段ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.tls_viewfenduan = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义分段时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tool_1 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Cph = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_cjh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_endatetime = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_zcpz = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_zlc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_zyh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_pjyh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_chesu = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tb_fdjgz_pjcs = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_zhuansu = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_chesufc = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_zhuansufc = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_pjglv = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_hdcs = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tb_min_max = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.yj_min_max = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_zsj = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_xingshisj = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_fdjyxsj = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_fdjtjsj = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_daisu = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_jjzs = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_kdhx = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_ddhx = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tb_daisu_youhao = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_yundong_youhao = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tb_qbjiasuyh = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tb_qibulc = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.dataGridView21 = new IXLAZO.DataGridView2();
            this.dataGridView22 = new IXLAZO.DataGridView2();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.xiangmu = new System.Windows.Forms.ComboBox();
            this.fuhao = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new IxlaZo.Class.DoubleBufferListView();
            this.item = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.unit = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.picturePanel1 = new IxlaZo.Pictrue2();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.转速统计柱状图 = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.zd_zhuansu = new ZedGraph.ZedGraphControl();
            this.zgc_HSQ = new ZedGraph.ZedGraphControl();
            this.运行状态分布饼图 = new System.Windows.Forms.TabPage();
            this.zd_yunxing = new ZedGraph.ZedGraphControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.zd_chesu = new ZedGraph.ZedGraphControl();
            this.zd_youmen = new ZedGraph.ZedGraphControl();
            this.zd_dangwei = new ZedGraph.ZedGraphControl();
            this.zd_shunshiyouhao = new ZedGraph.ZedGraphControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.zd_jiasudu = new ZedGraph.ZedGraphControl();
            this.zd_huandangcishu = new ZedGraph.ZedGraphControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.zedGraphControl2 = new ZedGraph.ZedGraphControl();
            this.zedGraphControl3 = new ZedGraph.ZedGraphControl();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new IxlaZo.Pictrue2();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new IxlaZo.Pictrue2();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.zgc_zhuansuyhZZT = new ZedGraph.ZedGraphControl();
            this.zgc_chesuyh_ZZT = new ZedGraph.ZedGraphControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_pingjia = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.转速_车速透视图 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_chesu = new IxlaZo.Pictrue2();
            this.转速_车速_无怠速 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_chesu_wuds = new IxlaZo.Pictrue2();
            this.转速车速_无倒拖 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_chesu_wudaoto = new IxlaZo.Pictrue2();
            this.转速_扭矩透视图 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_niuju = new IxlaZo.Pictrue2();
            this.转速_扭矩_无怠速 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_niuju_wds = new IxlaZo.Pictrue2();
            this.转速_扭矩_无倒拖 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_niuju_wdt = new IxlaZo.Pictrue2();
            this.转速进气压力 = new System.Windows.Forms.TabPage();
            this.zhuasu_jinqiyali = new IxlaZo.Pictrue2();
            this.档位扭矩 = new System.Windows.Forms.TabPage();
            this.pb_dangwei_niuju = new IxlaZo.Pictrue2();
            this.转速_功率透视图 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_gonglv = new IxlaZo.Pictrue2();
            this.转速_功率_无怠速 = new System.Windows.Forms.TabPage();
            this.pb_zhuansu_gonglv_wds = new IxlaZo.Pictrue2();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pb_jiasuud_youmen = new IxlaZo.Pictrue2();
            this.保存图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.导出数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.zs_cs_wdt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.zs_nj_wdt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.zs_gonglv_wdt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.dangwei_niuju = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_zhuansu_jinqiyali = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_youmenjiasudu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tool_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView22)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.转速统计柱状图.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.运行状态分布饼图.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.转速_车速透视图.SuspendLayout();
            this.转速_车速_无怠速.SuspendLayout();
            this.转速车速_无倒拖.SuspendLayout();
            this.转速_扭矩透视图.SuspendLayout();
            this.转速_扭矩_无怠速.SuspendLayout();
            this.转速_扭矩_无倒拖.SuspendLayout();
            this.转速进气压力.SuspendLayout();
            this.档位扭矩.SuspendLayout();
            this.转速_功率透视图.SuspendLayout();
            this.转速_功率_无怠速.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.contextMenuStrip6.SuspendLayout();
            this.zs_cs_wdt.SuspendLayout();
            this.zs_nj_wdt.SuspendLayout();
            this.zs_gonglv_wdt.SuspendLayout();
            this.dangwei_niuju.SuspendLayout();
            this.cm_zhuansu_jinqiyali.SuspendLayout();
            this.cm_youmenjiasudu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tool_1
            // 
            this.tool_1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton10,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripButton1,
            this.toolStripButton11,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripProgressBar1});
            this.tool_1.Name = "tool_1";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "打开";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "保存";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Text = "上传";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "定时统计";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "步长设置";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自动分段ToolStripMenuItem,
            this.自定义分段ToolStripMenuItem,
            this.toolStripMenuItem20,
            this.tls_viewfenduan,
            this.自定义分段时间ToolStripMenuItem});
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Text = "分段";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Text = "颜色设置";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Text = "关闭点数";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Text = "toolStripButton12";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Text = "toolStripButton13";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "关闭";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            // 
            // 自动分段ToolStripMenuItem
            // 
            this.自动分段ToolStripMenuItem.Name = "自动分段ToolStripMenuItem";
            this.自动分段ToolStripMenuItem.Text = "自动分段";
            // 
            // 自定义分段ToolStripMenuItem
            // 
            this.自定义分段ToolStripMenuItem.Name = "自定义分段ToolStripMenuItem";
            this.自定义分段ToolStripMenuItem.Text = "自定义分段";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            // 
            // tls_viewfenduan
            // 
            this.tls_viewfenduan.Name = "tls_viewfenduan";
            this.tls_viewfenduan.Text = "查看分段";
            // 
            // 自定义分段时间ToolStripMenuItem
            // 
            this.自定义分段时间ToolStripMenuItem.Name = "自定义分段时间ToolStripMenuItem";
            this.自定义分段时间ToolStripMenuItem.Text = "自定义分段时间";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1100, 635);
            this.splitContainer1.SplitterDistance = 560;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.转速统计柱状图);
            this.tabControl2.Controls.Add(this.运行状态分布饼图);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage15);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.tb_Cph);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.tb_cjh);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.comboBox1);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.tb_endatetime);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.tb_zcpz);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "车辆信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Text = "车牌号";
            // 
            // tb_Cph
            // 
            this.tb_Cph.Location = new System.Drawing.Point(100, 15);
            this.tb_Cph.Name = "tb_Cph";
            this.tb_Cph.Size = new System.Drawing.Size(170, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Text = "车架号";
            // 
            // tb_cjh
            // 
            this.tb_cjh.Location = new System.Drawing.Point(100, 45);
            this.tb_cjh.Name = "tb_cjh";
            this.tb_cjh.Size = new System.Drawing.Size(170, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 78);
            this.label3.Name = "label3";
            this.label3.Text = "发动机型号";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "MC07.31",
            "MC11.40",
            "MC11.44",
            "MC13.48",
            "MC13.54",
            "D10.38"});
            this.comboBox1.Location = new System.Drawing.Point(100, 75);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(170, 20);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 108);
            this.label4.Name = "label4";
            this.label4.Text = "开始时间";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 105);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(170, 21);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 138);
            this.label18.Name = "label18";
            this.label18.Text = "结束时间";
            // 
            // tb_endatetime
            // 
            this.tb_endatetime.Location = new System.Drawing.Point(100, 135);
            this.tb_endatetime.Name = "tb_endatetime";
            this.tb_endatetime.Size = new System.Drawing.Size(170, 21);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 168);
            this.label22.Name = "label22";
            this.label22.Text = "描述";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(100, 165);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox3.Size = new System.Drawing.Size(360, 60);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(470, 165);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.Text = "更新备注";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 238);
            this.label23.Name = "label23";
            this.label23.Text = "整车配置";
            // 
            // tb_zcpz
            // 
            this.tb_zcpz.Location = new System.Drawing.Point(100, 235);
            this.tb_zcpz.Multiline = true;
            this.tb_zcpz.Name = "tb_zcpz";
            this.tb_zcpz.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_zcpz.Size = new System.Drawing.Size(360, 60);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(470, 235);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "获取配置";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label6);
            this.tabPage8.Controls.Add(this.tb_zlc);
            this.tabPage8.Controls.Add(this.label5);
            this.tabPage8.Controls.Add(this.tb_zyh);
            this.tabPage8.Controls.Add(this.label8);
            this.tabPage8.Controls.Add(this.tb_pjyh);
            this.tabPage8.Controls.Add(this.label7);
            this.tabPage8.Controls.Add(this.tb_chesu);
            this.tabPage8.Controls.Add(this.label38);
            this.tabPage8.Controls.Add(this.tb_fdjgz_pjcs);
            this.tabPage8.Controls.Add(this.label9);
            this.tabPage8.Controls.Add(this.tb_zhuansu);
            this.tabPage8.Controls.Add(this.label29);
            this.tabPage8.Controls.Add(this.tb_chesufc);
            this.tabPage8.Controls.Add(this.label28);
            this.tabPage8.Controls.Add(this.tb_zhuansufc);
            this.tabPage8.Controls.Add(this.label31);
            this.tabPage8.Controls.Add(this.tb_pjglv);
            this.tabPage8.Controls.Add(this.label30);
            this.tabPage8.Controls.Add(this.tb_hdcs);
            this.tabPage8.Controls.Add(this.label35);
            this.tabPage8.Controls.Add(this.tb_min_max);
            this.tabPage8.Controls.Add(this.label34);
            this.tabPage8.Controls.Add(this.yj_min_max);
            this.tabPage8.Controls.Add(this.label10);
            this.tabPage8.Controls.Add(this.tb_zsj);
            this.tabPage8.Controls.Add(this.label17);
            this.tabPage8.Controls.Add(this.tb_xingshisj);
            this.tabPage8.Controls.Add(this.label15);
            this.tabPage8.Controls.Add(this.tb_fdjyxsj);
            this.tabPage8.Controls.Add(this.label16);
            this.tabPage8.Controls.Add(this.tb_fdjtjsj);
            this.tabPage8.Controls.Add(this.label13);
            this.tabPage8.Controls.Add(this.tb_daisu);
            this.tabPage8.Controls.Add(this.label14);
            this.tabPage8.Controls.Add(this.tb_jjzs);
            this.tabPage8.Controls.Add(this.label12);
            this.tabPage8.Controls.Add(this.tb_kdhx);
            this.tabPage8.Controls.Add(this.label11);
            this.tabPage8.Controls.Add(this.tb_ddhx);
            this.tabPage8.Controls.Add(this.label32);
            this.tabPage8.Controls.Add(this.tb_daisu_youhao);
            this.tabPage8.Controls.Add(this.label33);
            this.tabPage8.Controls.Add(this.tb_yundong_youhao);
            this.tabPage8.Controls.Add(this.label39);
            this.tabPage8.Controls.Add(this.tb_qbjiasuyh);
            this.tabPage8.Controls.Add(this.label40);
            this.tabPage8.Controls.Add(this.tb_qibulc);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "统计信息";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 18);
            this.label6.Name = "label6";
            this.label6.Text = "总里程";
            // 
            // tb_zlc
            // 
            this.tb_zlc.Location = new System.Drawing.Point(100, 15);
            this.tb_zlc.Name = "tb_zlc";
            this.tb_zlc.Size = new System.Drawing.Size(170, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 46);
            this.label5.Name = "label5";
            this.label5.Text = "总油耗";
            // 
            // tb_zyh
            // 
            this.tb_zyh.Location = new System.Drawing.Point(100, 43);
            this.tb_zyh.Name = "tb_zyh";
            this.tb_zyh.Size = new System.Drawing.Size(170, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 74);
            this.label8.Name = "label8";
            this.label8.Text = "平均油耗";
            // 
            // tb_pjyh
            // 
            this.tb_pjyh.Location = new System.Drawing.Point(100, 71);
            this.tb_pjyh.Name = "tb_pjyh";
            this.tb_pjyh.Size = new System.Drawing.Size(170, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 102);
            this.label7.Name = "label7";
            this.label7.Text = "平均车速";
            // 
            // tb_chesu
            // 
            this.tb_chesu.Location = new System.Drawing.Point(100, 99);
            this.tb_chesu.Name = "tb_chesu";
            this.tb_chesu.Size = new System.Drawing.Size(170, 21);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 130);
            this.label38.Name = "label38";
            this.label38.Text = "工作平均车速";
            // 
            // tb_fdjgz_pjcs
            // 
            this.tb_fdjgz_pjcs.Location = new System.Drawing.Point(100, 127);
            this.tb_fdjgz_pjcs.Name = "tb_fdjgz_pjcs";
            this.tb_fdjgz_pjcs.Size = new System.Drawing.Size(170, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 158);
            this.label9.Name = "label9";
            this.label9.Text = "平均转速";
            // 
            // tb_zhuansu
            // 
            this.tb_zhuansu.Location = new System.Drawing.Point(100, 155);
            this.tb_zhuansu.Name = "tb_zhuansu";
            this.tb_zhuansu.Size = new System.Drawing.Size(170, 21);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 186);
            this.label29.Name = "label29";
            this.label29.Text = "车速标准差";
            // 
            // tb_chesufc
            // 
            this.tb_chesufc.Location = new System.Drawing.Point(100, 183);
            this.tb_chesufc.Name = "tb_chesufc";
            this.tb_chesufc.Size = new System.Drawing.Size(170, 21);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 214);
            this.label28.Name = "label28";
            this.label28.Text = "转速标准差";
            // 
            // tb_zhuansufc
            // 
            this.tb_zhuansufc.Location = new System.Drawing.Point(100, 211);
            this.tb_zhuansufc.Name = "tb_zhuansufc";
            this.tb_zhuansufc.Size = new System.Drawing.Size(170, 21);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 242);
            this.label31.Name = "label31";
            this.label31.Text = "平均功率";
            // 
            // tb_pjglv
            // 
            this.tb_pjglv.Location = new System.Drawing.Point(100, 239);
            this.tb_pjglv.Name = "tb_pjglv";
            this.tb_pjglv.Size = new System.Drawing.Size(170, 21);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 270);
            this.label30.Name = "label30";
            this.label30.Text = "换挡次数";
            // 
            // tb_hdcs
            // 
            this.tb_hdcs.Location = new System.Drawing.Point(100, 267);
            this.tb_hdcs.Name = "tb_hdcs";
            this.tb_hdcs.Size = new System.Drawing.Size(170, 21);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 298);
            this.label35.Name = "label35";
            this.label35.Text = "里程表";
            // 
            // tb_min_max
            // 
            this.tb_min_max.Location = new System.Drawing.Point(100, 295);
            this.tb_min_max.Name = "tb_min_max";
            this.tb_min_max.Size = new System.Drawing.Size(170, 21);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 326);
            this.label34.Name = "label34";
            this.label34.Text = "油耗表";
            // 
            // yj_min_max
            // 
            this.yj_min_max.Location = new System.Drawing.Point(100, 323);
            this.yj_min_max.Name = "yj_min_max";
            this.yj_min_max.Size = new System.Drawing.Size(170, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(285, 18);
            this.label10.Name = "label10";
            this.label10.Text = "总时间";
            // 
            // tb_zsj
            // 
            this.tb_zsj.Location = new System.Drawing.Point(375, 15);
            this.tb_zsj.Name = "tb_zsj";
            this.tb_zsj.Size = new System.Drawing.Size(170, 21);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(285, 46);
            this.label17.Name = "label17";
            this.label17.Text = "行驶时间";
            // 
            // tb_xingshisj
            // 
            this.tb_xingshisj.Location = new System.Drawing.Point(375, 43);
            this.tb_xingshisj.Name = "tb_xingshisj";
            this.tb_xingshisj.Size = new System.Drawing.Size(170, 21);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(285, 74);
            this.label15.Name = "label15";
            this.label15.Text = "发动机运行";
            // 
            // tb_fdjyxsj
            // 
            this.tb_fdjyxsj.Location = new System.Drawing.Point(375, 71);
            this.tb_fdjyxsj.Name = "tb_fdjyxsj";
            this.tb_fdjyxsj.Size = new System.Drawing.Size(170, 21);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(285, 102);
            this.label16.Name = "label16";
            this.label16.Text = "停机时间";
            // 
            // tb_fdjtjsj
            // 
            this.tb_fdjtjsj.Location = new System.Drawing.Point(375, 99);
            this.tb_fdjtjsj.Name = "tb_fdjtjsj";
            this.tb_fdjtjsj.Size = new System.Drawing.Size(170, 21);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(285, 130);
            this.label13.Name = "label13";
            this.label13.Text = "怠速时间";
            // 
            // tb_daisu
            // 
            this.tb_daisu.Location = new System.Drawing.Point(375, 127);
            this.tb_daisu.Name = "tb_daisu";
            this.tb_daisu.Size = new System.Drawing.Size(170, 21);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(285, 158);
            this.label14.Name = "label14";
            this.label14.Text = "经济转速";
            // 
            // tb_jjzs
            // 
            this.tb_jjzs.Location = new System.Drawing.Point(375, 155);
            this.tb_jjzs.Name = "tb_jjzs";
            this.tb_jjzs.Size = new System.Drawing.Size(170, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(285, 186);
            this.label12.Name = "label12";
            this.label12.Text = "空挡滑行";
            // 
            // tb_kdhx
            // 
            this.tb_kdhx.Location = new System.Drawing.Point(375, 183);
            this.tb_kdhx.Name = "tb_kdhx";
            this.tb_kdhx.Size = new System.Drawing.Size(170, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(285, 214);
            this.label11.Name = "label11";
            this.label11.Text = "带挡滑行";
            // 
            // tb_ddhx
            // 
            this.tb_ddhx.Location = new System.Drawing.Point(375, 211);
            this.tb_ddhx.Name = "tb_ddhx";
            this.tb_ddhx.Size = new System.Drawing.Size(170, 21);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(285, 242);
            this.label32.Name = "label32";
            this.label32.Text = "怠速油耗";
            // 
            // tb_daisu_youhao
            // 
            this.tb_daisu_youhao.Location = new System.Drawing.Point(375, 239);
            this.tb_daisu_youhao.Name = "tb_daisu_youhao";
            this.tb_daisu_youhao.Size = new System.Drawing.Size(170, 21);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(285, 270);
            this.label33.Name = "label33";
            this.label33.Text = "行驶油耗";
            // 
            // tb_yundong_youhao
            // 
            this.tb_yundong_youhao.Location = new System.Drawing.Point(375, 267);
            this.tb_yundong_youhao.Name = "tb_yundong_youhao";
            this.tb_yundong_youhao.Size = new System.Drawing.Size(170, 21);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(285, 298);
            this.label39.Name = "label39";
            this.label39.Text = "起步加速油耗";
            // 
            // tb_qbjiasuyh
            // 
            this.tb_qbjiasuyh.Location = new System.Drawing.Point(375, 295);
            this.tb_qbjiasuyh.Name = "tb_qbjiasuyh";
            this.tb_qbjiasuyh.Size = new System.Drawing.Size(170, 21);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(285, 326);
            this.label40.Name = "label40";
            this.label40.Text = "起步里程";
            // 
            // tb_qibulc
            // 
            this.tb_qibulc.Location = new System.Drawing.Point(375, 323);
            this.tb_qibulc.Name = "tb_qibulc";
            this.tb_qibulc.Size = new System.Drawing.Size(170, 21);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabControl4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "数据";
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage14);
            this.tabControl4.Controls.Add(this.tabPage16);
            this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.dataGridView21);
            this.tabPage14.Controls.Add(this.panel3);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "原始数据";
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.dataGridView22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Text = "急加速";
            // 
            // dataGridView21
            // 
            this.dataGridView21.AllowUserToAddRows = false;
            this.dataGridView21.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.RowTemplate.DefaultCellStyle.Font = this.dataGridView21.Font;
            // 
            // dataGridView22
            // 
            this.dataGridView22.AllowUserToAddRows = false;
            this.dataGridView22.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView22.Name = "dataGridView22";
            this.dataGridView22.RowTemplate.DefaultCellStyle.Font = this.dataGridView22.Font;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.xiangmu);
            this.panel3.Controls.Add(this.fuhao);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.comboBox2);
            this.panel3.Controls.Add(this.button7);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Controls.Add(this.button9);
            this.panel3.Controls.Add(this.button10);
            this.panel3.Controls.Add(this.button11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(544, 62);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 10);
            this.label20.Name = "label20";
            this.label20.Text = "项目";
            // 
            // xiangmu
            // 
            this.xiangmu.FormattingEnabled = true;
            this.xiangmu.Location = new System.Drawing.Point(40, 6);
            this.xiangmu.Name = "xiangmu";
            this.xiangmu.Size = new System.Drawing.Size(110, 20);
            // 
            // fuhao
            // 
            this.fuhao.FormattingEnabled = true;
            this.fuhao.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.fuhao.Location = new System.Drawing.Point(156, 6);
            this.fuhao.Name = "fuhao";
            this.fuhao.Size = new System.Drawing.Size(50, 20);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(212, 10);
            this.label21.Name = "label21";
            this.label21.Text = "数值";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(247, 6);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 21);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(335, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "清除筛选";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(5, 39);
            this.label37.Name = "label37";
            this.label37.Text = "label37";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(60, 35);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 20);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(165, 34);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(70, 23);
            this.button7.Text = "button7";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(240, 34);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(70, 23);
            this.button8.Text = "button8";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(315, 34);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(70, 23);
            this.button9.Text = "button9";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(390, 34);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(70, 23);
            this.button10.Text = "button10";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(465, 34);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(70, 23);
            this.button11.Text = "button11";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer3);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "信号曲线";
            this.tabPage4.Enter += new System.EventHandler(this.tabPage4_Enter);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.listView1);
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.picturePanel1);
            this.splitContainer3.Panel2.Controls.Add(this.hScrollBar1);
            this.splitContainer3.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer3.Size = new System.Drawing.Size(552, 613);
            this.splitContainer3.SplitterDistance = 200;
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.item,
            this.value,
            this.unit});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // item
            // 
            this.item.Text = "信号";
            this.item.Width = 110;
            // 
            // value
            // 
            this.value.Text = "数值";
            this.value.Width = 60;
            // 
            // unit
            // 
            this.unit.Text = "单位";
            this.unit.Width = 45;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 30);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(5, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "checkBox1";
            // 
            // picturePanel1
            // 
            this.picturePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturePanel1.Name = "picturePanel1";
            this.picturePanel1.DoubleClick += new System.EventHandler(this.picturePanel1_DoubleClick);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton9,
            this.toolStripSeparator6,
            this.zoom,
            this.toolStripButton8});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Text = "保存图片";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // zoom
            // 
            this.zoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoom.Name = "zoom";
            this.zoom.Text = "放大";
            this.zoom.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Text = "缩小";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // 转速统计柱状图
            // 
            this.转速统计柱状图.Controls.Add(this.splitContainer6);
            this.转速统计柱状图.Name = "转速统计柱状图";
            this.转速统计柱状图.Text = "转速分布";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.zd_zhuansu);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.zgc_HSQ);
            this.splitContainer6.Size = new System.Drawing.Size(552, 640);
            this.splitContainer6.SplitterDistance = 318;
            // 
            // zd_zhuansu
            // 
            this.zd_zhuansu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_zhuansu.Name = "zd_zhuansu";
            // 
            // zgc_HSQ
            // 
            this.zgc_HSQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_HSQ.Name = "zgc_HSQ";
            // 
            // 运行状态分布饼图
            // 
            this.运行状态分布饼图.Controls.Add(this.zd_yunxing);
            this.运行状态分布饼图.Name = "运行状态分布饼图";
            this.运行状态分布饼图.Text = "运行状态";
            // 
            // zd_yunxing
            // 
            this.zd_yunxing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_yunxing.Name = "zd_yunxing";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "分布图";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer2.Size = new System.Drawing.Size(552, 640);
            this.splitContainer2.SplitterDistance = 318;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.zd_chesu);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.zd_youmen);
            this.splitContainer4.Size = new System.Drawing.Size(552, 318);
            this.splitContainer4.SplitterDistance = 273;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.zd_dangwei);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.zd_shunshiyouhao);
            this.splitContainer5.Size = new System.Drawing.Size(552, 318);
            this.splitContainer5.SplitterDistance = 273;
            // 
            // zd_chesu
            // 
            this.zd_chesu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_chesu.Name = "zd_chesu";
            // 
            // zd_youmen
            // 
            this.zd_youmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_youmen.Name = "zd_youmen";
            // 
            // zd_dangwei
            // 
            this.zd_dangwei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_dangwei.Name = "zd_dangwei";
            // 
            // zd_shunshiyouhao
            // 
            this.zd_shunshiyouhao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_shunshiyouhao.Name = "zd_shunshiyouhao";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.splitContainer7);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "加速度";
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.zd_jiasudu);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.zd_huandangcishu);
            this.splitContainer7.Size = new System.Drawing.Size(552, 640);
            this.splitContainer7.SplitterDistance = 318;
            // 
            // zd_jiasudu
            // 
            this.zd_jiasudu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_jiasudu.Name = "zd_jiasudu";
            // 
            // zd_huandangcishu
            // 
            this.zd_huandangcishu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zd_huandangcishu.Name = "zd_huandangcishu";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.splitContainer9);
            this.tabPage9.Controls.Add(this.zedGraphControl1);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "海拔";
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.zedGraphControl2);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.zedGraphControl3);
            this.splitContainer9.Size = new System.Drawing.Size(552, 490);
            this.splitContainer9.SplitterDistance = 245;
            // 
            // zedGraphControl2
            // 
            this.zedGraphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl2.Name = "zedGraphControl2";
            // 
            // zedGraphControl3
            // 
            this.zedGraphControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl3.Name = "zedGraphControl3";
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.Size = new System.Drawing.Size(552, 150);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.tabControl3);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "瞬时油耗";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage11);
            this.tabControl3.Controls.Add(this.tabPage12);
            this.tabControl3.Controls.Add(this.tabPage13);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.pictureBox1);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "转速_瞬时油耗";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.pictureBox2);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "车速_瞬时油耗";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.splitContainer8);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "瞬时油耗柱状图";
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.zgc_zhuansuyhZZT);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.zgc_chesuyh_ZZT);
            this.splitContainer8.Size = new System.Drawing.Size(544, 614);
            this.splitContainer8.SplitterDistance = 305;
            // 
            // zgc_zhuansuyhZZT
            // 
            this.zgc_zhuansuyhZZT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_zhuansuyhZZT.Name = "zgc_zhuansuyhZZT";
            // 
            // zgc_chesuyh_ZZT
            // 
            this.zgc_chesuyh_ZZT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgc_chesuyh_ZZT.Name = "zgc_chesuyh_ZZT";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label24);
            this.tabPage7.Controls.Add(this.textBox4);
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Controls.Add(this.tb_pingjia);
            this.tabPage7.Controls.Add(this.label19);
            this.tabPage7.Controls.Add(this.groupBox1);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "评价";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 18);
            this.label24.Name = "label24";
            this.label24.Text = "评分";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(100, 15);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 21);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 48);
            this.label27.Name = "label27";
            this.label27.Text = "评价";
            // 
            // tb_pingjia
            // 
            this.tb_pingjia.Location = new System.Drawing.Point(100, 45);
            this.tb_pingjia.Multiline = true;
            this.tb_pingjia.Name = "tb_pingjia";
            this.tb_pingjia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_pingjia.Size = new System.Drawing.Size(440, 300);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 360);
            this.label19.Name = "label19";
            this.label19.Text = "label19";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.textBox6);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.textBox5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Location = new System.Drawing.Point(10, 385);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(530, 90);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "radioButton1";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(130, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "radioButton2";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 55);
            this.label25.Name = "label25";
            this.label25.Text = "label25";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(70, 52);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 21);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(190, 55);
            this.label26.Name = "label26";
            this.label26.Text = "label26";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(250, 52);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 21);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(370, 50);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.Text = "button4";
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.webBrowser1);
            this.tabPage15.Controls.Add(this.panel2);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Text = "网页";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.button5);
            this.panel2.Controls.Add(this.button6);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 32);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(5, 10);
            this.label36.Name = "label36";
            this.label36.Text = "label36";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(70, 5);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.Text = "button5";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(150, 5);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.Text = "button6";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(235, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 18);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.转速_车速透视图);
            this.tabControl1.Controls.Add(this.转速_车速_无怠速);
            this.tabControl1.Controls.Add(this.转速车速_无倒拖);
            this.tabControl1.Controls.Add(this.转速_扭矩透视图);
            this.tabControl1.Controls.Add(this.转速_扭矩_无怠速);
            this.tabControl1.Controls.Add(this.转速_扭矩_无倒拖);
            this.tabControl1.Controls.Add(this.转速进气压力);
            this.tabControl1.Controls.Add(this.档位扭矩);
            this.tabControl1.Controls.Add(this.转速_功率透视图);
            this.tabControl1.Controls.Add(this.转速_功率_无怠速);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // 转速_车速透视图
            // 
            this.转速_车速透视图.Controls.Add(this.pb_zhuansu_chesu);
            this.转速_车速透视图.Name = "转速_车速透视图";
            this.转速_车速透视图.Text = "转速_车速";
            // 
            // pb_zhuansu_chesu
            // 
            this.pb_zhuansu_chesu.ContextMenuStrip = this.contextMenuStrip1;
            this.pb_zhuansu_chesu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_chesu.Name = "pb_zhuansu_chesu";
            this.pb_zhuansu_chesu.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // 转速_车速_无怠速
            // 
            this.转速_车速_无怠速.Controls.Add(this.pb_zhuansu_chesu_wuds);
            this.转速_车速_无怠速.Name = "转速_车速_无怠速";
            this.转速_车速_无怠速.Text = "转速_车速_无怠速";
            // 
            // pb_zhuansu_chesu_wuds
            // 
            this.pb_zhuansu_chesu_wuds.ContextMenuStrip = this.contextMenuStrip4;
            this.pb_zhuansu_chesu_wuds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_chesu_wuds.Name = "pb_zhuansu_chesu_wuds";
            this.pb_zhuansu_chesu_wuds.DoubleClick += new System.EventHandler(this.picturePanel2_DoubleClick);
            this.pb_zhuansu_chesu_wuds.Click += new System.EventHandler(this.picturePanel2_Click);
            // 
            // 转速车速_无倒拖
            // 
            this.转速车速_无倒拖.Controls.Add(this.pb_zhuansu_chesu_wudaoto);
            this.转速车速_无倒拖.Name = "转速车速_无倒拖";
            this.转速车速_无倒拖.Text = "转速_车速_无倒拖";
            // 
            // pb_zhuansu_chesu_wudaoto
            // 
            this.pb_zhuansu_chesu_wudaoto.ContextMenuStrip = this.zs_cs_wdt;
            this.pb_zhuansu_chesu_wudaoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_chesu_wudaoto.Name = "pb_zhuansu_chesu_wudaoto";
            this.pb_zhuansu_chesu_wudaoto.DoubleClick += new System.EventHandler(this.pictureBox4_DoubleClick);
            // 
            // 转速_扭矩透视图
            // 
            this.转速_扭矩透视图.Controls.Add(this.pb_zhuansu_niuju);
            this.转速_扭矩透视图.Name = "转速_扭矩透视图";
            this.转速_扭矩透视图.Text = "转速_扭矩";
            // 
            // pb_zhuansu_niuju
            // 
            this.pb_zhuansu_niuju.ContextMenuStrip = this.contextMenuStrip2;
            this.pb_zhuansu_niuju.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_niuju.Name = "pb_zhuansu_niuju";
            this.pb_zhuansu_niuju.DoubleClick += new System.EventHandler(this.pictureBox2_DoubleClick);
            // 
            // 转速_扭矩_无怠速
            // 
            this.转速_扭矩_无怠速.Controls.Add(this.pb_zhuansu_niuju_wds);
            this.转速_扭矩_无怠速.Name = "转速_扭矩_无怠速";
            this.转速_扭矩_无怠速.Text = "转速_扭矩_无怠速";
            // 
            // pb_zhuansu_niuju_wds
            // 
            this.pb_zhuansu_niuju_wds.ContextMenuStrip = this.contextMenuStrip5;
            this.pb_zhuansu_niuju_wds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_niuju_wds.Name = "pb_zhuansu_niuju_wds";
            this.pb_zhuansu_niuju_wds.DoubleClick += new System.EventHandler(this.picturePanel3_DoubleClick);
            // 
            // 转速_扭矩_无倒拖
            // 
            this.转速_扭矩_无倒拖.Controls.Add(this.pb_zhuansu_niuju_wdt);
            this.转速_扭矩_无倒拖.Name = "转速_扭矩_无倒拖";
            this.转速_扭矩_无倒拖.Text = "转速_扭矩_无倒拖";
            // 
            // pb_zhuansu_niuju_wdt
            // 
            this.pb_zhuansu_niuju_wdt.ContextMenuStrip = this.zs_nj_wdt;
            this.pb_zhuansu_niuju_wdt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_niuju_wdt.Name = "pb_zhuansu_niuju_wdt";
            this.pb_zhuansu_niuju_wdt.DoubleClick += new System.EventHandler(this.pictureBox5_DoubleClick);
            // 
            // 转速进气压力
            // 
            this.转速进气压力.Controls.Add(this.zhuasu_jinqiyali);
            this.转速进气压力.Name = "转速进气压力";
            this.转速进气压力.Text = "转速进气压力";
            // 
            // zhuasu_jinqiyali
            // 
            this.zhuasu_jinqiyali.ContextMenuStrip = this.cm_zhuansu_jinqiyali;
            this.zhuasu_jinqiyali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zhuasu_jinqiyali.Name = "zhuasu_jinqiyali";
            // 
            // 档位扭矩
            // 
            this.档位扭矩.Controls.Add(this.pb_dangwei_niuju);
            this.档位扭矩.Name = "档位扭矩";
            this.档位扭矩.Text = "扭矩档位";
            // 
            // pb_dangwei_niuju
            // 
            this.pb_dangwei_niuju.ContextMenuStrip = this.dangwei_niuju;
            this.pb_dangwei_niuju.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_dangwei_niuju.Name = "pb_dangwei_niuju";
            this.pb_dangwei_niuju.DoubleClick += new System.EventHandler(this.pictureBox6_DoubleClick);
            // 
            // 转速_功率透视图
            // 
            this.转速_功率透视图.Controls.Add(this.pb_zhuansu_gonglv);
            this.转速_功率透视图.Name = "转速_功率透视图";
            this.转速_功率透视图.Text = "转速_功率";
            // 
            // pb_zhuansu_gonglv
            // 
            this.pb_zhuansu_gonglv.ContextMenuStrip = this.contextMenuStrip3;
            this.pb_zhuansu_gonglv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_gonglv.Name = "pb_zhuansu_gonglv";
            this.pb_zhuansu_gonglv.DoubleClick += new System.EventHandler(this.pictureBox3_DoubleClick);
            // 
            // 转速_功率_无怠速
            // 
            this.转速_功率_无怠速.Controls.Add(this.pb_zhuansu_gonglv_wds);
            this.转速_功率_无怠速.Name = "转速_功率_无怠速";
            this.转速_功率_无怠速.Text = "转速_功率_无怠速";
            // 
            // pb_zhuansu_gonglv_wds
            // 
            this.pb_zhuansu_gonglv_wds.ContextMenuStrip = this.contextMenuStrip6;
            this.pb_zhuansu_gonglv_wds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_zhuansu_gonglv_wds.Name = "pb_zhuansu_gonglv_wds";
            this.pb_zhuansu_gonglv_wds.DoubleClick += new System.EventHandler(this.picturePanel4_DoubleClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pb_jiasuud_youmen);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "油门加速度";
            // 
            // pb_jiasuud_youmen
            // 
            this.pb_jiasuud_youmen.ContextMenuStrip = this.cm_youmenjiasudu;
            this.pb_jiasuud_youmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_jiasuud_youmen.Name = "pb_jiasuud_youmen";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存图片ToolStripMenuItem,
            this.设置颜色ToolStripMenuItem,
            this.toolStripSeparator3,
            this.导出数据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // 保存图片ToolStripMenuItem
            // 
            this.保存图片ToolStripMenuItem.Name = "保存图片ToolStripMenuItem";
            this.保存图片ToolStripMenuItem.Text = "保存图片";
            this.保存图片ToolStripMenuItem.Click += new System.EventHandler(this.保存图片ToolStripMenuItem_Click);
            // 
            // 设置颜色ToolStripMenuItem
            // 
            this.设置颜色ToolStripMenuItem.Name = "设置颜色ToolStripMenuItem";
            this.设置颜色ToolStripMenuItem.Text = "设置颜色";
            this.设置颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置颜色ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // 导出数据ToolStripMenuItem
            // 
            this.导出数据ToolStripMenuItem.Name = "导出数据ToolStripMenuItem";
            this.导出数据ToolStripMenuItem.Text = "导出数据";
            this.导出数据ToolStripMenuItem.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator4,
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "保存图片";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "设置颜色";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "导出数据";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator5,
            this.toolStripMenuItem4});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "保存图片";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "设置颜色";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "导出数据";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripSeparator7,
            this.toolStripMenuItem7});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "保存图片";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "设置颜色";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "导出数据";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripSeparator8,
            this.toolStripMenuItem10});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "保存图片";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Text = "设置颜色";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "导出数据";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // contextMenuStrip6
            // 
            this.contextMenuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripSeparator9,
            this.toolStripMenuItem13});
            this.contextMenuStrip6.Name = "contextMenuStrip6";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Text = "保存图片";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Text = "设置颜色";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "导出数据";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // zs_cs_wdt
            // 
            this.zs_cs_wdt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem17});
            this.zs_cs_wdt.Name = "zs_cs_wdt";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "保存图片";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // zs_nj_wdt
            // 
            this.zs_nj_wdt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem16});
            this.zs_nj_wdt.Name = "zs_nj_wdt";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "保存图片";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // zs_gonglv_wdt
            // 
            this.zs_gonglv_wdt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem18});
            this.zs_gonglv_wdt.Name = "zs_gonglv_wdt";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Text = "保存图片";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // dangwei_niuju
            // 
            this.dangwei_niuju.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem19});
            this.dangwei_niuju.Name = "dangwei_niuju";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Text = "保存图片";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // cm_zhuansu_jinqiyali
            // 
            this.cm_zhuansu_jinqiyali.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem21});
            this.cm_zhuansu_jinqiyali.Name = "cm_zhuansu_jinqiyali";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Text = "保存图片";
            // 
            // cm_youmenjiasudu
            // 
            this.cm_youmenjiasudu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem22});
            this.cm_youmenjiasudu.Name = "cm_youmenjiasudu";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Text = "保存图片";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DataShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 660);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tool_1);
            this.Name = "DataShow";
            this.Text = "CAN数据分析";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataShow_FormClosed);
            this.Load += new System.EventHandler(this.DataShow_Load);
            this.ResizeBegin += new System.EventHandler(this.DataShow_ResizeBegin);
            this.Resize += new System.EventHandler(this.DataShow_Resize);
            this.cm_youmenjiasudu.ResumeLayout(false);
            this.cm_zhuansu_jinqiyali.ResumeLayout(false);
            this.dangwei_niuju.ResumeLayout(false);
            this.zs_gonglv_wdt.ResumeLayout(false);
            this.zs_nj_wdt.ResumeLayout(false);
            this.zs_cs_wdt.ResumeLayout(false);
            this.contextMenuStrip6.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.转速_功率_无怠速.ResumeLayout(false);
            this.转速_功率透视图.ResumeLayout(false);
            this.档位扭矩.ResumeLayout(false);
            this.转速进气压力.ResumeLayout(false);
            this.转速_扭矩_无倒拖.ResumeLayout(false);
            this.转速_扭矩_无怠速.ResumeLayout(false);
            this.转速_扭矩透视图.ResumeLayout(false);
            this.转速车速_无倒拖.ResumeLayout(false);
            this.转速_车速_无怠速.ResumeLayout(false);
            this.转速_车速透视图.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.运行状态分布饼图.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.转速统计柱状图.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).EndInit();
            this.tabPage16.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tool_1.ResumeLayout(false);
            this.tool_1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
