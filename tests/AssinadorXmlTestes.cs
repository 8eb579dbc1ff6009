/*
 * Tests for AssinadorXml: a single certificate, loaded once from the test PFX, is shared by every
 * test. It checks loading the certificate by file and by serial number, and checks where each
 * signing method places the Signature element. Signatures are then verified through
 * Apoio.VerificaAssinaturas, which is given the expected number of signatures.
 */
namespace tests
{
	using System;
	using System.IO;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Cryptography.Xml;
	using System.Xml;
	using assinadorXmlGeisWeb;
	using Xunit;

	public class AssinadorXmlTestes
	{
		private static readonly X509Certificate2 certificado = AssinadorXml.CarregaCertificado(CertificadoTeste.CNPJ, CertificadoTeste.SENHA, CertificadoTeste.Pfx);

		private static XmlDocument Documento(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}

		/// <summary>
		/// Resolve a referencia pelo atributo "codigo", que o SignedXml nao toma como Id.
		/// </summary>
		private class SignedXmlPorCodigo : SignedXml
		{
			public SignedXmlPorCodigo(XmlDocument doc) : base(doc)
			{
			}

			/// <summary>
			/// SignedXml calls this with the fragment of each Reference URI, so references are
			/// resolved by the codigo attribute rather than by Id.
			/// </summary>
			public override XmlElement GetIdElement(XmlDocument doc, string id)
			{
				return (XmlElement)doc.SelectSingleNode("//*[@codigo='" + id + "']");
			}
		}

		[Fact]
		public void CarregaCertificado_PorArquivo_DevolveOCertificadoFinalComChave_ESemSenhaNada()
		{
			Assert.Contains("EMPRESA-TESTE", certificado.Subject);
			Assert.True(certificado.HasPrivateKey);
			// A password made only of blanks must give null instead of a certificate.
			Assert.Null(AssinadorXml.CarregaCertificado(CertificadoTeste.CNPJ, "  ", CertificadoTeste.Pfx));
		}

		[Fact]
		public void CarregaCertificado_PorSerial_LeOPfxDoCnpj_ESerialDesconhecidoLancaErro()
		{
			// Overwrites "<CNPJ>.pfx" in the working directory, because the by-serial load in this
			// test reads the file named after the CNPJ.
			File.Copy(CertificadoTeste.Pfx, CertificadoTeste.CNPJ + ".pfx", true);

			// Padding and lowercase in the serial check that it is trimmed and compared without
			// regard to case.
			X509Certificate2 porSerial = AssinadorXml.CarregaCertificado(CertificadoTeste.CNPJ, CertificadoTeste.SENHA, " " + certificado.SerialNumber.ToLower() + " ");

			Assert.Equal(certificado.Thumbprint, porSerial.Thumbprint);
			// Assert.Throws requires exactly Exception, not a subclass.
			Assert.Throws<Exception>(() => AssinadorXml.CarregaCertificado(CertificadoTeste.CNPJ, CertificadoTeste.SENHA, "0BADC0DE"));
		}

		[Fact]
		public void AssinaXML_AssinaDentroDoElemento_ESemTagODocumentoInteiro()
		{
			XmlDocument doc = Documento(@"<Lote><Inf Id=""rps1""><Valor>10</Valor></Inf></Lote>");
			AssinadorXml.AssinaXML(certificado, "Inf", "Id", null, ref doc);
			// With a tag and Id attribute, the Signature becomes the last child of that element.
			Assert.Equal("Signature", doc.DocumentElement["Inf"].LastChild.LocalName);
			Apoio.VerificaAssinaturas(doc, 1);

			doc = Documento(@"<Lote><Inf><Valor>10</Valor></Inf></Lote>");
			AssinadorXml.AssinaXML(certificado, null, null, null, ref doc);
			// With no tag, the whole document is signed and the Signature is appended to the root.
			Assert.Equal("Signature", doc.DocumentElement.LastChild.LocalName);
			Apoio.VerificaAssinaturas(doc, 1);
		}

		[Fact]
		public void AssinaXML2_AssinaAoLadoDoElemento_EVariosElementosCadaUmComASuaAssinatura()
		{
			XmlDocument doc = Documento(@"<Lote><Inf Id=""rps1""><Valor>10</Valor></Inf></Lote>");
			AssinadorXml.AssinaXML2(certificado, "Inf", "Id", null, ref doc);
			Assert.Equal("Signature", doc.DocumentElement.LastChild.LocalName);
			// AssinaXML2 places the Signature as a sibling after the element, never inside it.
			Assert.Null(doc.DocumentElement["Inf"]["Signature", SignedXml.XmlDsigNamespaceUrl]);
			Apoio.VerificaAssinaturas(doc, 1);

			doc = Documento(@"<Lote><Inf codigo=""a""><Valor>10</Valor></Inf><Inf codigo=""b""><Valor>20</Valor></Inf></Lote>");
			AssinadorXml.AssinaXML2(certificado, "Inf", "codigo", null, ref doc);
			// Each of the two Inf elements gets its own signature; verifying them needs the
			// codigo-aware SignedXml.
			Apoio.VerificaAssinaturas(doc, 2, d => new SignedXmlPorCodigo(d));

			doc = Documento(@"<Lote><Inf codigo=""a""><Valor>10</Valor></Inf><Inf><Valor>20</Valor></Inf></Lote>");
			// One Inf without the codigo attribute makes the call fail.
			Assert.ThrowsAny<Exception>(() => AssinadorXml.AssinaXML2(certificado, "Inf", "codigo", null, ref doc));
		}

		[Fact]
		public void AssinaTagRps_AssinaORpsDentroDele()
		{
			XmlDocument doc = Documento(@"<Rps xmlns=""http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd""><DataEmissao>14/12/2026</DataEmissao></Rps>");
			AssinadorXml.AssinaTagRps(certificado, ref doc);
			Assert.Equal("Signature", doc.DocumentElement.LastChild.LocalName);
			Apoio.VerificaAssinaturas(doc, 1);
		}
	}
}
