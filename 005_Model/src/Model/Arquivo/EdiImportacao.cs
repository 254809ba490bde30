/*
 * Defines one import setup. It has connection fields for mail (POP3 server, port, SSL flag,
 * keep-copy flag), for a directory with user and password, and for FTP (server, folder, port,
 * connection type, login). It also has the file-name fields mascaraArquivo and validarNomeArquivo,
 * and the grupo, empresa, filial and unidade it belongs to. Its schedules are EdiImportacaoHorario
 * rows and its handled files are EdiImportacaoProcessado rows, both linked back by
 * idEdiImportacao. The constructor starts both collections empty, so a new instance can take
 * children at once.
 */
using Model.Base;
using Model.Enums.EdiImportacao;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.Arquivo
{
    public class EdiImportacao : IModel
    {
        public EdiImportacao()
        {
            this.ediImportacaoHorario_idEdiImportacao = new List<EdiImportacaoHorario>();
            this.ediImportacaoProcessado_idEdiImportacao = new List<EdiImportacaoProcessado>();
        }

        public long id { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public DateTime? dtinativo { get; set; }
        public int ativo { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? codigoEdi { get; set; }
        public int usuarioInclusao { get; set; }
        public string cnpjCpfCodigo { get; set; }

        public string mascaraArquivo { get; set; }
        /// <summary>
        /// tipoImportacao is nullable and may be left unset. tipo is a non-nullable enum, so it
        /// always holds a value: 0 when never assigned.
        /// </summary>
        public Model.Enums.EdiImportacao.TipoImportacao? tipoImportacao { get; set; }
        public Enums.EdiImportacao.Tipo tipo { get; set; }
        public string descricao { get; set; }

        public string emailReceber { get; set; }
        public string emailUsuario { get; set; }
        public string emailSenha { get; set; }
        public string emailServidorPop3 { get; set; }
        /// <summary>
        /// emailUtilizarSsl and emailManterCopia are ints rather than bools and default to 0.
        /// emailPortaPop3 is nullable, so an unset port stays null instead of 0.
        /// </summary>
        public int emailUtilizarSsl { get; set; }
        public int? emailPortaPop3 { get; set; }
        public int emailManterCopia { get; set; }
        public string diretorioOrigem { get; set; }
        public string diretoriodoMinio { get; set; }
        public string diretorioUsuario { get; set; }
        public string diretorioSenha { get; set; }
        public string ftpServidor { get; set; }
        public string ftpCaminhoPasta { get; set; }
        /// <summary>
        /// ftpPorta is held as a string, not a number, while ftpTipoConexao is a nullable int.
        /// </summary>
        public string ftpPorta { get; set; }
        public int? ftpTipoConexao { get; set; }
        public string ftpUsuario { get; set; }
        public string ftpSenha { get; set; }
        public int validarNomeArquivo { get; set; }
        public string nomeFuncao { get; set; }
        public int utilizaArquivoImportacao { get; set; }
        public long? idImportacaoEdi_id { get; set; }
        public long? idcadastrointegracao { get; set; }
        public int? rotinaimportacao { get; set; }


        /// <summary>
        /// Schedules of this setup; each EdiImportacaoHorario points back through idEdiImportacao
        /// and its ediImportacao_idEdiImportacao reference.
        /// </summary>
        public virtual ICollection<EdiImportacaoHorario> ediImportacaoHorario_idEdiImportacao { get; set; }

        /// <summary>
        /// Processed-file rows of this setup. Each EdiImportacaoProcessado links back through its
        /// idEdiImportacao and through the reference it names ediImportacaoHorario_idEdiImportacao,
        /// whose type is EdiImportacao.
        /// </summary>
        public virtual ICollection<EdiImportacaoProcessado> ediImportacaoProcessado_idEdiImportacao { get; set; }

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
