/*
 * End-to-end tests of integrador.exe against a local ServidorGeisWeb server. GeisWebEmExecucao is
 * an xUnit class fixture. Its constructor reads UrlGeisWeb from the exe's configuration, starts
 * the server on that URL and sends two lots once, so IntegradorTestes can check their replies and
 * the files they leave under lotes. Every other operation writes its envelope to a temporary file,
 * runs integrador.exe under mono as a child process and returns what the child prints. Later tests
 * depend on server state the fixture builds up, such as lot protocols, NFS-e numbers and
 * cancellations.
 */
namespace tests
{
	using System;
	using System.Configuration;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Text;
	using geisweb;
	using integrador;
	using nfsecomum;
	using nfsetipos;
	using plugins;
	using Xunit;

	/// <summary>
	/// Sobe o stand-in do GeisWeb na URL da configuracao do integrador e envia o lote do exemplo uma vez.
	/// Cada operacao roda o integrador.exe num processo proprio, como o usuario o roda.
	/// </summary>
	public class GeisWebEmExecucao
	{
		/// <summary>
		/// Base directory of the test run. integrador.exe, its configuration and the temporary
		/// envelopes all live here, and it is also the child's working directory.
		/// </summary>
		private static readonly string pasta = AppDomain.CurrentDomain.BaseDirectory;
		public readonly string RespostaEnvio;
		public readonly string RespostaLoteDeDoisRps;

		public GeisWebEmExecucao()
		{
			// Reading the exe's own configuration puts the server on the same URL the child
			// process will call.
			Configuration configuracao = ConfigurationManager.OpenExeConfiguration(Path.Combine(pasta, "integrador.exe"));
			new ServidorGeisWeb().Inicia(configuracao.AppSettings.Settings["UrlGeisWeb"].Value);
			// The order matters: the first lot gets protocol ending .1.NF and NFS-e 1, which the
			// query and cancel tests expect.
			RespostaEnvio = Executa("EnviarLoteRps", Apoio.Exemplo("EnviarLoteRps"));
			RespostaLoteDeDoisRps = Executa("EnviarLoteRps", LoteDeDoisRps());
		}

		/// <summary>
		/// O lote do exemplo com numero 2 e um segundo Rps, o 102.
		/// </summary>
		private static string LoteDeDoisRps()
		{
			// Each replacement matches only an exact value of 1, so NumeroLote 1 becomes 2 and
			// QuantidadeRps 1 becomes 2.
			string lote = Apoio.Exemplo("EnviarLoteRps").Replace("<NumeroLote>1<", "<NumeroLote>2<").Replace("<QuantidadeRps>1<", "<QuantidadeRps>2<");
			int inicio = lote.IndexOf("<ListaRps>") + "<ListaRps>".Length;
			int fim = lote.IndexOf("</ListaRps>");
			// Copies the text between the ListaRps tags, changes 101 to 102 in the copy and
			// inserts it just before the closing tag, so the list holds RPS 101 and then 102.
			return lote.Insert(fim, lote.Substring(inicio, fim - inicio).Replace(">101<", ">102<"));
		}

		public static string Executa(string operacao, string envelope, string senha = CertificadoTeste.SENHA)
		{
			// A fresh GUID name keeps each call's envelope file distinct.
			string arquivo = Path.Combine(pasta, Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(arquivo, envelope);
			// The password is wrapped in quotes so that a blank or spaced value still reaches the
			// child as a single argument.
			ProcessStartInfo inicio = new ProcessStartInfo("mono", string.Join(" ", "integrador.exe", operacao, arquivo,
				CertificadoTeste.CNPJ, CertificadoTeste.Pfx, "\"" + senha + "\""));
			inicio.WorkingDirectory = pasta;
			inicio.UseShellExecute = false;
			inicio.RedirectStandardOutput = true;
			inicio.StandardOutputEncoding = Encoding.UTF8;
			using (Process processo = Process.Start(inicio))
			{
				// All output is read before WaitForExit so the child cannot block on a full output
				// pipe.
				string saida = processo.StandardOutput.ReadToEnd();
				processo.WaitForExit();
				// The file is deleted before the assertion, so a failing check does not leave it
				// behind.
				File.Delete(arquivo);
				// Every run must start with the plugin's version banner, or the calling test fails
				// here.
				Assert.StartsWith("plugin_geisweb versão 2", saida);
				return saida;
			}
		}
	}

	/// <summary>
	/// One GeisWebEmExecucao instance is shared by every test in this class, so its two sends
	/// happen only once.
	/// </summary>
	public class IntegradorTestes : IClassFixture<GeisWebEmExecucao>
	{
		private readonly GeisWebEmExecucao geisWeb;
		/// <summary>
		/// Used by the tests that call the plugin in-process instead of going through
		/// integrador.exe.
		/// </summary>
		private readonly IPluginSolucao plugin = new plugin_geisweb();

		public IntegradorTestes(GeisWebEmExecucao geisWeb)
		{
			this.geisWeb = geisWeb;
		}

		private static string Executa(string operacao, string envelope)
		{
			return GeisWebEmExecucao.Executa(operacao, envelope);
		}

		[Fact]
		public void Versao_E2()
		{
			string versao = "";
			plugin.Versao(ref versao);
			Assert.Equal("2", versao);
		}

		[Fact]
		public void RetornaURLs_OIntegradorEscolhePeloAmbiente()
		{
			Assert.Equal("https://www.gerenciadecidades.com.br/homologacao/modelo/webservice/GeisWebServiceImpl.php?wsdl", Integrador.Url(plugin, "h"));
			Assert.Equal("https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebServiceImpl.php?wsdl", Integrador.Url(plugin, "p"));
		}

