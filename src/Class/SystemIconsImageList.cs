/*
 * Builds image lists of shell icons for files and folders, fetched through the Win32 SHGetFileInfo
 * call and cached under a key derived from each path. GetIconIndex turns a path into a key: its
 * extension, a fixed folder or drive key, or the whole file name for .exe and .lnk files. If that
 * key is already stored, GetIconIndex returns its index; otherwise it fetches the small and large
 * icons and appends one to each list. Because the two lists grow in step, one index serves a
 * small-icon view and a large-icon view alike. Dispose releases the two lists.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace IxlaZo.Class
{
    public class SystemIconsImageList : IDisposable
    {
        /// <summary>
        /// Fills SHFILEINFO for a path; with SHGFI_ICON its hIcon field receives an icon handle,
        /// and with SHGFI_USEFILEATTRIBUTES the shell goes by the name and the given attributes
        /// without opening the file itself.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);

        private const uint SHGFI_ICON = 0x000000100;     // get icon
        /// <summary>
        /// Its value is zero, so OR-ing it into the flags changes nothing; it is the absence of
        /// SHGFI_SMALLICON that yields the large size.
        /// </summary>
        private const uint SHGFI_LARGEICON = 0x000000000; // get large icon
        private const uint SHGFI_SMALLICON = 0x000000001; // get small icon  
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;

        /// <summary>
        /// The sequential layout and the inline strings of 260 and 80 characters mirror the native
        /// structure, so Marshal.SizeOf gives the size the shell expects in cbSizeFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// GetIconIndex fills the small and large lists together under the same keys.
        /// </summary>
        private ImageList _smallImageList, _largeImageList,_NormalImageList;

        private bool _disposed;

        /// <summary>
        /// Small icons use the system small-icon size and large icons the standard icon size, both
        /// at 32-bit colour depth so alpha edges are kept.
        /// </summary>
        public SystemIconsImageList()
        {
            _smallImageList = new ImageList();
            _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            _smallImageList.ImageSize = SystemInformation.SmallIconSize;
            _largeImageList = new ImageList();
            _largeImageList.ColorDepth = ColorDepth.Depth32Bit;
            _largeImageList.ImageSize = SystemInformation.IconSize;
            _NormalImageList = new ImageList();
        }

        /// <summary>
        /// The image lists are disposed only on the Dispose path, because from the finalizer they
        /// may already have been finalized; the flag makes a second call do nothing.
        /// </summary>
        private void CleanUp(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _smallImageList.Dispose();
                    _largeImageList.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            CleanUp(true);
            // SuppressFinalize stops the finalizer from running once cleanup is done.
            GC.SuppressFinalize(this);
        }

        ~SystemIconsImageList()
        {
            CleanUp(false);
        }

        //静态属性方法
        public ImageList SmallIconsImageList
        {
            get { return _smallImageList; }
        }

        public ImageList LargeIconsImageList
        {
            get { return _largeImageList; }
        }

        public ImageList NormalIconsImageList
        {
            get { return _NormalImageList; }
        }
        /// <summary>
        /// Counts the small list, which matches the large list as long as icons are added in pairs.
        /// </summary>
        public int Count
        {
            get { return _smallImageList.Images.Count; }
        }

        /// <summary>
        /// 以文件名取得关联的图标
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        /// 说明：开始时以后缀名检索文件列表中的图标，找到就返回关联的图标，找不到则返回默认图标
        public int GetIconIndex(string FileName)
        {
            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                //获得文件后缀名
                FileInfo fi;
                string strExtension = "";
                // The key decides which paths share an icon: all files with one extension share
                // one entry, while subfolders, drive roots and files without an extension each map
                // to a fixed key.
                if (FileName != "")
                {
                    fi = new FileInfo(FileName);
                    strExtension = fi.Extension;
                    if (string.IsNullOrEmpty(strExtension))
                    {
                        // With no extension, a path whose Directory attribute bit is set is
                        // treated as a folder; a folder with a parent gets the folder key, and a
                        // drive root gets a separate key.
                        if ((fi.Attributes & FileAttributes.Directory) > 0)//扩展名为空且是一个目录
                        {
                            DirectoryInfo dir = new DirectoryInfo(FileName);
                            //如果是子目录,则继续获取文件图标
                            if (dir.Parent != null)//不是根目录
                            {
                                strExtension = "5EEB255733234c4dBECF9A128E896A1E";//文件夹
                            }
                            //如果是根目录
                            else
                                strExtension = "45EB255733234c4dBECF9A128E896A1E";//文件夹

                        }
                        else strExtension = "F9EB930C78D2477c80A51945D505E9C4" + "";//首字符最好是随机生成的一段字符如U49SE34 ".000";

                    }
                    //判断是否是快捷方式
                    else if (strExtension.Equals(".exe", StringComparison.InvariantCultureIgnoreCase)
                        || strExtension.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The full file name is the key for .exe and .lnk files, so each one is
                        // cached separately; two shortcuts a.lnk and b.lnk get two entries.
                        strExtension = fi.Name;
                    }

                }
                else
                    strExtension = "F9EB930C78D2477c80A51945D505E9C4" + "";//首字符最好是随机生成的一段字符如U49SE34 ".000";
                /*
                 * 在转换图标之前，先进行查找，看是否有这个扩展名的图标在ImageList中
                 * 如果是，则直接返回该扩展名的图标的索引，否则，ImageList中增加一个图标
                 */
                if (_smallImageList.Images.ContainsKey(strExtension))
                    return _smallImageList.Images.IndexOfKey(strExtension);

                // A subfolder is queried by its real path without SHGFI_USEFILEATTRIBUTES, so the
                // shell returns that folder's own icon; all other keys are resolved from the name
                // and attributes alone.
                if (strExtension == "5EEB255733234c4dBECF9A128E896A1E")
                    SHGetFileInfo(FileName, 0,
                                     ref shinfo,
                                     (uint)Marshal.SizeOf(shinfo),
                                      SHGFI_SMALLICON | SHGFI_ICON
                                     );
                else
                    SHGetFileInfo(FileName, 0,
                                  ref shinfo,
                                  (uint)Marshal.SizeOf(shinfo),
                                   SHGFI_USEFILEATTRIBUTES | SHGFI_SMALLICON | SHGFI_ICON);




                // The icon wraps the shell handle, and adding it under the key lets the next call
                // with the same key return from the cache above.
                Icon icon = Icon.FromHandle(shinfo.hIcon);
                _smallImageList.Images.Add(strExtension, icon);
                // The second query drops SHGFI_SMALLICON to get the large icon for the same path,
                // reusing the same structure.
                if (strExtension == "5EEB255733234c4dBECF9A128E896A1E")
                    SHGetFileInfo(FileName, 0,
                                     ref shinfo,
                                     (uint)Marshal.SizeOf(shinfo),
                                      SHGFI_ICON
                                     );
                else
                    SHGetFileInfo(FileName, 0,
                                  ref shinfo,
                                  (uint)Marshal.SizeOf(shinfo),
                                   SHGFI_USEFILEATTRIBUTES | SHGFI_ICON | SHGFI_LARGEICON);

                Icon iconLarge = Icon.FromHandle(shinfo.hIcon);
                _largeImageList.Images.Add(strExtension, iconLarge);
                // The new entry is last, so its index is Count minus one; a list that held 4 icons
                // returns 4, the same position the large list has just filled.
                return _smallImageList.Images.Count - 1;
            }
            catch (StackOverflowException ex)
            {
                MessageBox.Show("错误" + ex.Message, "CM");
                throw;
            }
            
    }

        /// <summary>
        /// Does the same lookup as the other overload, but a drive root gets a key chosen by drive
        /// type, so fixed, removable and CD-ROM roots each cache their own icon.
        /// </summary>
        public int GetIconIndex(string FileName, DriveType DriverType)
        {
            SHFILEINFO shinfo = new SHFILEINFO();
            //获得文件后缀名
            FileInfo fi;
            string strExtension = "";
            if (FileName != "")
            {
                fi = new FileInfo(FileName);
                strExtension = fi.Extension;
                if (string.IsNullOrEmpty(strExtension))
                {
                    if ((fi.Attributes & FileAttributes.Directory) > 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(FileName);
                        //如果是子目录,则继续获取文件图标
                        if (dir.Parent != null)
                        {
                            strExtension = "5EEB255733234c4dBECF9A128E896A1E";
                        }
                        //如果是根目录
                        else if (DriverType == DriveType.Fixed)
                            strExtension = "45EB255733234c4dBECF9A128E896A1E";
                        else if (DriverType == DriveType.Removable)
                            strExtension = "46EB255733234c4dBECF9A128E896A1E";
                        else if (DriverType == DriveType.CDRom)
                            strExtension = "47EB255733234c4dBECF9A128E896A1E";


                    }
                    else strExtension = "F9EB930C78D2477c80A51945D505E9C4" + "";//首字符最好是随机生成的一段字符如U49SE34 ".000";

                }
                //判断是否是快捷方式
                else if (strExtension.Equals(".exe", StringComparison.InvariantCultureIgnoreCase)
                    || strExtension.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    strExtension = fi.Name;
                }

            }
            else
                strExtension = "F9EB930C78D2477c80A51945D505E9C4" + "";//首字符最好是随机生成的一段字符如U49SE34 ".000";
            /*
             * 在转换图标之前，先进行查找，看是否有这个扩展名的图标在ImageList中
             * 如果是，则直接返回该扩展名的图标的索引，否则，ImageList中增加一个图标
             */
            if (_smallImageList.Images.ContainsKey(strExtension))
                return _smallImageList.Images.IndexOfKey(strExtension);

            if (strExtension == "5EEB255733234c4dBECF9A128E896A1E")
                SHGetFileInfo(FileName, 0,
                                 ref shinfo,
                                 (uint)Marshal.SizeOf(shinfo),
                                  SHGFI_SMALLICON | SHGFI_ICON
                                 );
            else
                SHGetFileInfo(FileName, 0,
                              ref shinfo,
                              (uint)Marshal.SizeOf(shinfo),
                               SHGFI_USEFILEATTRIBUTES | SHGFI_SMALLICON | SHGFI_ICON);

            Icon icon;
            try
            {
                // When the handle is not a usable icon, Icon.FromHandle throws ArgumentException;
                // it is rethrown with the file name in the message and the original as the inner
                // exception.
                icon = Icon.FromHandle(shinfo.hIcon);
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException(

                string.Format("File \"{0}\" doesn not exist!", FileName), ex
                
          );
            }
           
            _smallImageList.Images.Add(strExtension, icon);
            if (strExtension == "5EEB255733234c4dBECF9A128E896A1E")
                SHGetFileInfo(FileName, 0,
                                 ref shinfo,
                                 (uint)Marshal.SizeOf(shinfo),
                                  SHGFI_ICON
                                 );
            else
                SHGetFileInfo(FileName, 0,
                              ref shinfo,
                              (uint)Marshal.SizeOf(shinfo),
                               SHGFI_USEFILEATTRIBUTES | SHGFI_ICON | SHGFI_LARGEICON);


            Icon iconLarge = Icon.FromHandle(shinfo.hIcon);
            _largeImageList.Images.Add(strExtension, iconLarge);
            return _smallImageList.Images.Count - 1;
        }
    }
}
