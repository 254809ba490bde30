/*
 * Download result: the outcome fields, then the file itself as name, extensao, nullable tamanho
 * and raw bytes, with tipoarmazenamento and idarquivobinario locating it.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class BuscaDocumentodownload
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public Nullable<int> tipoarmazenamento { get; set; }

        public Nullable<long> idarquivobinario { get; set; }

        public string nomearquivo { get; set; }

        public byte[] conteudoarquivo { get; set; }

        public string extensao { get; set; }

        public Nullable<int> tamanho { get; set; }
    }
}
