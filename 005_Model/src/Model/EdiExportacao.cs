/*
 * Holds the settings of one EDI export definition, identified by a single long, sequencia. It
 * carries formatting options as plain fields and two child collections, parameters and batch
 * records, which the constructor starts empty. key() returns that one value in a one-element
 * array, and keyToString() renders it as text.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model
{
    public class EdiExportacao : IModel
    {
        #region Propriedades
        public long sequencia { get; set; }
        public int codigo { get; set; }
        public string versao { get; set; }
        public string descricao { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string observacao { get; set; }
        /// <summary>
        /// The format options are mostly non-nullable ints that read 0 until set. acumularRegistros
        /// is the only bool? field and can be null, true or false.
        /// </summary>
        public int tipoEdi { get; set; }
        public string delimitador { get; set; }
        public int removerCaracteresEspeciais { get; set; }
        public string mascaraDataPadrao { get; set; }
        public int delimitadorInicioFimRegistro { get; set; }
        public Nullable<int> tipoIntegracao_id { get; set; }
        public string caracterCitacao { get; set; }
        public int removerQuebraDeLinha { get; set; }
        public Nullable<int> padraoEdi_id { get; set; }
        public int gerarLote { get; set; }
        public string mascaraNomeArquivo { get; set; }
        public int gerarCabecalho { get; set; }
        public string cabecalhoXml { get; set; }
        public int utilizarSequenciaEscapeXml { get; set; }
        public string namespacePadraoXml { get; set; }
        public string apelidoNamespaceXml { get; set; }
        public int utilizarApelidoNamespaceXmlTodosElementos { get; set; }
        public int tratarDelimitadorCampos { get; set; }
        public int gerarCodigoRegistroXml { get; set; }
        public string nomeComputadorInc { get; set; }
        public string nomeComputadorAlt { get; set; }
        public string finalizadoRegistro { get; set; }
        public Nullable<bool> acumularRegistros { get; set; }
        public int acaoTamanhoCampoExcEdidoXml { get; set; }

        /// <summary>
        /// tipoIntegracao is the object counterpart of tipoIntegracao_id, and nothing in this class
        /// keeps the two in sync.
        /// </summary>
        public virtual EdiTipoIntegracao tipoIntegracao { get; set; }
        public virtual ICollection<EdiExportacaoParametro> ediExportacaoParametro_sequencia { get; set; }
        public virtual ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_ediExportacao { get; set; }

        #endregion

        /// <summary>
        /// Both collections begin as empty Lists, so enumerating them on a new instance yields
        /// nothing instead of throwing.
        /// </summary>
        public EdiExportacao()
        {
            ediExportacaoParametro_sequencia = new List<EdiExportacaoParametro>();
            loteExportacaoEdiRegistro_ediExportacao = new List<LoteExportacaoEdiRegistro>();
        }


        #region Métodos
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("sequencia {0} ", sequencia);
            return sb.ToString();
        }

        public object[] key()
        {
            // The single slot holds a boxed long. A caller comparing it with an int must account
            // for the type, since Equals on a boxed long returns false for a boxed int of the same
            // value.
            object[] retorno = new object[1];
            retorno.SetValue(sequencia, 0);
            return retorno;
        }
        #endregion
    }
}
