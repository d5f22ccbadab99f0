namespace IxlaZo.Service {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetqrInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbxkinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback bxkidisczOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_update_ecuqrinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback update_ecuqrinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_server_timeOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_all_infoPWOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_all_infovaluesKCOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_all_infovaluesOperationCompleted;
        
        private System.Threading.SendOrPostCallback KC_get_all_infovaluesOperationCompleted;
        
        private System.Threading.SendOrPostCallback update_allinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback fdjhisczOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbxkinfoforfdjhOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_updateKvaluesOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_updatevinsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEcuInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_pfileupdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insertuserOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insert_oplogOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insert_oplog_tjOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUsersPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_server_connectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PfileNoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback PfileNoUpdateZQOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderNoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback lzq_pzmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_LsPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_vdoPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_VdoPFileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_VdoPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_danganOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_qcdaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKCNextPrecldIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_PrecldAndCBCUOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_PrecldAndCBCU2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_CBCU_licOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCUOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU2OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU3OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU4OperationCompleted;
        
        private System.Threading.SendOrPostCallback query_fdjhcxhinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback update_kvalueconfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cbcuprecldOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cjh_configOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cbcuPFileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_PFileInfo_fdjhOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_dangan2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShouQuanFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShouQuanFile2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UPdateCertDataBJOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSetupFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback oplog_insert_newOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_CRPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhangqiuUpdateInsert_CRPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_PfileAndOrdernoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBFileNewOperationCompleted;

        private System.Threading.SendOrPostCallback upload_amtsoftOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertUpdate_computerOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_car_infosOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_gps_dataOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_gps_data_newOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_all_infoPW08OperationCompleted;
        
        private System.Threading.SendOrPostCallback get_all_infovalues08OperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_PFileFlashLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_PreFlashOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_bcuvcu_configOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service() {
            this.Url = global::IxlaZo.Properties.Settings.Default.IxlaZo_Service_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetqrInfoCompletedEventHandler GetqrInfoCompleted;
        
        /// <remarks/>
        public event getbxkinfoCompletedEventHandler getbxkinfoCompleted;
        
        /// <remarks/>
        public event bxkidisczCompletedEventHandler bxkidisczCompleted;
        
        /// <remarks/>
        public event wdh_update_ecuqrinfoCompletedEventHandler wdh_update_ecuqrinfoCompleted;
        
        /// <remarks/>
        public event update_ecuqrinfoCompletedEventHandler update_ecuqrinfoCompleted;
        
        /// <remarks/>
        public event Get_server_timeCompletedEventHandler Get_server_timeCompleted;
        
        /// <remarks/>
        public event get_all_infoPWCompletedEventHandler get_all_infoPWCompleted;
        
        /// <remarks/>
        public event get_all_infovaluesKCCompletedEventHandler get_all_infovaluesKCCompleted;
        
        /// <remarks/>
        public event get_all_infovaluesCompletedEventHandler get_all_infovaluesCompleted;
        
        /// <remarks/>
        public event KC_get_all_infovaluesCompletedEventHandler KC_get_all_infovaluesCompleted;
        
        /// <remarks/>
        public event update_allinfoCompletedEventHandler update_allinfoCompleted;
        
        /// <remarks/>
        public event fdjhisczCompletedEventHandler fdjhisczCompleted;
        
        /// <remarks/>
        public event getbxkinfoforfdjhCompletedEventHandler getbxkinfoforfdjhCompleted;
        
        /// <remarks/>
        public event wdh_updateKvaluesCompletedEventHandler wdh_updateKvaluesCompleted;
        
        /// <remarks/>
        public event wdh_updatevinsCompletedEventHandler wdh_updatevinsCompleted;
        
        /// <remarks/>
        public event GetEcuInfoCompletedEventHandler GetEcuInfoCompleted;
        
        /// <remarks/>
        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;
        
        /// <remarks/>
        public event GetUserInfo2CompletedEventHandler GetUserInfo2Completed;
    }
}
