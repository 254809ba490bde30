/*
 * Inserts, updates and deletes ExportacaoArquivoLog records. Unlike the sibling repositories,
 * inserting a key that already exists raises an exception instead of returning the stored record.
 * Errors from insert, update and delete are logged and reported as a null or false result.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using System;

namespace DAL.Repositorio.Arquivo
{
    public class ExportacaoArquivoLog : Repositorio<Model.Arquivo.ExportacaoArquivoLog>
    {
        public ExportacaoArquivoLog() { }

        public ExportacaoArquivoLog(ITransacao trx) : base(trx) { }

        public Model.Arquivo.ExportacaoArquivoLog inserir(Model.Arquivo.ExportacaoArquivoLog exportacaoArquivoLog)
        {
            // A record found here sends control to the else branch, which logs at debug level and
            // then throws an Exception naming the key, so callers must catch it. Only a failed
            // insert returns null.
            Model.Arquivo.ExportacaoArquivoLog repExportacaoArquivoLog = get(exportacaoArquivoLog.key());
            if (repExportacaoArquivoLog == null)
            {
                try
                {
                    repExportacaoArquivoLog = insert(exportacaoArquivoLog);
                    return repExportacaoArquivoLog;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repExportacaoArquivoLog;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoArquivo :" + exportacaoArquivoLog.keyToString() + " Já existe");
                throw new Exception("ExportacaoArquivo :" + exportacaoArquivoLog.keyToString() + " Já existe");
            }
          
        }

        /// <summary>
        /// Returns false when no record has this key or when update throws, and true only after a
        /// successful update.
        /// </summary>
        public bool alterar(Model.Arquivo.ExportacaoArquivoLog exportacaoArquivoLog)
        {
            if (get(exportacaoArquivoLog.key()) != null)
            {
                try
                {
                    update(exportacaoArquivoLog);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "ExportacaoArquivo :" + exportacaoArquivoLog.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Makes no existence check: the result is true unless delete throws, which is logged and
        /// gives false.
        /// </summary>
        public bool deletar(Model.Arquivo.ExportacaoArquivoLog exportacaoArquivoLog)
        {

            try
            {
                delete(exportacaoArquivoLog);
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
