/*
 * Holds one cost line as auto-properties: the same seven int fields from grupo to numero as
 * ApiDocumento, plus sequencia, a cost type, a description, a value and optional origin-document
 * and supplier data.
 */
using System;

namespace Model.FuncaoSchema.Ixlanor
{
    public class ApiDocumentoCustos
    {
        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int diferenciadornumero { get; set; }

        public int serie { get; set; }

        public int numero { get; set; }

        public DateTime dtinc { get; set; }

        public int tipocusto { get; set; }

        public string descricao { get; set; }

        public decimal valor { get; set; }

        public string tipooperacao { get; set; }

        public string identificacaolivrofiscal { get; set; }

        public string numerosequenciadocumentoorigem { get; set; }

        /// <summary>
        /// The origin filial and unidade are nullable, so null means no origin was given; an unset
        /// numerosequenciadocumentoorigem string is null as well.
        /// </summary>
        public int? filialdocumentoorigem { get; set; }

        public int? unidadedocumentoorigem { get; set; }

        public string cnpjcpfcodigofornecedor { get; set; }

        public string razaosocialfornecedor { get; set; }

        public string observacao { get; set; }

        public int sequencia { get; set; }

        /// <summary>
        /// Both percentages are plain decimals that default to 0; nothing here computes them from
        /// valor.
        /// </summary>
        public decimal percsobrereceita { get; set; }

        public decimal percsobredespesa { get; set; }
    }
}
