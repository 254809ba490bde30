/*
 * Abstract base for imported documents, whose properties are all nullable: identification, access
 * key, issue date, status, import error text and a cancel value.
 */
using System;
using Model.Enums;

namespace Model.Base
{
    public abstract class Documento
    {
        /// <summary>
        /// Every new instance starts with Situacao set to SituacaoDocumento.PendenteDeProcessamento
        /// and Cancelado set to 2. Subclasses keep these defaults unless they overwrite them.
        /// </summary>
        public Documento()
        {
            Situacao = SituacaoDocumento.PendenteDeProcessamento;
            Cancelado = 2;
        }

        /// <summary>
        /// Every property is virtual, so a derived document can override it.
        /// </summary>
        public virtual TipoDeDocumento? TipoDocumento { get; set; }
        public virtual int? Grupo { get; set; }
        public virtual int? Empresa { get; set; }
        public virtual int? Filial { get; set; }
        public virtual int? Unidade { get; set; }
        public virtual int? DiferenciadorNumeroSequencia { get; set; }
        public virtual int? Serie { get; set; }
        public virtual int? NumeroSequencia { get; set; }
        public virtual string CnpjCpfCodigoEmissor { get; set; }
        public virtual string ChaveAcesso { get; set; }
        public virtual DateTime? DtEmissao { get; set; }
        public virtual SituacaoDocumento? Situacao { get; set; }
        public virtual string ErroImportacao { get; set; }
        public virtual int? Cancelado { get; set; }
    }
}
