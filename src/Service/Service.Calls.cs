#pragma warning disable 1591

namespace IxlaZo.Service {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event query_cbcuprecldCompletedEventHandler query_cbcuprecldCompleted {
            // Because the field is passed by ref, ChangeHandler can write the combined delegate
            // back into query_cbcuprecldCompletedEvent itself rather than into a copy; the true
            // flag marks this as a subscription.
            add { ChangeHandler(ref this.query_cbcuprecldCompletedEvent, value, true); }
            // The same field and handler with false detach a subscriber, so add and remove stay
            // symmetric; every event below repeats this pairing with its own backing field.
            remove { ChangeHandler(ref this.query_cbcuprecldCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_cjh_configCompletedEventHandler query_cjh_configCompleted {
            // Each event gets a distinct backing field, so a handler attached to one operation's
            // completion is stored apart from those of every other operation.
            add { ChangeHandler(ref this.query_cjh_configCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_cjh_configCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_cbcuPFileInfoCompletedEventHandler query_cbcuPFileInfoCompleted {
            add { ChangeHandler(ref this.query_cbcuPFileInfoCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_cbcuPFileInfoCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_PFileInfo_fdjhCompletedEventHandler query_PFileInfo_fdjhCompleted {
            add { ChangeHandler(ref this.query_PFileInfo_fdjhCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_PFileInfo_fdjhCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event InsertUpdate_dangan2CompletedEventHandler InsertUpdate_dangan2Completed {
            add { ChangeHandler(ref this.InsertUpdate_dangan2CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.InsertUpdate_dangan2CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event GetShouQuanFileCompletedEventHandler GetShouQuanFileCompleted {
            add { ChangeHandler(ref this.GetShouQuanFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.GetShouQuanFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event GetShouQuanFile2CompletedEventHandler GetShouQuanFile2Completed {
            add { ChangeHandler(ref this.GetShouQuanFile2CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.GetShouQuanFile2CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event UPdateCertDataBJCompletedEventHandler UPdateCertDataBJCompleted {
            add { ChangeHandler(ref this.UPdateCertDataBJCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.UPdateCertDataBJCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event GetPackPFileCompletedEventHandler GetPackPFileCompleted {
            add { ChangeHandler(ref this.GetPackPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.GetPackPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event UploadSetupFileCompletedEventHandler UploadSetupFileCompleted {
            add { ChangeHandler(ref this.UploadSetupFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.UploadSetupFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event oplog_insert_newCompletedEventHandler oplog_insert_newCompleted {
            add { ChangeHandler(ref this.oplog_insert_newCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.oplog_insert_newCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event UpdateInsert_CRPFileCompletedEventHandler UpdateInsert_CRPFileCompleted {
            add { ChangeHandler(ref this.UpdateInsert_CRPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.UpdateInsert_CRPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event ZhangqiuUpdateInsert_CRPFileCompletedEventHandler ZhangqiuUpdateInsert_CRPFileCompleted {
            // This event keeps its own field, separate from UpdateInsert_CRPFileCompletedEvent, so
            // subscriptions to the two similarly named operations are never mixed.
            add { ChangeHandler(ref this.ZhangqiuUpdateInsert_CRPFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.ZhangqiuUpdateInsert_CRPFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_PfileAndOrdernoCompletedEventHandler query_PfileAndOrdernoCompleted {
            add { ChangeHandler(ref this.query_PfileAndOrdernoCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_PfileAndOrdernoCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event CBFileCompletedEventHandler CBFileCompleted {
            add { ChangeHandler(ref this.CBFileCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.CBFileCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event CBFileNewCompletedEventHandler CBFileNewCompleted {
            add { ChangeHandler(ref this.CBFileNewCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.CBFileNewCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event upload_amtsoftCompletedEventHandler upload_amtsoftCompleted {
            add { ChangeHandler(ref this.upload_amtsoftCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.upload_amtsoftCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event insertUpdate_computerCompletedEventHandler insertUpdate_computerCompleted {
            add { ChangeHandler(ref this.insertUpdate_computerCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.insertUpdate_computerCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_car_infosCompletedEventHandler query_car_infosCompleted {
            add { ChangeHandler(ref this.query_car_infosCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_car_infosCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_gps_dataCompletedEventHandler query_gps_dataCompleted {
            add { ChangeHandler(ref this.query_gps_dataCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_gps_dataCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event query_gps_data_newCompletedEventHandler query_gps_data_newCompleted {
            add { ChangeHandler(ref this.query_gps_data_newCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.query_gps_data_newCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event get_all_infoPW08CompletedEventHandler get_all_infoPW08Completed {
            add { ChangeHandler(ref this.get_all_infoPW08CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.get_all_infoPW08CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event get_all_infovalues08CompletedEventHandler get_all_infovalues08Completed {
            add { ChangeHandler(ref this.get_all_infovalues08CompletedEvent, value, true); }
            remove { ChangeHandler(ref this.get_all_infovalues08CompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event insert_PFileFlashLogCompletedEventHandler insert_PFileFlashLogCompleted {
            add { ChangeHandler(ref this.insert_PFileFlashLogCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.insert_PFileFlashLogCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event insert_PreFlashCompletedEventHandler insert_PreFlashCompleted {
            add { ChangeHandler(ref this.insert_PreFlashCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.insert_PreFlashCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        public event insert_bcuvcu_configCompletedEventHandler insert_bcuvcu_configCompleted {
            add { ChangeHandler(ref this.insert_bcuvcu_configCompletedEvent, value, true); }
            remove { ChangeHandler(ref this.insert_bcuvcu_configCompletedEvent, value, false); }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetqrInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ecuinfo GetqrInfo(string fdjh) {
            // Invoke sends the request and blocks until the reply arrives, then returns the
            // response's output values as an object array; the name string must match this
            // method's name so the client can find its SOAP attributes, and a SOAP fault from the
            // server surfaces as an exception thrown here.
            object[] results = this.Invoke("GetqrInfo", new object[] {
                        fdjh});
            // results[0] holds the return value; a null in the reply passes the cast as null,
            // while an object of any other type throws InvalidCastException.
            return ((ecuinfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetqrInfoAsync(string fdjh) {
            // Forwards with a null user state, so a completion handler receives null in UserState
            // and cannot tell apart overlapping calls started through this overload.
            this.GetqrInfoAsync(fdjh, null);
        }
        
        /// <remarks/>
        public void GetqrInfoAsync(string fdjh, object userState) {
            // The callback delegate is created on the first asynchronous call and reused
            // afterwards, so repeated calls share one instance pointing at
            // OnGetqrInfoOperationCompleted.
            if ((this.GetqrInfoOperationCompleted == null)) {
                this.GetqrInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetqrInfoOperationCompleted);
            }
            // InvokeAsync returns at once; when the reply or an error comes back, the stored
            // callback is posted to the synchronization context captured at this call, which is
            // why the handler can run on the thread that started the request.
            this.InvokeAsync("GetqrInfo", new object[] {
                        fdjh}, this.GetqrInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs produced by InvokeAsync and converts it into the
        /// typed arguments that GetqrInfoCompleted subscribers expect.
        /// </summary>
        private void OnGetqrInfoOperationCompleted(object arg) {
            // With no subscriber the finished call's outcome, including any error or cancellation,
            // is dropped without being reported anywhere.
            if ((this.GetqrInfoCompleted != null)) {
                // The cast holds because InvokeAsync always hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged, with this client
                // as the sender, so a handler must check Error and Cancelled before relying on the
                // results.
                this.GetqrInfoCompleted(this, new GetqrInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getbxkinfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bxk getbxkinfo(string bxkid) {
            // Same synchronous pattern as GetqrInfo: bxkid is the only request parameter, and the
            // thread waits here until the service replies or fails.
            object[] results = this.Invoke("getbxkinfo", new object[] {
                        bxkid});
            // The first output value is taken as the Bxk result; as above, a null reply yields
            // null and a mismatched type throws InvalidCastException.
            return ((Bxk)(results[0]));
        }
        
        /// <remarks/>
        public void getbxkinfoAsync(string bxkid) {
            // Delegates to the two-argument overload with a null user state, mirroring
            // GetqrInfoAsync(fdjh), so completions of overlapping calls carry no state to
            // distinguish them.
            this.getbxkinfoAsync(bxkid, null);
        }
    }
}

#pragma warning restore 1591
