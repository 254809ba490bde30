/*
 * Exposes two SOAP web methods that hand report work to the BLL.RPT layer, both returning a
 * RetornoImpressao. gravaParametros imports the parameters of one report revision, and Impressao
 * runs a print request. Two private helpers build sample SolicitacaoImpressao objects, each
 * holding one report with a database connection, an output type and a list of named parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web;
using System.Web.Services;
using Logger;
using Parametro = Model.RPT.Parametro;
using Model.RPT;
using System.Web.Script.Serialization;
using BLL.RPT;

namespace ObroMex.IRPT
{
    /// <summary>
    /// Descrição resumida de RPT
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class RPT
    {

        /// <summary>
        /// Both IDs arrive as text and go through long.Parse before the BLL is called, and nothing
        /// here catches the exceptions. A null value throws ArgumentNullException, and a
        /// non-numeric or out-of-range value throws FormatException or OverflowException.
        /// </summary>
        [WebMethod]
        public RetornoImpressao gravaParametros(String idRelatorio, String idRevisaoRelatorio)
        {
            return new BLL.RPT.RPT().importarParametro(long.Parse(idRelatorio), long.Parse(idRevisaoRelatorio));
        }

        /// <summary>
        /// Passes the request through unchanged; all of the work happens in BLL.RPT.Imprimir.
        /// </summary>
        [WebMethod]
        public RetornoImpressao Impressao( SolicitacaoImpressao solicitacaoImpressao)
        {
            return new BLL.RPT.Imprimir().imprimir(solicitacaoImpressao);
        }


        /// <summary>
        /// Builds a request for PDF output with every parameter value given as a string.
        /// NumeroInicial and NumeroFinal carry the same value, so the range covers a single number.
        /// </summary>
        private SolicitacaoImpressao TestarRelatorioDebug()
        {
            SolicitacaoImpressao solicitacaoImpressao = new SolicitacaoImpressao();
            Model.RPT.RPT rpt = new Model.RPT.RPT();
            rpt.conexaoBancoDados = new ConexaoBancoDados();
            rpt.conexaoBancoDados.servidor = "192.168.0.232";
            rpt.conexaoBancoDados.banco = "db01_branch";
            rpt.conexaoBancoDados.usuario = "postgres";
            rpt.conexaoBancoDados.porta =  "5432";

            rpt.idRelatorioUpload = 352; 
            rpt.nomeArquivoPDF = "TESTE.PDF";
            rpt.tipoArquivo = tipoGeracao.Jasper_PDF;
            rpt.parametros = new List<Parametro>();
            rpt.parametros.Add(new Parametro
            {
                nome = "Grupo",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Empresa",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Filial",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Unidade",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Diferenciador",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Serie",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "NumeroInicial",
                valor = "853178"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "NumeroFinal",
                valor = "853178"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Usuario",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "DacteImpressa",
                valor = "Todos"
            });
            // rpts is never assigned here, so this Add needs the SolicitacaoImpressao constructor
            // to have created the list.
            solicitacaoImpressao.rpts.Add(rpt);
            return solicitacaoImpressao;
        }


        /// <summary>
        /// Same shape as TestarRelatorioDebug, but with Jasper_Console output and a .TXT file name.
        /// Its parameter set includes a Cliente value and a DataInicial/DataFinal pair.
        /// </summary>
        private SolicitacaoImpressao TestarRelatorioDebug2()
        {
            SolicitacaoImpressao solicitacaoImpressao = new SolicitacaoImpressao();
            Model.RPT.RPT rpt = new Model.RPT.RPT();
            rpt.conexaoBancoDados = new ConexaoBancoDados();
            rpt.conexaoBancoDados.servidor = "192.168.0.232";
            rpt.conexaoBancoDados.banco = "db01_branch";
            rpt.conexaoBancoDados.usuario = "postgres";
            rpt.conexaoBancoDados.porta = "5432";

            rpt.idRelatorioUpload = 532;
            rpt.nomeArquivoPDF = "TESTE.TXT";
            rpt.tipoArquivo = tipoGeracao.Jasper_Console;
            rpt.parametros = new List<Parametro>();
            rpt.parametros.Add(new Parametro
            {
                nome = "Grupo",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Empresa",
                valor = "1"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Filial",
                valor = "2"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Unidade",
                valor = "2"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "Cliente",
                valor = "11222333000181"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "DataFinal",
                valor = "2021-05-25"
            });
            rpt.parametros.Add(new Parametro
            {
                nome = "DataInicial",
                valor = "2021-05-25"
            });
           
            solicitacaoImpressao.rpts.Add(rpt);
            return solicitacaoImpressao;
        }
    }
}
