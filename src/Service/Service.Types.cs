namespace IxlaZo.Service {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private wdh_pfileupdateCompletedEventHandler wdh_pfileupdateCompletedEvent;
        
        private WriteFileCompletedEventHandler WriteFileCompletedEvent;
        
        private wdh_insertuserCompletedEventHandler wdh_insertuserCompletedEvent;
        
        private wdh_insert_oplogCompletedEventHandler wdh_insert_oplogCompletedEvent;
        
        private wdh_insert_oplog_tjCompletedEventHandler wdh_insert_oplog_tjCompletedEvent;
        
        private SetUsersPowerCompletedEventHandler SetUsersPowerCompletedEvent;
        
        private get_server_connectCompletedEventHandler get_server_connectCompletedEvent;
        
        private PfileNoUpdateCompletedEventHandler PfileNoUpdateCompletedEvent;
        
        private PfileNoUpdateZQCompletedEventHandler PfileNoUpdateZQCompletedEvent;
        
        private OrderNoUpdateCompletedEventHandler OrderNoUpdateCompletedEvent;
        
        private lzq_pzmsCompletedEventHandler lzq_pzmsCompletedEvent;
        
        private InsertUpdate_LsPFileCompletedEventHandler InsertUpdate_LsPFileCompletedEvent;
        
        private Query_vdoPFileCompletedEventHandler Query_vdoPFileCompletedEvent;
        
        private InsertUpdate_VdoPFileInfoCompletedEventHandler InsertUpdate_VdoPFileInfoCompletedEvent;
        
        private InsertUpdate_VdoPFileCompletedEventHandler InsertUpdate_VdoPFileCompletedEvent;
        
        private InsertUpdate_danganCompletedEventHandler InsertUpdate_danganCompletedEvent;
        
        private get_qcdaCompletedEventHandler get_qcdaCompletedEvent;
        
        private GetKCNextPrecldIDCompletedEventHandler GetKCNextPrecldIDCompletedEvent;
        
        private Insert_PrecldAndCBCUCompletedEventHandler Insert_PrecldAndCBCUCompletedEvent;
        
        private Insert_PrecldAndCBCU2CompletedEventHandler Insert_PrecldAndCBCU2CompletedEvent;
        
        private Query_CBCU_licCompletedEventHandler Query_CBCU_licCompletedEvent;
        
        private InsertUpdate_DangAnCBCUCompletedEventHandler InsertUpdate_DangAnCBCUCompletedEvent;
        
        private InsertUpdate_DangAnCBCU2CompletedEventHandler InsertUpdate_DangAnCBCU2CompletedEvent;
        
        private InsertUpdate_DangAnCBCU3CompletedEventHandler InsertUpdate_DangAnCBCU3CompletedEvent;
        
        private InsertUpdate_DangAnCBCU4CompletedEventHandler InsertUpdate_DangAnCBCU4CompletedEvent;
        
        private query_fdjhcxhinfoCompletedEventHandler query_fdjhcxhinfoCompletedEvent;
        
        private update_kvalueconfigCompletedEventHandler update_kvalueconfigCompletedEvent;
        
        private query_cbcuprecldCompletedEventHandler query_cbcuprecldCompletedEvent;
        
        private query_cjh_configCompletedEventHandler query_cjh_configCompletedEvent;
        
        private query_cbcuPFileInfoCompletedEventHandler query_cbcuPFileInfoCompletedEvent;
        
        private query_PFileInfo_fdjhCompletedEventHandler query_PFileInfo_fdjhCompletedEvent;
        
        private InsertUpdate_dangan2CompletedEventHandler InsertUpdate_dangan2CompletedEvent;
        
        private GetShouQuanFileCompletedEventHandler GetShouQuanFileCompletedEvent;
        
        private GetShouQuanFile2CompletedEventHandler GetShouQuanFile2CompletedEvent;
        
        private UPdateCertDataBJCompletedEventHandler UPdateCertDataBJCompletedEvent;
        
        private GetPackPFileCompletedEventHandler GetPackPFileCompletedEvent;
        
        private UploadSetupFileCompletedEventHandler UploadSetupFileCompletedEvent;
        
        private oplog_insert_newCompletedEventHandler oplog_insert_newCompletedEvent;
        
        private UpdateInsert_CRPFileCompletedEventHandler UpdateInsert_CRPFileCompletedEvent;
        
        private ZhangqiuUpdateInsert_CRPFileCompletedEventHandler ZhangqiuUpdateInsert_CRPFileCompletedEvent;
        
        private query_PfileAndOrdernoCompletedEventHandler query_PfileAndOrdernoCompletedEvent;
        
        private CBFileCompletedEventHandler CBFileCompletedEvent;
        
        private CBFileNewCompletedEventHandler CBFileNewCompletedEvent;
        
        private upload_amtsoftCompletedEventHandler upload_amtsoftCompletedEvent;
        
        private insertUpdate_computerCompletedEventHandler insertUpdate_computerCompletedEvent;
        
        private query_car_infosCompletedEventHandler query_car_infosCompletedEvent;
        
        private query_gps_dataCompletedEventHandler query_gps_dataCompletedEvent;
        
        private query_gps_data_newCompletedEventHandler query_gps_data_newCompletedEvent;
        
        private get_all_infoPW08CompletedEventHandler get_all_infoPW08CompletedEvent;
        
        private get_all_infovalues08CompletedEventHandler get_all_infovalues08CompletedEvent;
        
        private insert_PFileFlashLogCompletedEventHandler insert_PFileFlashLogCompletedEvent;
        
        private insert_PreFlashCompletedEventHandler insert_PreFlashCompletedEvent;
        
        private insert_bcuvcu_configCompletedEventHandler insert_bcuvcu_configCompletedEvent;
        
        /// <remarks/>
        public void getbxkinfoAsync(string bxkid, object userState) {
            if ((this.getbxkinfoOperationCompleted == null)) {
                this.getbxkinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetbxkinfoOperationCompleted);
            }
            this.InvokeAsync("getbxkinfo", new object[] {
                        bxkid}, this.getbxkinfoOperationCompleted, userState);
        }
        
        private void OngetbxkinfoOperationCompleted(object arg) {
            if ((this.getbxkinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getbxkinfoCompleted(this, new getbxkinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_all_infovalues", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_all_infovalues(string sql, string column, int key, int num) {
            object[] results = this.Invoke("get_all_infovalues", new object[] {
                        sql,
                        column,
                        key,
                        num});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_all_infoPW", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_all_infoPW(string sql, string table, int key, int num) {
            object[] results = this.Invoke("get_all_infoPW", new object[] {
                        sql,
                        table,
                        key,
                        num});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_all_infoPW08", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_all_infoPW08(string sql, string table, int key, int num) {
            object[] results = this.Invoke("get_all_infoPW08", new object[] {
                        sql,
                        table,
                        key,
                        num});
            return ((System.Data.DataSet)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ecuinfo {
        
        private string fdjhField;
        
        private string ecuidField;
        
        private string qrinfoField;
        
        /// <remarks/>
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
        
        /// <remarks/>
        public string ecuid {
            get {
                return this.ecuidField;
            }
            set {
                this.ecuidField = value;
            }
        }
        
        /// <remarks/>
        public string qrinfo {
            get {
                return this.qrinfoField;
            }
            set {
                this.qrinfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Bxk {
        
        private string bxkidField;
        
        private string fdjhField;
        
        /// <remarks/>
        public string bxkid {
            get {
                return this.bxkidField;
            }
            set {
                this.bxkidField = value;
            }
        }
        
        /// <remarks/>
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetqrInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetqrInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ecuinfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ecuinfo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getbxkinfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getbxkinfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Bxk Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Bxk)(this.results[0]));
            }
        }
    }
    
    // The handlers of the events declared in Service.cs, Service.Events.cs and Service.Calls.cs.
    // Only GetqrInfo and getbxkinfo have a typed result; the others carry AsyncCompletedEventArgs.
    public delegate void GetqrInfoCompletedEventHandler(object sender, GetqrInfoCompletedEventArgs e);
    
    public delegate void getbxkinfoCompletedEventHandler(object sender, getbxkinfoCompletedEventArgs e);
    
    public delegate void wdh_pfileupdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void WriteFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_insertuserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_insert_oplogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_insert_oplog_tjCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void SetUsersPowerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_server_connectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void PfileNoUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void PfileNoUpdateZQCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void OrderNoUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void lzq_pzmsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_LsPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void Query_vdoPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_VdoPFileInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_VdoPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_danganCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_qcdaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetKCNextPrecldIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void Insert_PrecldAndCBCUCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void Insert_PrecldAndCBCU2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void Query_CBCU_licCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_DangAnCBCUCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_DangAnCBCU2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_DangAnCBCU3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_DangAnCBCU4CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_fdjhcxhinfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void update_kvalueconfigCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_cbcuprecldCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_cjh_configCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_cbcuPFileInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_PFileInfo_fdjhCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void InsertUpdate_dangan2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetShouQuanFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetShouQuanFile2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UPdateCertDataBJCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPackPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UploadSetupFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void oplog_insert_newCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UpdateInsert_CRPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void ZhangqiuUpdateInsert_CRPFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_PfileAndOrdernoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CBFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CBFileNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void upload_amtsoftCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertUpdate_computerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_car_infosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_gps_dataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void query_gps_data_newCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_all_infoPW08CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_all_infovalues08CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insert_PFileFlashLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insert_PreFlashCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insert_bcuvcu_configCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void bxkidisczCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_update_ecuqrinfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void update_ecuqrinfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void Get_server_timeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_all_infoPWCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_all_infovaluesKCCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void get_all_infovaluesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void KC_get_all_infovaluesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void update_allinfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void fdjhisczCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getbxkinfoforfdjhCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_updateKvaluesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void wdh_updatevinsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetEcuInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetUserInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetUserInfo2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
