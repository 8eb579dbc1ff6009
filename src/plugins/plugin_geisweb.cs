/*
 * Translates the program's generic NFS-e requests into the request format of one municipal web
 * service, and turns its replies back into response XML in the nfse.xsd namespace. Each public
 * operation follows the same path. A Converte method maps the request into a serializable type,
 * XmlSerializer turns it into text, and the text is cleaned (for lots, each Rps is also signed).
 * One of two generated proxies then sends it, chosen by Ambiente, and the reply is read by tag
 * name into a handwritten response string returned through the ref parameter. Sending a lot and
 * consulting it are linked only through the lotes directory under the current working directory: a
 * successful send saves the reply as a file and returns the file name as the protocol, and the lot
 * consultation reads that file back instead of calling the service. Errors while reading a reply
 * become an E99 message, while errors before that point propagate to the caller.
 */
namespace plugins
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Net.Security;
	using System.Security.Cryptography.X509Certificates;
	using System.Text.RegularExpressions;
	using nfse_geisweb;
	using nfsecomum;
	using nfsetipos;
	using Funcoes;
	using System.Globalization;
	using assinadorXmlGeisWeb;

	/// <summary>
	/// Implements IPluginSolucao; every operation reports its outcome as an XML string in the ref
	/// resposta parameter rather than by return value, and calls share nothing but the files in
	/// lotes and the process-wide ServicePointManager settings each call sets.
	/// </summary>
	public class plugin_geisweb: IPluginSolucao
	{
		/// <summary>
		/// Value handed to the host by Versao.
		/// </summary>
		private const string VERSAONOVA = "2";
		/// <summary>
		/// Label written to the log at the start of each operation.
		/// </summary>
		private const string VERSAO = "v2 05/12/2024";
		private string protocolo;

		/// <summary>
		/// Reports VERSAONOVA, not the longer VERSAO label, to the host.
		/// </summary>
		public void Versao(ref string versao)
		{
			versao = VERSAONOVA;
		}

		/// <summary>
		/// Hands back fixed production and homologation endpoints; the operations themselves call
		/// whatever url the host passes in.
		/// </summary>
		public void RetornaURLs (ref string producao, ref string homologacao)
		{
			producao = @"https://www.gerenciadecidades.com.br/producao/guarei/webservice/GeisWebServiceImpl.php?wsdl";
			homologacao = @"https://www.gerenciadecidades.com.br/homologacao/modelo/webservice/GeisWebServiceImpl.php?wsdl";
		}

		/// <summary>
		/// Maps a lot file name to a full path inside the lotes directory, resolved against the
		/// current working directory, and throws ArgumentException when the name would land
		/// elsewhere, for example a name starting with ..\ or an absolute path.
		/// </summary>
		private static string CaminhoLote(string nomeArquivo)
		{
			// The trailing separator keeps the prefix test from accepting sibling folders: with
			// base C:\app\lotes\, the path C:\app\lotes2\x does not match.
			string baseLotes = Path.GetFullPath(@"lotes").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string caminho = Path.GetFullPath(Path.Combine(baseLotes, nomeArquivo));
			if (!caminho.StartsWith(baseLotes, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Nome de arquivo fora do diretorio de lotes: " + nomeArquivo);
			return caminho;
		}

		/// <summary>
		/// Has the shape of a RemoteCertificateValidationCallback: logs the server certificate's
		/// subject and accepts it only when the TLS layer reported no policy errors.
		/// </summary>
		private static bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			Log.WriteLine("Validando certificado: " + certificate.GetName());
			return sslPolicyErrors == SslPolicyErrors.None;
		}
		
		// Servico de envio assincrono
		public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
		{
			// Verifica se é para realizar o envio de forma sincrona ou Assincrona
			string envioSincrono = Funcoes.FunGenericas.BuscaComplementosConfigurador(envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item, "EnvioSincrono");

			// Only the setting sim, in any letter case, selects synchronous sending; every other
			// value gets the not-implemented reply.
			if (envioSincrono.Equals("sim", StringComparison.OrdinalIgnoreCase))
			{
				BeltaroEnviarLoteRpsSincrono(envio, url, certificado, 1, 5, ref resposta);
			}
			else
			{
				Log.WriteLine("plugin_geisweb BeltaroEnviarLoteRps " + VERSAO);

				// The asynchronous mode is answered with the standard not-implemented message
				// pointing the user to synchronous sending.
				resposta = Rotinas.OperacaoNaoImplementada("EnviarLoteRps (utilize o Envio Sincrono)");
			}
		}

		//Servico de envio Sincrono
		public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
		{
			// Sends a whole lot in one call and, on success, stores the reply so
			// BeltaroConsultarLoteRps can answer later from disk. Conversion, serialization,
			// signing and the web service call all sit outside the try, so their errors reach the
			// caller instead of becoming an E99 reply.
			Log.WriteLine("plugin_geisweb BeltaroEnviarLoteRpsSincrono " + VERSAO);

			EnviaLoteRps envioConvertido = ConverteEnviarLoteRpsEnvio(envio);

			// The converted object is serialized into memory and read back as UTF-8 text; 512000
			// is only the stream's starting capacity, and the stream grows past it if needed.
			System.IO.Stream stream = new System.IO.MemoryStream(512000);
			XmlSerializer serializer = new XmlSerializer(typeof(EnviaLoteRps));
			serializer.Serialize(stream, envioConvertido);
			stream.Seek(0, SeekOrigin.Begin);
			byte[] documentBytes = new byte[stream.Length];
			// One Read call suffices because a MemoryStream returns every requested byte it holds.
			stream.Read(documentBytes, 0, (int)stream.Length);

			string xml = System.Text.Encoding.UTF8.GetString(documentBytes);

			Log.WriteLine("ENVIO convertido\r\n" + xml);

			XmlDocument doc = new XmlDocument();

			doc.LoadXml(xml);

			// Rps elements are matched in any namespace; only they are kept, while the serialized
			// envelope with CnpjCpf and NumeroLote is dropped and rebuilt by hand below.
			XmlNodeList rpsNodes = doc.GetElementsByTagName("Rps", "*");

			proxy_geisweb_homolog.GeisWebService wsHomologacao;
			proxy_geisweb_prod.GeisWebService wsProducao;
			string respostaSincrona;

			// xml is reused as the accumulator for the signed Rps fragments.
			xml = "";

			// cada Rps do lote e assinado e enviado
			for (int i = 0; i < rpsNodes.Count; i++)
			{
				// Each Rps is moved into a document of its own, so AssinaTagRps works on one Rps
				// at a time.
				string rps = rpsNodes[i].OuterXml;

				var rpsDocument = FunGenericas.CriaXmlDocument(rps);

				// Without a certificate the Rps is added unsigned.
				if (certificado != null)
				{
					Log.WriteLine("certificado versao:" + certificado.Version);
					Log.WriteLine("certificado expira:" + certificado.GetExpirationDateString());

					AssinadorXml.AssinaTagRps(certificado, ref rpsDocument);
				}

				xml += rpsDocument.OuterXml;
			}

			// The envelope is rebuilt as a string in the service's envio_lote_rps namespace, with
			// the lot's CpfCnpj and NumeroLote inserted as raw text, followed by the Rps fragments
			// in their original order.
			xml = @"<EnviaLoteRps xmlns=""http://www.gerenciadecidades.com.br/xsd/envio_lote_rps.xsd""><CnpjCpf>" 
				+ envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + @"</CnpjCpf><NumeroLote>" 
				+ envio.EnviarLoteRpsEnvio.LoteRps.NumeroLote + @"</NumeroLote>" 
				+ xml + @"</EnviaLoteRps>";

			// Removes whitespace between a closing > and the next <, such as a line break plus
			// indentation; text inside elements is left as it is.
			xml = Regex.Replace(xml, @">\s+<", "><"); 

			Log.WriteLine("ENVIO assinado\r\n" + xml);

			// Both proxies are created and pointed at the same url; Ambiente only decides which
			// generated class performs the call.
			wsHomologacao = new proxy_geisweb_homolog.GeisWebService();
			wsProducao = new proxy_geisweb_prod.GeisWebService();

			wsHomologacao.Url = url;
			wsProducao.Url = url;

			// These ServicePointManager settings are static and affect every later connection in
			// the process: the body is sent without waiting for a 100-Continue reply, and only the
			// listed protocols may be negotiated.
			ServicePointManager.Expect100Continue = false;

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			// A client certificate is attached only when the url starts with https and a
			// certificate was given.
			if (url.StartsWith("https") && certificado != null)
			{
				wsProducao.ClientCertificates.Add(certificado);
				wsHomologacao.ClientCertificates.Add(certificado);
			}

			respostaSincrona = "";

			// Ambiente h, in any letter case, selects homologation; every other value goes to
			// production.
			if (envio.Ambiente.Equals("h", StringComparison.OrdinalIgnoreCase))
				respostaSincrona = wsHomologacao.EnviaLoteRps(xml);
			else
				respostaSincrona = wsProducao.EnviaLoteRps(xml);

			Log.WriteLine("RESPOSTA\r\n" + respostaSincrona);

			try
			{
				// Every ampersand becomes &amp; before parsing, so bare ampersands in the reply
				// text do not make LoadXml fail; this escaped text is also what gets saved to
				// disk.
				respostaSincrona = respostaSincrona.Replace("&", "&amp;");
				var xmlDoc = new XmlDocument();
				// With XmlResolver set to null, the parser does not fetch external DTDs or
				// entities referenced by the reply.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(respostaSincrona);

				XmlNodeList nodeNumeroNfse = xmlDoc.GetElementsByTagName("NumeroNfse", "*");
				XmlNodeList nodeNumeroLote = xmlDoc.GetElementsByTagName("NumeroLote", "*");
				XmlNodeList nodeCodigoVerificacao = xmlDoc.GetElementsByTagName("CodigoVerificacao", "*");
				XmlNodeList nodeNumeroRps = xmlDoc.GetElementsByTagName("NumeroRps", "*");
				XmlNodeList nodeDataEmissao = xmlDoc.GetElementsByTagName("DataEmissao", "*");

				XmlNodeList nodeErro = xmlDoc.GetElementsByTagName("Erro", "*");
				XmlNodeList nodeStatus = xmlDoc.GetElementsByTagName("Status", "*");

				// Looked up by qualified name without a namespace argument, unlike the lists
				// above, so it matches only an unprefixed EnviaLoteRpsResposta element.
				XmlNodeList arrayErro = xmlDoc.GetElementsByTagName("EnviaLoteRpsResposta");

				// Any NumeroNfse in the reply counts as success, even if Erro elements are present
				// too; only the first NumeroNfse, NumeroLote and DataEmissao feed the reply.
				if (nodeNumeroNfse != null && nodeNumeroNfse.Count > 0)
				{
					string dataRecebimento;
					string nomeXml;
					StreamWriter streamWriter;

					// DataEmissao must be in dd/MM/yyyy form; otherwise FormatDateTime throws
					// before any file is written, and the catch returns E99.
					dataRecebimento = FormatDateTime(nodeDataEmissao[0].InnerText, "dd/MM/yyyy");

					if (!Directory.Exists(@"lotes"))
						Directory.CreateDirectory(@"lotes");

					// The file name doubles as the protocol: CpfCnpj 123 and first NumeroNfse 45
					// give 123.45.NF, and a later send producing the same pair overwrites that
					// file.
					nomeXml = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." 
						+ nodeNumeroNfse[0].InnerText + ".NF";

					// CaminhoLote rejects names that would leave lotes, so a CpfCnpj or NumeroNfse
					// containing path segments raises ArgumentException and ends in the E99 reply.
					streamWriter = new StreamWriter(CaminhoLote(nomeXml));
					streamWriter.WriteLine(respostaSincrona);
					streamWriter.Close();

					Log.WriteLine ("Arquivo gravado no diretorio: " + CaminhoLote(nomeXml));

					// Only NumeroLote, DataRecebimento and Protocolo are returned; the NFS-e
					// details are obtained afterwards by consulting the lot with this protocol.
					resposta = 
						@"<EnviarLoteRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><NumeroLote>"
						+ nodeNumeroLote[0].InnerText + @"</NumeroLote><DataRecebimento>" 
						+ dataRecebimento + @"</DataRecebimento><Protocolo>"
						+ nomeXml + @"</Protocolo></EnviarLoteRpsResposta>";
				}
				else
				{
					int intQtdeMsgErro;
					StringBuilder strXmlErro;
					int posErro;

					// The message count is the child count of the first EnviaLoteRpsResposta, and
					// the i-th Erro is paired with the i-th Status. If that element is missing, or
					// there are fewer Erro or Status elements than children, a null node is
					// dereferenced and the catch answers E99.
					intQtdeMsgErro = arrayErro[0].ChildNodes.Count;

					strXmlErro = new StringBuilder();

					for (posErro = 0; posErro < intQtdeMsgErro; posErro++)
					{
						// Each message becomes one MensagemRetorno, with the Status text filling
						// both Mensagem and Correcao.
						strXmlErro.AppendLine(@"<MensagemRetorno>");
						strXmlErro.Append(@"<Codigo>").Append(nodeErro[posErro].InnerText).AppendLine(@"</Codigo>");
						strXmlErro.Append(@"<Mensagem>").Append(nodeStatus[posErro].InnerText).AppendLine(@"</Mensagem>");
						strXmlErro.Append(@"<Correcao>").Append(nodeStatus[posErro].InnerText).AppendLine(@"</Correcao>");
						strXmlErro.AppendLine(@"</MensagemRetorno>");
					}

					resposta = 
						@"<EnviarLoteRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno>" 
						+ strXmlErro + @"</ListaMensagemRetorno></EnviarLoteRpsResposta>";
				}
			}
			catch (Exception e)
			{
				// Any parse, date or file error collapses into one generic E99 reply; the
				// exception text goes only to the log.
				Log.WriteLine("Nota com erro 2: catch" + e.Message);
				resposta = @"<EnviarLoteRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin_geisweb</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></EnviarLoteRpsResposta>";
			}
		}


		/// <summary>
		/// Answers a lot consultation from the file saved by BeltaroEnviarLoteRpsSincrono and never
		/// calls the service; Protocolo must be the file name that the send returned.
		/// </summary>
		public void BeltaroConsultarLoteRps (BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
		{
			// Verifica se é para realizar o envio de forma sincrona ou Assincrona
			string envioSincrono = Funcoes.FunGenericas.BuscaComplementosConfigurador(envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, "EnvioSincrono");

			// Reads the same EnvioSincrono setting as the send, but keyed on the Prestador's
			// CpfCnpj rather than the lot's.
			if (envioSincrono.Equals("sim", System.StringComparison.OrdinalIgnoreCase))
			{
				//Consulta de Lote Sincrona

				string nomeXml = envio.ConsultarLoteRpsEnvio.Protocolo;

				// Used only for the log line; the file is opened through CaminhoLote.
				String diretorioCompleto = @"lotes\" + nomeXml;

				if (!Directory.Exists(@"lotes"))
					Directory.CreateDirectory(@"lotes");

				Log.WriteLine("Diretorio Completo = " + diretorioCompleto);

				try
				{
					// A missing file (FileNotFoundException) or a protocol resolving outside lotes
					// (ArgumentException) is reported by the catch as Situacao 1 with E99.
					StreamReader objReader = new StreamReader(CaminhoLote(nomeXml));

					string respostaSincrona = objReader.ReadToEnd();
					objReader.Close();

					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.XmlResolver = null;

					// The saved text was ampersand-escaped before it was written, so it is loaded
					// without another replace.
					xmlDoc.LoadXml(respostaSincrona);

					XmlNodeList nodeNumeroNfse = xmlDoc.GetElementsByTagName("NumeroNfse", "*");
					XmlNodeList nodeNumeroLote = xmlDoc.GetElementsByTagName("NumeroLote", "*");
					XmlNodeList nodeCodigoVerificacao = xmlDoc.GetElementsByTagName("CodigoVerificacao", "*");
					XmlNodeList nodeNumeroRps = xmlDoc.GetElementsByTagName("NumeroRps", "*");
					XmlNodeList nodeDataEmissao = xmlDoc.GetElementsByTagName("DataEmissao", "*");

					// When the file holds no NumeroNfse, resposta is not assigned and keeps the
					// value the caller passed in.
					if (nodeNumeroNfse != null && nodeNumeroNfse.Count > 0)
					{
						//monta o retorno, com cada NFS-e do lote

						resposta = @"<ConsultarLoteRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><Situacao>4</Situacao><ListaNfse>";

						// The i-th NumeroNfse is paired with the i-th CodigoVerificacao, NumeroRps
						// and DataEmissao, so the lists must line up; a shorter list yields a null
						// node and lands in the catch.
						for (int i = 0; i < nodeNumeroNfse.Count; i++)
						{
							string dataEmissao = FormatDateTime(nodeDataEmissao[i].InnerText, "dd/MM/yyyy");

							// Serie repeats NumeroRps, Tipo and Status are fixed at 1, and
							// Competencia reuses the converted date, so 05/03/2024 becomes
							// 2024-03-05T00:00:00 in all three date fields.
							resposta +=
								@"<CompNfse><Nfse><InfNfse><Numero>" + nodeNumeroNfse[i].InnerText +
								@"</Numero><CodigoVerificacao>" + nodeCodigoVerificacao[i].InnerText +
								@"</CodigoVerificacao><DataEmissao>" + dataEmissao +
								@"</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + nodeNumeroRps[i].InnerText +
								@"</Numero><Serie>" + nodeNumeroRps[i].InnerText +
								@"</Serie><Tipo>" + @"1</Tipo></IdentificacaoRps>" +
								@"<DataEmissao>" + dataEmissao +
								@"</DataEmissao><Status>" + @"1</Status></Rps><Competencia>" + dataEmissao +
								@"</Competencia></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse>";
						}

						resposta += @"</ListaNfse></ConsultarLoteRpsResposta>";
					}
				}
				catch (Exception e)
				{
					// Unlike the send's error reply, this one carries the exception message in
					// Correcao.
					resposta = @"<?xml version=""1.0"" encoding=""UTF-8""?><ConsultarLoteRpsResposta xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns=""http://www.abrasf.org.br/nfse.xsd""><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno>" +
					@"<Codigo>" + "E99" + @"</Codigo>" +
					@"<Mensagem>" + "Erro de exceção no plugin_geisweb" + @"</Mensagem>" +
					@"<Correcao>" + e.Message + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
				}
			}
			else
			{
				//Consulta Assincrona
				resposta = Rotinas.OperacaoNaoImplementada("EnviarLoteRps (utilize o Envio Sincrono)");
			}
		}

		/// <summary>
		/// Looks up one NFS-e by RPS number with a live service call and builds the reply from the
		/// first match only.
		/// </summary>
		public void BeltaroConsultarNfseRps (BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
		{
			Log.WriteLine("plugin_geisweb BeltaroConsultarNfseRps " + VERSAO);

			ConsultaRps envioConvertido = ConverteConsultarNfseRpsEnvio(envio);

			// Serialization follows the same in-memory path as the lot send.
			System.IO.Stream stream = new System.IO.MemoryStream(512000);
			XmlSerializer serializer = new XmlSerializer(typeof(ConsultaRps));
			serializer.Serialize(stream, envioConvertido);
			stream.Seek(0, SeekOrigin.Begin);
			byte[] documentBytes = new byte[stream.Length];
			stream.Read(documentBytes, 0, (int)stream.Length);

			string xml = System.Text.Encoding.UTF8.GetString(documentBytes);

			Log.WriteLine("ENVIO convertido\r\n" + xml);
			
			// Removes the XML declaration (only when written exactly in this form) and the xsd and
			// xsi namespace declarations by plain text replacement, leaving the element markup for
			// the service.
			xml = xml.Replace(@"<?xml version=""1.0""?>", "");
			xml = xml.Replace(@"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""", "");
			xml = xml.Replace(@"xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""", "");

			//Remove line breaks and spaces
			xml = Regex.Replace(xml, @">\s+<", "><");

			Log.WriteLine("ENVIO Alterado\r\n" + xml);

			var rpsDocument = FunGenericas.CriaXmlDocument(xml);


			proxy_geisweb_homolog.GeisWebService wsHomologacao;
			proxy_geisweb_prod.GeisWebService wsProducao;
			wsHomologacao = new proxy_geisweb_homolog.GeisWebService();
			wsProducao = new proxy_geisweb_prod.GeisWebService();

			wsHomologacao.Url = url;
			wsProducao.Url = url;

			ServicePointManager.Expect100Continue = false;

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			
			if (url.StartsWith("https") && certificado != null)
			{
				wsProducao.ClientCertificates.Add(certificado);
				wsHomologacao.ClientCertificates.Add(certificado);
			}

			string respostaSincrona = "";

			if (envio.Ambiente.Equals("h", StringComparison.OrdinalIgnoreCase))

				respostaSincrona = wsHomologacao.ConsultaRps(xml);
			else
				respostaSincrona = wsProducao.ConsultaRps(xml);

			Log.WriteLine("RESPOSTA\r\n" + respostaSincrona);

			// Same ampersand escaping as in the lot send.
			respostaSincrona = respostaSincrona.Replace("&", "&amp;");

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			// Parsing happens before the try, so a reply that cannot be parsed propagates to the
			// caller instead of becoming E99.
			doc.LoadXml(respostaSincrona);
			try
			{
				XmlNodeList nodeNumeroNfse = doc.GetElementsByTagName("NumeroNfse", "*");
				XmlNodeList nodeNumeroLote = doc.GetElementsByTagName("NumeroLote", "*");
				XmlNodeList nodeCodigoVerificacao = doc.GetElementsByTagName("CodigoVerificacao", "*");
				XmlNodeList nodeNumeroRps = doc.GetElementsByTagName("NumeroRps", "*");
				XmlNodeList nodeDataEmissao = doc.GetElementsByTagName("DataEmissao", "*");

				XmlNodeList nodeErro = doc.GetElementsByTagName("Erro", "*");
				XmlNodeList nodeStatus = doc.GetElementsByTagName("Status", "*");

				// The reply's first NumeroNfse decides success, and only index 0 of each list is
				// used.
				if (nodeNumeroNfse != null && nodeNumeroNfse.Count > 0)
				{
					string dataEmissao;

					dataEmissao = FormatDateTime(nodeDataEmissao[0].InnerText, "dd/MM/yyyy");
					// Fields are mapped as in the lot consultation: Serie repeats NumeroRps, Tipo
					// and Status are 1, and every date is the converted DataEmissao.
					resposta = @"<ConsultarNfseRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><CompNfse><Nfse><InfNfse><Numero>"
						+ nodeNumeroNfse[0].InnerText + @"</Numero><CodigoVerificacao>" + nodeCodigoVerificacao[0].InnerText
						+ @"</CodigoVerificacao><DataEmissao>" + dataEmissao + @"</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>"
						+ nodeNumeroRps[0].InnerText + @"</Numero><Serie>" + nodeNumeroRps[0].InnerText + @"</Serie><Tipo>" + @"1</Tipo></IdentificacaoRps><DataEmissao>"
						+ dataEmissao + @"</DataEmissao><Status>" + @"1</Status></Rps><Competencia>" + dataEmissao
						+ @"</Competencia></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ConsultarNfseRpsResposta>";
				}
				else
				{
					// Without a NumeroNfse, the first Erro gives Codigo and the first Status fills
					// Mensagem and Correcao; if either is absent, the null node throws and the
					// catch answers E99 with the exception message.
					resposta = @"<ConsultarNfseRpsResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>"
						+ nodeErro[0].InnerText +
						@"</Codigo><Mensagem>" + nodeStatus[0].InnerText + @"</Mensagem><Correcao>" + nodeStatus[0].InnerText + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseRpsResposta>";
				}
			}
			catch (Exception e)
			{
				resposta = @"<ConsultarNfseRpsResposta xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" +  e.Message  + @"</Mensagem><Correcao>" +  @"Verficiar Log do integrador para identificar erro." +  @"</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseRpsResposta>";
			}
		}

		/// <summary>
		/// Consults one NFS-e by number through the service's ConsultaNfse call and reports it as a
		/// single-entry ConsultarNfseFaixaResposta.
		/// </summary>
		public void BeltaroConsultarNfse (BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
		{
			Log.WriteLine("plugin_geisweb BeltaroConsultarNfse " + VERSAO);

			// The number sent is the Faixa's NumeroNfseFinal, shortened by FormataNumero when
			// configured.
			ConsultaNfse envioConvertido = ConverteConsultarNfseEnvio(envio);

			System.IO.Stream stream = new System.IO.MemoryStream(512000);
			XmlSerializer serializer = new XmlSerializer(typeof(ConsultaNfse));
			serializer.Serialize(stream, envioConvertido);
			stream.Seek(0, SeekOrigin.Begin);
			byte[] documentBytes = new byte[stream.Length];
			stream.Read(documentBytes, 0, (int)stream.Length);

			string xml = System.Text.Encoding.UTF8.GetString(documentBytes);

			Log.WriteLine("ENVIO convertido\r\n" + xml);

			// Same text cleanup and whitespace collapsing as in the RPS consultation.
			xml = xml.Replace(@"<?xml version=""1.0""?>", "");
			xml = xml.Replace(@"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""", "");
			xml = xml.Replace(@"xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""", "");

			//Remove line breaks and spaces
			xml = Regex.Replace(xml, @">\s+<", "><");

			Log.WriteLine("ENVIO Alterado\r\n" + xml);

			var rpsDocument = FunGenericas.CriaXmlDocument(xml);


			proxy_geisweb_homolog.GeisWebService wsHomologacao;
			proxy_geisweb_prod.GeisWebService wsProducao;
			wsHomologacao = new proxy_geisweb_homolog.GeisWebService();
			wsProducao = new proxy_geisweb_prod.GeisWebService();

			wsHomologacao.Url = url;
			wsProducao.Url = url;

			ServicePointManager.Expect100Continue = false;

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			if (url.StartsWith("https") && certificado != null)
			{
				wsProducao.ClientCertificates.Add(certificado);
				wsHomologacao.ClientCertificates.Add(certificado);
			}

			string respostaSincrona = "";

			if (envio.Ambiente.Equals("h", StringComparison.OrdinalIgnoreCase))

				respostaSincrona = wsHomologacao.ConsultaNfse(xml);
			else
				respostaSincrona = wsProducao.ConsultaNfse(xml);

			Log.WriteLine("RESPOSTA\r\n" + respostaSincrona);

			respostaSincrona = respostaSincrona.Replace("&", "&amp;");

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			// As in the RPS consultation, a reply that fails to parse is thrown to the caller.
			doc.LoadXml(respostaSincrona);
			try
			{
				XmlNodeList nodeNumeroNfse = doc.GetElementsByTagName("NumeroNfse", "*");
				XmlNodeList nodeNumeroLote = doc.GetElementsByTagName("NumeroLote", "*");
				XmlNodeList nodeCodigoVerificacao = doc.GetElementsByTagName("CodigoVerificacao", "*");
				XmlNodeList nodeNumeroRps = doc.GetElementsByTagName("NumeroRps", "*");
				XmlNodeList nodeDataEmissao = doc.GetElementsByTagName("DataEmissao", "*");

				XmlNodeList nodeErro = doc.GetElementsByTagName("Erro", "*");
				XmlNodeList nodeStatus = doc.GetElementsByTagName("Status", "*");

				if (nodeNumeroNfse != null && nodeNumeroNfse.Count > 0)
				{
					string dataEmissao;

					dataEmissao = FormatDateTime(nodeDataEmissao[0].InnerText, "dd/MM/yyyy");
					// The single CompNfse is wrapped in ListaNfse; its fields are mapped as in the
					// other consultations.
					resposta = @"<ConsultarNfseFaixaResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaNfse><CompNfse><Nfse><InfNfse><Numero>"
						+ nodeNumeroNfse[0].InnerText + @"</Numero><CodigoVerificacao>" + nodeCodigoVerificacao[0].InnerText
						+ @"</CodigoVerificacao><DataEmissao>" + dataEmissao + @"</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>"
						+ nodeNumeroRps[0].InnerText + @"</Numero><Serie>" + nodeNumeroRps[0].InnerText + @"</Serie><Tipo>" + @"1</Tipo></IdentificacaoRps><DataEmissao>"
						+ dataEmissao + @"</DataEmissao><Status>" + @"1</Status></Rps><Competencia>" + dataEmissao
						+ @"</Competencia></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarNfseFaixaResposta>";
				}
				else
				{
					resposta = @"<ConsultarNfseFaixaResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>"
						+ nodeErro[0].InnerText +
						@"</Codigo><Mensagem>" + nodeStatus[0].InnerText + @"</Mensagem><Correcao>" + nodeStatus[0].InnerText + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseFaixaResposta>";
				}
			}
			catch (Exception e)
			{
				resposta = @"<ConsultarNfseFaixaResposta xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + e.Message + @"</Mensagem><Correcao>" + @"Verficiar Log do integrador para identificar erro." + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarNfseFaixaResposta>";
			}
		}

		/// <summary>
		/// Cancels one NFS-e and, on success, echoes the request's identification back inside a
		/// cancellation confirmation.
		/// </summary>
		public void BeltaroCancelarNfse (BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
		{
			Log.WriteLine("plugin_geisweb BeltaroCancelarNfse " + VERSAO);

			CancelaNfse envioConvertido = ConverteCancelarNfseEnvio(envio);

			System.IO.Stream stream = new System.IO.MemoryStream(512000);
			XmlSerializer serializer = new XmlSerializer(typeof(CancelaNfse));
			serializer.Serialize(stream, envioConvertido);
			stream.Seek(0, SeekOrigin.Begin);
			byte[] documentBytes = new byte[stream.Length];
			stream.Read(documentBytes, 0, (int)stream.Length);

			string xml = System.Text.Encoding.UTF8.GetString(documentBytes);

			Log.WriteLine("ENVIO convertido\r\n" + xml);
			
			// Declaration and namespace attributes are stripped as in the consultations, but
			// whitespace between tags is kept here.
			xml = xml.Replace(@"<?xml version=""1.0""?>", "");
			xml = xml.Replace(@"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""", "");
			xml = xml.Replace(@"xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""", "");

			Log.WriteLine("ENVIO Alterado \r\n" + xml);

			
			proxy_geisweb_homolog.GeisWebService wsHomologacao;
			proxy_geisweb_prod.GeisWebService wsProducao;
			wsHomologacao = new proxy_geisweb_homolog.GeisWebService();
			wsProducao = new proxy_geisweb_prod.GeisWebService();

			wsHomologacao.Url = url;
			wsProducao.Url = url;

			ServicePointManager.Expect100Continue = false;

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			if (url.StartsWith("https") && certificado != null)
			{
				wsProducao.ClientCertificates.Add(certificado);
				wsHomologacao.ClientCertificates.Add(certificado);
			}

			string respostaSincrona = "";

			if (envio.Ambiente.Equals("h", StringComparison.OrdinalIgnoreCase))

				respostaSincrona = wsHomologacao.CancelaNfse(xml);
			else
				respostaSincrona = wsProducao.CancelaNfse(xml);

			if (url.StartsWith("https") && certificado != null)
			{
				wsProducao.ClientCertificates.Add(certificado);
			}

			Log.WriteLine("RESPOSTA\r\n" + respostaSincrona);

			respostaSincrona = respostaSincrona.Replace("&", "&amp;");

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			// Parsing stays outside the try, as in the consultations.
			doc.LoadXml(respostaSincrona);

			try
			{
				XmlNodeList nodeNumeroNfse = doc.GetElementsByTagName("NumeroNfse", "*");
				XmlNodeList nodeNumeroLote = doc.GetElementsByTagName("NumeroLote", "*");
				XmlNodeList nodeCodigoVerificacao = doc.GetElementsByTagName("CodigoVerificacao", "*");
				XmlNodeList nodeNumeroRps = doc.GetElementsByTagName("NumeroRps", "*");
				XmlNodeList nodeDataEmissao = doc.GetElementsByTagName("DataEmissao", "*");

				XmlNodeList nodeErro = doc.GetElementsByTagName("Erro", "*");
				XmlNodeList nodeStatus = doc.GetElementsByTagName("Status", "*");

				// Success is still detected by the presence of a NumeroNfse in the reply.
				if (nodeNumeroNfse != null && nodeNumeroNfse.Count > 0)
				{
					string dataEmissao;

					dataEmissao = FormatDateTime(nodeDataEmissao[0].InnerText, "dd/MM/yyyy");
					// CpfCnpj is always written inside Cnpj; InscricaoMunicipal and
					// CodigoMunicipio come from the request, CodigoCancelamento is fixed at 2, and
					// DataHora is the reply's DataEmissao converted, e.g. 05/03/2024 to
					// 2024-03-05T00:00:00.
					resposta = @"<?xml version=""1.0"" encoding=""UTF-8""?><CancelarNfseResposta xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns=""http://www.abrasf.org.br/nfse.xsd""><RetCancelamento><NfseCancelamento versao=""2.04""><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>"
						+ nodeNumeroNfse[0].InnerText + @"</Numero><CpfCnpj><Cnpj>" + 
						envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item +
						@"</Cnpj></CpfCnpj><InscricaoMunicipal>" + 
						envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal +
						@"</InscricaoMunicipal><CodigoMunicipio>" + 
						envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio +
						@"</CodigoMunicipio></IdentificacaoNfse><CodigoCancelamento>2</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>"
						+ dataEmissao +
						@"</DataHora></Confirmacao></NfseCancelamento></RetCancelamento></CancelarNfseResposta>";
				}
				else
				{
					resposta = @"<CancelarNfseResposta xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>"
						+ nodeErro[0].InnerText +
						@"</Codigo><Mensagem>" + nodeStatus[0].InnerText + @"</Mensagem><Correcao>" + nodeStatus[0].InnerText + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";
				}
			}
			catch (Exception e)
			{
				// Mensagem joins the fixed text and the exception message with no separator.
				resposta = @"<?xml version=""1.0"" encoding=""UTF-8""?><CancelarNfseResposta xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns=""http://www.abrasf.org.br/nfse.xsd""><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + "Erro de exceção no plugin_geisweb" + e.Message + @"</Mensagem><Correcao>" + @"Verficiar Log do integrador para identificar erro." + @"</Correcao></MensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";
			}
		}


		/// <summary>
		/// Builds the service's lot request with one EnviaLoteRpsRps per position up to
		/// QuantidadeRps; ListaRps must hold at least that many entries or indexing throws
		/// IndexOutOfRangeException, and any extra entries are left out.
		/// </summary>
		public EnviaLoteRps ConverteEnviarLoteRpsEnvio(BeltaroEnviarLoteRpsEnvio orig)
		{
			EnviaLoteRps dest;

			dest = new EnviaLoteRps();

			dest.Rps = new EnviaLoteRpsRps[orig.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps];

			dest.CnpjCpf = orig.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
			dest.NumeroLote = orig.EnviarLoteRpsEnvio.LoteRps.NumeroLote;

			for (int i = 0; i < orig.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps; i++)
			{
				dest.Rps[i] = new EnviaLoteRpsRps();

				dest.Rps[i].IdentificacaoRps = new EnviaLoteRpsRpsIdentificacaoRps();
				dest.Rps[i].IdentificacaoRps.NumeroRps = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero;

				// Keeps the first 10 characters of DataEmissao's text, whose form depends on its
				// type and the current culture; text shorter than 10 characters makes Substring
				// throw.
				dest.Rps[i].DataEmissao = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString().Substring(0, 10);

				dest.Rps[i].Servico = new EnviaLoteRpsRpsServico();

				dest.Rps[i].Servico.Valores = new EnviaLoteRpsRpsServicoValores();

				// Amounts are turned into text with the current culture and any comma becomes a
				// dot, so 1500,50 is sent as 1500.50; BaseCalculo gets the same ValorServicos
				// value.
				dest.Rps[i].Servico.Valores.ValorServicos = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos.ToString().Replace(",", ".");
				dest.Rps[i].Servico.Valores.BaseCalculo = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos.ToString().Replace(",", ".");
				dest.Rps[i].Servico.Valores.Aliquota = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.Aliquota.ToString().Replace(",", ".");
				dest.Rps[i].Servico.CodigoServico = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.ItemListaServico;
				// P, T or N is chosen from the Simples flag, the ISS values and the two
				// municipality codes of this Rps.
				dest.Rps[i].Servico.TipoLancamento = DefinirTipoLancamento(orig, i);
				dest.Rps[i].Servico.Discriminacao = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Discriminacao;
				dest.Rps[i].Servico.MunicipioPrestacaoServico = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.MunicipioIncidencia.ToString();

				dest.Rps[i].PrestadorServico = new EnviaLoteRpsRpsPrestadorServico();

				dest.Rps[i].PrestadorServico.IdentificacaoPrestador = new EnviaLoteRpsRpsPrestadorServicoIdentificacaoPrestador();

				// Of these two assignments, the lot-level CpfCnpj is the value that remains.
				dest.Rps[i].PrestadorServico.IdentificacaoPrestador.CnpjCpf = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Prestador.CpfCnpj.Item;
				dest.Rps[i].PrestadorServico.IdentificacaoPrestador.CnpjCpf = orig.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
				dest.Rps[i].PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal = orig.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;
				// Regime is the numeric Simples flag as text, e.g. 1.
				dest.Rps[i].PrestadorServico.IdentificacaoPrestador.Regime = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional.ToString();

				dest.Rps[i].TomadorServico = new EnviaLoteRpsRpsTomadorServico();

				dest.Rps[i].TomadorServico.IdentificacaoTomador = new EnviaLoteRpsRpsTomadorServicoIdentificacaoTomador();

				dest.Rps[i].TomadorServico.IdentificacaoTomador.CnpjCpf = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.IdentificacaoTomador.CpfCnpj.Item;

				dest.Rps[i].TomadorServico.RazaoSocial = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.RazaoSocial;
				dest.Rps[i].TomadorServico.Endereco = new EnviaLoteRpsRpsTomadorServicoEndereco();
				dest.Rps[i].TomadorServico.Endereco.Rua = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Endereco;
				dest.Rps[i].TomadorServico.Endereco.Numero = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Numero;
				dest.Rps[i].TomadorServico.Endereco.Bairro = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Bairro;
				// Cidade carries the tomador's municipality code as text, not a name.
				dest.Rps[i].TomadorServico.Endereco.Cidade = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.CodigoMunicipio.ToString();
				dest.Rps[i].TomadorServico.Endereco.Estado = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Uf;
				dest.Rps[i].TomadorServico.Endereco.Cep = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Tomador.Endereco.Cep;

				dest.Rps[i].OrgaoGerador = new EnviaLoteRpsRpsOrgaoGerador();
				// OrgaoGerador is the prestador's municipality and UF from ComplementoLote, the
				// same for every Rps in the lot.
				dest.Rps[i].OrgaoGerador.CodigoMunicipio = orig.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio.ToString();
				dest.Rps[i].OrgaoGerador.Uf = orig.ComplementoLote.DadosPrestador.Endereco.Uf;

				dest.Rps[i].OutrosImpostos = new EnviaLoteRpsRpsOutrosImpostos();

				// Each tax is appended to the field of the newly created object, which turns the
				// value into text; it then gets a dot as decimal separator, like the service
				// amounts.
				dest.Rps[i].OutrosImpostos.Pis = dest.Rps[i].OutrosImpostos.Pis + orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPis;
				dest.Rps[i].OutrosImpostos.Pis = dest.Rps[i].OutrosImpostos.Pis.Replace(",", ".");
				dest.Rps[i].OutrosImpostos.Cofins = dest.Rps[i].OutrosImpostos.Cofins + orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCofins;
				dest.Rps[i].OutrosImpostos.Cofins = dest.Rps[i].OutrosImpostos.Cofins.Replace(",", ".");
				dest.Rps[i].OutrosImpostos.Csll = dest.Rps[i].OutrosImpostos.Csll + orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCsll;
				dest.Rps[i].OutrosImpostos.Csll = dest.Rps[i].OutrosImpostos.Csll.Replace(",", ".");
				dest.Rps[i].OutrosImpostos.Irrf = dest.Rps[i].OutrosImpostos.Irrf + orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIr;
				dest.Rps[i].OutrosImpostos.Irrf = dest.Rps[i].OutrosImpostos.Irrf.Replace(",", ".");
				dest.Rps[i].OutrosImpostos.Inss = dest.Rps[i].OutrosImpostos.Inss + orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorInss;
				dest.Rps[i].OutrosImpostos.Inss = dest.Rps[i].OutrosImpostos.Inss.Replace(",", ".");
			}

			return dest;
		}

		/// <summary>
		/// The prestador's CpfCnpj goes into both the outer and the inner element, the date and
		/// number ranges are sent empty, and only the first page is requested.
		/// </summary>
		public ConsultaRps ConverteConsultarNfseRpsEnvio(BeltaroConsultarNfseRpsEnvio orig)
		{
			ConsultaRps dest;

			dest = new ConsultaRps();
			dest.Consulta = new ConsultaRpsConsulta();
			dest.CnpjCpf = orig.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item;
			dest.Consulta.CnpjCpfPrestador = orig.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item;
			dest.Consulta.NumeroRps = orig.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero;
			dest.Consulta.DtInicial = "";
			dest.Consulta.DtFinal = "";
			dest.Consulta.NumeroInicial = "";
			dest.Consulta.NumeroFinal = "";
			dest.Consulta.Pagina = "1";

			return dest;
		}

		/// <summary>
		/// When the FormataNumeroNfse setting for this CpfCnpj is sim, the NFS-e number is
		/// shortened by FormataNumero before it goes into the cancellation request.
		/// </summary>
		public CancelaNfse ConverteCancelarNfseEnvio(BeltaroCancelarNfseEnvio orig)
		{
			CancelaNfse dest;

			string recebeFormatoNumero = Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item, "FormataNumeroNfse");

			String psNumeroNfse = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;

			if (recebeFormatoNumero.Equals("sim", StringComparison.OrdinalIgnoreCase))
				psNumeroNfse = FormataNumero(psNumeroNfse);

			dest = new CancelaNfse();
			dest.Cancela = new CancelaNfseCancela();
			dest.CnpjCpf = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
			dest.Cancela.CnpjCpfPrestador = orig.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
			dest.Cancela.NumeroNfse = psNumeroNfse;

			return dest;
		}

		/// <summary>
		/// Like the cancellation conversion, but for a consultation: the number comes from
		/// Faixa.NumeroNfseFinal, and empty ranges and page 1 are sent.
		/// </summary>
		public ConsultaNfse ConverteConsultarNfseEnvio(BeltaroConsultarNfseEnvio orig)
		{
			ConsultaNfse dest;

			string recebeFormatoNumero = Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item, "FormataNumeroNfse");

			String psNumeroNfse = orig.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseFinal;

			if (recebeFormatoNumero.Equals("sim", StringComparison.OrdinalIgnoreCase))
				psNumeroNfse = FormataNumero(psNumeroNfse);

			dest = new ConsultaNfse();
			dest.Consulta = new ConsultaNfseConsulta();
			dest.CnpjCpf = orig.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item;
			dest.Consulta.CnpjCpfPrestador = orig.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item;
			dest.Consulta.NumeroNfse = psNumeroNfse;
			dest.Consulta.DtInicial = "";
			dest.Consulta.DtFinal = "";
			dest.Consulta.NumeroInicial = "";
			dest.Consulta.NumeroFinal = "";
			dest.Consulta.Pagina = "1";

			return dest;
		}

		///converte datetime fornecido pelo integrador para a formatação aceita nesse município
		public static string FormatDateTime (string originalString, string inputFormat)
		{
			// Parses the text exactly in inputFormat with invariant culture and writes it as a
			// date-time with a T separator; with dd/MM/yyyy the time is always midnight, so
			// 05/03/2024 becomes 2024-03-05T00:00:00. Non-matching text throws FormatException,
			// which every caller's try turns into E99.
			DateTime outputDate = DateTime.ParseExact(originalString, inputFormat, CultureInfo.InvariantCulture);
			string outputString = outputDate.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
			return outputString;
		}

		/// <summary>
		/// Determina o tipo de lançamento conforme a regra abaixo:
		/// 1 - teve imposto
		/// 2 - empresa é do mesmo municipio em que foi prestado o serviço
		/// 3 - empresa não é do mesmo municipio em que foi prestado o serviço		
		/// </summary>
		/// <param name="orig">objeto de envio para a leitura dos campos</param>
		/// <param name="indice">posição do Rps na lista do lote</param>
		/// <returns>P/T/N</returns>
		public static string DefinirTipoLancamento (BeltaroEnviarLoteRpsEnvio orig, int indice = 0)
		{
			// All inputs come from the Rps at indice except the prestador's municipality, which is
			// lot-wide.
			decimal valorIss = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[indice].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIss;
			decimal aliquota = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[indice].InfDeclaracaoPrestacaoServico.Servico.Valores.Aliquota;
			int codigoMunicipioTomador = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[indice].InfDeclaracaoPrestacaoServico.Tomador.Endereco.CodigoMunicipio;
			int codigoMunicipioPrestador = orig.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio;
			sbyte optanteSimplesNacional = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[indice].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional;
			// A Simples flag of exactly 1 returns P regardless of tax or place.
			if (optanteSimplesNacional == 1) // empresa do simples
			{
				return "P";
			}
			else // empresa normal
			{
				// Both ValorIss and Aliquota must be positive; then equal municipality codes give
				// T and different ones give N, so ISS 30 with aliquota 2 and both codes 100 gives
				// T. Zero or negative in either gives P.
				if (valorIss > 0 && aliquota > 0) // teve imposto
				{
					// não foram informadas as alíquotas de outras esferas
					// considerando apenas a obrigatória
					return codigoMunicipioTomador == codigoMunicipioPrestador ? "T" : "N"; // ir para regra 2 ou 3
				}
				else
					return "P"; // ir para regra 1
			}
		}

		/// <summary>
		/// Método para formatar número da Nfse: quando o número tiver mais de 9 dígitos,
		/// retira os 4 primeiros dígitos e os zeros à esquerda.
		/// </summary>
		public static string FormataNumero (string psnumero)
		{
			string strNumero;
			// Numbers of up to 9 characters pass unchanged; longer ones lose their first 4
			// characters and then their leading zeros, so 1234000000567 becomes 567 and
			// 1234000000000 becomes an empty string.
			if (psnumero.Length <= 9)
				strNumero = psnumero;
			else
			{
				strNumero = psnumero.Substring(4).TrimStart('0');
			}
			return strNumero;
		}
	}
}
