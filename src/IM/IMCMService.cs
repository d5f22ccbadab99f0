namespace IxlaZo.IM {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IMCMServiceSoap", Namespace="http://tempuri.org/")]
    public partial class IMCMService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public IMCMService() {
            this.Url = global::IxlaZo.Properties.Settings.Default.IxlaZo_IM_IMCMService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/update_allinfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void update_allinfo(string sql, int key, int num) {
            this.Invoke("update_allinfo", new object[] {
                        sql,
                        key,
                        num});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_all_info", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_all_info(string sql, string table, int key, int num) {
            object[] results = this.Invoke("get_all_info", new object[] {
                        sql,
                        table,
                        key,
                        num});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FileFolder_insert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FileFolder_insert(string folder, string ext, int ver, string no, string user, string size, System.DateTime time, string oper, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] bytes, string description) {
            this.Invoke("FileFolder_insert", new object[] {
                        folder,
                        ext,
                        ver,
                        no,
                        user,
                        size,
                        time,
                        oper,
                        bytes,
                        description});
        }
    }
}
