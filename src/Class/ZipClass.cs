/*
 * Static helpers for ZIP archives built on SharpZipLib, plus WMI lookups of hardware identifiers.
 * The compressing methods write one file under a fixed entry name, every top-level file of a
 * folder, or a given list of files; the list version reports how many it wrote instead of
 * throwing. The extracting methods walk the entries of an archive in order, writing each file
 * under a target prefix after checking that it stays inside the target folder, or returning the
 * bytes of one named entry. The hardware methods query a WMI class and keep the value from the
 * last instance found.
 */
using System;
using System.Windows.Forms;

namespace IxlaZo.Class
{
    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Checksum;
    using System.IO;
    using System.Management;
    public class ZipClass
    {
        #region 单个档压缩和解压缩

        /// <summary>
        /// Compresses one file into a single entry named ZippedFile, so the source name is not
        /// kept. The first block is read before the loop, and the loop runs until the total read
        /// reaches the file length: with BlockSize 4096 and a 10,000-byte file the reads are 4096,
        /// 4096 and 1808 bytes. BlockSize must be at least 1, or a non-empty file never reaches its
        /// length. An empty file gives an empty entry.
        /// </summary>
        public static void ZipFile(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize)
        {
            //如果文件没有找到，则报错
            if (!File.Exists(FileToZip))
                throw new System.IO.FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");

            FileStream StreamToZip = new FileStream(FileToZip, FileMode.Open, FileAccess.Read);
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(ZipedFile));
            ZipStream.PutNextEntry(new ZipEntry("ZippedFile"));
            ZipStream.SetLevel(CompressionLevel);
            byte[] buffer = new byte[BlockSize];
            int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);
            ZipStream.Write(buffer, 0, sizeRead);
            try
            {
                while (sizeRead < StreamToZip.Length)
                {
                    int sizeRead1 = StreamToZip.Read(buffer, 0, buffer.Length);
                    ZipStream.Write(buffer, 0, sizeRead1);
                    sizeRead += sizeRead1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Finish writes the archive's central directory, which must happen before the
            // underlying file is closed.
            ZipStream.Finish();
            ZipStream.Close();
            StreamToZip.Close();
        }

        
        /// <summary>
        /// Same as the four-argument overload, except that a non-blank pw encrypts the entry; a
        /// null, empty or whitespace-only pw writes an unencrypted archive.
        /// </summary>
        public static void ZipFile(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize,string pw)
        {
            //如果文件没有找到，则报错
            if (!File.Exists(FileToZip))
                throw new System.IO.FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");

            FileStream StreamToZip = new FileStream(FileToZip, FileMode.Open, FileAccess.Read);
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(ZipedFile));
            // The password is set before PutNextEntry so that it applies to the entry that
            // follows.
            if (pw != null && pw.Trim().Length > 0)
            {
                ZipStream.Password = pw;
            }
            ZipStream.PutNextEntry(new ZipEntry("ZippedFile"));
            ZipStream.SetLevel(CompressionLevel);
            byte[] buffer = new byte[BlockSize];
            int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);
            ZipStream.Write(buffer, 0, sizeRead);
            try
            {
                while (sizeRead < StreamToZip.Length)
                {
                    int sizeRead1 = StreamToZip.Read(buffer, 0, buffer.Length);
                    ZipStream.Write(buffer, 0, sizeRead1);
                    sizeRead += sizeRead1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            ZipStream.Finish();
            ZipStream.Close();
            StreamToZip.Close();
        }


        /// <summary>
        /// 档压缩
        /// </summary>
        /// <param name="args"></param>
        public static void ZipFileMain(string[] args)
        {
            // args[0] is a folder whose top-level files, not those in subfolders, are added, and
            // args[1] is the archive to create. Each entry is named with the path exactly as
            // Directory.GetFiles returns it, so an absolute args[0] stores full folder paths
            // inside the archive.
            string[] filenames = Directory.GetFiles(args[0]);
            //Crc32 crc 32
            Crc32 crc32 = new Crc32();
            //输出类
            ZipOutputStream zoutput = new ZipOutputStream(File.Create(args[1]));
            FileStream fso = null;
            try
            {
                //压缩比率
                zoutput.SetLevel(6);
                foreach (string filename in filenames)
                {
                    //文件流
                    fso = File.OpenRead(filename);
                    //读取2进制流
                    byte[] buffer = new byte[fso.Length];
                    // Each file is read whole into memory so that its size and CRC can be set on
                    // the entry before PutNextEntry writes the entry header.
                    fso.Read(buffer, 0, buffer.Length);
                    //实例化一个zip对象
                    ZipEntry entry = new ZipEntry(filename);
                    entry.DateTime = DateTime.Now;
                    entry.Size = fso.Length;
                    fso.Close();

                    crc32.Reset();
                    crc32.Update(buffer);
                    entry.Crc = crc32.Value;

                    zoutput.PutNextEntry(entry);
                    zoutput.Write(buffer, 0, buffer.Length);
                }
                zoutput.Finish();
            }
            finally
            {
                if (fso != null)
                {
                    fso.Close();
                }
                zoutput.Close();
            }
        }

        /// <summary>
        /// Writes srcFiles into zipFileName and returns how many were added. Any exception,
        /// including a missing file, is shown in a message box titled EOL and stops the loop, so a
        /// result smaller than srcFiles.Length marks a partial archive, which the finally block
        /// still finishes and closes. Entries take the bare file name, so two sources with one name
        /// in different folders give two entries with the same name.
        /// </summary>
        public static int ZipMultiFile(string zipFileName, string[] srcFiles, string folderName, string password, CompressLevel level)
        {
            int count = 0;

            ZipOutputStream zos = null;
            FileStream fs = null;
            try
            {
                Crc32 crc32 = new Crc32();
                zos = new ZipOutputStream(File.Create(zipFileName));
                // The enum value goes straight to SharpZipLib as a level, from 0 for Store to 9
                // for Best.
                zos.SetLevel(Convert.ToInt32(level));

                if (password != null && password.Trim().Length > 0)
                {
                    zos.Password = password;
                }

                foreach (string srcFile in srcFiles)
                {
                    if (!File.Exists(srcFile))
                    {
                        throw new FileNotFoundException(srcFile);
                    }

                    fs = File.OpenRead(srcFile);

                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    fs.Close();

                    crc32.Reset();
                    crc32.Update(buffer);
                    
                    // Path.Combine with an empty first part returns the file name unchanged, so
                    // C:\data\a.txt is stored as a.txt.
                    ZipEntry entry = new ZipEntry(Path.Combine("", Path.GetFileName(srcFile)));
                    entry.DateTime = DateTime.Now;
                    entry.Size = buffer.Length;
                    entry.Crc = crc32.Value;
                    

                    zos.PutNextEntry(entry);
                    zos.Write(buffer, 0, buffer.Length);

                    count++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EOL");
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
                if (zos != null)
                {
                    zos.Finish();
                    zos.Close();
                }
            }

            return count;
        }


        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="args">[0]压缩文件名 [1]解压缩后的路径</param>
        /// <param name="Password">密码</param>
        public static void UnZip(string[] args,string Password)
        {
            // args[0] is the archive and args[1] a prefix that entry names are appended to without
            // a separator, so it should end with one: with C:\out\ and entry a/b.txt the file goes
            // to C:\out\a/b.txt. The archive is opened outside the try block, so a missing archive
            // throws with nothing to close.
            ZipInputStream zis = new ZipInputStream(File.OpenRead(args[0]));
            FileStream streamWriter = null;
            try
            {
                // The password must be set before GetNextEntry so that encrypted entries are
                // decrypted as they are read.
                zis.Password = Password;
                ZipEntry theEntry;

                while ((theEntry = zis.GetNextEntry()) != null)
                {
                    //文件路径
                    string directoryName = Path.GetDirectoryName(args[1]);
                    string fileName = Path.GetFileName(theEntry.Name);
                    Directory.CreateDirectory(directoryName);

                    // Entries with an empty file name, such as folder entries ending in a slash,
                    // are skipped, as are entries whose full path resolves outside the target
                    // folder, e.g. ..\x.txt.
                    if (fileName != String.Empty && IsInsideFolder(directoryName, args[1] + theEntry.Name))
                    {
                        // An entry in a subfolder needs that folder first.
                        Directory.CreateDirectory(Path.GetDirectoryName(args[1] + theEntry.Name));
                        streamWriter = File.Create(args[1] + theEntry.Name);

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Reads in 2048-byte chunks until Read returns 0 at the end of the
                            // current entry.
                            size = zis.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                zis.Close();
            }
        }

        /// <summary>
        /// Both paths are made absolute, and a trailing separator is added to the folder so that
        /// C:\out does not also match C:\output\x.txt; case is ignored in the comparison.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the uncompressed bytes of the entry whose file name, without its folder and
        /// surrounding spaces, equals Ls_FN. Every entry is scanned, so when several match, the
        /// last one wins; when none matches, the result is a one-byte array holding 0. Ls_FN must
        /// not be null, since Trim is called on it.
        /// </summary>
        public static byte[] UnZipXFile(string zipFileName, string Password,string Ls_FN)
        {
            ZipInputStream zis = new ZipInputStream(File.OpenRead(zipFileName));
            byte[] b=new byte[1];
            try
            {
                zis.Password = Password;
                ZipEntry theEntry;
                while ((theEntry = zis.GetNextEntry()) != null)
                {
                    string fileName = Path.GetFileName(theEntry.Name);
                    if (fileName != String.Empty && Ls_FN.Trim() == fileName.Trim())
                    {
                        // The entry is read to its end: its size may be unknown until then, and
                        // one Read call may return less than the whole entry.
                        MemoryStream ms = new MemoryStream();
                        zis.CopyTo(ms);
                        b = ms.ToArray();
                    }
                }
            }
            finally
            {
                zis.Close();
            }
            return b;
        }
        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="args">[0]压缩文件名 [1]解压缩后的路径</param>
        public static void UnZip(string[] args)
        {
            // Same extraction as the password overload, for unencrypted archives; here the archive
            // is opened inside the try block, so zis may still be null when the finally block
            // runs.
            ZipInputStream zis = null;
            FileStream streamWriter = null;
            try
            {
                zis = new ZipInputStream(File.OpenRead(args[0]));

                ZipEntry theEntry;

                while ((theEntry = zis.GetNextEntry()) != null)
                {
                    //文件路径
                    string directoryName = Path.GetDirectoryName(args[1]);
                    string fileName = Path.GetFileName(theEntry.Name);
                    Directory.CreateDirectory(directoryName);

                    if (fileName != String.Empty && IsInsideFolder(directoryName, args[1] + theEntry.Name))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(args[1] + theEntry.Name));
                        streamWriter = File.Create(args[1] + theEntry.Name);

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = zis.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
            }
            finally
            {
                // A failure is left to the caller, with the archive and the file being written closed.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                if (zis != null)
                {
                    zis.Close();
                }
            }
        }

        #endregion


        /// <summary>
        /// Store writes entries without compression and Best uses the highest level.
        /// </summary>
        public enum CompressLevel
        {
            Store = 0,
            Level1 = 1,
            Level2 = 2,
            Level3 = 3,
            Level4 = 4,
            Level5 = 5,
            Level6 = 6,
            Level7 = 7,
            Level8 = 8,
            Best = 9
        }


        #region 取硬件信息

        ///<summary>
        ///取cpu基本信息
        ///</summary>
        ///<returns></returns>
        public static string GetCupInfo()
        {
            // Queries the WMI class Win32_Processor; with several processors the ProcessorId of
            // the last one enumerated is returned, and with none the result is empty.
            string cpuInfo = "";
            ManagementClass cimobject = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = cimobject.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
            }

            return cpuInfo;
        }


        /// <summary>
        /// 取硬盘信息
        /// </summary>
        /// <returns></returns>        
        public static string GetDiskInfo()
        {
        
                // Returns the Model of the last disk drive WMI enumerates, or an empty string when
                // there is none; unlike GetDiskID, it lets WMI errors reach the caller.
                string HDid = "";
                ManagementClass cimobject = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    HDid = (string)mo.Properties["Model"].Value;
                }
                return HDid;
           
        }

        /// <summary>
        /// 取网卡信息
        /// </summary>
        /// <returns></returns>
        public static string[] GetMacInfo()
        {
            
                // The adapters are enumerated twice: the first pass counts those with IPEnabled
                // true to size the array, and the second fills it with their MacAddress values.
                string[] MacAdd;
                ManagementClass cimobject = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = cimobject.GetInstances();
                int count = 0;
                foreach (ManagementObject mo in moc)
                {
                    if ((Boolean)mo["IPEnabled"])
                    {
                        count++;
                        mo.Dispose();
                    }
                }
                MacAdd = new string[count];
                count = 0;
                foreach (ManagementObject mo in moc)
                {
                    if ((Boolean)mo["IPEnabled"])
                    {
                        MacAdd[count] = mo["MacAddress"].ToString();
                        count++;
                        mo.Dispose();
                    }
                }
                return MacAdd;                        
        }

        /// <summary> 
        /// 取得机器的硬盘型号 
        /// </summary> 
        public static string GetDiskID()
        {
            // Same lookup as GetDiskInfo, but any failure returns the text unknow instead of
            // throwing.
            try
            {
                string strHardDiskID;
                ManagementClass cimobject1 = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc1 = cimobject1.GetInstances();
                strHardDiskID = "";
                foreach (ManagementObject mo in moc1)
                {
                    strHardDiskID = (string)mo.Properties["Model"].Value;
                }
                moc1 = null;
                cimobject1 = null;

                return strHardDiskID;
            }
            catch
            {
                return "unknow";
            }
        }

        #endregion
    }
}
