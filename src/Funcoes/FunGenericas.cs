namespace Funcoes
{
	using System.Configuration;
	using System.Xml;

	public class FunGenericas
	{
		/// <summary>
		/// Valor do complemento "nome" do configurador do integrador para o CNPJ, lido do appSettings
		/// do integrador na chave "cnpj.nome"; "" quando nao configurado.
		/// </summary>
		public static string BuscaComplementosConfigurador(string cnpj, string nome)
		{
			string valor = ConfigurationManager.AppSettings[cnpj + "." + nome];
			return valor ?? "";
		}

		public static XmlDocument CriaXmlDocument(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}
	}
}
