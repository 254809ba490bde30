/*
 * Stores and reads digital file records through the generic repository base and one database
 * function. inserir assigns a sequence number when the model has none, then inserts only if no
 * record with that key exists; alterar updates only records that exist; deletar deletes without
 * checking first. Failures are logged and returned as null or false, not thrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Npgsql;
using NpgsqlTypes;

using Model;
using DAL.Repositorio.Base;
using Model.FuncaoSchema.Saida;
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio {
    public class ArquivoDigital:  Base.Repositorio<Model.ArquivoDigital>, IDisposable {

        public ArquivoDigital() : base() { 

        }
        public ArquivoDigital(ITransacao trx) : base(trx) { 

        }
        /// <summary>
        /// Inseri um ArquivoDigital.
        /// </summary>
        /// <param name="ArquivoDigital">Entidade no Model</param>
        /// <returns>ArquivoDigital inserido ou o já existente</returns>
        public Model.ArquivoDigital inserir(Model.ArquivoDigital arquivoDigital) {
            // A sequencia of 0 means none has been assigned; the number comes from the Sequence
            // function and is set before key() is read below, so the lookup and the insert both
            // use it.
            if (arquivoDigital.sequencia == 0) {
                arquivoDigital.sequencia = this.executaFuncao<int>(new Sequence("")).FirstOrDefault();
            }

            Model.ArquivoDigital ArquivoDigitalRetorno = this.get(arquivoDigital.key());            
            if (ArquivoDigitalRetorno == null) {
                try {
                    // If insert throws, the error is logged and ArquivoDigitalRetorno stays null,
                    // so the caller gets null instead of an exception.
                    ArquivoDigitalRetorno = insert(arquivoDigital);
                }catch (Exception e){
                    Logger.Logger.error(this.ToString(), e);                    
                }   
            } else {
                Logger.Logger.debug(this.ToString(), "ArquivoDigital :" + arquivoDigital.keyToString() + " Já existe");
                // An existing record is returned as stored; the values in arquivoDigital are not
                // written to it.
                return ArquivoDigitalRetorno;
            }
            return ArquivoDigitalRetorno;
        }
        /// <summary>
        /// Altera um Arquivo.
        /// </summary>
        /// <param name="arquivoDigital">Entidade no Model</param>
        /// <returns>True para Alterado e False quando não existe</returns>
        public bool alterar(Model.ArquivoDigital arquivoDigital) {
            // update runs only when the key already exists; a missing record is logged at debug
            // level and reported as false.
            if (this.get(arquivoDigital.key()) != null) {
                try {
                    update(arquivoDigital);
                    return true;
                } catch (Exception e) {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            } else {
                Logger.Logger.debug(this.ToString(), "ArquivoDigital :" + arquivoDigital.keyToString() + " Não Existe");
                return false;
            }
        }
        /// <summary>
        /// Deleta um Arquivo
        /// </summary>
        /// <param name="arquivoDigital">Entidade no Model</param>
        /// <returns>True Caso Deletou e False caso ocorreu erro</returns>
        public bool deletar(Model.ArquivoDigital arquivoDigital) {
            try {
                // There is no existence check here; false only means that delete threw.
                delete(arquivoDigital);
                return true;
            } catch(Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }
        /// <summary>
        /// Recupera informações para Retornar de um Arquivo Digital
        /// </summary>        
        /// <param name="pSequencia">Sequencia</param>
        /// <returns>ArquivoDigitalRetornar</returns>
        public Model.FuncaoSchema.Saida.ArquivoDigitalRetornar ArquivoDigitalRetornar(int pSequencia) {
            Model.FuncaoSchema.Saida.ArquivoDigitalRetornar _arquivoDigitalRetornar = null;
            try {
                // Returns the first row of the ArquivoDigitalRetornar function for pSequencia, or
                // null when there is none or the call fails.
                _arquivoDigitalRetornar = this.executaFuncao<Model.FuncaoSchema.Saida.ArquivoDigitalRetornar>(new DAL.Repositorio.FuncaoSchema.ArquivoDigitalRetornar(pSequencia)).FirstOrDefault();
            }catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);                
            }
            return _arquivoDigitalRetornar;
        }
	}

}
