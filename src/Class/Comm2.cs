/*
 * Turns a hashtable of numeric keys and integer counts into a cumulative table. It starts from the
 * smallest key and walks upward one key at a time, merging keys that are closer together than jc.
 * At each step it records the total count of all keys strictly below that step.
 */
using System;
using System.Collections;

namespace IxlaZo.Class
{
    public class Comm2
    {
        /// <summary>
        /// 计算挡位比例
        /// </summary>
        /// <param name="dangwei">某个档位的行驶总时长的统计表</param>
        /// <param name="jc">区间段数值,密度</param>
        public Hashtable JiSuanDangWei(Hashtable dangwei, decimal jc)
        {
            Hashtable DWBL = new Hashtable();
            decimal minxl = 1000;
            //取最少的段数
            foreach (DictionaryEntry de in dangwei)
            {
                if (minxl > Convert.ToDecimal(de.Key))
                {
                    minxl = Convert.ToDecimal(de.Key);
                }
            }
            GetLinJinXl(minxl, dangwei, jc, DWBL);
            return DWBL;
        }

        public void GetLinJinXl(decimal minxl, Hashtable dangwei, decimal jc, Hashtable DWBL)
        {
            decimal temp;

            foreach (DictionaryEntry de in dangwei)
            {
                temp = Convert.ToDecimal(de.Key);
                // minxl moves during this scan, so a run of keys each less than jc apart collapses
                // into one step.
                if (minxl < temp && minxl + jc > temp)
                {
                    minxl = temp;
                }
            }

            int bfb = 0;
            decimal temp2;
            foreach (DictionaryEntry de in dangwei)
            {
                temp2 = Convert.ToDecimal(de.Key);
                if (minxl > temp2)
                {
                    // Example: keys 10, 12, 20 with counts 5, 3, 2 and jc 5 give the entries 12→5
                    // and 20→8.
                    bfb += (int)de.Value;
                }
            }
            if (bfb != 0 && !DWBL.Contains(minxl))
            {
                DWBL.Add(minxl, bfb);
            }
            decimal mintemp = 1000;
            foreach (DictionaryEntry de in dangwei)
            {
                if (Convert.ToDecimal(de.Key) > minxl && mintemp > Convert.ToDecimal(de.Key))
                {
                    mintemp = Convert.ToDecimal(de.Key);
                }
            }
            // A value of 1000 means no larger key under 1000 exists, which ends the recursion.
            if (mintemp != 1000)
            {
                GetLinJinXl(mintemp, dangwei, jc, DWBL);
            }
        }
    }
}
