/*
 * Inserts, updates and deletes RelatorioUploadParametro records. Insert and update look the record
 * up by key first. Exceptions from insert, update and delete are logged and reported as null or
 * false instead of propagating.
 */
using DAL.Repositorio.Base;
using Model.Arquivo;

namespace DAL.Repositorio.Arquivo
{
    public class RelatorioUploadParametro : Repositorio<Model.Arquivo.RelatorioUploadParametro>
    {
        public RelatorioUploadParametro() { }

        public RelatorioUploadParametro(ITransacao trx) : base(trx) { }

        /// <summary>
        /// The result is the new record, the record already stored under this key (logged at debug
        /// level), or null when insert throws.
        /// </summary>
        public Model.Arquivo.RelatorioUploadParametro inserir(Model.Arquivo.RelatorioUploadParametro relatorioUploadParametro)
        {
            Model.Arquivo.RelatorioUploadParametro repRelatorioUploadParametro = get(relatorioUploadParametro.key());
            if (repRelatorioUploadParametro == null)
            {
                try
                {
                    repRelatorioUploadParametro = insert(relatorioUploadParametro);
                    return repRelatorioUploadParametro;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repRelatorioUploadParametro;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "RelatorioUploadParametro :" + relatorioUploadParametro.keyToString() + " Já existe");
            return repRelatorioUploadParametro;
        }

        /// <summary>
        /// Returns true only after update runs on a record whose key is stored; otherwise logs and
        /// returns false.
        /// </summary>
        public bool alterar(Model.Arquivo.RelatorioUploadParametro relatorioUploadParametro)
        {
            if (get(relatorioUploadParametro.key()) != null)
            {
                try
                {
                    update(relatorioUploadParametro);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "RelatorioUploadParametro :" + relatorioUploadParametro.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Makes no lookup before delete, so the outcome depends only on whether delete throws.
        /// </summary>
        public bool deletar(Model.Arquivo.RelatorioUploadParametro relatorioUploadParametro)
        {

            try
            {
                delete(relatorioUploadParametro);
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
