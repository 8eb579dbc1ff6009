using System;
using System.Xml;
using System.Xml.Serialization;
using System.Security;
using System.Web.Services.Protocols;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

using System.IO;

namespace assinadorXmlGeisWeb
{
    /// <summary>
    /// Loads a PFX certificate and writes XML-DSig enveloped signatures with SHA-1 defaults from
    /// SignedXml, inline C14N and the certificate in KeyInfo.
    /// </summary>
    public class AssinadorXml
    {
        /// <summary>
        /// The file is expected at "&lt;cnpj&gt;.pfx" relative to the working directory. A missing
        /// file is only logged here, and the Import call then throws.
        /// </summary>
        public static X509Certificate2 CarregaCertificadoPorSerial(string cnpj, string senha, string serial)
        {
            nfsecomum.Log.WriteLine("Carrega certificado: " + cnpj + " " + serial);

            if (File.Exists(cnpj.Trim() + ".pfx"))
            {
                nfsecomum.Log.WriteLine("Certificado encontrado: " + cnpj.Trim() + ".pfx");
            }
            else
            {
                nfsecomum.Log.WriteLine("Certificado nao encontrado: " + cnpj.Trim() + ".pfx");
            }



            X509Certificate2 certificado = null;
            X509Certificate2Collection coll = new X509Certificate2Collection();

            // MachineKeySet with PersistKeySet keeps the private key in the machine store, so it
            // outlives the process and needs rights to that store.
            X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet;

            coll.Import(cnpj.Trim() + ".pfx", senha, keyStorageFlags);

            foreach (X509Certificate2 cert in coll)
            {
                // Serials are compared without surrounding spaces and case, so "0a1b" matches
                // "0A1B".
                if (cert.SerialNumber.Trim().ToUpper().Equals(serial.Trim().ToUpper()))
                {
                    certificado = cert;
                    break;
                }

            }

            // When nothing matches, the method throws instead of returning null, unlike
            // CarregaCertificado.
            if (certificado == null)
                throw (new Exception("Certificado nao encontrado"));
            else
                nfsecomum.Log.WriteLine("Certificado carregado");

            return certificado;
        }

        /// <summary>
        /// An empty or blank password returns null without touching the file. A name without a dot
        /// is taken as a serial number and loaded from "&lt;cnpj&gt;.pfx".
        /// </summary>
        public static X509Certificate2 CarregaCertificado(string cnpj, string senha, string arquivo)
        {
            if (senha.Trim().Length == 0)
                return null;

            if (arquivo.Contains(".") == false)
                return CarregaCertificadoPorSerial(cnpj, senha, arquivo);

            nfsecomum.Log.WriteLine("Carrega certificado: " + cnpj);

            if (File.Exists(arquivo))
            {
                nfsecomum.Log.WriteLine("Certificado encontrado: " + arquivo);
            }
            else
            {
                nfsecomum.Log.WriteLine("Certificado nao encontrado: " + arquivo);
            }

            X509Certificate2Collection coll = new X509Certificate2Collection();
            X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet;
            coll.Import(arquivo, senha, keyStorageFlags);

            // para todos os certificados
            foreach (X509Certificate2 certificado in coll)
            {
                // A certificate that is the issuer of some certificate in the same file is
                // skipped, so the first non-issuer one, normally the end-entity certificate of the
                // chain, is returned. A self-signed certificate issues itself, so a file holding
                // only that one returns null.
                string nomeCertificado = certificado.GetName();
                bool rootAssinou = false;

                foreach (X509Certificate2 cert2 in coll)
                {
                    string nomeEmissor = cert2.GetIssuerName();
                    if (nomeEmissor.Equals(nomeCertificado))
                    {
                        rootAssinou = true;
                        break;
                    }
                }

                if (rootAssinou == false)
                {
                    return certificado;
                }
            }

            return null;
        }

