// Stand-in do web service GeisWeb (SOAP 1.1 RPC/encoded), para rodar o plugin nesta maquina: nao e o
// servico real. Atende so EnviaLoteRps, ConsultaRps, ConsultaNfse e CancelaNfse; as NFS-e que emite
// duram enquanto o processo roda.
namespace geisweb
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Cryptography.Xml;
	using System.Text;
	using System.Threading;
	using System.Xml;
	using System.Xml.Linq;

	public class ServidorGeisWeb
	{
		private static readonly XNamespace nsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace nsXsi = "http://www.w3.org/2001/XMLSchema-instance";
		private static readonly XNamespace nsLote = "http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd";

		private class Nota
		{
			public string NumeroNfse;
			public string NumeroRps;
			public bool Cancelada;
			public XElement Nfse;
		}

		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, List<Nota>> notas = new Dictionary<string, List<Nota>>();

		public static void Main(string[] args)
		{
			string prefixo = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
			new ServidorGeisWeb().Inicia(prefixo);
			Console.WriteLine("GeisWeb (stand-in) ouvindo em " + prefixo);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Inicia(string prefixo)
		{
			listener.Prefixes.Add(prefixo);
			listener.Start();
			new Thread(() => { while (listener.IsListening) Atende(listener.GetContext()); }) { IsBackground = true }.Start();
		}

		private void Atende(HttpListenerContext contexto)
		{
			XElement envelope;
			try
			{
				string corpo;
				using (StreamReader leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
					corpo = leitor.ReadToEnd();
				XElement operacao = XElement.Parse(corpo).Element(nsSoap + "Body").Elements().First();
				string nome = operacao.Name.LocalName;
				string pedido = operacao.Elements().First().Value;
				XElement resposta;
				if (nome == "EnviaLoteRps")
					resposta = EnviaLoteRps(pedido);
				else if (nome == "ConsultaRps")
					resposta = Consulta(nome, pedido, "NumeroRps");
				else if (nome == "ConsultaNfse")
					resposta = Consulta(nome, pedido, "NumeroNfse");
				else if (nome == "CancelaNfse")
					resposta = CancelaNfse(pedido);
				else
					throw new InvalidOperationException("Operação não atendida: " + nome);
				XNamespace ns = operacao.Name.Namespace;
				envelope = Envelope(new XElement(ns + (nome + "Response"), new XAttribute(XNamespace.Xmlns + "ns1", ns.NamespaceName),
					new XElement(nome + "Resposta", new XAttribute(nsXsi + "type", "xsd:string"), resposta.ToString(SaveOptions.DisableFormatting))));
				contexto.Response.StatusCode = 200;
			}
			catch (Exception e)
			{
				envelope = Envelope(new XElement(nsSoap + "Fault", new XElement("faultcode", "SOAP-ENV:Server"), new XElement("faultstring", e.Message)));
				contexto.Response.StatusCode = 500;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
			contexto.Response.ContentType = "text/xml; charset=utf-8";
			contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
			contexto.Response.Close();
		}

		private static XElement Envelope(XElement conteudo)
		{
			return new XElement(nsSoap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "SOAP-ENV", nsSoap.NamespaceName),
				new XAttribute(XNamespace.Xmlns + "xsi", nsXsi.NamespaceName),
				new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
				new XElement(nsSoap + "Body", conteudo));
		}

		private static XElement Msg(string erro, string status)
		{
			return new XElement("Msg", new XElement("Erro", erro), new XElement("Status", status));
		}

		private XElement EnviaLoteRps(string pedido)
		{
			XElement lote = XElement.Parse(pedido);
			string cnpjCpf = (string)lote.Element(nsLote + "CnpjCpf");
			string numeroLote = (string)lote.Element(nsLote + "NumeroLote");
			XElement resposta = new XElement("EnviaLoteRpsResposta");
			if (string.IsNullOrEmpty(cnpjCpf))
				resposta.Add(Msg("E1", "CnpjCpf não informado"));
			if (string.IsNullOrEmpty(numeroLote))
				resposta.Add(Msg("E2", "NumeroLote não informado"));
			foreach (XElement rps in lote.Elements(nsLote + "Rps"))
			{
				if (string.IsNullOrEmpty((string)rps.Elements(nsLote + "IdentificacaoRps").Elements(nsLote + "NumeroRps").FirstOrDefault()))
					resposta.Add(Msg("E3", "NumeroRps não informado"));
				string falha = VerificaAssinatura(rps);
				if (falha != null)
					resposta.Add(Msg("E4", falha));
			}
			if (resposta.HasElements)
				return resposta;

			resposta.Add(new XElement("NumeroLote", numeroLote));
			lock (notas)
			{
				if (!notas.ContainsKey(cnpjCpf))
					notas[cnpjCpf] = new List<Nota>();
				foreach (XElement rps in lote.Elements(nsLote + "Rps"))
					resposta.Add(Emite(notas[cnpjCpf], rps).Nfse);
			}
			return resposta;
		}

		/// <summary>
		/// Verifica a assinatura do Rps tomado como documento proprio, como o plugin o assina, com o
		/// certificado do KeyInfo; devolve o motivo da recusa, ou null.
		/// </summary>
		private static string VerificaAssinatura(XElement rps)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(rps.ToString(SaveOptions.DisableFormatting));
			XmlElement assinatura = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
			if (assinatura == null)
				return "Rps não assinado";
			SignedXml signedXml = new SignedXml(doc);
			signedXml.LoadXml(assinatura);
			X509Certificate2 certificado = signedXml.KeyInfo.OfType<KeyInfoX509Data>()
				.SelectMany(dados => dados.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
			if (certificado == null || !signedXml.CheckSignature(certificado.PublicKey.Key))
				return "Assinatura do Rps inválida";
			return null;
		}

		private static XElement SemNamespace(XElement elemento)
		{
			if (elemento == null)
				return null;
			return new XElement(elemento.Name.LocalName, elemento.HasElements ? (object)elemento.Elements().Select(SemNamespace) : elemento.Value);
		}

		private static Nota Emite(List<Nota> emitidas, XElement rps)
		{
			Nota nota = new Nota();
			nota.NumeroNfse = (emitidas.Count + 1).ToString();
			nota.NumeroRps = (string)rps.Element(nsLote + "IdentificacaoRps").Element(nsLote + "NumeroRps");
			XElement prestador = rps.Element(nsLote + "PrestadorServico");
			nota.Nfse = new XElement("Nfse",
				new XElement("IdentificacaoNfse", new XElement("NumeroNfse", nota.NumeroNfse)),
				new XElement("IdentificacaoRps", new XElement("NumeroRps", nota.NumeroRps)),
				new XElement("DataEmissao", DateTime.Today.ToString("dd/MM/yyyy")),
				new XElement("Competencia", (string)rps.Element(nsLote + "DataEmissao")),
				new XElement("Regime", prestador == null ? null : (string)prestador.Descendants(nsLote + "Regime").FirstOrDefault()),
				new[] { "Servico", "PrestadorServico", "TomadorServico", "OrgaoGerador", "OutrosImpostos" }
					.Select(nome => SemNamespace(rps.Element(nsLote + nome))));

			// Codigo de verificacao: os 8 primeiros digitos hexadecimais do SHA-1 dos dados da NFS-e.
			using (SHA1 sha1 = SHA1.Create())
			{
				byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(nota.Nfse.ToString(SaveOptions.DisableFormatting)));
				nota.Nfse.Element("IdentificacaoNfse").Add(new XElement("CodigoVerificacao", BitConverter.ToString(hash, 0, 4).Replace("-", "")));
			}
			emitidas.Add(nota);
			return nota;
		}

		private Nota Busca(XElement dados, string campo)
		{
			string prestador = (string)dados.Element("CnpjCpfPrestador");
			string numero = (string)dados.Element(campo);
			List<Nota> emitidas;
			if (prestador == null || !notas.TryGetValue(prestador, out emitidas))
				return null;
			return emitidas.FirstOrDefault(nota => (campo == "NumeroRps" ? nota.NumeroRps : nota.NumeroNfse) == numero);
		}

		private XElement Consulta(string operacao, string pedido, string campo)
		{
			XElement consulta = XElement.Parse(pedido);
			lock (notas)
			{
				Nota nota = Busca(consulta.Element("Consulta"), campo);
				if (nota == null)
					return new XElement(operacao + "Resposta", Msg("E5", campo == "NumeroRps" ? "Rps não encontrado" : "NFS-e não encontrada"));
				return new XElement(operacao + "Resposta", new XElement(nota.Nfse));
			}
		}

		private XElement CancelaNfse(string pedido)
		{
			XElement cancela = XElement.Parse(pedido);
			lock (notas)
			{
				Nota nota = Busca(cancela.Element("Cancela"), "NumeroNfse");
				if (nota == null)
					return new XElement("CancelaNfseResposta", Msg("E5", "NFS-e não encontrada"));
				if (nota.Cancelada)
					return new XElement("CancelaNfseResposta", Msg("E6", "NFS-e já cancelada"));
				nota.Cancelada = true;
				return new XElement("CancelaNfseResposta", new XElement(nota.Nfse));
			}
		}
	}
}
