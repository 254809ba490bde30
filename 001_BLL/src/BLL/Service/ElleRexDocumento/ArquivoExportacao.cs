using DAL;
using DAL.Repositorio;
using Logger;
using Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Util;

namespace BLL.Service.ElleRexDocumento
{
    public class ArquivoExportacao
    {
        /// <summary>
        /// parametros is created here so the conversion methods can loop without a null check.
        /// numeroTentativa starts at 0 rather than null.
        /// </summary>
        public ArquivoExportacao()
        {
            parametros = new List<ArquivoExportacaoParametro>();
            numeroTentativa = 0;
        }

        /// <summary>
        /// informa se houve erro na geração do arquivo
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
        /// se for possível verificar que o arquivo estará vazio
        /// </summary>
        public bool arquivoVazio { get; set; }

        /// <summary>
        /// mensagem de erro caso tenha ocorrido algum erro
        /// </summary>
        public string erroImportacao { get; set; }

        /// <summary>
        /// Arquivo exportado
        /// </summary>
        public System.IO.MemoryStream arquivo { get; set; }

        /// <summary>
        /// Link do arquivo para algum caso de arquivo armazenado em algum diretório online
        /// </summary>
        public string LinkArquivo { get; set; }

        /// <summary>
        /// nome do arquivo utilizado na geração
        /// </summary>
        public string nomeArquivo { get; set; }

        /// <summary>
        /// Grupo do arquivo exportado caso este caso a exportação tiver o processo de geração de EDI
        /// </summary>
        public int? grupoLoteExportacaoEDI { get; set; }

        /// <summary>
        /// Empresa do arquivo exportado caso este caso a exportação tiver o processo de geração de EDI
        /// </summary>
        public int? empresaLoteExportacaoEDI { get; set; }

        /// <summary>
        /// Número do arquivo exportado caso este caso a exportação tiver o processo de geração de EDI
        /// </summary>
        public long? idLoteExportacaoEDI { get; set; }

        /// <summary>
        /// número de tentativas de envio para o pelvivio exportacao, quando um arquivo não vai para o download e sim é enviado por ftp
        /// </summary>
        public int? numeroTentativa { get; set; }

        /// <summary>
        ///  Número do idrelatorio caso for algum relatorio gerado caso este caso a exportação tiver o processamento do arquivo por RPT(agora node)
        /// </summary>
        public long? idRelatorio { get; set; }

        /// <summary>
        /// Guarda o id do arquivoexportado caso houver
        /// </summary>
        public long? idRelatorioUpload { get; set; }

        /// <summary>
        /// id do arquivo que foi exportado caso seja do tipo doc
        /// </summary>
        public long? idArquivoBinario { get; set; }

        /// <summary>
        /// Lista dos parametros informado na rotina de exportação, as funcoes na classe abaixo a usarão
        /// para poder utilizadar os valores na geração
        /// </summary>
        public List<ArquivoExportacaoParametro> parametros { get; set; }

        /// <summary>
        /// Converte os parâmetros para o formato original de criação de Url adicionado ao 
        /// final da URL da Renleren, para verificar se foi realizado correto, ao final da 
        /// url de acesso a renleren adicionar este código seguido de "&outformat=xlsx"
        /// </summary>
        /// <returns></returns>
        public string RenlerenValoresParametros()
        {
            // Each parameter becomes "&nome=valor" in list order, not in ordem order. For example,
            // (ini, 1) then (fim, 9) give "&ini=1&fim=9", and an empty list gives an empty string.
            // Names and values are appended without escaping, so they must already be valid inside
            // a URL query.
            StringBuilder parametrosRenleren = new StringBuilder();
            foreach (ArquivoExportacaoParametro param in this.parametros)
            {
                parametrosRenleren.Append("&");
                parametrosRenleren.Append(param.nome);
                parametrosRenleren.Append("=");
                parametrosRenleren.Append(param.valor);
            }

            return parametrosRenleren.ToString();
        }

        /// <summary>
        /// guarda os parametros no formato de lista
        /// </summary>
        /// <returns></returns>
        public List<BLL.WebRPT.Param> RPTValoresParametros()
        {
            // One Param per parameter, in list order and keeping duplicates. nome and valor are
            // passed as they are.
            List<BLL.WebRPT.Param> listaParam = new List<BLL.WebRPT.Param>();

            foreach (ArquivoExportacaoParametro param in this.parametros)
            {
                listaParam.Add(new BLL.WebRPT.Param() { nome = param.nome, value = param.valor });
            }

            return listaParam;
        }

        public List<Model.RPT.Parametro> RPTValoresParametrosNovo()
        {
            // Same mapping as RPTValoresParametros but to Model.RPT.Parametro, whose value field
            // is named valor.
            List<Model.RPT.Parametro> listaParam = new List<Model.RPT.Parametro>();

            foreach (ArquivoExportacaoParametro param in this.parametros)
            {
                listaParam.Add(new Model.RPT.Parametro() { nome = param.nome, valor = param.valor });
            }

            return listaParam;
        }

        /// <summary>
        /// guarda os parametros no formado de dicionário
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> CaqEDIValoresParametros()
        {
            // Dictionary.Add throws ArgumentException when two parameters share a name and
            // ArgumentNullException on a null name. Names must therefore be unique and non-null
            // before calling this, unlike the list-based methods, which accept duplicates.
            Dictionary<string, string> retornoParam = new Dictionary<string, string>();

            foreach (ArquivoExportacaoParametro param in this.parametros)
            {
                retornoParam.Add(param.nome, param.valor);
            }

            return retornoParam;
        }
    }

    public class ArquivoExportacaoParametro
    {
        /// <summary>
        /// construtor da classe, sendo ele como paramêtro o nome e o valor
        /// </summary>
        /// <param name="nome">nome</param>
        /// <param name="valor">valor</param>
        public ArquivoExportacaoParametro(string nome, string valor)
        {
            // ordem defaults to 0, and nothing in this class sorts by it.
            this.ordem = 0;
            this.nome = nome;
            this.valor = valor;
        }

        /// <summary>
        /// Guarda a ordem em que o parametro deverá estar na renleren
        /// </summary>
        public int ordem { get; set; }

        /// <summary>
        /// Guarda o nome do parametro
        /// </summary>
        public string nome { get; set; }

        /// <summary>
        /// Guarda o valor do parametro
        /// </summary>
        public string valor { get; set; }

        /// <summary>
        /// recupera o ToString da classe
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, nome "ini" and valor "1" give "ini : 1".
            return string.Format("{0} : {1}", this.nome, this.valor);
        }
    }
}