        /// <summary>
        /// Signs every element named tagAssinar in any namespace, referencing each one by the value
        /// of its idRef attribute. That attribute must be present on every such element.
        /// </summary>
        public static void AssinaXML_N(X509Certificate2 certificado, string tagAssinar, string idRef,
                                     ref XmlDocument doc)
        {
            XmlNodeList nodes = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;

            nodes = doc.GetElementsByTagName(tagAssinar, "*");
            for (int i = 0; i < nodes.Count; i++)
            {
                //Cria um SignedXml com o XML passado
                try
                {
                    // Each matching element gets its own SignedXml and its own Signature, so a
                    // document with three matching tags ends up with three signatures, one per
                    // element.
                    signedXml = new SignedXmlWithId((XmlElement)nodes[i]);
                    signedXml.SigningKey = certificado.PrivateKey;

                    // The Id fallback points at the element being signed.
                    signedXml.ElementoId = (XmlElement)nodes[i];


                    //Cria uma referencia pra URI que contem o valor de id passado

                    reference = new Reference("#" + nodes[i].Attributes[idRef].Value);

                    //Adiciona a transformacao do tipo XmlDsigEnvelopedSignatureTransform
                    reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));

                    //Adiciona a transformacao do tipo XmlDsigC14NTransform (Metodo para canonicalizacao
                    //do XML a ser assinado)
                    reference.AddTransform(new XmlDsigC14NTransform());

                    //Adiciona o reference ao SignedXml
                    signedXml.AddReference(reference);


                    keyInfo = new KeyInfo();
                    keyInfo.AddClause(new KeyInfoX509Data(certificado));


                    //Adiciona o KeyInfo com as informacoes da chave privada
                    signedXml.KeyInfo = keyInfo;

                    //Realiza calculos da assinatura baseado nas configuracoes acima
                    signedXml.ComputeSignature();

                    //Pega o XML representando a tag Signature
                    xmlDigitalSignature = signedXml.GetXml();

                    //Adiciona o xmlSignature ao pai da tag assinada
                    doc.GetElementsByTagName(tagAssinar, "*")[i].ParentNode.AppendChild(xmlDigitalSignature);



                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// With tagAssinar null, the whole document is signed with an empty Uri and the Signature
        /// is appended to the root element.
        /// </summary>
        public static void AssinaXML(X509Certificate2 certificado, string tagAssinar, string idRef, string tagAssinatura,
                                     ref XmlDocument doc)
        {
            XmlNodeList nodes = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;
            int indice = 0;

            // With Id references and no separate signature tag, more than one matching element
            // means each one is signed on its own, and this method signs only one element
            // otherwise.
            if (tagAssinar != null && idRef != null && tagAssinatura == null)
            {
                nodes = doc.GetElementsByTagName(tagAssinar, "*");
                if (nodes.Count > 1)
                {
                    AssinaXML_N(certificado, tagAssinar, idRef, ref doc);
                    return;
                }
            }

            if (tagAssinar != null)
            {
                nodes = doc.GetElementsByTagName(tagAssinar, "*");

                if (idRef != null)
                {
                    // This picks the first element that actually carries the idRef attribute, and
                    // index 0 is kept when none does. In that case the Reference line below fails
                    // on a missing attribute.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Attributes != null && nodes[i].Attributes[idRef] != null)
                        {
                            indice = i;
                            break;
                        }
                    }
                }

                signedXml = new SignedXmlWithId((XmlElement)nodes[indice]);
            }
            else
                signedXml = new SignedXmlWithId(doc);

            signedXml.SigningKey = certificado.PrivateKey;

            if (tagAssinar != null && idRef!= null)
            {
                XmlNodeList xnl = doc.GetElementsByTagName(tagAssinar);
                if (xnl != null && xnl.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)xnl[0];
                    // The second assignment overrides the first, so the fallback always points at
                    // the element being signed.
                    signedXml.ElementoId = (XmlElement)nodes[indice];
                }



                //Cria uma referencia pra URI que contem o valor de id passado
                reference = new Reference("#" + nodes[indice].Attributes[idRef].Value);
            }
            else
            {
                // An empty Uri signs the whole document that contains the element, and the
                // enveloped transform drops this Signature from the digest.
                reference = new Reference();
                reference.Uri = "";
            }

