using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.LoteExportacaoEdiParametro. Its write methods report failure through
    /// the return value and the log instead of throwing.
    /// </summary>
    public class LoteExportacaoEdiParametro : Repositorio<Model.LoteExportacaoEdiParametro>, IDisposable 
    {
        
        public LoteExportacaoEdiParametro()
        {
        }

        /// <summary>
        /// Lets these operations run on an ITransacao the caller already holds.
        /// </summary>
        public LoteExportacaoEdiParametro(ITransacao trx)
            : base(trx)
        {
            
        }


        #region Insert, Update, Delete - região

        /// <summary>
        /// LoteExportacaoEdiParametro
        ///
        /// Modelo para inclusão de : LoteExportacaoEdiParametro
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.LoteExportacaoEdiParametro inserir(Model.LoteExportacaoEdiParametro loteExportacaoEdiParametro)
        {
            // When the key already exists, the stored record is returned unchanged. A non-null
            // result therefore does not prove that this call inserted anything.
            Model.LoteExportacaoEdiParametro ret = this.get(loteExportacaoEdiParametro.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(loteExportacaoEdiParametro);
                    return ret;
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. ret is still null at this point, so
                    // the caller sees null on a failed insert.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiParametro :" + loteExportacaoEdiParametro.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// LoteExportacaoEdiParametro
        ///
        /// Modelo para alteração de : LoteExportacaoEdiParametro
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.LoteExportacaoEdiParametro loteExportacaoEdiParametro)
        {
            // False means either that no row has this key or that the update threw. Only the log
            // tells the two apart.
            Model.LoteExportacaoEdiParametro ret = this.get(loteExportacaoEdiParametro.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(loteExportacaoEdiParametro);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiParametro :" + loteExportacaoEdiParametro.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// LoteExportacaoEdiParametro
        ///
        /// Modelo para deleção de : LoteExportacaoEdiParametro
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.LoteExportacaoEdiParametro loteExportacaoEdiParametro)
        {
            try
            {
                // There is no existence check here. True only means delete did not throw, even if
                // no row matched.
                this.delete(loteExportacaoEdiParametro);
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
