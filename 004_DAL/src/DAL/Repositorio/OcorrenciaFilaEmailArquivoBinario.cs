using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.OcorrenciaFilaEmailArquivoBinario. Its write methods return null or
    /// false and log instead of throwing.
    /// </summary>
    public class OcorrenciaFilaEmailArquivoBinario : Repositorio<Model.OcorrenciaFilaEmailArquivoBinario>, IDisposable 
    {
        
        public OcorrenciaFilaEmailArquivoBinario()
        {
        }

        /// <summary>
        /// Lets these operations run on an ITransacao the caller already holds.
        /// </summary>
        public OcorrenciaFilaEmailArquivoBinario(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Insert, Update, Delete - região

        /// <summary>
        /// OcorrenciaFilaEmailArquivoBinario
        ///
        /// Modelo para inclusão de : OcorrenciaFilaEmailArquivoBinario
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaFilaEmailArquivoBinario inserir(Model.OcorrenciaFilaEmailArquivoBinario ocorrenciaFilaEmailArquivoBinario)
        {
            // If the key already exists, the stored row is returned untouched. A non-null result
            // does not prove this call inserted anything.
            Model.OcorrenciaFilaEmailArquivoBinario ret = this.get(ocorrenciaFilaEmailArquivoBinario.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(ocorrenciaFilaEmailArquivoBinario);
                    return ret;
                }
                catch (Exception ex)
                {
                    // The exception is only logged. ret is still null here, so the caller receives
                    // null.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaFilaEmailArquivoBinario :" + ocorrenciaFilaEmailArquivoBinario.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// OcorrenciaFilaEmailArquivoBinario
        ///
        /// Modelo para alteração de : OcorrenciaFilaEmailArquivoBinario
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.OcorrenciaFilaEmailArquivoBinario ocorrenciaFilaEmailArquivoBinario)
        {
            // Returns false both when the key is absent and when the update throws.
            Model.OcorrenciaFilaEmailArquivoBinario ret = this.get(ocorrenciaFilaEmailArquivoBinario.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(ocorrenciaFilaEmailArquivoBinario);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaFilaEmailArquivoBinario :" + ocorrenciaFilaEmailArquivoBinario.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// OcorrenciaFilaEmailArquivoBinario
        ///
        /// Modelo para deleção de : OcorrenciaFilaEmailArquivoBinario
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.OcorrenciaFilaEmailArquivoBinario ocorrenciaFilaEmailArquivoBinario)
        {
            try
            {
                // Nothing is looked up first. True only means delete did not throw.
                this.delete(ocorrenciaFilaEmailArquivoBinario);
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
