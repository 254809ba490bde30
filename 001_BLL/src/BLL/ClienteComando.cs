using BLL.NorveTor.Entrada;
using Logger;
using MDL=Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using Newtonsoft.Json;
using DAL.Repositorio;

namespace BLL
{
    /// <summary>
    /// Reads a client's pending commands, runs them, and stores their results.
    /// </summary>
    public class ClienteComando
    {
        /// <summary>
        /// Método que busca dentro do banco de dados o comando de um cliente
        /// </summary>
        /// <param name="cliente">Cliente que solicita os comandos</param>
        public List<ComandoSQL> buscaComando(BLL.NorveTor.Entrada.Cliente cliente)
        {
            // The converted value is replaced by the lookup, which filters on cliente.usuario and
            // cliente.senha directly.
            var clienteUpdate = cliente.toCliente();

            //Buscar o cliente no banco de dados
            clienteUpdate = new DAL.Repositorio.Cliente().getWhere(x => x.usuario == cliente.usuario && x.senha == cliente.senha).FirstOrDefault();
            // An unknown login returns an empty list instead of throwing.
            if (clienteUpdate == null)
            {
                return new List<ComandoSQL>();
            }
            DAL.Repositorio.ClienteComando clienteComandoRepositorio = new DAL.Repositorio.ClienteComando();
            //Buscar os clientes comando pendentes
            var comando = clienteComandoRepositorio.buscaComandoCliente(clienteUpdate.id);

            List<ComandoSQL> comandoSQLsRetorno = new List<ComandoSQL>();

            foreach (var clienteComando in comando)
            {
                ComandoSQL comandoRetorno = new ComandoSQL();
                comandoRetorno.id = clienteComando.id;
                comandoRetorno.tipoComando = clienteComando.tipoComando;
                comandoRetorno.comando = clienteComando.comando;
                comandoSQLsRetorno.Add(comandoRetorno);
            }

            return comandoSQLsRetorno;
        }
        /// <summary>
        /// Método que executa o comando solicitado
        /// </summary>
        /// <param name="comandoSQLList">Comandos em Sql</param>
        public List<ResultadoComandoSQL> executaComando(List<ComandoSQL> comandoSQLList)
        {
            // A command that throws is logged and left out of the result, so the returned list can
            // be shorter than the input and results must be matched by id. The outer catch still
            // returns whatever was gathered.
            List<ResultadoComandoSQL> retorno = new List<ResultadoComandoSQL>();
            try { 
            DAL.Repositorio.ClienteComando clienteComandoRepositorio = new DAL.Repositorio.ClienteComando();
            foreach (var comandoSQL in comandoSQLList)
            {
                try
                {
                    //Executa o comando
                    var listaRetorno = clienteComandoRepositorio.executaComandoCliente(comandoSQL.tipoComando, comandoSQL.comando);

                    //Salvar o retorno
                    ResultadoComandoSQL resultado = new ResultadoComandoSQL();
                    resultado.id = comandoSQL.id;
                    resultado.resultado = listaRetorno;
                    retorno.Add(resultado);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                }
            }
            } catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return retorno;
        }

        /// <summary>
        /// Método que salva o retorno do comando solicitado
        /// </summary>
        /// <param name="idComando">Id do comando</param>
        /// <param name="resultado">Resultado do comando</param>
        public string salvaResultadoComando(long idComando, List<String> resultado)
        {
            try
            {
                DAL.Repositorio.ClienteComando clienteComandoRepositorio = new DAL.Repositorio.ClienteComando();
                //buscar objeto por id
                MDL.ClienteComando clienteComando = new MDL.ClienteComando();

                clienteComando.id = idComando;
                clienteComando = clienteComandoRepositorio.buscar(clienteComando);

                //Salvar o retorno
                clienteComando.resultado = string.Join("~~", resultado.ToArray());
                clienteComandoRepositorio.update(clienteComando);
                return "Sucesso";
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return "Erro";
            }
        }
    }
}
