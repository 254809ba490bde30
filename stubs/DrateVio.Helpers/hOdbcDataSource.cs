// Stand-in for the maker's DrateVio.Helpers library (not served here): hOdbcDataSource, the installed ODBC
// drivers. Written from its caller (BLL RPT/Imprimir.cs). On Linux the drivers are those unixODBC lists.
using System;
using System.Collections.Generic;
using System.IO;

namespace DrateVio.Helpers
{
    /// <summary>
    /// Lê os drivers ODBC instalados: os nomes das seções de /etc/odbcinst.ini (o arquivo do unixODBC),
    /// menos a seção [ODBC], que guarda opções gerais e não é um driver.
    /// </summary>
    public class hOdbcDataSource
    {
        private const string caminhoOdbcinst = "/etc/odbcinst.ini";

        /// <summary>Nomes dos drivers, na ordem do arquivo; lista vazia quando o arquivo não existe.</summary>
        public List<string> GetDriverNames()
        {
            var drivers = new List<string>();
            if (!File.Exists(caminhoOdbcinst))
            {
                return drivers;
            }
            foreach (string linhaOriginal in File.ReadAllLines(caminhoOdbcinst))
            {
                string linha = linhaOriginal.Trim();
                if (linha.Length < 2 || linha[0] != '[')
                {
                    continue;
                }
                int fim = linha.IndexOf(']');
                if (fim < 0)
                {
                    continue;
                }
                string nome = linha.Substring(1, fim - 1).Trim();
                if (nome.Length == 0 || string.Equals(nome, "ODBC", StringComparison.OrdinalIgnoreCase) || drivers.Contains(nome))
                {
                    continue;
                }
                drivers.Add(nome);
            }
            return drivers;
        }
    }
}
