/*
 * Data access for the table rows produced by an EDI import: guarded insert, update and delete, and
 * a query listing the rows of one import in id order. Insert, update and delete log their
 * exceptions and report failure as null or false.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class ImportacaoEdiCampoTabela : Repositorio<Model.ImportacaoEdiCampoTabela>, IDisposable
    {
        public ImportacaoEdiCampoTabela()
             : base()
        { }
  
        public ImportacaoEdiCampoTabela(ITransacao trx)
            : base(trx)
        { }

        /// <summary>
        /// Returns the existing row when the key is taken, the inserted row otherwise, or null if
        /// insert throws.
        /// </summary>
        public Model.ImportacaoEdiCampoTabela inserir(Model.ImportacaoEdiCampoTabela ediTipoRegistroCampoTabela)
        {
            var ret = get(ediTipoRegistroCampoTabela.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(ediTipoRegistroCampoTabela);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiCampoTabela :" + ediTipoRegistroCampoTabela.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// False means no row with that key or a logged update exception.
        /// </summary>
        public bool alterar(Model.ImportacaoEdiCampoTabela ediTipoRegistroCampoTabela)
        {
            var ret = get(ediTipoRegistroCampoTabela.key());

            if (ret != null)
            {
                try
                {
                    update(ediTipoRegistroCampoTabela);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdiCampoTabela :" + ediTipoRegistroCampoTabela.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// No existence check before delete; true only means no exception.
        /// </summary>
        public bool deletar(Model.ImportacaoEdiCampoTabela ediTipoRegistroCampoTabela)
        {
            try
            {
                delete(ediTipoRegistroCampoTabela);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }

        /// <summary>
        /// The codigo argument is compared with the ediTipo column and idImportacao with
        /// idImportacaoEdi_id. Results are sorted by id ascending, so ids 12, 7, 9 come back as 7,
        /// 9, 12.
        /// </summary>
        public List<Model.ImportacaoEdiCampoTabela> camposTabelaRegistro(int grupo, int empresa, int codigo, long idImportacao)
        {
            return this.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.ediTipo == codigo && x.idImportacaoEdi_id == idImportacao ).OrderBy(x=>x.id).ToList();
        }
    }
}
