using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;
using EnumOcorrenciaSituacaoEmail = Model.Enums.SituacaoEmailOcorrenciaFilaEmail;

namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for the e-mail queue, Model.OcorrenciaFilaEmail. It adds a pending-items query to
    /// the usual lookups and writes.
    /// </summary>
    public class OcorrenciaFilaEmail : Repositorio<Model.OcorrenciaFilaEmail>, IDisposable 
    {
        
        public OcorrenciaFilaEmail()
        {
        }

        public OcorrenciaFilaEmail(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas

        /// <summary>
        /// OcorrenciaFilaEmail
        ///
        /// Modelo para buscar o item : OcorrenciaFilaEmail
        /// 
        /// Observações : Não Existe
        /// 
        /// </summary>     
        /// <param name="ocorrenciaFilaEmail"> Item : OcorrenciaFilaEmail </param>  
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaFilaEmail buscar(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            // Returns null when no row has this key.
            return this.get(ocorrenciaFilaEmail.key());
        }

        /// <summary>
        /// OcorrenciaFilaEmail
        ///
        /// Modelo para buscar todos os itens : OcorrenciaFilaEmail
        /// 
        /// Observações : Todos os registros, sem filtro
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método</item>
        ///     </list>
        /// </changed>  
        public List<Model.OcorrenciaFilaEmail> buscarTodos()
        {
            // Loads every queue row with no filter, whatever its situacaoEmail.
            return this.getAll().ToList();
        }

        #endregion

        #region Insert, Update, Delete - região

        /// <summary>
        /// OcorrenciaFilaEmail
        ///
        /// Modelo para inclusão de : OcorrenciaFilaEmail
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public Model.OcorrenciaFilaEmail inserir(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            // An existing row with the same key is returned as stored, so a non-null result does
            // not prove this call inserted anything.
            Model.OcorrenciaFilaEmail ret = this.get(ocorrenciaFilaEmail.key()); // Verifica se existe o item, através da chave
            if (ret == null)
            {
                try
                {
                    ret = this.insert(ocorrenciaFilaEmail);
                    return ret;
                }
                catch (Exception ex)
                {
                    // The exception is logged, not rethrown. ret is null here, so null marks the
                    // failure.
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaFilaEmail :" + ocorrenciaFilaEmail.keyToString() + " Já existe");
            return ret;
        }

        /// <summary>
        /// OcorrenciaFilaEmail
        ///
        /// Modelo para alteração de : OcorrenciaFilaEmail
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            // False means the key is missing or the update threw. The two cases are not told apart
            // by the return value.
            Model.OcorrenciaFilaEmail ret = this.get(ocorrenciaFilaEmail.key()); // Verifica se existe o item, através da chave
            if (ret != null)
            {
                try
                {
                    this.update(ocorrenciaFilaEmail);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "OcorrenciaFilaEmail :" + ocorrenciaFilaEmail.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// OcorrenciaFilaEmail
        ///
        /// Modelo para deleção de : OcorrenciaFilaEmail
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool deletar(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            try
            {
                // No existence check. True only means delete raised no exception.
                this.delete(ocorrenciaFilaEmail);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }
        }
        #endregion
        public List<Model.OcorrenciaFilaEmail> buscaFilaPendente(bool primeiraExecucao)
        {
            List<Model.OcorrenciaFilaEmail> retorno = new List<Model.OcorrenciaFilaEmail>();
            if (primeiraExecucao)
            {
                // On the first run, items left EXECUCAO_INTERROMPIDA by an earlier run are picked
                // up again along with waiting ones. Later runs take only AGUARDANDO_EXECUCAO, so
                // an item interrupted mid-run waits for the next first run.
                retorno = this.getWhere(x => x.situacaoEmail == EnumOcorrenciaSituacaoEmail.AGUARDANDO_EXECUCAO || x.situacaoEmail == EnumOcorrenciaSituacaoEmail.EXECUCAO_INTERROMPIDA).ToList();
            }
            else
            {
                retorno = this.getWhere(x => x.situacaoEmail == EnumOcorrenciaSituacaoEmail.AGUARDANDO_EXECUCAO).ToList();
            }
            return retorno;
        }
    }

}
