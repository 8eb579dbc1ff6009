using System.Xml.Serialization;

namespace nfse_geisweb {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRps {
    
    private EnviaLoteRpsRpsIdentificacaoRps identificacaoRpsField;
    
    private string dataEmissaoField;
    
    private EnviaLoteRpsRpsServico servicoField;
    
    private EnviaLoteRpsRpsPrestadorServico prestadorServicoField;
    
    private EnviaLoteRpsRpsTomadorServico tomadorServicoField;
    
    private EnviaLoteRpsRpsOrgaoGerador orgaoGeradorField;
    
    private EnviaLoteRpsRpsOutrosImpostos outrosImpostosField;
    
    private SignatureType signatureField;
    
    /// <remarks/>
    public EnviaLoteRpsRpsIdentificacaoRps IdentificacaoRps {
        get {
            return this.identificacaoRpsField;
        }
        set {
            this.identificacaoRpsField = value;
        }
    }
    
    /// <remarks/>
    public string DataEmissao {
        get {
            return this.dataEmissaoField;
        }
        set {
            this.dataEmissaoField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsServico Servico {
        get {
            return this.servicoField;
        }
        set {
            this.servicoField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsPrestadorServico PrestadorServico {
        get {
            return this.prestadorServicoField;
        }
        set {
            this.prestadorServicoField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsTomadorServico TomadorServico {
        get {
            return this.tomadorServicoField;
        }
        set {
            this.tomadorServicoField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsOrgaoGerador OrgaoGerador {
        get {
            return this.orgaoGeradorField;
        }
        set {
            this.orgaoGeradorField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsOutrosImpostos OutrosImpostos {
        get {
            return this.outrosImpostosField;
        }
        set {
            this.outrosImpostosField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public SignatureType Signature {
        get {
            return this.signatureField;
        }
        set {
            this.signatureField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsIdentificacaoRps {
    
    private string numeroRpsField;
    
    /// <remarks/>
    public string NumeroRps {
        get {
            return this.numeroRpsField;
        }
        set {
            this.numeroRpsField = value;
        }
    }
}
}
