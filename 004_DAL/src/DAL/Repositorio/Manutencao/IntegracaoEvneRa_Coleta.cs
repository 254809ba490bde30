/*
 * Repository for IntegracaoEvneRa_coleta records, with the usual key-based CRUD, a lookup by Id
 * and one database-function call. buscarById filters on Id and returns the first match or null.
 * FncIntegracaoEvneraColetaSelect wraps the IntegracaoEvneraColetaSelect call descriptor in
 * executaFuncao and keeps the first result row. Like the CRUD methods, it turns any exception into
 * a logged error and a null result.
 */
using Logger;
namespace DAL.Repositorio.Manutencao
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;
    using System.Text;
    using Model.FuncaoSchema.Manutencao;
    using Model;
    public class IntegracaoEvneRa_Coleta : Repositorio<Model.Manutencao.IntegracaoEvneRa_coleta>, IDisposable
    {
        public IntegracaoEvneRa_Coleta()
            : base()
        {
        }

        public IntegracaoEvneRa_Coleta(ITransacao trx)
            : base(trx)
        {
        }

        public Model.Manutencao.IntegracaoEvneRa_coleta buscar(Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_Coleta)
        {
            return this.get(integracaoEvneRa_Coleta.key());
        }

        public Model.Manutencao.IntegracaoEvneRa_coleta buscarById(long idIntegracao)
        {
            // Goes through getWhere on Id instead of get(key), so it needs only a bare id; no
            // match gives null.
            return this.getWhere(x => x.Id == idIntegracao).FirstOrDefault();
        }

        public List<Model.Manutencao.IntegracaoEvneRa_coleta> buscarTodos()
        {
            return this.getAll().ToList();
        }

        public Model.Manutencao.IntegracaoEvneRa_coleta inserir(Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_Coleta)
        {
            // A key already present returns the stored row and skips insert; if insert throws,
            // existente is still null and that is returned.
            Model.Manutencao.IntegracaoEvneRa_coleta existente = this.get(integracaoEvneRa_Coleta.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(integracaoEvneRa_Coleta);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "IntegracaoEvneRa_coleta :" + integracaoEvneRa_Coleta.keyToString() + " Já existe");
                return existente;
            }
        }

        public bool alterar(Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_Coleta)
        {
            // false means either the key was not found or update threw; the two cases are told
            // apart only in the log.
            if (this.get(integracaoEvneRa_Coleta.key()) != null)
            {
                try
                {
                    this.update(integracaoEvneRa_Coleta);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "integracaoEvneRa_Coleta :" + integracaoEvneRa_Coleta.keyToString() + " Não Existe");
                return false;
            }
        }

        public bool deletar(Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_Coleta)
        {
            try
            {
                // No lookup precedes delete; true only says the base delete did not throw.
                this.delete(integracaoEvneRa_Coleta);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }
        
        /// <summary>
        /// Returns null when the function yields no rows or when anything in the try throws,
        /// including building the log text.
        /// </summary>
        public FncIntegracaoEvneRaColetaSelect FncIntegracaoEvneraColetaSelect(long pIdIntegracaoColeta)
        {
            // Model de saída da função
            FncIntegracaoEvneRaColetaSelect saida = null;
            try
            {
                // Parâmetros de entrada da função
                StringBuilder parametrosFuncao = new StringBuilder();
                // The id is narrowed to int by a cast when the descriptor is built below, so it
                // must lie within the int range to reach the function unchanged; 42 stays 42.
                parametrosFuncao.AppendFormat("ID {0}, ", pIdIntegracaoColeta);

                // log de dados de entrada da função
                saida = executaFuncao<FncIntegracaoEvneRaColetaSelect>(new IntegracaoEvneraColetaSelect((int)pIdIntegracaoColeta)).FirstOrDefault();
                // Logs the parameters only after a successful call; a failure logs just the
                // exception.
                Logger.Logger.debug(this.ToString(), "Integração Evnera Coleta Select" + parametrosFuncao.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return saida;
        }

    }
}
