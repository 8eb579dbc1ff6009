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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsServico {
    
    private EnviaLoteRpsRpsServicoValores valoresField;
    
    private string codigoServicoField;
    
    private string tipoLancamentoField;
    
    private string discriminacaoField;
    
    private string municipioPrestacaoServicoField;
    
    /// <remarks/>
    public EnviaLoteRpsRpsServicoValores Valores {
        get {
            return this.valoresField;
        }
        set {
            this.valoresField = value;
        }
    }
    
    /// <remarks/>
    public string CodigoServico {
        get {
            return this.codigoServicoField;
        }
        set {
            this.codigoServicoField = value;
        }
    }
    
    /// <remarks/>
    public string TipoLancamento {
        get {
            return this.tipoLancamentoField;
        }
        set {
            this.tipoLancamentoField = value;
        }
    }
    
    /// <remarks/>
    public string Discriminacao {
        get {
            return this.discriminacaoField;
        }
        set {
            this.discriminacaoField = value;
        }
    }
    
    /// <remarks/>
    public string MunicipioPrestacaoServico {
        get {
            return this.municipioPrestacaoServicoField;
        }
        set {
            this.municipioPrestacaoServicoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsServicoValores {
    
    private string valorServicosField;
    
    private string baseCalculoField;
    
    private string aliquotaField;
    
    /// <remarks/>
    public string ValorServicos {
        get {
            return this.valorServicosField;
        }
        set {
            this.valorServicosField = value;
        }
    }
    
    /// <remarks/>
    public string BaseCalculo {
        get {
            return this.baseCalculoField;
        }
        set {
            this.baseCalculoField = value;
        }
    }
    
    /// <remarks/>
    public string Aliquota {
        get {
            return this.aliquotaField;
        }
        set {
            this.aliquotaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsPrestadorServico {
    
    private EnviaLoteRpsRpsPrestadorServicoIdentificacaoPrestador identificacaoPrestadorField;
    
    /// <remarks/>
    public EnviaLoteRpsRpsPrestadorServicoIdentificacaoPrestador IdentificacaoPrestador {
        get {
            return this.identificacaoPrestadorField;
        }
        set {
            this.identificacaoPrestadorField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsPrestadorServicoIdentificacaoPrestador {
    
    private string cnpjCpfField;
    
    private string inscricaoMunicipalField;
    
    private string regimeField;
    
    /// <remarks/>
    public string CnpjCpf {
        get {
            return this.cnpjCpfField;
        }
        set {
            this.cnpjCpfField = value;
        }
    }
    
    /// <remarks/>
    public string InscricaoMunicipal {
        get {
            return this.inscricaoMunicipalField;
        }
        set {
            this.inscricaoMunicipalField = value;
        }
    }
    
    /// <remarks/>
    public string Regime {
        get {
            return this.regimeField;
        }
        set {
            this.regimeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsTomadorServico {
    
    private EnviaLoteRpsRpsTomadorServicoIdentificacaoTomador identificacaoTomadorField;
    
    private string razaoSocialField;
    
    private EnviaLoteRpsRpsTomadorServicoEndereco enderecoField;
    
    /// <remarks/>
    public EnviaLoteRpsRpsTomadorServicoIdentificacaoTomador IdentificacaoTomador {
        get {
            return this.identificacaoTomadorField;
        }
        set {
            this.identificacaoTomadorField = value;
        }
    }
    
    /// <remarks/>
    public string RazaoSocial {
        get {
            return this.razaoSocialField;
        }
        set {
            this.razaoSocialField = value;
        }
    }
    
    /// <remarks/>
    public EnviaLoteRpsRpsTomadorServicoEndereco Endereco {
        get {
            return this.enderecoField;
        }
        set {
            this.enderecoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsTomadorServicoIdentificacaoTomador {
    
    private string cnpjCpfField;
    
    /// <remarks/>
    public string CnpjCpf {
        get {
            return this.cnpjCpfField;
        }
        set {
            this.cnpjCpfField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsTomadorServicoEndereco {
    
    private string ruaField;
    
    private string numeroField;
    
    private string bairroField;
    
    private string cidadeField;
    
    private string estadoField;
    
    private string cepField;
    
    /// <remarks/>
    public string Rua {
        get {
            return this.ruaField;
        }
        set {
            this.ruaField = value;
        }
    }
    
    /// <remarks/>
    public string Numero {
        get {
            return this.numeroField;
        }
        set {
            this.numeroField = value;
        }
    }
    
    /// <remarks/>
    public string Bairro {
        get {
            return this.bairroField;
        }
        set {
            this.bairroField = value;
        }
    }
    
    /// <remarks/>
    public string Cidade {
        get {
            return this.cidadeField;
        }
        set {
            this.cidadeField = value;
        }
    }
    
    /// <remarks/>
    public string Estado {
        get {
            return this.estadoField;
        }
        set {
            this.estadoField = value;
        }
    }
    
    /// <remarks/>
    public string Cep {
        get {
            return this.cepField;
        }
        set {
            this.cepField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsOrgaoGerador {
    
    private string codigoMunicipioField;
    
    private string ufField;
    
    /// <remarks/>
    public string CodigoMunicipio {
        get {
            return this.codigoMunicipioField;
        }
        set {
            this.codigoMunicipioField = value;
        }
    }
    
    /// <remarks/>
    public string Uf {
        get {
            return this.ufField;
        }
        set {
            this.ufField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd")]
public class EnviaLoteRpsRpsOutrosImpostos {
    
    private string pisField;
    
    private string cofinsField;
    
    private string csllField;
    
    private string irrfField;
    
    private string inssField;
    
    /// <remarks/>
    public string Pis {
        get {
            return this.pisField;
        }
        set {
            this.pisField = value;
        }
    }
    
    /// <remarks/>
    public string Cofins {
        get {
            return this.cofinsField;
        }
        set {
            this.cofinsField = value;
        }
    }
    
    /// <remarks/>
    public string Csll {
        get {
            return this.csllField;
        }
        set {
            this.csllField = value;
        }
    }
    
    /// <remarks/>
    public string Irrf {
        get {
            return this.irrfField;
        }
        set {
            this.irrfField = value;
        }
    }
    
    /// <remarks/>
    public string Inss {
        get {
            return this.inssField;
        }
        set {
            this.inssField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
[System.Xml.Serialization.XmlRootAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
public class SignatureType {
}
}
