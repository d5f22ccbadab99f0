/*
 * Wraps the Win32 private-profile functions to read and write string and integer values in an INI
 * file by section and key; every call names the file, so an instance holds no state.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace IxlaZo.Class
{
    class ini
    {
        #region 与API相关的声明
        [DllImport("kernel32")]   //返回0表示失败，非0为成功
        private static extern long WritePrivateProfileString(string section,string key,string val,string filePath);
        [DllImport("kernel32")]   //返回读到的整数值
        private static extern int GetPrivateProfileInt(string section,string key,int val,string filePath);
        [DllImport("kernel32")]   //返回取得字符串缓冲区的长度
        private static extern int GetPrivateProfileString(string section,string key,string def,StringBuilder retVal,int size,string filePath);
        #endregion

        #region 读写INI文件的函数

        //读写字符串
        public void setProfile(string section,string key,string val,string filePath)
        {

            WritePrivateProfileString(section,key,val,filePath);   //写INI文件
        }

        //读写整型
        public void setValInt(string section,string key,int val,string filePath)
        {
            // Integers are stored as their decimal text, which GetValInt can read back.
            WritePrivateProfileString(section,key,val.ToString(),filePath);   //写INI文件
        }
        #endregion

        /// <summary>
        /// Reads into a 512-character buffer, so a longer value comes back cut short; if the key is
        /// missing, def is returned.
        /// </summary>
        public string GetValString(string section,string key,string def,string filePath)
        {
            StringBuilder temp=new  StringBuilder(512);
            GetPrivateProfileString(section,key,def,temp,512,filePath);
            return temp.ToString();
        }
        public int GetValInt(string section,string key,int def,string filePath)
        {
            // Returns def when the key is absent.
            return GetPrivateProfileInt(section,key,def,filePath);
        }
    }
}
