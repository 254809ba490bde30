/*
 * Holds a cash-flow provision entry with grouping ids, a date and description, debit and credit
 * amounts, and validity dates. It also carries fields describing an origin document and a second
 * group describing a settling document, all ending in Baixa. Its key is grupo, empresa and
 * sequencia, and every field outside the key is nullable or a string. keyToString and key return
 * that key as text and as an ordered array.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class FluxoProvisao : Model.Base.IModel
    {
        public FluxoProvisao() { }



        public int grupo { get; set; }
        public int empresa { get; set; }
        public int? fluxoGrupo_id { get; set; }
        public int? fluxoSubGrupo_id { get; set; }
        public int? reduzido_id { get; set; }
        public DateTime? dt { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string descricao { get; set; }
        /// <summary>
        /// valorDebito and valorCredito are nullable, so null means no amount was given rather than
        /// zero. In C# a lifted sum such as 10m + null gives null, so code totalling them has to
        /// handle null explicitly.
        /// </summary>
        public decimal? valorDebito { get; set; }
        public decimal? valorCredito { get; set; }
        public int? ativoInativo { get; set; }
        public int? filial { get; set; }
        public int? unidade_id { get; set; }
        public DateTime? dtinativo { get; set; }
        public int sequencia { get; set; }
        public int? tipoDocumentoOrigemOld { get; set; }
        public int? grupoDocumentoOrigemOld { get; set; }
        public int? empresaDocumentoOrigemOld { get; set; }
        public int? filialDocumentoOrigemOld { get; set; }
        public int? unidadeDocumentoOrigemOld { get; set; }
        public int? sequenciaDocumentoOrigemOld { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public int? vinculo_id { get; set; }
        public DateTime? dtInicial { get; set; }
        public DateTime? dtFinal { get; set; }
        public int? usuarioMark { get; set; }
        public DateTime? dtBaixa { get; set; }
        public int? tipoDocumentoBaixa { get; set; }
        public int? grupoDocumentoBaixa { get; set; }
        public int? empresaDocumentoBaixa { get; set; }
        public int? filialDocumentoBaixa { get; set; }
        public int? unidadeDocumentoBaixa { get; set; }
        public string cnpjCpfCodigoDocumentoBaixa { get; set; }
        public DateTime? dtEmissaoDocumentoBaixa { get; set; }
        public int? serieDocumentoBaixa { get; set; }
        public int? numeroDocumentoBaixa { get; set; }
        public int? situacao { get; set; }



        /// <summary>
        /// The parts are lowercase and separated by a single space. For example, grupo 1, empresa 2
        /// and sequencia 5 give "grupo 1 empresa 2 sequencia 5 ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("grupo {0} ", grupo);
            keyString.AppendFormat("empresa {0} ", empresa);
            keyString.AppendFormat("sequencia {0} ", sequencia);
            return keyString.ToString();
        }

        /// <summary>
        /// Returns grupo, empresa and sequencia boxed at indexes 0, 1 and 2.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[3];
            key.SetValue(grupo, 0);
            key.SetValue(empresa, 1);
            key.SetValue(sequencia, 2);
            
            return key;
        }




    }
}
