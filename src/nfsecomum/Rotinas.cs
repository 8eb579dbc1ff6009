namespace nfsecomum
{
	public class Rotinas
	{
		/// <summary>
		/// Resposta ABRASF para uma operacao que o plugin nao implementa.
		/// </summary>
		public static string OperacaoNaoImplementada(string operacao)
		{
			return @"<ListaMensagemRetorno xmlns=""http://www.abrasf.org.br/nfse.xsd""><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Operação não implementada: "
				+ operacao + @"</Mensagem><Correcao>Utilize uma operação implementada pelo plugin.</Correcao></MensagemRetorno></ListaMensagemRetorno>";
		}
	}
}
