/*
 * Extends Documento with a link to the EdiImportacaoProcessado row it belongs to, through
 * ediImportacaoprocessadoId and its reference, plus an int acao code. The second constructor
 * builds one from an existing Documento by copying its fields across.
 */
using Model.Base;
using System.Text;


namespace Model.Arquivo
{
    public  class EdiImportacaoProcessadoDocumento:Documento,IModel
    {
        public EdiImportacaoProcessadoDocumento()
        {
            
        }
        /// <summary>
        /// Copies only the thirteen listed Documento properties; id, ediImportacaoprocessadoId and
        /// acao stay 0 for the caller to set. A null documento throws NullReferenceException on the
        /// first assignment.
        /// </summary>
        public EdiImportacaoProcessadoDocumento(Documento documento)
        {
            this.TipoDocumento= documento.TipoDocumento;
            this.Grupo = documento.Grupo;
            this.Empresa = documento.Empresa;
            this.Filial = documento.Filial;
            this.Unidade = documento.Unidade;
            this.DiferenciadorNumeroSequencia = documento.DiferenciadorNumeroSequencia;
            this.Serie = documento.Serie;
            this.NumeroSequencia = documento.NumeroSequencia;
            this.CnpjCpfCodigoEmissor = documento.CnpjCpfCodigoEmissor;
            this.ChaveAcesso = documento.ChaveAcesso;
            this.DtEmissao = documento.DtEmissao;
            this.Situacao = documento.Situacao;
            this.ErroImportacao = documento.ErroImportacao;
        }
        public int id { get; set; }
        public int ediImportacaoprocessadoId { get; set; }
        public int acao { get; set; }

        /// <summary>
        /// Object side of ediImportacaoprocessadoId; it is the inverse of the parent's
        /// ediImportacaoprocessadoDocumento_ediImportacaoprocessadoId collection.
        /// </summary>
        public virtual EdiImportacaoProcessado ediImportacaoprocessado_ediImportacaoprocessadoId { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("ID {0}, ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }
}
