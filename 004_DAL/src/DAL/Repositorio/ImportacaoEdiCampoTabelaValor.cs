/*
 * Data access for values attached to imported EDI table rows: guarded insert, update and delete,
 * and two queries. Both queries filter values by group, company and either one parent row id or a
 * list of them. Insert, update and delete log exceptions and return null or false instead of
 * throwing.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class ImportacaoEdiCampoTabelaValor : Repositorio<Model.ImportacaoEdiCampoTabelaValor>, IDisposable
    {
        public ImportacaoEdiCampoTabelaValor()
             : base()
        { }

        public ImportacaoEdiCampoTabelaValor(ITransacao trx)
            : base(trx)
        { }

        /// <summary>
        /// Returns the existing value when the key is taken, the inserted value otherwise, or null
        /// if insert throws.
        /// </summary>
        public Model.ImportacaoEdiCampoTabelaValor inserir(Model.ImportacaoEdiCampoTabelaValor importacaoedicampotabelavalor)
        {
            var ret = get(importacaoedicampotabelavalor.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(importacaoedicampotabelavalor);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiCampoTabelaValor :" + importacaoedicampotabelavalor.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// False for a missing key or a logged update exception.
        /// </summary>
        public bool alterar(Model.ImportacaoEdiCampoTabelaValor importacaoedicampotabelavalor)
        {
            var ret = get(importacaoedicampotabelavalor.key());

            if (ret != null)
            {
                try
                {
                    update(importacaoedicampotabelavalor);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiCampoTabelaValor :" + importacaoedicampotabelavalor.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without checking existence; true only means no exception.
        /// </summary>
        public bool deletar(Model.ImportacaoEdiCampoTabelaValor importacaoedicampotabelavalor)
        {
            try
            {
                delete(importacaoedicampotabelavalor);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }

        /// <summary>
        /// Values of a single parent row, in no explicit order.
        /// </summary>
        public List<Model.ImportacaoEdiCampoTabelaValor>  camposTabelaRegistro(int grupo, int empresa, long idimportacaoedicampotabela)
        {
            return this.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.idimportacaoedicampotabela == idimportacaoedicampotabela).ToList();
        }


        /// <summary>
        /// Batch form of camposTabelaRegistro: one query covers many parent ids through Contains,
        /// so ids [3, 5] return the values of both rows. An empty id list matches no rows.
        /// </summary>
        public List<Model.ImportacaoEdiCampoTabelaValor> camposTabelaRegistroList(int grupo, int empresa, List<long> idimportacaoedicampotabela)
        {
            return this.getWhere(x => x.grupo == grupo && x.empresa == empresa && idimportacaoedicampotabela.Contains(x.idimportacaoedicampotabela)).ToList();
        }
    }
}
