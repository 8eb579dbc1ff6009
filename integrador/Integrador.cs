/*
 * Runs one NFS-e operation from the command line. It reads an XML request envelope from a file and
 * deserializes it into the request type the operation names. It then hands the request to the
 * GeisWeb plugin with a certificate and a service URL, and prints the plugin's reply. Executa
 * picks the request type, Le deserializes it, and Url chooses the endpoint from the envelope's
 * Ambiente value.
 */
namespace integrador
{
	using System;
	using System.Configuration;
	using System.Globalization;
	using System.IO;
	using System.Security.Cryptography.X509Certificates;
	using System.Text;
	using System.Xml.Serialization;
	using assinadorXmlGeisWeb;
	using nfsecomum;
	using nfsetipos;

	/// <summary>
	/// A parte do integrador que carrega o plugin_geisweb e chama uma operacao com um envelope de pedido.
	/// </summary>
	public class Integrador
	{
		public static int Main(string[] args)
		{
			// Fewer than five arguments print usage to standard error and exit with 1, before any
			// plugin or certificate work.
			if (args.Length < 5)
			{
				Console.Error.WriteLine("uso: integrador.exe <operacao> <envelope.xml> <cnpj> <certificado.pfx|serial> <senha>");
				Console.Error.WriteLine("operacoes: EnviarLoteRps, ConsultarLoteRps, ConsultarNfseRps, ConsultarNfse, CancelarNfse");
				return 1;
			}

			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
			// Passing false leaves out the UTF-8 byte order mark, so printed output starts
			// directly with the text.
			Console.OutputEncoding = new UTF8Encoding(false);

			IPluginSolucao plugin = new plugins.plugin_geisweb();
			string versao = "";
			plugin.Versao(ref versao);
			Console.WriteLine("plugin_geisweb versão " + versao);

			// Arguments are passed in the order cnpj, password, then the certificate path or
			// serial.
			X509Certificate2 certificado = AssinadorXml.CarregaCertificado(args[2], args[4], args[3]);
			// Main does not catch exceptions from reading the file, deserializing or the plugin,
			// so exit code 0 means the call returned.
			Console.WriteLine(Executa(plugin, args[0], File.ReadAllText(args[1]), certificado));
			return 0;
		}

		/// <summary>
		/// A URL do appSettings "UrlGeisWeb" quando configurada; senao a do plugin para o ambiente ("h": homologacao).
		/// </summary>
		public static string Url(IPluginSolucao plugin, string ambiente)
		{
			// A configured UrlGeisWeb overrides both environments.
			string configurada = ConfigurationManager.AppSettings["UrlGeisWeb"];
			if (!string.IsNullOrEmpty(configurada))
				return configurada;

			string producao = "";
			string homologacao = "";
			plugin.RetornaURLs(ref producao, ref homologacao);
			// The match ignores case: "H" or "h" gives homologacao, while "p", an empty string or
			// any other value gives producao.
			return ambiente.Equals("h", StringComparison.OrdinalIgnoreCase) ? homologacao : producao;
		}

		public static string Executa(IPluginSolucao plugin, string operacao, string envelope, X509Certificate2 certificado)
		{
			string resposta = "";

			switch (operacao)
			{
				case "EnviarLoteRps":
					BeltaroEnviarLoteRpsEnvio enviarLote = Le<BeltaroEnviarLoteRpsEnvio>(envelope);
					plugin.BeltaroEnviarLoteRps(enviarLote, Url(plugin, enviarLote.Ambiente), certificado, ref resposta);
					break;
				case "ConsultarLoteRps":
					BeltaroConsultarLoteRpsEnvio consultarLote = Le<BeltaroConsultarLoteRpsEnvio>(envelope);
					plugin.BeltaroConsultarLoteRps(consultarLote, Url(plugin, consultarLote.Ambiente), certificado, ref resposta);
					break;
				case "ConsultarNfseRps":
					BeltaroConsultarNfseRpsEnvio consultarNfseRps = Le<BeltaroConsultarNfseRpsEnvio>(envelope);
					plugin.BeltaroConsultarNfseRps(consultarNfseRps, Url(plugin, consultarNfseRps.Ambiente), certificado, ref resposta);
					break;
				case "ConsultarNfse":
					BeltaroConsultarNfseEnvio consultarNfse = Le<BeltaroConsultarNfseEnvio>(envelope);
					plugin.BeltaroConsultarNfse(consultarNfse, Url(plugin, consultarNfse.Ambiente), certificado, ref resposta);
					break;
				case "CancelarNfse":
					BeltaroCancelarNfseEnvio cancelarNfse = Le<BeltaroCancelarNfseEnvio>(envelope);
					plugin.BeltaroCancelarNfse(cancelarNfse, Url(plugin, cancelarNfse.Ambiente), certificado, ref resposta);
					break;
				default:
					throw new ArgumentException("Operação desconhecida: " + operacao);
			}

			return resposta;
		}

		public static T Le<T>(string envelope)
		{
			// The envelope's root element must match T's XML root name and namespace, or
			// Deserialize throws InvalidOperationException.
			return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(envelope));
		}
	}
}
