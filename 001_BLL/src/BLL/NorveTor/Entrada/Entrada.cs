/*
 * Input shapes for client data. toCliente converts a Cliente, with its ClienteAmbiente and
 * ClienteServico lists, into a Model.Cliente. It copies usuario and senha and turns each entry
 * into a child of the model's collections. ComandoSQL, Log and ResultadoComandoSQL are plain
 * containers with no logic. LogList creates its list lazily on the first add.
 */
using System;
using System.Collections.Generic;

namespace BLL.NorveTor.Entrada
{
    public class Cliente
    {

        /// <summary>
        /// Both lists start empty, so toCliente adds nothing unless entries are added. If a caller
        /// sets them to null, the null checks in toCliente skip them.
        /// </summary>
        public Cliente()
        {
            clienteAmbiente = new List<ClienteAmbiente>();
            clienteServico = new List<ClienteServico>();
        }

         public string nome {get;set;}
         public string usuario {get;set;}
         public string senha {get;set;}
         public ICollection<ClienteAmbiente> clienteAmbiente { get; set; }
         public ICollection<ClienteServico> clienteServico { get; set; }

    /// <summary>
    /// Add is called directly on the model's clienteAmbiente_idCliente and clienteServico_idCliente
    /// collections, so a model that leaves either one null throws NullReferenceException here.
    /// </summary>
    public Model.Cliente toCliente()
        {
            Model.Cliente cliente = new Model.Cliente();

            //adiciona usuario e senha
            cliente.usuario = this.usuario;
            cliente.senha = this.senha;
            
            // se tem ClienteAmbiente
            if(clienteAmbiente != null)
            {
                foreach (var lcliente in clienteAmbiente)
                {
                    Model.ClienteAmbiente cltAmbiente = new Model.ClienteAmbiente();

                    cltAmbiente.tipoAmbiente = lcliente.tipoAmbiente;
                    cltAmbiente.versao = lcliente.versao;
                    cltAmbiente.release = lcliente.release;
                    cltAmbiente.subRelease = lcliente.subRelease;

                    cliente.clienteAmbiente_idCliente.Add(cltAmbiente);
                }
            }

            //se tem ClienteServico
            if (clienteServico != null)
            {
                // Dates must have a space between the date and the time, and no separators inside
                // the time; for example, a time part of 153045 means 15:30:45. The invariant
                // culture keeps parsing independent of the server locale.
                string format = "yyyy-MM-dd HHmmss";
                var invariantCultureInfoOrNull = System.Globalization.CultureInfo.InvariantCulture;

                foreach (var lcliente in clienteServico)
                {
                    Model.ClienteServico cltServico = new Model.ClienteServico();

                    // id, tipo, status and codigoservico are read with .Value. A null in any of
                    // them throws InvalidOperationException and aborts the whole conversion.
                    cltServico.id = lcliente.id.Value;
                    cltServico.nomeServico = lcliente.nomeservico;
                    // A null dtultimaexecucao leaves dtultiMaExecucao unassigned. Any other text
                    // that does not match the format exactly, including an empty string, makes
                    // ParseExact throw FormatException.
                    if (lcliente.dtultimaexecucao != null)
                    {
                        cltServico.dtultiMaExecucao = DateTime.ParseExact(lcliente.dtultimaexecucao, format, invariantCultureInfoOrNull);
                    }
                    cltServico.tipo = lcliente.tipo.Value;
                    cltServico.status = lcliente.status.Value;
                    cltServico.codigoServico = lcliente.codigoservico.Value;
                    cltServico.servicoComErro = lcliente.servicoComErro;
                    cltServico.versao = lcliente.versao;

                    cliente.clienteServico_idCliente.Add(cltServico);
                }
            }

            return cliente;
        }
    }

    public class ClienteAmbiente
    {
        public int? tipoAmbiente { get; set; }
        public string versao { get; set; }
        public string release { get; set; }
        public string subRelease { get; set; }
    }

    public class ClienteServico
    {
        public Nullable<long> id { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> ativoInativo { get; set; }
        public string nomeservico { get; set; }
        public string dtultimaexecucao { get; set; }
        public Nullable<int> tipo { get; set; }
        public Nullable<int> status { get; set; }
        public Nullable<int> codigoservico { get; set; }
        public Nullable<int> servicoComErro { get; set; }
        public string versao { get; set; }
    }

    public class ComandoSQL
    {
        public long id { get; set; }
        public int tipoComando { get; set; }
        public string comando { get; set; }
    }

    public class Log
    {
        public long id { get; set; }
        public int codigoServico { get; set; }
        public DateTime dataHora { get; set; }
        public int tipoLog { get; set; }
        public string rotina { get; set; }
        public string mensagEm { get; set; }
        public string conTexto { get; set; }
        public int tipoDocumento { get; set; }
        public int grupo { get; set; }
        public int emPresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int diferenciadorNumero { get; set; }
        public int serie { get; set; }
        public long numeroSequencia { get; set; }
        public string cnpjCpfCodigoEmissor { get; set; }
        public DateTime dtEmissao { get; set; }
        public int usuarioSistema { get; set; }
        public string computador { get; set; }
        public string chaveAcesso { get; set; }
        public long seq_GerarDocumentoAutomatico { get; set; }
    }

    /// <summary>
    /// logs stays null until the first add, so a LogList that never received an entry exposes null
    /// rather than an empty list.
    /// </summary>
    public class LogList
    {
        public List<Log> logs { get; set; }
        public void add(Log log)
        {
            if (logs == null)
                logs = new List<Log>();
            logs.Add(log);
        }
    }

    public class ResultadoComandoSQL
    {
        public long id { get; set; }
        public List<string> resultado { get; set; }
    }
}
