// Stand-in for the maker's Util library (not served here), written from its callers:
// string extension methods GetSubStrings and like.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Util
{
    public static class ExtensaoString
    {
        /// <summary>
        /// Os trechos entre cada ocorrência de <paramref name="inicio"/> e o <paramref name="fim"/> seguinte, sem os
        /// delimitadores, na ordem do texto (ex.: "{? PARAM x}" com "{? PARAM " e "}" dá "x").
        /// </summary>
        public static IEnumerable<string> GetSubStrings(this string texto, string inicio, string fim)
        {
            if (string.IsNullOrEmpty(inicio))
                throw new ArgumentException("O delimitador inicial não pode ser vazio.", "inicio");
            if (string.IsNullOrEmpty(fim))
                throw new ArgumentException("O delimitador final não pode ser vazio.", "fim");

            return trechos(texto, inicio, fim);
        }

        /// <summary>
        /// Compara como o LIKE do SQL: <paramref name="coringa"/> vale qualquer sequência (inclusive vazia);
        /// o restante do padrão é literal e o texto todo precisa casar.
        /// </summary>
        public static bool like(this string texto, string padrao, char coringa, bool ignorarCaixa)
        {
            if (texto == null || padrao == null)
                return false;

            StringBuilder expressao = new StringBuilder("^");
            string[] partes = padrao.Split(coringa);
            for (int i = 0; i < partes.Length; i++)
            {
                if (i > 0)
                    expressao.Append(".*");
                expressao.Append(Regex.Escape(partes[i]));
            }
            expressao.Append("$");

            RegexOptions opcoes = RegexOptions.Singleline | RegexOptions.CultureInvariant;
            if (ignorarCaixa)
                opcoes |= RegexOptions.IgnoreCase;

            return Regex.IsMatch(texto, expressao.ToString(), opcoes);
        }

        private static IEnumerable<string> trechos(string texto, string inicio, string fim)
        {
            if (texto == null)
                yield break;

            int posicao = 0;
            while (posicao < texto.Length)
            {
                int abertura = texto.IndexOf(inicio, posicao, StringComparison.Ordinal);
                if (abertura < 0)
                    yield break;

                int comeco = abertura + inicio.Length;
                int fechamento = texto.IndexOf(fim, comeco, StringComparison.Ordinal);
                if (fechamento < 0)
                    yield break;

                yield return texto.Substring(comeco, fechamento - comeco);
                posicao = fechamento + fim.Length;
            }
        }
    }
}
