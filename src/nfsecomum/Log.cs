namespace nfsecomum
{
	using System;
	using System.IO;

	/// <summary>
	/// Log do integrador: acrescenta linhas datadas ao arquivo integrador.log do diretorio de trabalho.
	/// </summary>
	public class Log
	{
		private const string ARQUIVO = "integrador.log";
		private static readonly object trava = new object();

		public static void WriteLine(string texto)
		{
			lock (trava)
			{
				File.AppendAllText(ARQUIVO, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + texto + Environment.NewLine);
			}
		}
	}
}
