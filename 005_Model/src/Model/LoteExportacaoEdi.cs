/*
 * Holds one EDI export batch keyed by grupo, empresa_id and a long sequencia. It records the
 * creating user, the target file's name, size, date and folder, and links to automatic-EDI
 * settings. It also keeps int codes for origem, tipoGeracao and situacao. Three child collections
 * for log lines, parameters and records start as empty lists. keyToString and key render the key
 * as space-separated text and as an ordered array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class LoteExportacaoEdi : Model.Base.IModel
    {
        /// <summary>Valores de origem, tipoGeracao e situacao.</summary>
        public enum tipoOrigem { AutomacaoEmarketingDocumento = 3 }
        /// <summary>
        /// These nested enums are not the property types: origem and tipoGeracao are int and
        /// situacao is int?. A value must therefore be cast, so (int)situacoes.EmProcessamento
        /// stores 1 in situacao.
        /// </summary>
        public enum tiposGeracao { PELVIVIO = 1 }
        public enum situacoes { EmProcessamento = 1 }

        public LoteExportacaoEdi() {
            this.loteExportacaoEdiLog_sequencia = new List<LoteExportacaoEdiLog>();
            this.loteExportacaoEdiParametro_sequencia = new List<LoteExportacaoEdiParametro>();
            this.loteExportacaoEdiRegistro_sequencia = new List<LoteExportacaoEdiRegistro>();
        }



        public int grupo { get; set; }
        public int empresa_id { get; set; }
        /// <summary>
        /// sequencia is long while grupo and empresa_id are int, so key()[2] holds a boxed long. A
        /// boxed 5L does not Equals a boxed 5, so code comparing key arrays must use long here.
        /// </summary>
        public long sequencia { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int filial { get; set; }
        public int unidade_id { get; set; }
        public int usuarioInclusao_id { get; set; }
        public string cnpjCpfCodigo_id { get; set; }
        public int? ediTipo_id { get; set; }
        public string nomeArquivo { get; set; }
        public long? tamanhoArquivo { get; set; }
        public DateTime? dtArquivo { get; set; }
        public string diretorioDestino { get; set; }
        public long? ediExportacao_id { get; set; }
        public int? grupoEdiAutomatico { get; set; }
        public int? empresaEdiAutomatico { get; set; }
        public int? sequenciaEdiAutomatico { get; set; }
        public int? sequenciaEdiAutomaticoLog_id { get; set; }
        public int origem { get; set; }
        public string observacao { get; set; }
        public int tipoGeracao { get; set; }
        public string tipoArquivo { get; set; }
        /// <summary>
        /// situacao is nullable, unlike origem and tipoGeracao, so a batch can exist with no
        /// situation code while the other two default to 0.
        /// </summary>
        public int? situacao { get; set; }
        public string versaoEdiExportacao { get; set; }

        public virtual ICollection<LoteExportacaoEdiLog> loteExportacaoEdiLog_sequencia { get; set; }
        public virtual ICollection<LoteExportacaoEdiParametro> loteExportacaoEdiParametro_sequencia { get; set; }
        public virtual ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_sequencia { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("grupo {0} ", grupo);
            keyString.AppendFormat("empresa {0} ", empresa_id);
            keyString.AppendFormat("sequencia {0} ", sequencia);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[3];
            key.SetValue(grupo, 0);
            key.SetValue(empresa_id, 1);
            key.SetValue(sequencia, 2);
            
            return key;
        }




    }
}
