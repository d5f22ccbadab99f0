// Stand-in for the company's three SOAP web services that IxlaZo calls (IxlaZo.Service.Service,
// IxlaZo.IM.IMCMService and IxlaZo.GPSService.Service), which cannot be had here. It answers
// SOAP 1.1 on http://127.0.0.1:<port>/ (any path; the method is told by the body element) and does
// the work on a SQLite file whose tables SoapServer.sql creates.
//   mono SoapServer.exe [port, default 8731] [database file, default SoapServer.db beside the exe]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

namespace SoapServer
{
    [XmlType(Namespace = Program.Tns)]
    public class ecuinfo
    {
        public string fdjh;
        public string ecuid;
        public string qrinfo;
    }

    [XmlType(Namespace = Program.Tns)]
    public class Bxk
    {
        public string bxkid;
        public string fdjh;
    }

    static class Program
    {
        public const string Tns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static SqliteConnection db;

        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string file = args.Length > 1 ? args[1] : Path.Combine(dir, "SoapServer.db");
            db = new SqliteConnection("Data Source=" + file);
            db.Open();
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(Path.Combine(dir, "SoapServer.sql"));
                cmd.ExecuteNonQuery();
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SoapServer on http://127.0.0.1:" + port + "/ with " + file);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string method = "", fault = null;
            object result = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("soap", SoapNs);
                XmlNode call = doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
                method = call.LocalName;
                Dictionary<string, string> p = new Dictionary<string, string>();
                foreach (XmlNode e in call.SelectNodes("*"))
                {
                    p[e.LocalName] = e.InnerText;
                }
                result = Call(method, p);
            }
            catch (Exception ex)
            {
                fault = ex.Message;
            }
            Console.WriteLine(method + (fault == null ? "" : ": " + fault));

            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                if (fault != null)
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", fault);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement(method + "Response", Tns);
                    if (result != null)
                    {
                        XmlRootAttribute root = new XmlRootAttribute(method + "Result") { Namespace = Tns };
                        new XmlSerializer(result.GetType(), root).Serialize(w, result);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            ctx.Response.StatusCode = fault == null ? 200 : 500;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = ms.Length;
            ctx.Response.OutputStream.Write(ms.GetBuffer(), 0, (int)ms.Length);
            ctx.Response.Close();
        }

        static object Call(string method, Dictionary<string, string> p)
        {
            switch (method)
            {
                case "update_allinfo":
                    CheckKey(p);
                    using (SqliteCommand cmd = Translate(p["sql"]))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    return null;
                case "get_all_info":
                case "get_all_infoPW":
                case "get_all_infoPW08":
                    CheckKey(p);
                    return Query(p["sql"], p["table"]);
                case "get_all_infovalues":
                case "get_all_infovalues08":
                    {
                        CheckKey(p);
                        DataTable dt = Query(p["sql"], "tab").Tables[0];
                        return dt.Rows.Count > 0 ? dt.Rows[0][p["column"]].ToString() : "";
                    }
                case "get_all_infoPW10018":
                    return Query(p["sql"], "Table");
                case "FileFolder_insert":
                    FileFolderInsert(p);
                    return null;
                case "GetqrInfo":
                    {
                        DataTable dt = Select("select fdjh, ecuid, qrinfo from t_ecuqrinfo where fdjh=@v", Arg(p, "fdjh"));
                        if (dt.Rows.Count == 0) return null;
                        return new ecuinfo { fdjh = dt.Rows[0][0].ToString(), ecuid = dt.Rows[0][1].ToString(), qrinfo = dt.Rows[0][2].ToString() };
                    }
                case "getbxkinfo":
                    {
                        DataTable dt = Select("select bxkid, fdjh from t_bxk where bxkid=@v", Arg(p, "bxkid"));
                        if (dt.Rows.Count == 0) return null;
                        return new Bxk { bxkid = dt.Rows[0][0].ToString(), fdjh = dt.Rows[0][1].ToString() };
                    }
            }
            throw new Exception("No method " + method);
        }

        // The same key as IxlaZo.Class.Comm3.Suanfa(num).
        static void CheckKey(Dictionary<string, string> p)
        {
            int num = int.Parse(p["num"]);
            if (int.Parse(p["key"]) != (65521 * (num + 1501) ^ num))
            {
                throw new Exception("Key refused");
            }
        }

        static string Arg(Dictionary<string, string> p, string name)
        {
            string v;
            return p.TryGetValue(name, out v) ? v : null;
        }

        // Number 0 adds the folder's row to t_File_CM; numbers 1, 2, ... store the file's chunks.
        static void FileFolderInsert(Dictionary<string, string> p)
        {
            using (SqliteCommand cmd = db.CreateCommand())
            {
                int no = int.Parse(p["no"]);
                if (no == 0)
                {
                    cmd.CommandText = "insert into t_File_CM (folder, ext, ver, username, filesize, filetime, oper, opdate, peizhi) values (@folder, @ext, @ver, @user, @size, @time, @oper, datetime('now','localtime'), @description)";
                }
                else
                {
                    cmd.CommandText = "insert into t_fdb (folder, ext, ver, no, username, filesize, filetime, oper, opdate, isfg, data) values (@folder, @ext, @ver, @no, @user, @size, @time, @oper, datetime('now','localtime'), 0, @bytes)";
                }
                cmd.Parameters.AddWithValue("@folder", Arg(p, "folder"));
                cmd.Parameters.AddWithValue("@ext", Arg(p, "ext"));
                cmd.Parameters.AddWithValue("@ver", int.Parse(p["ver"]));
                cmd.Parameters.AddWithValue("@no", no);
                cmd.Parameters.AddWithValue("@user", Arg(p, "user"));
                cmd.Parameters.AddWithValue("@size", Arg(p, "size"));
                cmd.Parameters.AddWithValue("@time", XmlConvert.ToDateTime(p["time"], XmlDateTimeSerializationMode.Local));
                cmd.Parameters.AddWithValue("@oper", Arg(p, "oper"));
                cmd.Parameters.AddWithValue("@bytes", Convert.FromBase64String(Arg(p, "bytes") ?? ""));
                cmd.Parameters.AddWithValue("@description", Arg(p, "description"));
                cmd.ExecuteNonQuery();
            }
        }

        // The callers' T-SQL that SQLite lacks: the procedure query_zhengche_Pz '<frame number>',
        // getdate() and "select top N".
        static SqliteCommand Translate(string sql)
        {
            SqliteCommand cmd = db.CreateCommand();
            Match m = Regex.Match(sql, @"^\s*query_zhengche_Pz\s+'((?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                cmd.CommandText = "select peizhi from t_zhengche_pz where cjh=@cjh";
                cmd.Parameters.AddWithValue("@cjh", m.Groups[1].Value.Replace("''", "'"));
                return cmd;
            }
            sql = Regex.Replace(sql, @"getdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            m = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                sql = m.Groups[1].Value + m.Groups[3].Value + " limit " + m.Groups[2].Value;
            }
            cmd.CommandText = sql;
            return cmd;
        }

        static DataSet Query(string sql, string table)
        {
            DataTable dt = new DataTable(table);
            using (SqliteCommand cmd = Translate(sql))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                dt.Load(r);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        static DataTable Select(string sql, string value)
        {
            DataTable dt = new DataTable();
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@v", value);
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    dt.Load(r);
                }
            }
            return dt;
        }
    }
}
