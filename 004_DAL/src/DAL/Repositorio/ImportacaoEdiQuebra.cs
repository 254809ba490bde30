/*
 * Data access for ImportacaoEdiQuebra rows: key lookup, listing all rows, guarded insert, update
 * and delete, and a query returning the rows of one import sorted by ordem. Insert, update and
 * delete log exceptions and return null or false instead of throwing.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class ImportacaoEdiQuebra : Repositorio<Model.ImportacaoEdiQuebra>, IDisposable
    {
        public ImportacaoEdiQuebra()
             : base()
        { }
  
        public ImportacaoEdiQuebra(ITransacao trx)
            : base(trx)
        { }

        public Model.ImportacaoEdiQuebra buscar(Model.ImportacaoEdiQuebra ediTipoRegistroQuebra)
        {
            return get(ediTipoRegistroQuebra.key());

        }

        /// <summary>
        /// Materializes every row getAll yields into a list, with no filter.
        /// </summary>
        public List<Model.ImportacaoEdiQuebra> buscarTodos()
        {

            return this.getAll().ToList();
        }

        /// <summary>
        /// Returns the existing row when the key is taken, the inserted row otherwise, or null if
        /// insert throws.
        /// </summary>
        public Model.ImportacaoEdiQuebra inserir(Model.ImportacaoEdiQuebra ediTipoRegistroQuebra)
        {
            var ret = get(ediTipoRegistroQuebra.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(ediTipoRegistroQuebra);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiQuebra :" + ediTipoRegistroQuebra.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// False covers a missing key and a logged update exception alike.
        /// </summary>
        public bool alterar(Model.ImportacaoEdiQuebra ediTipoRegistroQuebra)
        {
            var ret = get(ediTipoRegistroQuebra.key());

            if (ret != null)
            {
                try
                {
                    update(ediTipoRegistroQuebra);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiQuebra :" + ediTipoRegistroQuebra.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// No existence check; true only means delete raised no exception.
        /// </summary>
        public bool deletar(Model.ImportacaoEdiQuebra ediTipoRegistroQuebra)
        {
            try
            {
                delete(ediTipoRegistroQuebra);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }

        /// <summary>
        /// codigo is matched against ediTipo and idImportacao against idImportacaoEdi_id. Sorting
        /// by ordem returns rows with ordem 2, 1, 3 as 1, 2, 3.
        /// </summary>
        public List<Model.ImportacaoEdiQuebra> camposRegistroQuebra(int grupo, int empresa, int codigo, long idImportacao)
        {
            return this.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.ediTipo == codigo && x.idImportacaoEdi_id == idImportacao).OrderBy(x => x.ordem).ToList();
        }
    }
}
