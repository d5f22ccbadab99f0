/*
 * Holds one user account record and loads it through two remote query services, picking the table
 * by ISEOL: true reads t_user_6in1, false reads k_xx_xtyh. The constructor passes both service
 * objects to Comm.SetWebService before any query runs. Exists counts matching rows,
 * GetModel(string) fills the properties from the first matching row, and GetList returns the raw
 * DataSet for a caller's condition. GetModel(DataTable) fills the properties from a table the
 * caller already holds. Each query reads ISEOL, so it must be set before the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace IxlaZo.Class
{
	/// <summary>
	///  用户信息表
	/// </summary>
	public class Users
	{
		/// <summary>
		/// fw runs every t_user_6in1 query, and also the k_xx_xtyh queries in GetModel(string) and
		/// GetList.
		/// </summary>
		IxlaZo.Service.Service fw = new IxlaZo.Service.Service();
        /// <summary>
        /// fw2 is used only by Exists, for the k_xx_xtyh count.
        /// </summary>
        IxlaZo.GPSService.Service fw2 = new IxlaZo.GPSService.Service();

        public Users()
        {
            Comm.SetWebService(fw);
            Comm.SetWebService(fw2);
        }

        private string _userid;
        private string _ids;
        private string _username;
        private string _password;
        private DateTime? _lastpassdate;
        private int? _istjrege;
        private DateTime? _shenqingdate;
        private DateTime? _shouquandate;
        private string _certoper;
        private int? _type;
        private int? _isvalid;
        private int? _isadmin;
        private string _departno;

        public string userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// Defaults to false, so an object that never sets it reads k_xx_xtyh.
        /// </summary>
        public bool ISEOL { get; set; }
        public string ids
        {
            get { return _ids; }
            set { _ids = value; }
        }
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        public DateTime? lastpassdate
        {
            get { return _lastpassdate; }
            set { _lastpassdate = value; }
        }
        public int? isTjRege
        {
            get { return _istjrege; }
            set { _istjrege = value; }
        }
        public DateTime? shenqingdate
        {
            get { return _shenqingdate; }
            set { _shenqingdate = value; }
        }
        public DateTime? shouquandate
        {
            get { return _shouquandate; }
            set { _shouquandate = value; }
        }
        public string Certoper
        {
            get { return _certoper; }
            set { _certoper = value; }
        }
        public int? type
        {
            get { return _type; }
            set { _type = value; }
        }
        public int? isvalid
        {
            get { return _isvalid; }
            set { _isvalid = value; }
        }
        public int? isadmin
        {
            get { return _isadmin; }
            set { _isadmin = value; }
        }
        public string departno
        {
            get { return _departno; }
            set { _departno = value; }
        }

        public string yhjb { get; set; }

        string _gj;
        public string gj
        {
            get { return _gj; }
            set {_gj = value;}
        }


        /// <summary>
        /// Returns true when at least one row matches id; in the t_user_6in1 branch rows whose type
        /// is 0 are not counted, so such a user reads as absent.
        /// </summary>
        public bool Exists(string id)
        {
            string result = "";
            // Null becomes an empty string and each single quote is doubled so the value stays
            // inside the SQL literal, e.g. O'Brien becomes O''Brien.
            string safeId = (id ?? "").Replace("'", "''");
            StringBuilder strSql = new StringBuilder();
            if (this.ISEOL)
            {
                strSql.Append("select count(1) sl from [t_user_6in1]");
                strSql.Append(" where userid='" + safeId + "' and type<>0 ");
                result = fw.get_all_infovalues(strSql.ToString(), "sl", Comm3.Suanfa(987), 987);
            }
            else
            {
                strSql.Append("select count(1) sl from [k_xx_xtyh]");
                strSql.Append(" where yhm='" + safeId + "' ");
                result = fw2.get_all_infovalues08(strSql.ToString(), "sl", Comm3.Suanfa(987), 987);
            }

            // The count comes back as text; if it is empty or not an integer, int.Parse throws
            // instead of returning false.
            int count = int.Parse(result);
            if (count > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Both branches alias their columns to the same six names (yhm, mm, xm, ssdw, yhjb, dyjs),
        /// so one block of row reads serves either table. The t_user_6in1 branch supplies empty
        /// strings for yhjb and dyjs. When no row matches, every property keeps its earlier value.
        /// </summary>
        public void GetModel(string userids)
        {
            DataSet ds = new DataSet();
            string safeId = (userids ?? "").Replace("'", "''");
            StringBuilder sbSql = new StringBuilder();
            if (this.ISEOL)
            {
                sbSql.Append("select  top 1 userid yhm,password mm,username xm,departno ssdw,'' yhjb,'' dyjs ");
                sbSql.Append(" FROM t_user_6in1 ");
                sbSql.Append(" where userid='" + safeId + "' and type<>0 ");
                ds = fw.get_all_infoPW(sbSql.ToString(), "tab", Comm3.Suanfa(3486), 3486);
            }
            else
            {
                sbSql.Append("select  top 1 yhm,mm,xm,ssdw,yhjb,dyjs ");
                sbSql.Append(" FROM k_xx_xtyh ");
                sbSql.Append(" where yhm='" + safeId + "' ");
                ds = fw.get_all_infoPW08(sbSql.ToString(), "tab", Comm3.Suanfa(3486), 3486);
            }

            // The returned DataSet must hold at least one table; userid and ids both receive the
            // yhm value.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.userid = ds.Tables[0].Rows[0]["yhm"].ToString();
                this.ids = ds.Tables[0].Rows[0]["yhm"].ToString();
                this.username = ds.Tables[0].Rows[0]["xm"].ToString();
                this.password = ds.Tables[0].Rows[0]["mm"].ToString();
                this.Certoper = ds.Tables[0].Rows[0]["dyjs"].ToString();
                this.departno = ds.Tables[0].Rows[0]["ssdw"].ToString();
                this.yhjb = ds.Tables[0].Rows[0]["yhjb"].ToString();

            }
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            if (this.ISEOL)
            {
                strSql.Append("select userid yhm,password mm,username xm,departno ssdw,'' yhjb,'' dyjs ");
                strSql.Append(" FROM t_user_6in1 ");
            }
            else
            {
                strSql.Append("select yhm,mm,xm,ssdw,yhjb,dyjs ");
                strSql.Append(" FROM k_xx_xtyh ");
            }
            // strWhere must not be null, since Trim is called on it, and a blank string returns
            // the whole table. The condition is added verbatim and works on the table's own column
            // names, not the aliases, e.g. userid rather than yhm for t_user_6in1.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            DataSet ds = new DataSet();
            if (this.ISEOL)
            {
                ds = fw.get_all_infoPW(strSql.ToString(), "tab", Comm3.Suanfa(3486), 3486);
            }
            else
            {
                ds = fw.get_all_infoPW08(strSql.ToString(), "tab", Comm3.Suanfa(3486), 3486);
            }
            return ds;
        }

        /// <summary>
        /// Reads columns userid, departno, username, password, type and gj, which differ from the
        /// aliased columns GetList returns, so a GetList table cannot be passed here as is. An
        /// empty table leaves the object unchanged.
        /// </summary>
        public void GetModel(DataTable ds)
        {
            if (ds.Rows.Count > 0)
            {
                this.userid = ds.Rows[0]["userid"].ToString();
                this.departno = ds.Rows[0]["departno"].ToString();
                this.username = ds.Rows[0]["username"].ToString();
                this.password = ds.Rows[0]["password"].ToString();

                // A blank type, including a DBNull value, leaves type as it was; other non-integer
                // text makes int.Parse throw.
                if (ds.Rows[0]["type"].ToString() != "")
                {
                    this.type = int.Parse(ds.Rows[0]["type"].ToString());
                }
                this.gj = ds.Rows[0]["gj"].ToString();
            }
        }


	}
}
