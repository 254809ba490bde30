using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.LoteExportacaoEdiRegistro. Failures come back as null or false and are
    /// logged, never thrown to the caller.
    /// </summary>
    public class LoteExportacaoEdiRegistro : Repositorio<Model.LoteExportacaoEdiRegistro>, IDisposable 
    {
        
        public LoteExportacaoEdiRegistro()
        {
        }

        /// <summary>
        /// Lets these operations run on an ITransacao the caller already holds.
        /// </summary>
        public LoteExportacaoEdiRegistro(ITransacao trx)
            : base(trx)
        {
            
        }


        #region Insert, Update, Delete - região

        /// <summary>
        /// LoteExportacaoEdiRegistro
        ///
        /// Modelo para inclusão de : LoteExportacaoEdiRegistro
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.LoteExportacaoEdiRegistro inserir(Model.LoteExportacaoEdiRegistro loteExportacaoEdiRegistro)
        {
            // If the key is already present, the existing row is returned as stored. A non-null
            // result does not mean this call inserted it.
            Model.LoteExportacaoEdiRegistro ret = this.get(loteExportacaoEdiRegistro.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(loteExportacaoEdiRegistro);
                    return ret;
                }
                catch (Exception ex)
                {
                    // The error is only logged. ret is still null here, so null is what signals
                    // the failed insert.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiRegistro :" + loteExportacaoEdiRegistro.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// LoteExportacaoEdiRegistro
        ///
        /// Modelo para alteração de : LoteExportacaoEdiRegistro
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.LoteExportacaoEdiRegistro loteExportacaoEdiRegistro)
        {
            // Returns false both for a missing key and for an update that threw. The debug and
            // error logs distinguish the cases.
            Model.LoteExportacaoEdiRegistro ret = this.get(loteExportacaoEdiRegistro.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(loteExportacaoEdiRegistro);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiRegistro :" + loteExportacaoEdiRegistro.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// LoteExportacaoEdiRegistro
        ///
        /// Modelo para deleção de : LoteExportacaoEdiRegistro
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.LoteExportacaoEdiRegistro loteExportacaoEdiRegistro)
        {
            try
            {
                // Nothing is checked first. True only says delete completed without an exception.
                this.delete(loteExportacaoEdiRegistro);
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
