using System.Xml.Serialization;

namespace nfse_geisweb
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CancelaNfse
    {

        private string cnpjCpfField;

        private CancelaNfseCancela cancelaField;

        /// <remarks/>
        public string CnpjCpf
        {
            get
            {
                return this.cnpjCpfField;
            }
            set
            {
                this.cnpjCpfField = value;
            }
        }

        /// <remarks/>
        public CancelaNfseCancela Cancela
        {
            get
            {
                return this.cancelaField;
            }
            set
            {
                this.cancelaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CancelaNfseCancela
    {

        private string cnpjCpfPrestadorField;

        private string numeroNfseField;

        /// <remarks/>
        public string CnpjCpfPrestador
        {
            get
            {
                return this.cnpjCpfPrestadorField;
            }
            set
            {
                this.cnpjCpfPrestadorField = value;
            }
        }

        /// <remarks/>
        public string NumeroNfse
        {
            get
            {
                return this.numeroNfseField;
            }
            set
            {
                this.numeroNfseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ConsultaNfse
    {

        private string cnpjCpfField;

        private ConsultaNfseConsulta consultaField;

        /// <remarks/>
        public string CnpjCpf
        {
            get
            {
                return this.cnpjCpfField;
            }
            set
            {
                this.cnpjCpfField = value;
            }
        }

        /// <remarks/>
        public ConsultaNfseConsulta Consulta
        {
            get
            {
                return this.consultaField;
            }
            set
            {
                this.consultaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ConsultaNfseConsulta
    {

        private string cnpjCpfPrestadorField;

        private string numeroNfseField;

        private string multiplasNfseField;

        private string dtInicialField;

        private string dtFinalField;

        private string numeroInicialField;

        private string numeroFinalField;

        private string paginaField;

        /// <remarks/>
        public string CnpjCpfPrestador
        {
            get
            {
                return this.cnpjCpfPrestadorField;
            }
            set
            {
                this.cnpjCpfPrestadorField = value;
            }
        }

        /// <remarks/>
        public string NumeroNfse
        {
            get
            {
                return this.numeroNfseField;
            }
            set
            {
                this.numeroNfseField = value;
            }
        }

        /// <remarks/>
        public string MultiplasNfse
        {
            get
            {
                return this.multiplasNfseField;
            }
            set
            {
                this.multiplasNfseField = value;
            }
        }

        /// <remarks/>
        public string DtInicial
        {
            get
            {
                return this.dtInicialField;
            }
            set
            {
                this.dtInicialField = value;
            }
        }

        /// <remarks/>
        public string DtFinal
        {
            get
            {
                return this.dtFinalField;
            }
            set
            {
                this.dtFinalField = value;
            }
        }

        /// <remarks/>
        public string NumeroInicial
        {
            get
            {
                return this.numeroInicialField;
            }
            set
            {
                this.numeroInicialField = value;
            }
        }

        /// <remarks/>
        public string NumeroFinal
        {
            get
            {
                return this.numeroFinalField;
            }
            set
            {
                this.numeroFinalField = value;
            }
        }

        /// <remarks/>
        public string Pagina
        {
            get
            {
                return this.paginaField;
            }
            set
            {
                this.paginaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ConsultaRps
    {

        private string cnpjCpfField;

        private ConsultaRpsConsulta consultaField;

        /// <remarks/>
        public string CnpjCpf
        {
            get
            {
                return this.cnpjCpfField;
            }
            set
            {
                this.cnpjCpfField = value;
            }
        }

        /// <remarks/>
        public ConsultaRpsConsulta Consulta
        {
            get
            {
                return this.consultaField;
            }
            set
            {
                this.consultaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ConsultaRpsConsulta
    {

        private string cnpjCpfPrestadorField;

        private string numeroRpsField;

        private string dtInicialField;

        private string dtFinalField;

        private string numeroInicialField;

        private string numeroFinalField;

        private string paginaField;

        /// <remarks/>
        public string CnpjCpfPrestador
        {
            get
            {
                return this.cnpjCpfPrestadorField;
            }
            set
            {
                this.cnpjCpfPrestadorField = value;
            }
        }

        /// <remarks/>
        public string NumeroRps
        {
            get
            {
                return this.numeroRpsField;
            }
            set
            {
                this.numeroRpsField = value;
            }
        }

        /// <remarks/>
        public string DtInicial
        {
            get
            {
                return this.dtInicialField;
            }
            set
            {
                this.dtInicialField = value;
            }
        }

        /// <remarks/>
        public string DtFinal
        {
            get
            {
                return this.dtFinalField;
            }
            set
            {
                this.dtFinalField = value;
            }
        }

        /// <remarks/>
        public string NumeroInicial
        {
            get
            {
                return this.numeroInicialField;
            }
            set
            {
                this.numeroInicialField = value;
            }
        }

        /// <remarks/>
        public string NumeroFinal
        {
            get
            {
                return this.numeroFinalField;
            }
            set
            {
                this.numeroFinalField = value;
            }
        }

        /// <remarks/>
        public string Pagina
        {
            get
            {
                return this.paginaField;
            }
            set
            {
                this.paginaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ConsultaSituacaoLoteAsyncResposta
    {

        private string cnpjCpfField;

        private ConsultaSituacaoLoteAsyncRespostaConsulta consultaField;

        /// <remarks/>
        public string CnpjCpf
        {
            get
            {
                return this.cnpjCpfField;
            }
            set
            {
                this.cnpjCpfField = value;
            }
        }

        /// <remarks/>
        public ConsultaSituacaoLoteAsyncRespostaConsulta Consulta
        {
            get
            {
                return this.consultaField;
            }
            set
            {
                this.consultaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ConsultaSituacaoLoteAsyncRespostaConsulta
    {

        private string cnpjCpfPrestadorField;

        private string numeroLoteField;

        private string numeroProtocoloField;

        /// <remarks/>
        public string CnpjCpfPrestador
        {
            get
            {
                return this.cnpjCpfPrestadorField;
            }
            set
            {
                this.cnpjCpfPrestadorField = value;
            }
        }

        /// <remarks/>
        public string NumeroLote
        {
            get
            {
                return this.numeroLoteField;
            }
            set
            {
                this.numeroLoteField = value;
            }
        }

        /// <remarks/>
        public string NumeroProtocolo
        {
            get
            {
                return this.numeroProtocoloField;
            }
            set
            {
                this.numeroProtocoloField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd", IsNullable = false)]
    public class EnviaLoteRps
    {

        private string cnpjCpfField;

        private string numeroLoteField;

        private EnviaLoteRpsRps[] rpsField;

        /// <remarks/>
        public string CnpjCpf
        {
            get
            {
                return this.cnpjCpfField;
            }
            set
            {
                this.cnpjCpfField = value;
            }
        }

        /// <remarks/>
        public string NumeroLote
        {
            get
            {
                return this.numeroLoteField;
            }
            set
            {
                this.numeroLoteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rps")]
        public EnviaLoteRpsRps[] Rps
        {
            get
            {
                return this.rpsField;
            }
            set
            {
                this.rpsField = value;
            }
        }
    }
}
