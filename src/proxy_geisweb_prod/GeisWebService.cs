#pragma warning disable 1591

namespace proxy_geisweb_prod {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "5.1.0.5216-0e58df71")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GeisWebServiceBinding", Namespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
        "viceImpl.php")]
    public class GeisWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public GeisWebService() {
            this.Url = "https://www.gerenciadecidades.com.br:443/producao/guarei/webservice/GeisWebServiceImpl.p" +
                "hp";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#EnviaSignLoteRps", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("EnviaSignLoteRpsResposta")]
        public string EnviaSignLoteRps([System.Xml.Serialization.SoapElementAttribute("EnviaSignLoteRps")] string EnviaSignLoteRps1) {
            object[] results = this.Invoke("EnviaSignLoteRps", new object[] {
                        EnviaSignLoteRps1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnviaSignLoteRps(string EnviaSignLoteRps1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnviaSignLoteRps", new object[] {
                        EnviaSignLoteRps1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndEnviaSignLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#GeraPDFNFSe", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("GeraPDFNFSeResposta")]
        public string GeraPDFNFSe([System.Xml.Serialization.SoapElementAttribute("GeraPDFNFSe")] string GeraPDFNFSe1) {
            object[] results = this.Invoke("GeraPDFNFSe", new object[] {
                        GeraPDFNFSe1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGeraPDFNFSe(string GeraPDFNFSe1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GeraPDFNFSe", new object[] {
                        GeraPDFNFSe1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGeraPDFNFSe(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#EmailNFSeTomador", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("EmailNFSeTomadorResposta")]
        public string EmailNFSeTomador([System.Xml.Serialization.SoapElementAttribute("EmailNFSeTomador")] string EmailNFSeTomador1) {
            object[] results = this.Invoke("EmailNFSeTomador", new object[] {
                        EmailNFSeTomador1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEmailNFSeTomador(string EmailNFSeTomador1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EmailNFSeTomador", new object[] {
                        EmailNFSeTomador1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndEmailNFSeTomador(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#ConsultaSituacaoLoteAsync", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        public void ConsultaSituacaoLoteAsync([System.Xml.Serialization.SoapElementAttribute("ConsultaSituacaoLoteAsync")] ref string ConsultaSituacaoLoteAsync1) {
            object[] results = this.Invoke("ConsultaSituacaoLoteAsync", new object[] {
                        ConsultaSituacaoLoteAsync1});
            ConsultaSituacaoLoteAsync1 = ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConsultaSituacaoLoteAsync(string ConsultaSituacaoLoteAsync1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultaSituacaoLoteAsync", new object[] {
                        ConsultaSituacaoLoteAsync1}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndConsultaSituacaoLoteAsync(System.IAsyncResult asyncResult, out string ConsultaSituacaoLoteAsync1) {
            object[] results = this.EndInvoke(asyncResult);
            ConsultaSituacaoLoteAsync1 = ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#ConsultaLoteRps", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("ConsultaLoteRpsResposta")]
        public string ConsultaLoteRps([System.Xml.Serialization.SoapElementAttribute("ConsultaLoteRps")] string ConsultaLoteRps1) {
            object[] results = this.Invoke("ConsultaLoteRps", new object[] {
                        ConsultaLoteRps1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConsultaLoteRps(string ConsultaLoteRps1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultaLoteRps", new object[] {
                        ConsultaLoteRps1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultaLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#ConsultaNfse", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("ConsultaNfseResposta")]
        public string ConsultaNfse([System.Xml.Serialization.SoapElementAttribute("ConsultaNfse")] string ConsultaNfse1) {
            object[] results = this.Invoke("ConsultaNfse", new object[] {
                        ConsultaNfse1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConsultaNfse(string ConsultaNfse1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultaNfse", new object[] {
                        ConsultaNfse1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultaNfse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#EnviaLoteRpsAsync", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("EnviaLoteRpsRespostaAsync")]
        public string EnviaLoteRpsAsync([System.Xml.Serialization.SoapElementAttribute("EnviaLoteRpsAsync")] string EnviaLoteRpsAsync1) {
            object[] results = this.Invoke("EnviaLoteRpsAsync", new object[] {
                        EnviaLoteRpsAsync1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnviaLoteRpsAsync(string EnviaLoteRpsAsync1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnviaLoteRpsAsync", new object[] {
                        EnviaLoteRpsAsync1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndEnviaLoteRpsAsync(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#EnviaLoteRps", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("EnviaLoteRpsResposta")]
        public string EnviaLoteRps([System.Xml.Serialization.SoapElementAttribute("EnviaLoteRps")] string EnviaLoteRps1) {
            object[] results = this.Invoke("EnviaLoteRps", new object[] {
                        EnviaLoteRps1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnviaLoteRps(string EnviaLoteRps1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnviaLoteRps", new object[] {
                        EnviaLoteRps1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndEnviaLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#RecepcionaLoteRps", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("RecepcionaLoteRpsResposta")]
        public string RecepcionaLoteRps([System.Xml.Serialization.SoapElementAttribute("RecepcionaLoteRps")] string RecepcionaLoteRps1) {
            object[] results = this.Invoke("RecepcionaLoteRps", new object[] {
                        RecepcionaLoteRps1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecepcionaLoteRps(string RecepcionaLoteRps1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecepcionaLoteRps", new object[] {
                        RecepcionaLoteRps1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRecepcionaLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#ConsultaRps", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("ConsultaRpsResposta")]
        public string ConsultaRps([System.Xml.Serialization.SoapElementAttribute("ConsultaRps")] string ConsultaRps1) {
            object[] results = this.Invoke("ConsultaRps", new object[] {
                        ConsultaRps1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConsultaRps(string ConsultaRps1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultaRps", new object[] {
                        ConsultaRps1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultaRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php#CancelaNfse", RequestNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php", ResponseNamespace="urn:https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebSer" +
            "viceImpl.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("CancelaNfseResposta")]
        public string CancelaNfse([System.Xml.Serialization.SoapElementAttribute("CancelaNfse")] string CancelaNfse1) {
            object[] results = this.Invoke("CancelaNfse", new object[] {
                        CancelaNfse1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancelaNfse(string CancelaNfse1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelaNfse", new object[] {
                        CancelaNfse1}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndCancelaNfse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
