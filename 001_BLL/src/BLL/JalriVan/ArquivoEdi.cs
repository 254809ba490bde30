using DAL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BLL.JalriVan
{
    /// <summary>Tipo do valor de um campo EDI (os mesmos códigos de EdiTipoRegistroCampo.tipoCampoSql).</summary>
    public enum TipoCampo
    {
        Inteiro = 1,
        Decimal = 2,
        Alfanumerico = 3,
        Data = 4,
        Hora = 5,
        DataHora = 6
    }

    /// <summary>Códigos de EdiTipoRegistroCampo.tipoCampoSql.</summary>
    public enum TipoCampoSql
    {
        INTEIRO = 1,
        DECIMAL = 2,
        ALFANUMERICO = 3,
        DATA = 4,
        HORA = 5,
        DATA_HORA = 6
    }

    /// <summary>Códigos de EdiTipo.estruturaDados.</summary>
    public enum EdiTipoEstruturaDados
    {
        Posicional = 1,
        Delimitado = 2
    }

    /// <summary>Um campo de um registro EDI: a coluna da tabela, o tipo e o valor lido do arquivo.</summary>
    public class CampoEDI
    {
        public string campo { get; set; }
        public TipoCampo tipo { get; set; }
        public object valor { get; set; }
        public int ordem { get; set; }
        public string tabelaOrigem { get; set; }
        public string colunaOrigem { get; set; }
    }

    /// <summary>O arquivo EDI lido pela importação genérica: os registros que viram INSERTs.</summary>
    public class ArquivoEdi
    {
        public string nomeArquivo { get; set; }
        public List<RegistroEDI> registros { get; set; } = new List<RegistroEDI>();

        /// <summary>
        /// Gera os INSERTs dos registros, na ordem em que foram lidos. Quando a importação grava a tabela
        /// arquivoedi_importado, o arquivo ganha um id e o seu registro, ao qual as tabelas arquivoedi_* se ligam;
        /// cada registro de notafiscalsimples_temporaria ganha um id, ao qual os seus itens se ligam.
        /// </summary>
        public List<string> geraInsert(string cnpjCpfCodigo, long idImportacaoEdi, ITransacao trx)
        {
            List<string> comandos = new List<string>();
            // Only the value 1 turns on the arquivoedi_importado row. With any other value id
            // stays null, so records read before the first notafiscalsimples_temporaria get a null
            // id.
            int gerarTabelaArquivoEdiImportado = new DAL.Repositorio.ImportacaoEdi(trx).get(idImportacaoEdi).gerarTabelaArquivoEdiImportado;
            long? id = null;

            if (gerarTabelaArquivoEdiImportado == 1)
            {
                id = new DAL.Repositorio.ArquivoEdiimPortado(trx).sequence();
                // A record for arquivoedi_importado read from the file is completed in place, not
                // duplicated. Its insert is generated in the loop below, with the file id. The
                // table name match ignores case.
                RegistroEDI arquivo = registros.FirstOrDefault(x => x.nomeTabela.Equals("arquivoedi_importado", StringComparison.CurrentCultureIgnoreCase));
                bool arquivoLido = arquivo != null;
                if (!arquivoLido)
                    arquivo = new RegistroEDI("", "", "arquivoedi_importado", 0);
                completaCampo(arquivo, "identificadorarquivo", TipoCampo.Alfanumerico, Path.GetFileName(nomeArquivo));
                completaCampo(arquivo, "dtinc", TipoCampo.DataHora, DateTime.Now);
                completaCampo(arquivo, "cnpjcpfcodigofornecedor", TipoCampo.Alfanumerico, cnpjCpfCodigo);
                completaCampo(arquivo, "idimportacaoedi", TipoCampo.Inteiro, idImportacaoEdi);
                if (!arquivoLido)
                    comandos.Add(arquivo.geraInsert(id, trx, gerarTabelaArquivoEdiImportado));
            }

            // The file id is kept apart because id is replaced by each
            // notafiscalsimples_temporaria sequence. Rows of arquivoedi_* tables always take the
            // file id. Every other row takes the id of the latest nota read before it, so items
            // follow their nota.
            long? idArquivo = id;
            foreach (RegistroEDI registro in registros)
            {
                if (registro.nomeTabela.Equals("notafiscalsimples_temporaria", StringComparison.CurrentCultureIgnoreCase))
                    id = new DAL.Repositorio.NotaFiscalSimplesTemporaria(trx).sequence();
                bool registroArquivo = registro.nomeTabela.StartsWith("arquivoedi_", StringComparison.CurrentCultureIgnoreCase);
                comandos.Add(registro.geraInsert(registroArquivo ? idArquivo : id, trx, gerarTabelaArquivoEdiImportado));
            }
            return comandos;
        }

        private static void completaCampo(RegistroEDI registro, string campo, TipoCampo tipo, object valor)
        {
            // A field is added only when the record lacks it (names compared ignoring case).
            // Values read from the file therefore win over these defaults.
            if (!registro.campos.Any(x => x.campo.Equals(campo, StringComparison.CurrentCultureIgnoreCase)))
                registro.campos.Add(new CampoEDI { campo = campo, tipo = tipo, valor = valor });
        }
    }
}
