using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace IxlaZo.Class
{
    /// <summary>
    /// 项目类 用于存放各种对象和在转储周期统计算法中使用到的各种变量
    /// </summary>
    [Serializable]
    public class Project
    {

        //原始数据对象
        public DataTable OldData { get; set; }
        //原始数据对象2
        public DataTable OldData2 { get; set; }
        //统计数据
        public DataTable TjData { get; set; }
        //VP数据
        public DataTable VPData { get; set; }
        //加速度数据
        public Hashtable JiaSuDu { get; set; }
        //换挡次数
		public Hashtable HuanDangCishu { get; set; }

        //分表数据技术哈希表列表
        public List<DataTable> DataTableList { get; set; }
        /// <summary>
        /// 牛具档位转速数据，牛具档位转速统计数据集合
        /// </summary>
        public DataTable Niuju_ZhuansuData { get; set; }
        /// <summary>
        /// 牛具档位统计，牛具档位的最小档位和最大档位
        /// </summary>
        public DataTable Niuju_DangweiData { get; set; }
        /// <summary>
        /// 工况转速统计数据
        /// </summary>
        public DataTable gonglv_ZhuansuData { get; set; }
        /// <summary>
        /// 车档转速统计
        /// </summary>
        public DataTable Chesu_zhuansuData { get; set; }
        /// <summary>
        /// 油门档位转速概率统计
        /// </summary>
        public DataTable Youmen_JiaSuDuData { get; set; }
        /// <summary>
        /// 牛具档位对应的转速统计
        /// </summary>
        public DataTable Niuju_ZhuansuData_NDS { get; set; }
        /// <summary>
        /// 工况转速统计数据
        /// </summary>
        public DataTable gonglv_ZhuansuData_NDS { get; set; }
        /// <summary>
        /// 车速转速统计
        /// </summary>
        public DataTable Chesu_zhuansuData_NDS { get; set; }
		//车速转速 导档时候的数据统计
        public DataTable Chesu_zhuansuData_NDS_NDT { get; set; }
        //牛具档位对应转速 导档时候的数据统计
        public DataTable NiuJu_zhuansuData_NDS_NDT { get; set; }
        //转速概率统计
        public DataTable ZhuanSu_JinQiCount { get; set; }
        //他板次数统计
        public DataTable TaBanCount { get; set; }
        //含上坡牛具统计
        public DataTable HSQ_NiuJu { get; set; }
        //文档生成用的词库
        public CreateWord CLI { get; set; }
        // 急加速 统计
        public DataTable JiJiaSu { get; set; }
        // 城市百公里
        public DataTable CityHb { get; set; }
        public DataTable Zhuansu_Data { get; set; }
        public DataTable Chesu_Data { get; set; }
        public DataTable ShunshiYouHao { get; set; }
        public DataTable DangWeiFenBu { get; set; }
        //车速分布统计
        public DataTable ChesuShunShiYouHao { get; set; }
        //转速分布统计
        public DataTable ZhuansuShunShiYouHao { get; set; }
		//海报统计
		public DataTable HaiBaData { get; set; }

        /// <summary>
        /// Start and end of the vehicle run; EndDateTime below is the matching end.
        /// </summary>
        public DateTime BeginDateTime { get; set; }//车辆开始时间
        /// <summary>
        /// 参考牛具
        /// </summary>
        public int CanKaoNiuJu { get; set; }
        /// <summary>
        /// 最大牛具档位
        /// </summary>
        public int DangWeiCount { get; set; }
        /// <summary>
        /// 总的整周期油耗
        /// </summary>
        public double zyh { get; set; }
        /// <summary>
        /// 总的整周期累加油耗
        /// </summary>
        public double 累加油耗 { get; set; }
        /// <summary>
        /// 总的整周期累加里程
        /// </summary>
		 public double 累加里程 { get; set; }
        /// <summary>
        /// 总的整周期里程
        /// </summary>
        public double zlc { get; set; }
        /// <summary>
        /// 总的整周期时间
        /// </summary>
        public string zsj { get; set; }
        /// <summary>
        /// 档次上
        /// </summary>
        public int UpDang { get; set; }
        /// <summary>
        /// 档次下
        /// </summary>
        public int DownDang { get; set; }
        /// <summary>
        /// 频率
        /// </summary>
        public double PinLV { get; set; }
        /// <summary>
        /// 整车配置文件
        /// </summary>
        public string ZhengChePeiZhi { get; set; }
        /// <summary>
        /// Fuel meter and odometer readings at start and end of the run; distance or fuel used is
        /// the end minus the begin value, e.g. 1250.0 − 1000.0 = 250.0.
        /// </summary>
        public double Being_youhaobiao { get; set; }
        public double Being_lichengbiao { get; set; }
        public double End_youhaobiao { get; set; }
        public double End_lichengbiao { get; set; }

        public DateTime EndDateTime { get; set; }//车辆结束时间

        /// <summary>
        /// 最大转速
        /// </summary>
        public int zzhuansu { get; set; }
        //牛档时的最大转速
        public int zzhuansu_NDS { get; set; }
        //最大车速
        public int zchesu { get; set; }
        /// <summary>
        /// 停机时间
        /// </summary>
        public string tingji_sj { get; set; }
        /// <summary>
        /// 单档滑行时间
        /// </summary>
        public string ddhx_sj { get; set; }
        /// <summary>
        /// 扩档滑行时间
        /// </summary>
        public string kdhx_sj { get; set; }
        /// <summary>
        /// 怠速时间
        /// </summary>
        public string daisu_sj { get; set; }
        /// <summary>
        /// 急减速时间
        /// </summary>
        public string jjzs_sj { get; set; }
        /// <summary>
        /// 行驶时间
        /// </summary>
        public string xingshisj { get; set; }
        /// <summary>
        /// 发动机运行时间
        /// </summary>
        public string fdjyxsj { get; set; }
        /// <summary>
        /// 含上坡牛档时间
        /// </summary>
        public string hsq_sj { get; set; }
        /// <summary>
        /// 平均满载车速
        /// </summary>
        public string pjchesu { get; set; }
        /// <summary>
        /// 发动机工作平均车速
        /// </summary>
        public string fdjgz_pjchesu { get; set; }
        /// <summary>
        /// 平均转速
        /// </summary>
        public string pjzhuansu { get; set; }
        /// <summary>
        /// 平均油耗
        /// </summary>
        public string pjyh { get; set; }
        /// <summary>
        /// Several durations and averages are stored as preformatted strings, not numbers, so they
        /// cannot be summed without parsing.
        /// </summary>
        public string pjzhuansu_NDS { get; set; }
        //单挡滑行
        public double ddhx { get; set; }
        /// <summary>
        /// 扩档滑行
        /// </summary>
        public double kdhx { get; set; }
        /// <summary>
        /// 怠速
        /// </summary>
        public double daisu { get; set; }
        //急减速
        public double jjzs { get; set; }
        //停机
        public double tingj { get; set; }
        //怠速油耗
        public double daisu_youhao { get; set; }
        /// <summary>
        /// 起步加速油耗
        /// </summary>
        public double 起步加速油耗 { get; set; }
        /// <summary>
        /// 起步次数
        /// </summary>
        public double 起步次数 { get; set; }
        /// <summary>
        /// 起步里程
        /// </summary>
        public double 起步里程 { get; set; }
        //含上坡工况次数
        public int hsq_count { get; set; }
        //单挡滑行次数
        public int ddhx_count { get; set; }
        //扩档滑行次数
        public int kdhx_count { get; set; }
        //怠速次数
        public int daisu_count { get; set; }
        //急减速次数
        public int jjzs_count { get; set; }
        //停机次数
        public int tingji_count { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string CPH { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string CJH { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string FDJ { get; set; }
        /// <summary>
        /// Kept apart from BeginDateTime; nothing here ties the two together.
        /// </summary>
        public DateTime BeginDate { get; set; }
        /// <summary>
        /// 轮胎
        /// </summary>
        public double LunTai { get; set; }
        
        /// <summary>
        /// 变速箱
        /// </summary>
        public string BianSuXiang { get; set; }
        /// <summary>
        /// 桥速比
        /// </summary>
        public double QiaoSuBi { get; set; }
        

        /// <summary>
        /// Leaves every table and Hashtable null; callers must assign them before use.
        /// </summary>
        public Project()
        {

        }
    }
}
