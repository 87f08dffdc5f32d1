namespace BELTELIO.Service.DiscountASP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DiskQuotaGetUsages", WrapperNamespace="http://api.discountasp.net/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DiskQuotaGetUsagesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.discountasp.net/", Order=0)]
        public string key;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.discountasp.net/", Order=1)]
        public string[] userNames;
        public DiskQuotaGetUsagesRequest() {
        }
        public DiskQuotaGetUsagesRequest(string key, string[] userNames) {
            this.key = key;
            this.userNames = userNames;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DiskQuotaGetUsagesResponse", WrapperNamespace="http://api.discountasp.net/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DiskQuotaGetUsagesResponse {
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.discountasp.net/", Order=0)]
        public BELTELIO.Service.DiscountASP.UserUsage[] DiskQuotaGetUsagesResult;
        public DiskQuotaGetUsagesResponse() {
        }
        public DiskQuotaGetUsagesResponse(BELTELIO.Service.DiscountASP.UserUsage[] DiskQuotaGetUsagesResult) {
            this.DiskQuotaGetUsagesResult = DiskQuotaGetUsagesResult;
        }
    }
}
