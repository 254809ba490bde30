using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.OcorrenciaEmailConfiguracaoTipoContato. It follows the same lookup and
    /// write rules as the other occurrence repositories.
    /// </summary>
    public class OcorrenciaEmailConfiguracaoTipoContato : Repositorio<Model.OcorrenciaEmailConfiguracaoTipoContato>, IDisposable 
    {
        
        public OcorrenciaEmailConfiguracaoTipoContato()
        {
        }

        public OcorrenciaEmailConfiguracaoTipoContato(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas

        /// <summary>
        /// OcorrenciaEmailConfiguracaoTipoContato
        ///
        /// Modelo para buscar o item : OcorrenciaEmailConfiguracaoTipoContato
        /// 
        /// Observações : Não Existe
        /// 
        /// </summary>     
        /// <param name="ocorrenciaEmailConfiguracaoTipoContato"> Item : OcorrenciaEmailConfiguracaoTipoContato </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaEmailConfiguracaoTipoContato buscar(Model.OcorrenciaEmailConfiguracaoTipoContato ocorrenciaEmailConfiguracaoTipoContato)
        {
            // Returns null when no row has this key.
            return this.get(ocorrenciaEmailConfiguracaoTipoContato.key());
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracaoTipoContato
        ///
        /// Modelo para buscar todos os itens : OcorrenciaEmailConfiguracaoTipoContato
        /// 
        /// Observações : Somente os Ativos (Ativo - sim e Filtra Inativo com data >= hoje)
        /// 
        /// </summary>     
        /// <param name="OcorrenciaEmailConfiguracaoTipoContato"> Todos os itens : OcorrenciaEmailConfiguracaoTipoContato / "Ativos" </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public List<Model.OcorrenciaEmailConfiguracaoTipoContato> buscarTodos()
        {
            // The cut-off is the current instant. With dtinativo today at 00:00, the row is
            // excluded by 10:00 the same day; with dtinativo tomorrow, it is still included.
            return this.getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        #endregion

        #region Insert, Update, Delete - região

        /// <summary>
        /// OcorrenciaEmailConfiguracaoTipoContato
        ///
        /// Modelo para inclusão de : OcorrenciaEmailConfiguracaoTipoContato
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaEmailConfiguracaoTipoContato inserir(Model.OcorrenciaEmailConfiguracaoTipoContato ocorrenciaEmailConfiguracaoTipoContato)
        {
            // If the key exists, the stored row is returned instead of inserting. A non-null
            // result does not mean this call inserted anything.
            Model.OcorrenciaEmailConfiguracaoTipoContato ret = this.get(ocorrenciaEmailConfiguracaoTipoContato.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(ocorrenciaEmailConfiguracaoTipoContato);
                    return ret;
                }
                catch (Exception ex)
                {
                    // Logged and swallowed. ret remains null, which is how the caller learns the
                    // insert failed.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaEmailConfiguracaoTipoContato :" + ocorrenciaEmailConfiguracaoTipoContato.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracaoTipoContato
        ///
        /// Modelo para alteração de : OcorrenciaEmailConfiguracaoTipoContato
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.OcorrenciaEmailConfiguracaoTipoContato ocorrenciaEmailConfiguracaoTipoContato)
        {
            // False means no row has this key or the update threw. Check the log to tell which.
            Model.OcorrenciaEmailConfiguracaoTipoContato ret = this.get(ocorrenciaEmailConfiguracaoTipoContato.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(ocorrenciaEmailConfiguracaoTipoContato);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaEmailConfiguracaoTipoContato :" + ocorrenciaEmailConfiguracaoTipoContato.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// OcorrenciaEmailConfiguracaoTipoContato
        ///
        /// Modelo para deleção de : OcorrenciaEmailConfiguracaoTipoContato
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.OcorrenciaEmailConfiguracaoTipoContato ocorrenciaEmailConfiguracaoTipoContato)
        {
            try
            {
                // Deletes without checking for the row first. True only says delete did not throw.
                this.delete(ocorrenciaEmailConfiguracaoTipoContato);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }
        }
        #endregion
    }

}
