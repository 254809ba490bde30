/*
 * Handles both sides of the NorveTor client exchange. integraCliente collects the version numbers
 * and the state of local Windows services, serializes them to JSON and posts them to the
 * configured URL. atualizaCliente receives such a payload, finds the client by user and password,
 * and updates or inserts its ClienteAmbiente and ClienteServico rows in one transaction.
 * buscaComando returns the commands stored for a client, and buscaLog maps service log rows into a
 * LogList. Last-execution dates travel as text in the yyyy-MM-dd HHmmss format: integraCliente
 * writes it and atualizaCliente parses it.
 */
using Logger;
using System;
using MDL = Model;
using System.Collections.Generic;
using System.Linq;
using Util;
using DAL.Repositorio;
using BLL.NorveTor.Entrada;
using Newtonsoft.Json;

namespace BLL
{
    public class Cliente
    {
        //Valida o Cliente através do Usuario e senha
        public bool login(string usuario, string senha)
        {
            // Returns true when any Cliente row matches both values.
            var ret = new DAL.Repositorio.Cliente().getWhere(x => x.usuario == usuario && x.senha == senha).FirstOrDefault();

            if (ret != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Método que incluir ou atualiza cliente
        /// </summary>
        /// <param name="cliente"></param>
        public string atualizaCliente(BLL.NorveTor.Entrada.Cliente cliente)
        {
            // One transaction covers the client lookup and every ambiente and servico write, so a
            // failure in any item undoes the whole batch.
            var t = new DAL.Transacao();

            try
            {
                t.begin();
                // toCliente is used only to obtain usuario and senha; the result is then replaced
                // by the stored client found with them.
                var clienteUpdate = cliente.toCliente();
                bool inserir = true;

                //Buscar o cliente no banco de dados
                clienteUpdate = new DAL.Repositorio.Cliente(t).getWhere(x => x.usuario == clienteUpdate.usuario && x.senha == clienteUpdate.senha).FirstOrDefault();


                // Unknown credentials end the call here with Sem Login, before any row is written.
                if (clienteUpdate == null)
                {
                    Logger.Logger.error(this.ToString(), string.Format("Não foi encontrado um cliente com Usuario {0} ", cliente.usuario), "");

                    return "Sem Login";
                }
                //Preencher o cliente ambiente, para ser atualizado
                DAL.Repositorio.ClienteAmbiente clienteAmbienteRepositorio = new DAL.Repositorio.ClienteAmbiente(t);
                foreach (var clienteAmbiente in cliente.clienteAmbiente)
                {
                    // inserir is reset for each item. It stays true when a matching row already
                    // exists, and that true branch updates; false means a new row is inserted.
                    inserir = true;
                    // An incoming item overwrites the first existing row with the same client and
                    // tipoAmbiente.
                    var clienteAmbienteUpdate = clienteAmbienteRepositorio
                        .getWhere(x =>
                            x.idCliente_id == clienteUpdate.id && x.tipoAmbiente == clienteAmbiente.tipoAmbiente)
                        .FirstOrDefault();
                    if (clienteAmbienteUpdate == null)
                    {
                        inserir = false;
                        clienteAmbienteUpdate = new MDL.ClienteAmbiente();
                    }
                    // Both the navigation reference and the foreign-key id are set, so new and
                    // existing rows point to the stored client.
                    clienteAmbienteUpdate.idCliente = clienteUpdate;
                    clienteAmbienteUpdate.idCliente_id = clienteUpdate.id;

                    clienteAmbienteUpdate.tipoAmbiente = clienteAmbiente.tipoAmbiente;
                    clienteAmbienteUpdate.versao = clienteAmbiente.versao;
                    clienteAmbienteUpdate.release = clienteAmbiente.release;
                    clienteAmbienteUpdate.subRelease = clienteAmbiente.subRelease;

                    if (inserir) {
                        clienteAmbienteUpdate.dtAlt = DateTime.Now;
                        clienteAmbienteRepositorio.update(clienteAmbienteUpdate);
                    }
                    else {
                        // New rows start with ativoInativo 1 and an inclusion time; updated rows
                        // only get dtAlt.
                        clienteAmbienteUpdate.ativoInativo = 1;
                        clienteAmbienteUpdate.dtinc = DateTime.Now;
                        clienteAmbienteRepositorio.inserir(clienteAmbienteUpdate);
                    }
                    
                }

                //Preecher o cliente servico para ser atualizado
                DAL.Repositorio.ClienteServico clienteServicoRepositorio= new DAL.Repositorio.ClienteServico(t);

                // Invariant culture keeps the exact-format parse independent of the server's
                // regional settings.
                var provider = System.Globalization.CultureInfo.InvariantCulture;

                foreach (var clienteServico in cliente.clienteServico)
                {
                    inserir = true;
                    // Services are matched per client by codigoServico, using the same
                    // update-or-insert rule as the ambiente loop.
                    var clienteServicoUpdate = clienteServicoRepositorio
                        .getWhere(x =>
                            x.idCliente_id == clienteUpdate.id && x.codigoServico == clienteServico.codigoservico)
                        .FirstOrDefault();
                    if (clienteServicoUpdate == null)
                    {
                        inserir = false;
                        clienteServicoUpdate = new MDL.ClienteServico();
                    }
                    clienteServicoUpdate.idCliente = clienteUpdate;
                    clienteServicoUpdate.idCliente_id = clienteUpdate.id;
                    clienteServicoUpdate.nomeServico = clienteServico.nomeservico;
                    // A null date leaves dtultiMaExecucao untouched on an existing row. The text
                    // must match yyyy-MM-dd HHmmss exactly, with a space and no separators in the
                    // time; a time part of 143005 means 14:30:05. Any other layout throws
                    // FormatException, which rolls back the batch and returns Erro.
                    if (clienteServico.dtultimaexecucao != null)
                        clienteServicoUpdate.dtultiMaExecucao = DateTime.ParseExact(clienteServico.dtultimaexecucao, "yyyy-MM-dd HHmmss", provider);
                    clienteServicoUpdate.tipo = (int)clienteServico.tipo;
                    clienteServicoUpdate.status = (int)clienteServico.status;
                    clienteServicoUpdate.codigoServico = (int)clienteServico.codigoservico;
                    clienteServicoUpdate.servicoComErro = (int)clienteServico.servicoComErro;
                    clienteServicoUpdate.versao = clienteServico.versao;
                    if (inserir)
                    {
                        clienteServicoUpdate.dtAlt = DateTime.Now;
                        clienteServicoRepositorio.update(clienteServicoUpdate);
                    }
                    else
                    {
                        clienteServicoUpdate.dtinc = DateTime.Now;
                        clienteServicoRepositorio.inserir(clienteServicoUpdate);
                    }
                }
                // Commit happens only after every ambiente and servico item was written without an
                // exception.
                t.commit();
                return "Sucesso";
            }
            catch (Exception ex)
            {
                // Any exception, including a failed parse or a database error, undoes all writes
                // of this call; the caller receives Erro.
                t.rollback();

                Logger.Logger.error(this.ToString(), ex);
                
                return "Erro";
            }
        }
        //
        // Resumo:
        //     Método que busca dentro do banco de dados o log do cliente
        //
        // Parâmetros:
        //   ultimoIdBuscado: Ultimo id de log buscado pelo cliente
        public LogList buscaLog(long ultimoIdBuscado)
        {
            LogList logListRetorno = new LogList();
            // The repository's buscaLog decides which rows come back for ultimoIdBuscado; an empty
            // result gives an empty LogList.
            List<MDL.FuncaoSchema.Saida.InformacoesServicoLog> informacoesLogs = new DAL.Repositorio.Cliente().buscaLog(ultimoIdBuscado);
            foreach (var informacoesLog in informacoesLogs)
            {
                // Each field is copied one to one, so a new column in InformacoesServicoLog needs
                // a matching line here to reach the caller.
                Log log = new Log();
                log.codigoServico = informacoesLog.codigoServico;
                log.dataHora = informacoesLog.dataHora;
                log.tipoLog = informacoesLog.tipoLog;
                log.rotina = informacoesLog.rotina;
                log.mensagEm = informacoesLog.mensagEm;
                log.conTexto = informacoesLog.conTexto;
                log.tipoDocumento = informacoesLog.tipoDocumento;
                log.grupo = informacoesLog.grupo;
                log.emPresa = informacoesLog.emPresa;
                log.filial = informacoesLog.filial;
                log.unidade = informacoesLog.unidade;
                log.diferenciadorNumero = informacoesLog.diferenciadorNumero;
                log.serie = informacoesLog.serie;
                log.numeroSequencia = informacoesLog.numeroSequencia;
                log.cnpjCpfCodigoEmissor = informacoesLog.cnpjCpfCodigoEmissor;
                log.dtEmissao = informacoesLog.dtEmissao;
                log.usuarioSistema = informacoesLog.usuarioSistema;
                log.computador = informacoesLog.computador;
                log.chaveAcesso = informacoesLog.chaveAcesso;
                log.seq_GerarDocumentoAutomatico = informacoesLog.seq_GerarDocumentoAutomatico;


                logListRetorno.add(log);

            }
            return logListRetorno;
        }

        /// <summary>
        /// Método que busca dentro do banco de dados o comando de um cliente
        /// </summary>
        /// <param name="cliente">Cliente que solicita os comandos</param>
        public List<ComandoSQL> buscaComando(BLL.NorveTor.Entrada.Cliente cliente)
        {
            DAL.Transacao t = new DAL.Transacao();
            List <ComandoSQL> comandoSQLsRetorno = new List<ComandoSQL>();

            try
            {
                t.begin();
                var clienteUpdate = cliente.toCliente();

                //Buscar o cliente no banco de dados
                clienteUpdate = new DAL.Repositorio.Cliente(t).getWhere(x => x.usuario == clienteUpdate.usuario && x.senha == clienteUpdate.senha).FirstOrDefault();
                // Only comandos of this client whose situacao equals 2 are returned. Nothing here
                // changes their situacao, so the same rows come back on the next call.
                DAL.Repositorio.ClienteComando clienteComandoRepositorio = new DAL.Repositorio.ClienteComando(t);
                //Buscar os clientes comando pendentes
                var comando = clienteComandoRepositorio.getWhere(x => x.idCliente_id == clienteUpdate.id && x.situacao == 2).ToList();

                foreach (var clienteComando in comando)
                {
                    ComandoSQL comandoRetorno = new ComandoSQL();
                    // Only id, tipoComando and comando are passed back to the caller.
                    comandoRetorno.id = clienteComando.id;
                    comandoRetorno.tipoComando = clienteComando.tipoComando;
                    comandoRetorno.comando = clienteComando.comando;
                    comandoSQLsRetorno.Add(comandoRetorno);
                }
                t.commit();
                return comandoSQLsRetorno;
            } catch( Exception ex)
            {
                // On any exception the list gathered so far is returned. An empty list can
                // therefore mean either no matching commands or a failure such as unknown
                // credentials.
                t.rollback();
                Logger.Logger.error(this.ToString(), ex);

                return comandoSQLsRetorno;
            }
        }
        /// <summary>
        /// Método que integra a empresa do jetlog com o prisanex integração
        /// </summary>
        /// <param name="conexao">conexão do banco de dados das aplicações</param>
        public void integraCliente(String conexao)
        {
            DAL.ITransacao t = null;

            try
            {
                t = new DAL.Transacao(false, conexao);

                // The first AboutValsalio row supplies the URL, the credentials and the version
                // numbers. With no row, result is null, and the exception is caught and logged
                // below.
                MDL.AboutValsalio result = new DAL.Repositorio.AboutValsalio(t).getAll().FirstOrDefault();

                // The payload is sent with POST as JSON to the setcliente path of urlNorveTor.
                Util.RestCliente restNorveTor = new Util.RestCliente(result.urlNorveTor, Util.HttpVerb.POST, "application/json", "setcliente");

                restNorveTor.login(result.usuarioNorveTor, result.senhaNorveTor);

                BLL.NorveTor.Entrada.Cliente clientePrisanex = new BLL.NorveTor.Entrada.Cliente();
                BLL.NorveTor.Entrada.ClienteAmbiente clienteAmbientePrisanex = new BLL.NorveTor.Entrada.ClienteAmbiente();
                // Identity fields are sent as empty strings; the credentials go through
                // restNorveTor.login instead.
                clientePrisanex.usuario = "";
                clientePrisanex.senha = "";
                clientePrisanex.nome = "";
                // The ambiente object is added before its fields are filled. Because the list
                // holds the reference, the values set next still reach the serialized payload.
                clientePrisanex.clienteAmbiente.Add(clienteAmbientePrisanex);
                clienteAmbientePrisanex.versao = result.versaoSistema;
                clienteAmbientePrisanex.release = result.releaseSistema;
                clienteAmbientePrisanex.subRelease = result.subReleaseSistema;
                clienteAmbientePrisanex.tipoAmbiente = 1;
                //pegar os serviços
                // sem serviços Windows fora do Windows (no Mono GetServices lança NotImplementedException): status 0
                var serviceControllers = Environment.OSVersion.Platform == PlatformID.Win32NT ? System.ServiceProcess.ServiceController.GetServices() : new System.ServiceProcess.ServiceController[0];
                // Each service listed in the database becomes one ClienteServico entry, whether or
                // not a Windows service of that name is installed.
                foreach (var servico in new DAL.Repositorio.ClienteServico(t).buscaInformacoesServico())
                {
                    // The installed service name is the NomeServicoIniciais prefix plus the stored
                    // name; upper-casing both sides makes the match ignore case.
                    string nomeServico = Logger.Logger.buscaParametro("NomeServicoIniciais") + servico.nome;
                    var serviceController = serviceControllers.Where(x => x.ServiceName.ToUpper().Equals(nomeServico.ToUpper())).FirstOrDefault();
                    BLL.NorveTor.Entrada.ClienteServico clienteServicoPrisanex = new BLL.NorveTor.Entrada.ClienteServico();
                    clienteServicoPrisanex.id = 0;
                    clienteServicoPrisanex.idCliente = 0;
                    clienteServicoPrisanex.nomeservico = servico.nome;
                    // Status stays 0 when no installed service matches or when not running on
                    // Windows NT. Otherwise it is the numeric ServiceControllerStatus, for example
                    // 1 for Stopped and 4 for Running.
                    clienteServicoPrisanex.status = 0;
                    if (serviceController != null)
                    {
                        clienteServicoPrisanex.status = (int)serviceController.Status;
                    }
                    clienteServicoPrisanex.codigoservico = servico.codigoServico;
                    // Written in the same yyyy-MM-dd HHmmss format that atualizaCliente parses; a
                    // null date is sent as null, and null tipo and servicoComErro become 0.
                    clienteServicoPrisanex.dtultimaexecucao = servico.dtultiMaExecucao != null ? servico.dtultiMaExecucao.Value.ToString("yyyy-MM-dd HHmmss") : null;
                    clienteServicoPrisanex.tipo = servico.tipo != null ? servico.tipo.Value : 0;
                    clienteServicoPrisanex.ativoInativo = 1;
                    clienteServicoPrisanex.servicoComErro = servico.servicoComErro != null ? servico.servicoComErro.Value : 0;
                    clienteServicoPrisanex.versao = servico.versao;
                    clientePrisanex.clienteServico.Add(clienteServicoPrisanex);
                }
                restNorveTor.postDados = Newtonsoft.Json.JsonConvert.SerializeObject(clientePrisanex, Newtonsoft.Json.Formatting.Indented);
                restNorveTor.MakeRequest();

                // Commit runs after the request returns; if MakeRequest throws, the catch rolls
                // the transaction back instead.
                t.commit();
            }
            catch (Exception ex)
            {
                // t is null when the Transacao constructor itself failed, so rollback is only
                // attempted on a created transaction. Errors are logged and not rethrown, so
                // callers see no failure.
                if (t != null)
                    t.rollback();
                Logger.Logger.error(this.ToString(), ex);

            }
        }

    }
}
