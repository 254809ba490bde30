/*
 * Repository for RelatorioUpload records, tied to a report through idRelatorio_id. It offers
 * key-checked insert, update and delete and a lookup of the most recent upload. The most recent
 * upload is the row with the highest id for that report, not the one with the latest date.
 */
using DAL.Repositorio.Base;
using Model.Arquivo;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class RelatorioUpload : Repositorio<Model.Arquivo.RelatorioUpload>
    {
        public RelatorioUpload() { }

        public RelatorioUpload(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Runs two queries: first the highest id among uploads of idRelatorio, then the row with
        /// that id. Example: uploads with ids 4, 9 and 12 for the same report return the row with
        /// id 12. Any exception from either query, including from Max, is logged and null is
        /// returned.
        /// </summary>
        public Model.Arquivo.RelatorioUpload buscaUltimaVersao(long idRelatorio)
        {
            Model.Arquivo.RelatorioUpload repRelatorioUpload = null;
            try
            {
                var idUltimaVersao = this.getWhere(x => x.idRelatorio_id == idRelatorio).Max(x => x.id);
                repRelatorioUpload = this.getWhere(x => x.id == idUltimaVersao).FirstOrDefault();
            }
            catch (System.Exception e)
            {

                Logger.Logger.error(this.ToString(), e);
                return repRelatorioUpload;
            }
            return repRelatorioUpload;
        }

        /// <summary>
        /// Returns the inserted upload, the existing one when the key is taken, or null if insert
        /// throws.
        /// </summary>
        public Model.Arquivo.RelatorioUpload inserir(Model.Arquivo.RelatorioUpload relatorioUpload)
        {
            Model.Arquivo.RelatorioUpload repRelatorioUpload = get(relatorioUpload.key());
            if (repRelatorioUpload == null)
            {
                try
                {
                    repRelatorioUpload = insert(relatorioUpload);
                    return repRelatorioUpload;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repRelatorioUpload;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "RelatorioUpload :" + relatorioUpload.keyToString() + " Já existe");
            return repRelatorioUpload;
        }

        /// <summary>
        /// Returns false when no upload has this key or when update throws.
        /// </summary>
        public bool alterar(Model.Arquivo.RelatorioUpload relatorioUpload)
        {
            if (get(relatorioUpload.key()) != null)
            {
                try
                {
                    update(relatorioUpload);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "RelatorioUpload :" + relatorioUpload.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without checking the key first and returns false only when an exception occurs.
        /// </summary>
        public bool deletar(Model.Arquivo.RelatorioUpload relatorioUpload)
        {

            try
            {
                delete(relatorioUpload);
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
