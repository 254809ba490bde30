/*
 * Result of processing one imported file: group, company, branch and unit, import date, file
 * status, import error, interchange identifier, the Documento objects built from the file, and the
 * binary file id.
 */
using System;
using System.Collections.Generic;
using Model.Enums;
using Model.Base;

namespace Model.EdiImportacao
{
    public class RetornoProcessamentoArquivo
    {
        /// <summary>
        /// A new result starts with an empty document list, so callers can Add to it without a null
        /// check. Its status starts as SituacaoArquivo.Recebido.
        /// </summary>
        public RetornoProcessamentoArquivo()
        {
            this.documento = new List<Documento>();
            situacaoArquivo = SituacaoArquivo.Recebido;
        }
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        public Nullable<DateTime> dtImportacao { get; set; }
        public SituacaoArquivo situacaoArquivo { get; set; }
        public string erroImportacao { get; set; }
        public string identificadorIntercambio { get; set; }
        public List<Documento> documento { get; set; }
        public Nullable<long> idArquivoBinario { get; set; }
    }
}
