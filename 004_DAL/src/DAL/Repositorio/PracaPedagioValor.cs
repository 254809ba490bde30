/*
 * Reads and maintains toll values, each tied to a toll plaza through idpRacaPedagio_id. Writes
 * follow the plaza repository's pattern: a key check before writing, with exceptions logged and
 * turned into return values. Lookups either pull changes for one plaza since a given time or read
 * the whole table.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using DAL.Exceptions;
using DAL.Repositorio.Base;
using Logger;
using Model;
using NpgsqlTypes;

namespace DAL.Repositorio
{
    public class PracaPedagioValor : Repositorio<Model.PracaPedagioValor>
    {
        public PracaPedagioValor() { }

        public PracaPedagioValor(ITransacao trx) : base(trx) { }

        /// <summary>
        /// The date test is parenthesized so the plaza filter applies to both alternatives. A row
        /// from another plaza is excluded even if it changed after dataUltimaBusca.
        /// </summary>
        public List<Model.PracaPedagioValor> buscarTodos(long idPracaPedagio, DateTime dataUltimaBusca)
        {
            return getWhere(x => (x.dtAlt >= dataUltimaBusca
                                  || x.dtinc >= dataUltimaBusca)
                                  && x.idpRacaPedagio_id == idPracaPedagio).ToList();
        }

        public Model.PracaPedagioValor buscar(Model.PracaPedagioValor pracaPedagioValor)
        {
            return get(pracaPedagioValor.key());
        }

        /// <summary>
        /// Unlike the plaza listing, returns every row with no status, date or plaza filter.
        /// </summary>
        public List<Model.PracaPedagioValor> buscarTodos()
        {
            return getAll().ToList();
        }

        /// <summary>
        /// Gives back the stored row on a duplicate key and the inserted entity on success. When
        /// insert throws, the error is logged and null is returned.
        /// </summary>
        public Model.PracaPedagioValor inserir(Model.PracaPedagioValor pracaPedagioValor)
        {
            Model.PracaPedagioValor PracaPedagioValorReturn = get(pracaPedagioValor.key());

            if (PracaPedagioValorReturn == null)
            {
                try
                {
                    PracaPedagioValorReturn = insert(pracaPedagioValor);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(ToString(), e);
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "pRacaPedagioValor :" + pracaPedagioValor.keyToString() + " Já existe");
                return PracaPedagioValorReturn;
            }


            return PracaPedagioValorReturn;
        }

        /// <summary>
        /// Updates only an existing key. False means either the key was missing or update threw,
        /// and both cases are logged.
        /// </summary>
        public bool alterar(Model.PracaPedagioValor pracaPedagioValor)
        {
            bool NaoDeuErro;
            if (get(pracaPedagioValor.key()) != null)
            {
                try
                {
                    update(pracaPedagioValor);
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
                Logger.Logger.debug(ToString(), "pRacaPedagioValor :" + pracaPedagioValor.keyToString() + " Não Existe");
                return false;
            }


            return NaoDeuErro;
        }

        /// <summary>
        /// No existence check precedes delete; any exception is logged and reported as false.
        /// </summary>
        public bool deletar(Model.PracaPedagioValor pracaPedagioValor)
        {
            try
            {
                delete(pracaPedagioValor);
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
