/*
 * Unit tests of plugin_geisweb's static helpers and of its lot conversion, run in-process on the
 * parsed example lot. DefinirTipoLancamento is tested by changing one RPS field at a time on the
 * same envio, so each assertion builds on the changes before it. The conversion test serializes
 * EnviaLoteRps with XmlSerializer and checks the element order and the value formats inside the
 * single Rps element.
 */
namespace tests
{
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;
	using System.Xml.Serialization;
	using integrador;
	using nfse_geisweb;
	using nfsetipos;
	using plugins;
	using Xunit;

	public class PluginTestes
	{
		private static BeltaroEnviarLoteRpsEnvio Envio()
		{
			// Each call parses a fresh copy, so changes made in one test never reach another.
			return Integrador.Le<BeltaroEnviarLoteRpsEnvio>(Apoio.Exemplo("EnviarLoteRps"));
		}

		[Fact]
		public void DefinirTipoLancamento_SimplesOuSemImpostoP_MesmoMunicipioT_OutroMunicipioN()
		{
			BeltaroEnviarLoteRpsEnvio envio = Envio();
			tcInfDeclaracaoPrestacaoServico rps = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;
			Assert.Equal("T", plugin_geisweb.DefinirTipoLancamento(envio));

			// Giving the tomador a different CodigoMunicipio turns T into N.
			rps.Tomador.Endereco.CodigoMunicipio = 3550308;
			Assert.Equal("N", plugin_geisweb.DefinirTipoLancamento(envio));

			// With ValorIss at zero the result is P, even while the municipality still differs.
			rps.Servico.Valores.ValorIss = 0;
			Assert.Equal("P", plugin_geisweb.DefinirTipoLancamento(envio));

			// Restoring ISS and setting OptanteSimplesNacional to 1 also gives P.
			rps.Servico.Valores.ValorIss = 75.03m;
			rps.OptanteSimplesNacional = 1;
			Assert.Equal("P", plugin_geisweb.DefinirTipoLancamento(envio));
		}

		[Fact]
		public void FormataNumero_MaisDe9DigitosPerdeOs4PrimeirosEOsZerosAEsquerda()
		{
			// Example: the 14-digit input drops its first 4 digits to give 0000000123, then loses
			// its leading zeros to give 123. An input of exactly 9 digits stays unchanged.
			Assert.Equal("123", plugin_geisweb.FormataNumero("20260000000123"));
			Assert.Equal("000000123", plugin_geisweb.FormataNumero("000000123"));
		}

		[Fact]
		public void ConverteEnviarLoteRpsEnvio_SerializaNaOrdemDoGeisWeb_ComValoresComPonto()
		{
			EnviaLoteRps convertido = new plugin_geisweb().ConverteEnviarLoteRpsEnvio(Envio());
			StringWriter texto = new StringWriter();
			new XmlSerializer(typeof(EnviaLoteRps)).Serialize(texto, convertido);
			// Single throws unless exactly one child element is named Rps.
			XElement rps = XElement.Parse(texto.ToString()).Elements().Single(e => e.Name.LocalName == "Rps");

			Assert.Equal("IdentificacaoRps NumeroRps DataEmissao Servico Valores ValorServicos BaseCalculo Aliquota CodigoServico TipoLancamento"
				+ " Discriminacao MunicipioPrestacaoServico PrestadorServico IdentificacaoPrestador CnpjCpf InscricaoMunicipal Regime"
				+ " TomadorServico IdentificacaoTomador CnpjCpf RazaoSocial Endereco Rua Numero Bairro Cidade Estado Cep"
				+ " OrgaoGerador CodigoMunicipio Uf OutrosImpostos Pis Cofins Csll Irrf Inss",
				string.Join(" ", rps.Descendants().Select(e => e.Name.LocalName)));
			string[] valores = { "DataEmissao", "ValorServicos", "Aliquota", "TipoLancamento", "Pis", "Irrf" };
			// The date is expected as dd/MM/yyyy and the amounts with a decimal point and two
			// places.
			Assert.Equal("14/12/2026 1500.50 5.00 T 9.75 22.50", string.Join(" ", valores.Select(nome => rps.Descendants().First(e => e.Name.LocalName == nome).Value)));
		}
	}
}
