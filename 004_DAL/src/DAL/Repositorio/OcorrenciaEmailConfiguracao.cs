using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.OcorrenciaEmailConfiguracao. Besides the usual lookups and writes, it
    /// runs free queries and a database function for the vehicle-position link.
    /// </summary>
    public class OcorrenciaEmailConfiguracao : Repositorio<Model.OcorrenciaEmailConfiguracao>, IDisposable 
    {
        
        public OcorrenciaEmailConfiguracao()
        {
        }

        public OcorrenciaEmailConfiguracao(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas

        /// <summary>
        /// OcorrenciaEmailConfiguracao
        ///
        /// Modelo para buscar o item : OcorrenciaEmailConfiguracao
        /// 
        /// Observações : Não Existe
        /// 
        /// </summary>     
        /// <param name="ocorrenciaEmailConfiguracao"> Item : OcorrenciaEmailConfiguracao </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaEmailConfiguracao buscar(Model.OcorrenciaEmailConfiguracao ocorrenciaEmailConfiguracao)
        {
            // Returns null when no row has this key.
            return this.get(ocorrenciaEmailConfiguracao.key());
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracao
        ///
        /// Modelo para buscar todos os itens : OcorrenciaEmailConfiguracao
        /// 
        /// Observações : Somente os Ativos (Ativo - sim e Filtra Inativo com data >= hoje)
        /// 
        /// </summary>     
        /// <param name="OcorrenciaEmailConfiguracao"> Todos os itens : OcorrenciaEmailConfiguracao / "Ativos" </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public List<Model.OcorrenciaEmailConfiguracao> buscarTodos()
        {
            // Compares against the current instant, not today's date. A row inactivated today at
            // 00:00 drops out as soon as the clock passes midnight, while dtinativo tomorrow still
            // qualifies.
            return this.getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        #endregion

        #region Insert, Update, Delete - região

        /// <summary>
        /// OcorrenciaEmailConfiguracao
        ///
        /// Modelo para inclusão de : OcorrenciaEmailConfiguracao
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaEmailConfiguracao inserir(Model.OcorrenciaEmailConfiguracao ocorrenciaEmailConfiguracao)
        {
            // A row with the same key is returned as stored. Callers cannot tell "already existed"
            // from "just inserted" by the result alone.
            Model.OcorrenciaEmailConfiguracao ret = this.get(ocorrenciaEmailConfiguracao.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(ocorrenciaEmailConfiguracao);
                    return ret;
                }
                catch (Exception ex)
                {
                    // The error is logged and not rethrown. ret is still null, so the caller gets
                    // null.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaEmailConfiguracao :" + ocorrenciaEmailConfiguracao.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracao
        ///
        /// Modelo para alteração de : OcorrenciaEmailConfiguracao
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.OcorrenciaEmailConfiguracao ocorrenciaEmailConfiguracao)
        {
            // False is returned for a missing key and for a failed update alike.
            Model.OcorrenciaEmailConfiguracao ret = this.get(ocorrenciaEmailConfiguracao.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(ocorrenciaEmailConfiguracao);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaEmailConfiguracao :" + ocorrenciaEmailConfiguracao.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracao
        ///
        /// Modelo para deleção de : OcorrenciaEmailConfiguracao
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.OcorrenciaEmailConfiguracao ocorrenciaEmailConfiguracao)
        {
            try
            {
                // No lookup precedes the delete. True only means no exception was raised.
                this.delete(ocorrenciaEmailConfiguracao);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }
        }
        #endregion
        public List<IDictionary<string, object>> executa(string query, Dictionary<string, object> parametros)
        {
            // Each row comes back as a dictionary keyed by column. parametros supplies the values
            // for the query's parameters.
            return this.dynamicListFromSql(query, parametros).ToList();
        }
        public String buscaLinkPosicaoVeiculo (long idOcorrenciaFilaEmail) 
        {
            // Returns null when the function yields no row.
            return executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.OcorrenciaProcessarmotaFilaEmailPosicaoVeiculo(idOcorrenciaFilaEmail)).FirstOrDefault();
        }
    }

}
