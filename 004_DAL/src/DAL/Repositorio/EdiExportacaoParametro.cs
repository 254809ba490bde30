/*
 * Data access for EDI export parameter rows: key lookup, listing every row of one EDI by
 * sequencia_id, and guarded insert, update and delete. Failures in insert, update and delete are
 * logged and surface as null or false instead of exceptions.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class EdiExportacaoParametro : Repositorio<Model.EdiExportacaoParametro>, IDisposable
    {
        public EdiExportacaoParametro()
             : base()
        { }

        public EdiExportacaoParametro(ITransacao trx)
            : base(trx)
        { }

        public Model.EdiExportacaoParametro buscar(Model.EdiExportacaoParametro ediExportacaoParametro)
        {
            return get(ediExportacaoParametro.key());

        }

        /// <summary>
        /// Filters on sequencia_id, so all parameter rows attached to the given EDI sequence are
        /// returned, or an empty list when there are none.
        /// </summary>
        public List<Model.EdiExportacaoParametro> buscarTodosPorEDI(long sequenciaEDI)
        {
            return this.getWhere(x => x.sequencia_id == sequenciaEDI).ToList();
        }

        /// <summary>
        /// Returns the existing row if the key is taken, the inserted row otherwise, or null if
        /// insert throws.
        /// </summary>
        public Model.EdiExportacaoParametro inserir(Model.EdiExportacaoParametro ediExportacaoParametro)
        {
            var ret = get(ediExportacaoParametro.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(ediExportacaoParametro);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "EdiExportacaoParametro :" + ediExportacaoParametro.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// False covers both a missing key and a logged update exception.
        /// </summary>
        public bool alterar(Model.EdiExportacaoParametro ediExportacaoParametro)
        {
            var ret = get(ediExportacaoParametro.key());

            if (ret != null)
            {
                try
                {
                    update(ediExportacaoParametro);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "EdiExportacaoParametro :" + ediExportacaoParametro.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// No existence check; true just means delete raised no exception.
        /// </summary>
        public bool deletar(Model.EdiExportacaoParametro ediExportacaoParametro)
        {
            try
            {
                delete(ediExportacaoParametro);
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
