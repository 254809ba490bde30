// Stand-in for the maker's Util library (not served here), written from its callers:
// the exception thrown while loading EDI data, and the text of an exception with its inner exceptions.
using System;
using System.Text;

namespace Util
{
    /// <summary>Erro ao carregar os dados de um arquivo (layout, conteúdo ou gravação).</summary>
    [Serializable]
    public class CarregaDadosException : Exception
    {
        public CarregaDadosException(string mensagem)
            : base(mensagem)
        {
        }

        public CarregaDadosException(string mensagem, Exception excecaoInterna)
            : base(mensagem, excecaoInterna)
        {
        }
    }

    public static class ExcesaoTrataMensagem
    {
        /// <summary>A mensagem da exceção seguida das mensagens das exceções internas, uma por linha.</summary>
        public static string trataException(Exception excecao)
        {
            if (excecao == null)
                return "";

            StringBuilder texto = new StringBuilder();
            acrescentar(texto, excecao, 0);
            return texto.ToString();
        }

        private static void acrescentar(StringBuilder texto, Exception excecao, int nivel)
        {
            // Limite contra cadeias circulares ou absurdamente longas.
            if (excecao == null || nivel > 20)
                return;

            if (nivel > 0)
                texto.Append(Environment.NewLine).Append("InnerException: ");
            texto.Append(excecao.Message);

            AggregateException agregada = excecao as AggregateException;
            if (agregada != null && agregada.InnerExceptions.Count > 1)
            {
                foreach (Exception interna in agregada.InnerExceptions)
                    acrescentar(texto, interna, nivel + 1);
                return;
            }
            acrescentar(texto, excecao.InnerException, nivel + 1);
        }
    }
}
