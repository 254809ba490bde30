/*
 * Records one file handled by an import. It holds the EdiImportacao and schedule ids, the file
 * name and identifier, dtImportacao, situacao and any erroImportacao text. It also holds grupo,
 * empresa, filial and unidade, and an optional link to the stored ArquivoBinario.
 * EdiImportacaoProcessadoDocumento rows attach to it by ediImportacaoprocessadoId, and the
 * constructor starts that collection empty.
 */
using Model.Base;
using Model.Enums;
using System.Collections.Generic;
using System.Text;


namespace Model.Arquivo
{
    public  class EdiImportacaoProcessado:IModel
    {
        public EdiImportacaoProcessado()
        {
            this.ediImportacaoprocessadoDocumento_ediImportacaoprocessadoId = new List<EdiImportacaoProcessadoDocumento>();
        }
        /// <summary>
        /// The key is an int, unlike the long ids of the EdiImportacao and EdiImportacaoHorario it
        /// refers to. EdiImportacaoProcessadoDocumento.ediImportacaoprocessadoId is an int to
        /// match.
        /// </summary>
        public int id { get; set; }
        public long idEdiImportacao { get; set; }
        public long idEdiImportacaoHorario { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public System.DateTime dtImportacao { get; set; }
        public string nomeArquivo { get; set; }
        public string identificadorArquivo { get; set; }
        public System.DateTime dtinc { get; set; }
        public System.DateTime? dtAlt { get; set; }
        public int? ediTipo { get; set; }
        public int? usuarioImportacao { get; set; }
        public int excluido { get; set; }
        public SituacaoArquivo situacao { get; set; }
        public string erroImportacao { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        /// <summary>
        /// Null when no ArquivoBinario is linked; the idArquivoBinario reference below is the
        /// object side of the same link.
        /// </summary>
        public long? idArquivoBinario_id { get; set; }

        public virtual ArquivoBinario idArquivoBinario { get; set; }
        /// <summary>
        /// The name mentions a schedule, but the type is EdiImportacao, the object side of
        /// idEdiImportacao.
        /// </summary>
        public virtual EdiImportacao ediImportacaoHorario_idEdiImportacao { get; set; }
        public virtual EdiImportacaoHorario ediImportacaoHorario_idEdiImportacaoHorario { get; set; }

        public virtual ICollection<EdiImportacaoProcessadoDocumento> ediImportacaoprocessadoDocumento_ediImportacaoprocessadoId { get; set; }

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
