// Stand-in for SAP Crystal Reports for .NET (not served here): reading a report file. No real .rpt (a binary
// compound document) can be parsed here, so the stand-in reads the file as UTF-8 text and takes from it only the
// lines written in the plain format below; every other line (and a real binary .rpt) declares nothing.
//
// Formato do arquivo de relatório da substituta (uma declaração por linha; palavras-chave em maiúsculas; os
// espaços antes da palavra-chave e em volta dos campos são ignorados; '#' no início comenta a linha):
//
//   PARAM nome|prompt|tipo|opção1;opção2|valorInicial
//       um parâmetro. Só o nome é obrigatório. tipo: número do ParameterValueKind do Crystal (0 número,
//       1 moeda, 2 booleano, 3 data, 4 texto, 5 data e hora, 6 hora; 4 quando ausente ou inválido). As opções
//       (DefaultValues) são separadas por ';'. valorInicial vira o InitialValues do campo no RAS. Um nome
//       repetido na mesma seção é ignorado.
//   COMMAND texto SQL
//       uma tabela "Command" (ReportClientDocument.Database.Tables), com o texto como CommandText.
//   SUBREPORT nome
//       abre a seção de um sub-relatório: as linhas PARAM e COMMAND seguintes são dele, até o próximo
//       SUBREPORT. Os parâmetros de sub-relatório aparecem em DataDefinition.ParameterFields do principal com
//       ReportName = nome do sub-relatório (os do principal têm ReportName vazio).
//
// Exemplo:
//   PARAM titulo|Título da mensagem
//   PARAM tipoDocumento|Tipo de documento|0|57;59|57
//   COMMAND select * from arquivo.relatorio where id = {?id}
//   SUBREPORT Itens
//   PARAM idItem|Item
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>Uma seção do arquivo: o relatório principal (Nome vazio) ou um sub-relatório.</summary>
    internal sealed class SecaoRelatorio
    {
        public string Nome;
        public readonly List<ParameterFieldDefinition> Parametros = new List<ParameterFieldDefinition>();
        public readonly List<ISCRTable> Tabelas = new List<ISCRTable>();
    }

    internal static class ArquivoRelatorio
    {
        private const int tipoPadrao = 4;

        /// <summary>Lê as seções do arquivo; a primeira é sempre a do relatório principal.</summary>
        public static List<SecaoRelatorio> Ler(byte[] conteudo)
        {
            var secoes = new List<SecaoRelatorio>();
            var atual = new SecaoRelatorio { Nome = string.Empty };
            secoes.Add(atual);

            string texto;
            using (var leitor = new StreamReader(new MemoryStream(conteudo), new UTF8Encoding(false), true))
            {
                texto = leitor.ReadToEnd();
            }

            foreach (string linhaOriginal in texto.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                string linha = linhaOriginal.TrimStart(' ', '\t');
                string resto;
                if (linha.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                if (tentaPalavra(linha, "PARAM", out resto))
                {
                    var parametro = lerParametro(resto, atual.Nome);
                    if (parametro != null && !atual.Parametros.Exists(x => string.Equals(x.Name, parametro.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        atual.Parametros.Add(parametro);
                    }
                }
                else if (tentaPalavra(linha, "COMMAND", out resto))
                {
                    if (resto.Length > 0)
                    {
                        int quantidade = atual.Tabelas.Count;
                        string nome = quantidade == 0 ? "Command" : "Command_" + quantidade.ToString(CultureInfo.InvariantCulture);
                        atual.Tabelas.Add(new CommandTable { Name = nome, CommandText = resto });
                    }
                }
                else if (tentaPalavra(linha, "SUBREPORT", out resto))
                {
                    if (resto.Length > 0)
                    {
                        atual = new SecaoRelatorio { Nome = resto };
                        secoes.Add(atual);
                    }
                }
            }
            return secoes;
        }

        private static bool tentaPalavra(string linha, string palavra, out string resto)
        {
            resto = null;
            if (!linha.StartsWith(palavra, StringComparison.Ordinal))
            {
                return false;
            }
            if (linha.Length > palavra.Length && linha[palavra.Length] != ' ' && linha[palavra.Length] != '\t')
            {
                return false;
            }
            resto = linha.Substring(palavra.Length).Trim();
            return true;
        }

        private static ParameterFieldDefinition lerParametro(string declaracao, string nomeSecao)
        {
            string[] campos = declaracao.Split('|');
            string nome = campos[0].Trim();
            if (nome.Length == 0)
            {
                return null;
            }
            string prompt = campos.Length > 1 ? campos[1].Trim() : string.Empty;

            int tipo;
            if (campos.Length < 3 || !int.TryParse(campos[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out tipo) || tipo < 0)
            {
                tipo = tipoPadrao;
            }

            var opcoes = new List<string>();
            if (campos.Length > 3)
            {
                foreach (string opcao in campos[3].Split(';'))
                {
                    if (opcao.Trim().Length > 0)
                    {
                        opcoes.Add(opcao.Trim());
                    }
                }
            }

            var iniciais = new List<string>();
            if (campos.Length > 4 && campos[4].Trim().Length > 0)
            {
                iniciais.Add(campos[4].Trim());
            }

            return new ParameterFieldDefinition(nome, nomeSecao, prompt, (ParameterValueKind)tipo, opcoes, iniciais);
        }
    }
}
