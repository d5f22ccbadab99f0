using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;

namespace IxlaZo.Class
{
    public class Comm
    {
        /// <summary>
        /// 设置服务代理
        /// </summary>
        public static void SetWebService(SoapHttpClientProtocol ws)
        {
            // The address comes from the settings. The largest call sends a 512000-byte upload
            // chunk (about 683 KB once base64-encoded), which the 100 s default can cut off on a
            // slow link, so every proxy waits up to 10 minutes.
            ws.Timeout = 600000;
        }

        /// <summary>
        /// 读取数据文件（DataSet XML）的第一个表
        /// </summary>
        public static DataTable GetSingleFromFile(string FileNames)
        {
            return Comm3.GetXmlData(FileNames);
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        public static bool IsNum(string str)
        {
            // Only plain digits with an optional minus sign and decimal point pass, so the text
            // can go straight into a RowFilter expression or int/decimal.Parse.
            return Regex.IsMatch(str, @"^-?[0-9]+(\.[0-9]+)?$");
        }

        /// <summary>
        /// 去掉空行
        /// </summary>
        public static void ClaerNullRows(DataTable dt)
        {
            if (dt == null)
            {
                return;
            }
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                bool isnull = true;
                foreach (DataColumn dc in dt.Columns)
                {
                    if (dt.Rows[i][dc].ToString().Trim() != "")
                    {
                        isnull = false;
                        break;
                    }
                }
                if (isnull)
                {
                    dt.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 文件大小（B、KB、MB）
        /// </summary>
        public static string ConvertKMB(long size)
        {
            if (size < 1024)
            {
                return size + "B";
            }
            if (size < 1024 * 1024)
            {
                return (size / 1024.0).ToString("0.00") + "KB";
            }
            return (size / 1024.0 / 1024.0).ToString("0.00") + "MB";
        }

        /// <summary>
        /// 从source的sourceIndex处起复制，直到填满target
        /// </summary>
        public static void CopyArray(byte[] source, byte[] target, long sourceIndex, long targetIndex)
        {
            Array.Copy(source, sourceIndex, target, targetIndex, target.Length - targetIndex);
        }

        /// <summary>
        /// 取得上传文件夹的编号
        /// </summary>
        public static string GetListNo()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// 序列化工程
        /// </summary>
        public static void SerializeHash(object obj, string FileNames)
        {
            using (FileStream fs = new FileStream(FileNames, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 反序列化工程
        /// </summary>
        public static object UnSerializeHash(string FileNames)
        {
            using (FileStream fs = new FileStream(FileNames, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(fs);
            }
        }

        /// <summary>
        /// 创建样本数据表（28列）
        /// </summary>
        public static DataTable CreateOldData(DataTable dt)
        {
            // ReadUNFile fills the columns by position: a saved tmpe.dat in this order, and the
            // wider export fills 0-17 in place and 18-26 from its own columns, leaving 27
            // (加速度, which SetFileValue computes) at 0. Numeric columns are typed so that the
            // grid filter compares numbers.
            string[] names = { "日期", "时间", "车速", "转速", "扭矩", "功率", "踏板", "油耗", "里程", "海拔",
                "档位", "瞬时油耗", "进气压力", "圆整车速", "圆整转速", "圆整扭矩", "圆整功率", "圆整踏板",
                "进气温度", "冷却液温度", "机油压力", "燃油液位", "缓速器扭矩", "离合", "制动", "巡航", "电池电压", "加速度" };
            string[] types = { "System.DateTime", "System.Double", "System.Int32", "System.Int32", "System.Int32", "System.Int32", "System.Double", "System.Double", "System.Double", "System.Double",
                "System.Int32", "System.Double", "System.Double", "System.Int32", "System.Int32", "System.Int32", "System.Int32", "System.Int32",
                "System.Double", "System.Double", "System.Double", "System.Double", "System.Double", "System.Int32", "System.Int32", "System.Int32", "System.Double", "System.Double" };
            for (int i = 0; i < names.Length; i++)
            {
                dt.Columns.Add(new DataColumn(names[i], Type.GetType(types[i])));
            }
            return dt;
        }

        /// <summary>
        /// 创建急加速表
        /// </summary>
        public static DataTable CreateJiJiaSuData(DataTable dt)
        {
            dt.Columns.Add(new DataColumn("起始时间", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("起始行", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("结束行", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("时长", Type.GetType("System.Double")));
            return dt;
        }
    }
}