            //Adiciona a transformacao do tipo XmlDsigEnvelopedSignatureTransform
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));

            //Adiciona a transformacao do tipo XmlDsigC14NTransform (Metodo para canonicalizacao
            //do XML a ser assinado)
            reference.AddTransform(new XmlDsigC14NTransform(false));

            //Adiciona o reference ao SignedXml
            signedXml.AddReference(reference);

            keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));

            //Adiciona o KeyInfo com as informacoes da chave privada
            signedXml.KeyInfo = keyInfo;

            //Realiza calculos da assinatura baseado nas configuracoes acima
                signedXml.ComputeSignature();

            //Pega o XML representando a tag Signature
            xmlDigitalSignature = signedXml.GetXml();

            if (tagAssinar != null)
            {
                // The Signature goes inside the signed element, which the enveloped transform
                // allows. AssinaXML2 differs only here and appends it to the parent instead.
                if (tagAssinatura == null)
                    doc.GetElementsByTagName(tagAssinar, "*")[indice].AppendChild(xmlDigitalSignature);
                else
                    doc.GetElementsByTagName(tagAssinatura, "*")[0].ParentNode.AppendChild(xmlDigitalSignature);
            }
            else
                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
        }


        /// <summary>
        /// Only the first Rps in the lot namespace is signed. A signing failure is logged and
        /// thrown again to the caller.
        /// </summary>
        public static void AssinaTagRps(X509Certificate2 certificado, ref XmlDocument doc)
        {
            // Namespace correto
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(doc.NameTable);
            nsMgr.AddNamespace("env", "http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd");

            // Localizando a tag <Rps> com o prefixo
            XmlNode node = doc.SelectSingleNode("//env:Rps", nsMgr);

            if (node == null)
            {
                nfsecomum.Log.WriteLine("Tag <Rps> não encontrada no XML.");
                return;
            }

            try
            {
                // Criar SignedXml apontando exatamente para o elemento <Rps>
                SignedXml signedXml = new SignedXml((XmlElement)node);
                signedXml.SigningKey = certificado.PrivateKey;

                // Obtendo a URI correta da tag <Rps>
                string rpsId = null;
                if (node.Attributes["Id"] != null)
                {
                    rpsId = node.Attributes["Id"].Value;
                }


                // Criando referência corretamente para o elemento assinado
                Reference reference = new Reference();
                // Without an Id, the empty Uri covers the whole document and not only Rps, even
                // though the SignedXml is built from the Rps element.
                reference.Uri = rpsId != null ? "#" + rpsId : ""; // Se não tiver Id, assina o próprio elemento

                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
                reference.AddTransform(new XmlDsigC14NTransform(false)); // Canonicalização necessária

                signedXml.AddReference(reference);

                // Adicionando KeyInfo para facilitar verificação
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                signedXml.KeyInfo = keyInfo;

                // Computando a assinatura
                signedXml.ComputeSignature();

                // Obter a assinatura e inserir em <Rps>
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // The Signature is placed inside Rps, matching the Signature member that
                // EnviaLoteRpsRps serializes in the xmldsig namespace.
                node.AppendChild(xmlDigitalSignature);

                nfsecomum.Log.WriteLine("Assinatura adicionada à tag <Rps> com sucesso.");
            }
            catch (Exception ex)
            {
                nfsecomum.Log.WriteLine("Erro ao assinar o XML: " + ex.Message);
                throw;
            }
        }


        public static void AssinaXML2(X509Certificate2 certificado, string tagAssinar, string idRef, string tagAssinatura,
                                     ref XmlDocument doc)
        {
            XmlNodeList nodes = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;
            int indice = 0;

            if (tagAssinar != null && idRef != null && tagAssinatura == null)
            {
                nodes = doc.GetElementsByTagName(tagAssinar, "*");
                if (nodes.Count > 1)
                {
                    AssinaXML_N(certificado, tagAssinar, idRef, ref doc);
                    return;
                }
            }

            if (tagAssinar != null)
            {
                nodes = doc.GetElementsByTagName(tagAssinar, "*");

                if (idRef != null)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Attributes != null && nodes[i].Attributes[idRef] != null)
                        {
                            indice = i;
                            break;
                        }
                    }
                }

                signedXml = new SignedXmlWithId((XmlElement)nodes[indice]);
            }
            else
                signedXml = new SignedXmlWithId(doc);

            signedXml.SigningKey = certificado.PrivateKey;

            if (tagAssinar != null && idRef != null)
            {
                XmlNodeList xnl = doc.GetElementsByTagName(tagAssinar);
                if (xnl != null && xnl.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)xnl[0];
                    signedXml.ElementoId = (XmlElement)nodes[indice];
                }



                //Cria uma referencia pra URI que contem o valor de id passado
                reference = new Reference("#" + nodes[indice].Attributes[idRef].Value);
            }
            else
            {
                reference = new Reference();
                reference.Uri = "";
            }

            //Adiciona a transformacao do tipo XmlDsigEnvelopedSignatureTransform
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));

            //Adiciona a transformacao do tipo XmlDsigC14NTransform (Metodo para canonicalizacao
            //do XML a ser assinado)
            reference.AddTransform(new XmlDsigC14NTransform(false));

            //Adiciona o reference ao SignedXml
            signedXml.AddReference(reference);

            keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));

            //Adiciona o KeyInfo com as informacoes da chave privada
            signedXml.KeyInfo = keyInfo;

            //Realiza calculos da assinatura baseado nas configuracoes acima
                signedXml.ComputeSignature();

            //Pega o XML representando a tag Signature
            xmlDigitalSignature = signedXml.GetXml();

            // The Signature is placed beside the signed element, under its parent, and not inside
            // it as in AssinaXML.
            if (tagAssinar != null)
            {
                if (tagAssinatura == null)
                    doc.GetElementsByTagName(tagAssinar, "*")[indice].ParentNode.AppendChild(xmlDigitalSignature);
                else
                    doc.GetElementsByTagName(tagAssinatura, "*")[0].ParentNode.AppendChild(xmlDigitalSignature);
            }
            else
                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
        }

    }

    /// <summary>
    /// Classe interna que extende a classe SignedXml provida pelo .net
    /// Essa classe sobrescreve o método GetIdElement para usar o ElementoId
    /// quando o elemento com o id buscado nao for encontrado
    /// </summary>
    class SignedXmlWithId : SignedXml
    {
        /// <summary>
        /// This must be set before ComputeSignature whenever the Id lookup can fail. The signing
        /// methods set it only when idRef is given.
        /// </summary>
        public System.Xml.XmlElement ElementoId;
        public SignedXmlWithId(XmlDocument xml) : base(xml)
        {
        }

        public SignedXmlWithId(XmlElement xmlElement)
            : base(xmlElement)
        {
        }

        /// <summary>
        /// When the base lookup finds no element carrying the referenced Id, this falls back to
        /// ElementoId, so a caller that leaves ElementoId unset gets a NullReferenceException here
        /// instead of a null result.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument doc, string id)
        {
            XmlElement el = base.GetIdElement(doc, id);

            if (el == null)
            {
                nfsecomum.Log.WriteLine("Referencia para assinatura nao encontrada: " + id);
                nfsecomum.Log.WriteLine("Usar: " + ElementoId.Name);

                el = ElementoId;
            }


            return el;
        }
    }
}
