namespace tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Security.Cryptography.Xml;
	using System.Xml;
	using Xunit;

	/// <summary>
	/// Certificado A1 de teste: uma AC e um certificado final emitido por ela, num PFX no formato
	/// legado que o Mono aceita, feito com o openssl.
	/// </summary>
	static class CertificadoTeste
	{
		public const string CNPJ = "11222333000181";
		public const string SENHA = "1234";
		public static readonly string Pfx = Cria();

		private static string Cria()
		{
			string pasta = Path.Combine(Path.GetTempPath(), "geisweb-teste-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(pasta);
			OpenSsl(pasta, "req -x509 -newkey rsa:2048 -nodes -keyout ac.key -out ac.crt -days 30 -subj /CN=AC-Teste");
			OpenSsl(pasta, "req -newkey rsa:2048 -nodes -keyout final.key -out final.csr -subj /CN=EMPRESA-TESTE:" + CNPJ);
			OpenSsl(pasta, "x509 -req -in final.csr -CA ac.crt -CAkey ac.key -CAcreateserial -out final.crt -days 30");
			OpenSsl(pasta, "pkcs12 -export -inkey final.key -in final.crt -certfile ac.crt -passout pass:" + SENHA
				+ " -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out teste.pfx");
			return Path.Combine(pasta, "teste.pfx");
		}

		private static void OpenSsl(string pasta, string argumentos)
		{
			ProcessStartInfo inicio = new ProcessStartInfo("openssl", argumentos);
			inicio.WorkingDirectory = pasta;
			inicio.UseShellExecute = false;
			inicio.RedirectStandardError = true;
			using (Process processo = Process.Start(inicio))
			{
				string erro = processo.StandardError.ReadToEnd();
				processo.WaitForExit();
				if (processo.ExitCode != 0)
					throw new InvalidOperationException("openssl " + argumentos + ": " + erro);
			}
		}
	}

	static class Apoio
	{
		public static string Exemplo(string operacao)
		{
			return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exemplos", operacao + ".xml"));
		}

		/// <summary>
		/// Confere que o documento tem o numero dado de assinaturas e que cada uma confere com o
		/// certificado do seu KeyInfo.
		/// </summary>
		public static void VerificaAssinaturas(XmlDocument doc, int quantidade, Func<XmlDocument, SignedXml> cria = null)
		{
			XmlNodeList assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
			Assert.Equal(quantidade, assinaturas.Count);
			foreach (XmlElement assinatura in assinaturas)
			{
				SignedXml signedXml = cria == null ? new SignedXml(doc) : cria(doc);
				signedXml.LoadXml(assinatura);
				Assert.True(signedXml.CheckSignature());
			}
		}
	}
}
