/*
 * Data access for export document records, offering insert-if-absent, update-if-present and
 * delete. Each method logs exceptions and reports failure as null or false instead of throwing.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;

using System;

namespace DAL.Repositorio
{
    public class ExportacaoDocumento : Repositorio<Model.ExportacaoDocumento>, IDisposable
    {
        public ExportacaoDocumento()
             : base()
        { }

        public ExportacaoDocumento(ITransacao trx)
            : base(trx)
        { }

        /// <summary>
        /// Looks up the key first. An existing record is returned unchanged and logged at debug
        /// level; otherwise the inserted record is returned, or null if insert throws.
        /// </summary>
        public Model.ExportacaoDocumento inserir(Model.ExportacaoDocumento exportacaoDocumento)
        {
            var ret = get(exportacaoDocumento.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(exportacaoDocumento);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "ExportacaoDocumento :" + exportacaoDocumento.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// Updates only when the key is found; returns false for a missing record or a logged
        /// update exception.
        /// </summary>
        public bool alterar(Model.ExportacaoDocumento exportacaoDocumento)
        {
            var ret = get(exportacaoDocumento.key());

            if (ret != null)
            {
                try
                {
                    update(exportacaoDocumento);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "ExportacaoDocumento :" + exportacaoDocumento.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without checking existence; the result only reflects whether delete threw.
        /// </summary>
        public bool deletar(Model.ExportacaoDocumento exportacaoDocumento)
        {
            try
            {
                delete(exportacaoDocumento);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }
    }
}
