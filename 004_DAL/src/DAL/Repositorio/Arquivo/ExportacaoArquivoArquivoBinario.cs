/*
 * Inserts, updates and deletes ExportacaoArquivoArquivoBinario records. Insert and update first
 * look the record up by key. Exceptions from insert, update and delete are logged and turned into
 * a null or false result instead of propagating.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;

namespace DAL.Repositorio.Arquivo
{
    public class ExportacaoArquivoArquivoBinario : Repositorio<Model.Arquivo.ExportacaoArquivoArquivoBinario>
    {
        public ExportacaoArquivoArquivoBinario() { }

        public ExportacaoArquivoArquivoBinario(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Returns the stored record in each case: the newly inserted one; the existing one when
        /// the key is taken, which is also logged at debug level; or null when insert throws,
        /// because the variable still holds the null from get.
        /// </summary>
        public Model.Arquivo.ExportacaoArquivoArquivoBinario inserir(Model.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinario)
        {
            Model.Arquivo.ExportacaoArquivoArquivoBinario repExportacaoArquivoArquivoBinario = get(exportacaoArquivoArquivoBinario.key());
            if (repExportacaoArquivoArquivoBinario == null)
            {
                try
                {
                    repExportacaoArquivoArquivoBinario = insert(exportacaoArquivoArquivoBinario);
                    return repExportacaoArquivoArquivoBinario;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return repExportacaoArquivoArquivoBinario;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "ExportacaoArquivoArquivoBinario :" + exportacaoArquivoArquivoBinario.keyToString() + " Já existe");
            return repExportacaoArquivoArquivoBinario;
        }

        /// <summary>
        /// Returns true only when a record with the same key exists and update completes. A missing
        /// key is logged at debug level and an update exception at error level, and both give
        /// false.
        /// </summary>
        public bool alterar(Model.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinario)
        {
            if (get(exportacaoArquivoArquivoBinario.key()) != null)
            {
                try
                {
                    update(exportacaoArquivoArquivoBinario);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "ExportacaoArquivoArquivoBinario :" + exportacaoArquivoArquivoBinario.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Does not look up the key first. The result is true unless delete throws, in which case
        /// the exception is logged and false is returned.
        /// </summary>
        public bool deletar(Model.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinario)
        {

            try
            {
                delete(exportacaoArquivoArquivoBinario);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;

        }
    }
}
