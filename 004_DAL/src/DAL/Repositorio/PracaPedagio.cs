/*
 * Reads and maintains toll plaza records through the generic repository. One query returns rows
 * inserted or altered since a given time, for incremental pulls. The other returns rows currently
 * in force by status and inactivation date. Writes check the key first, then log exceptions and
 * report the outcome by return value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Exceptions;
using DAL.Repositorio.Base;
using Logger;
using Model;
using NpgsqlTypes;

namespace DAL.Repositorio
{
    public class PracaPedagio : Repositorio<Model.PracaPedagio>
    {
        public PracaPedagio() { }

        public PracaPedagio(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Includes a row when either dtAlt or dtinc is at or after dataUltimaBusca. A row altered
        /// after the last pull is therefore returned even if it was inserted earlier.
        /// </summary>
        public List<Model.PracaPedagio> buscarTodos(DateTime dataUltimaBusca)
        {
            return getWhere(x => x.dtAlt >= dataUltimaBusca || x.dtinc >= dataUltimaBusca).ToList();
        }

        public Model.PracaPedagio buscar(Model.PracaPedagio pRacaPedagio)
        {
            return get(pRacaPedagio.key());
        }

        /// <summary>
        /// Keeps rows with ativoInativo 1, plus rows with ativoInativo 2 whose dtinativo is at or
        /// after now. A status-2 row with dtinativo tomorrow is returned; one with yesterday is
        /// not.
        /// </summary>
        public List<Model.PracaPedagio> buscarTodos()
        {
            return getWhere(x => x.ativoInativo == 1
                                 || (x.ativoInativo == 2
                                      && x.dtinativo >= DateTime.Now)).ToList();
        }

        /// <summary>
        /// Returns the existing row on a duplicate key and the inserted entity on success. It
        /// returns null when insert throws, since the lookup it started from was null.
        /// </summary>
        public Model.PracaPedagio inserir(Model.PracaPedagio pRacaPedagio)
        {
            Model.PracaPedagio pRacaPedagioReturn = get(pRacaPedagio.key());

            if (pRacaPedagioReturn == null)
            {
                try
                {
                    pRacaPedagioReturn = insert(pRacaPedagio);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(ToString(), e);
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "pRacaPedagio :" + pRacaPedagio.keyToString() + " Já existe");
                return pRacaPedagioReturn;
            }


            return pRacaPedagioReturn;
        }

        /// <summary>
        /// Returns false both for a missing key and for an update that throws. It returns true only
        /// once update completes.
        /// </summary>
        public bool alterar(Model.PracaPedagio pRacaPedagio)
        {
            bool NaoDeuErro;
            if (get(pRacaPedagio.key()) != null)
            {
                try
                {
                    update(pRacaPedagio);
                    NaoDeuErro = true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(ToString(), e);
                    NaoDeuErro = false;
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "pRacaPedagio :" + pRacaPedagio.keyToString() + " Não Existe");
                return false;
            }


            return NaoDeuErro;
        }

        /// <summary>
        /// Deletes without checking existence; the result is false only if delete throws.
        /// </summary>
        public bool deletar(Model.PracaPedagio pRacaPedagio)
        {
            try
            {
                delete(pRacaPedagio);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(ToString(), e);
            }
            return false;
        }
    }
}
