using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.Ocorrencia. It offers a key lookup, an active-only listing, and write
    /// methods that report failure by return value.
    /// </summary>
    public class Ocorrencia : Repositorio<Model.Ocorrencia>, IDisposable 
    {
        
        public Ocorrencia()
        {
        }

        public Ocorrencia(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas

        /// <summary>
        /// Ocorrencia
        ///
        /// Modelo para buscar o item : Ocorrencia
        /// 
        /// Observações : Não Existe
        /// 
        /// </summary>     
        /// <param name="ocorrencia"> Item : Ocorrencia </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public Model.Ocorrencia buscar(Model.Ocorrencia ocorrencia)
        {
            // Returns null when no row has this key.
            return this.get(ocorrencia.key());
        }

        /// <summary>
        /// Ocorrencia
        ///
        /// Modelo para buscar todos os itens : Ocorrencia
        /// 
        /// Observações : Somente os Ativos (Ativo - sim e Filtra Inativo com data >= hoje)
        /// 
        /// </summary>     
        /// <param name="Ocorrencia"> Todos os itens : Ocorrencia / "Ativos" </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public List<Model.Ocorrencia> buscarTodos()
        {
            // Compares against the current instant, not today's date. A row inactivated today at
            // 00:00 is already excluded at 10:00, while one with dtinativo tomorrow is still
            // listed.
            return this.getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        #endregion

        #region Insert, Update, Delete - região

        /// <summary>
        /// Ocorrencia
        ///
        /// Modelo para inclusão de : Ocorrencia
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.Ocorrencia inserir(Model.Ocorrencia ocorrencia)
        {
            // Existing rows are returned as stored, so a non-null result does not prove this call
            // inserted anything.
            Model.Ocorrencia ret = this.get(ocorrencia.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(ocorrencia);
                    return ret;
                }
                catch (Exception ex)
                {
                    // Swallowed after logging. ret is null here, so null signals the failure.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "Ocorrencia :" + ocorrencia.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// Ocorrencia
        ///
        /// Modelo para alteração de : Ocorrencia
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.Ocorrencia ocorrencia)
        {
            // False means either the key is missing or the update threw.
            Model.Ocorrencia ret = this.get(ocorrencia.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(ocorrencia);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "Ocorrencia :" + ocorrencia.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Ocorrencia
        ///
        /// Modelo para deleção de : Ocorrencia
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.Ocorrencia ocorrencia)
        {
            try
            {
                // Not checked for existence first. True only means delete did not throw.
                this.delete(ocorrencia);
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