		[Fact]
		public void EnviarLoteRps_Sincrono_EmiteANfseEGravaOLote()
		{
			Assert.Contains("<NumeroLote>1</NumeroLote>", geisWeb.RespostaEnvio);
			Assert.Contains("<Protocolo>11222333000181.1.NF</Protocolo>", geisWeb.RespostaEnvio);
			// The child leaves each lot's result in a file under lotes that is named after its
			// protocol.
			Assert.Contains("<NumeroNfse>1</NumeroNfse>", File.ReadAllText(Path.Combine("lotes", "11222333000181.1.NF")));

			Assert.Contains("<Protocolo>11222333000181.2.NF</Protocolo>", geisWeb.RespostaLoteDeDoisRps);
			Assert.Contains("<NumeroRps>102</NumeroRps>", File.ReadAllText(Path.Combine("lotes", "11222333000181.2.NF")));
		}

		[Fact]
		public void EnviarLoteRps_SemCertificado_RecusadoPeloGeisWeb()
		{
			// A blank password means no certificate is used, so the RPS reaches the server
			// unsigned and comes back with an error message list.
			string resposta = GeisWebEmExecucao.Executa("EnviarLoteRps", Apoio.Exemplo("EnviarLoteRps"), " ");
			Assert.Contains("<ListaMensagemRetorno><MensagemRetorno>", resposta.Replace("\n", ""));
			Assert.Contains("<Mensagem>Rps não assinado</Mensagem>", resposta);

			// sem certificado e com https, o envio chega a chamar o GeisWeb
			BeltaroEnviarLoteRpsEnvio envio = Integrador.Le<BeltaroEnviarLoteRpsEnvio>(Apoio.Exemplo("EnviarLoteRps"));
			// Nothing listens on loopback port 1, so the attempt ends in a WebException rather
			// than in a server reply.
			Assert.Throws<WebException>(() => new plugin_geisweb().BeltaroEnviarLoteRpsSincrono(envio, "https://127.0.0.1:1/", null, 1, 5, ref resposta));
		}

		[Fact]
		public void EnviarLoteRps_NaoSincrono_NaoImplementado()
		{
			// Changing the prestador identifier in the example makes the integrador report
			// EnviarLoteRps as not implemented.
			string resposta = Executa("EnviarLoteRps", Apoio.Exemplo("EnviarLoteRps").Replace("11222333000181", "99888777000166"));
			Assert.Contains("Operação não implementada: EnviarLoteRps", resposta);
		}

		[Fact]
		public void ConsultarLoteRps_PeloProtocolo_EProtocoloDesconhecido()
		{
			string resposta = Executa("ConsultarLoteRps", Apoio.Exemplo("ConsultarLoteRps"));
			// Situacao 4 with NFS-e 1 is the lot the fixture sent first.
			Assert.Contains("<Situacao>4</Situacao><ListaNfse><CompNfse><Nfse><InfNfse><Numero>1</Numero>", resposta);

			resposta = Executa("ConsultarLoteRps", Apoio.Exemplo("ConsultarLoteRps").Replace(".1.NF", ".2.NF"));
			// The fixture's second lot returns two CompNfse, and the second one carries NFS-e
			// number 3.
			Assert.Contains("</CompNfse><CompNfse><Nfse><InfNfse><Numero>3</Numero>", resposta);

			// An unknown protocol gives Situacao 1 together with code E99.
			resposta = Executa("ConsultarLoteRps", Apoio.Exemplo("ConsultarLoteRps").Replace(".1.NF", ".77.NF"));
			Assert.Contains("<Situacao>1</Situacao>", resposta);
			Assert.Contains("<Codigo>E99</Codigo>", resposta);
		}

		[Fact]
		public void ConsultarNfseRps_ERpsDesconhecido()
		{
			string resposta = Executa("ConsultarNfseRps", Apoio.Exemplo("ConsultarNfseRps"));
			Assert.Contains("<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><CompNfse><Nfse><InfNfse><Numero>1</Numero>", resposta);
			Assert.Contains("<IdentificacaoRps><Numero>101</Numero>", resposta);

			// RPS 999 was never sent, so the reply is a message list.
			resposta = Executa("ConsultarNfseRps", Apoio.Exemplo("ConsultarNfseRps").Replace(">101<", ">999<"));
			Assert.Contains("<ListaMensagemRetorno>", resposta);
		}

		[Fact]
		public void ConsultarNfse_PeloNumeroFormatado()
		{
			string resposta = Executa("ConsultarNfse", Apoio.Exemplo("ConsultarNfse"));
			Assert.Contains("<ConsultarNfseFaixaResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaNfse><CompNfse><Nfse><InfNfse><Numero>1</Numero>", resposta);
		}

		[Fact]
		public void CancelarNfse_ESegundoCancelamentoRecusado()
		{
			// This cancels NFS-e 1 on the shared server. Repeating the identical request must then
			// return E6.
			string resposta = Executa("CancelarNfse", Apoio.Exemplo("CancelarNfse"));
			Assert.Contains("<RetCancelamento><NfseCancelamento versao=\"2.04\"><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>1</Numero>", resposta);

			resposta = Executa("CancelarNfse", Apoio.Exemplo("CancelarNfse"));
			Assert.Contains("<ListaMensagemRetorno><MensagemRetorno><Codigo>E6</Codigo><Mensagem>NFS-e já cancelada</Mensagem>", resposta);
		}
	}
}
