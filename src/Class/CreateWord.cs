using System;


namespace IxlaZo.Class
{
    /// <summary>
    /// Every property is a string with no default and no check. Marked Serializable, so any added
    /// member must be serializable too.
    /// </summary>
    [Serializable]
    public class CreateWord
    {
        /// <summary>
        /// 车架号
        /// </summary>
        public string CJH { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string CPH { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string PP { get; set; }
        /// <summary>
        /// 目录号
        /// </summary>
        public string ML { get; set; }
        /// <summary>
        /// 路况
        /// </summary>
        public string Lukuang { get; set; }
        /// <summary>
        /// 吨位
        /// </summary>
        public string Dunwen { get; set; }
        /// <summary>
        /// 起点
        /// </summary>
        public string PoDao { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Des { get; set; }
        /// <summary>
        /// 随车人
        /// </summary>
        public string SuiCheRen { get; set; }
    }
}
