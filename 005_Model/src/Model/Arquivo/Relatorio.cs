/*
 * Models a report in three linked levels. Relatorio comes first, then RelatorioUpload rows tied to
 * it by idRelatorio_id, then RelatorioUploadParametro rows tied to an upload by
 * idRelatorioUpload_id. Each child pairs the long foreign key with a virtual reference to its
 * parent, and each parent's constructor starts its child collection empty so children can be added
 * to a new instance. A Relatorio also lists ExportacaoDocumento rows and can name a
 * TipoPapelImpressora through tipoPapelImpressora_id. All three keyToString methods print "id {n}
 * " with no comma.
 */
using Model.Base;
using System.Collections.Generic;
using System.Text;


namespace Model.Arquivo
{
    /// <summary>
    /// Root record. autor, tipoDocumento and ediExportacao are required ints, while altura,
    /// largura, orientacao, tipoArquivo and the paper type are nullable and may be left unset.
    /// </summary>
    public class Relatorio : IModel
    {
        public Relatorio()
        {
            this.exportacaoDocumento_idRelatorio = new List<ExportacaoDocumento>();
            this.relatorioUpload_idRelatorio = new List<RelatorioUpload>();
        }
        public long id { get; set; }
        public int autor { get; set; }
        public int tipoDocumento { get; set; }
        public string nomeRelatorio { get; set; }
        public string descricao { get; set; }
        public string solicitante { get; set; }
        public int ediExportacao { get; set; }
        public string nomeArquivo { get; set; }
        public string extensaoArquivo { get; set; }
        public System.DateTime dtinc { get; set; }
        public System.DateTime? dtAlt { get; set; }
        public int? altura { get; set; }
        public int? largura { get; set; }
        public int? orientacao { get; set; }
        public int? tipoArquivo { get; set; }
        /// <summary>
        /// An int? matching the int id of TipoPapelImpressora; null leaves the paper type unset.
        /// </summary>
        public int? tipoPapelImpressora_id { get; set; }


        public virtual ICollection<ExportacaoDocumento> exportacaoDocumento_idRelatorio { get; set; }
        /// <summary>
        /// Uploads of this report, each pointing back through idRelatorio_id and idRelatorio.
        /// </summary>
        public virtual ICollection<RelatorioUpload> relatorioUpload_idRelatorio { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("id {0} ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }

    /// <summary>
    /// One uploaded version of a Relatorio, with the file bytes in conteudoArquivo, a sequencia
    /// number, an int ativo flag and codigoUsuario. Its parameters hang off
    /// relatorioUploadParametro_idRelatorioUpload.
    /// </summary>
    public class RelatorioUpload : IModel
    {
        public RelatorioUpload()
        {
            this.relatorioUploadParametro_idRelatorioUpload = new List<RelatorioUploadParametro>();
        }

        public long id { get; set; }
        public long idRelatorio_id { get; set; }
        public int sequencia { get; set; }
        public string descricao { get; set; }
        public byte[] conteudoArquivo { get; set; }
        public System.DateTime dtinc { get; set; }
        public int ativo { get; set; }
        public int codigoUsuario { get; set; }

        /// <summary>
        /// Object side of idRelatorio_id; it is the inverse of
        /// Relatorio.relatorioUpload_idRelatorio.
        /// </summary>
        public virtual Relatorio idRelatorio { get; set; }

        public virtual ICollection<RelatorioUploadParametro> relatorioUploadParametro_idRelatorioUpload { get; set; }
        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("id {0} ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }

    /// <summary>
    /// One parameter of an upload, with a sequencia number, nomeParametro, valorParametro, an int
    /// tipoParametro, prompt text, valorDefault and an opcoes string, all stored as given.
    /// </summary>
    public class RelatorioUploadParametro : IModel
    {
        public RelatorioUploadParametro()
        {
        }

        public long id { get; set; }
        public long idRelatorioUpload_id { get; set; }
        public int sequencia { get; set; }
        public string nomeParametro { get; set; }
        public string valorParametro { get; set; }
        public int tipoParametro { get; set; }
        public string prompttExt { get; set; }
        public string valorDefault { get; set; }
        public string opcoes { get; set; }

        /// <summary>
        /// Object side of idRelatorioUpload_id; it is the inverse of
        /// RelatorioUpload.relatorioUploadParametro_idRelatorioUpload.
        /// </summary>
        public virtual RelatorioUpload idRelatorioUpload { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("id {0} ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            // For example, id 12 gives { 12L }, and keyToString gives "id 12 ".
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }
}
