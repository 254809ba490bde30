/*
 * Inserts, updates and deletes Relatorio records. Insert and update look the record up by key
 * first. Exceptions from insert, update and delete are logged and reported as a null or false
 * result instead of propagating.
 */
using DAL.Repositorio.Base;
using Model.Arquivo;

namespace DAL.Repositorio.Arquivo
{
    public class Relatorio : Repositorio<Model.Arquivo.Relatorio>
    {
        public Relatorio() { }

        public Relatorio(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Returns the inserted record, the record already stored under a duplicate key, or null if
        /// insert throws.
        /// </summary>
        public Model.Arquivo.Relatorio inserir(Model.Arquivo.Relatorio relatorio)
        {
            Model.Arquivo.Relatorio repRelatorio = get(relatorio.key());
            if (repRelatorio == null)
            {
                try
                {
                    repRelatorio = insert(relatorio);
                    return repRelatorio;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repRelatorio;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "Relatorio :" + relatorio.keyToString() + " Já existe");
            return repRelatorio;
        }

        /// <summary>
        /// Returns true only when the key exists and update succeeds. A missing key or a failed
        /// update is logged and gives false.
        /// </summary>
        public bool alterar(Model.Arquivo.Relatorio relatorio)
        {
            if (get(relatorio.key()) != null)
            {
                try
                {
                    update(relatorio);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "Relatorio :" + relatorio.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without a prior lookup and returns false only when delete throws.
        /// </summary>
        public bool deletar(Model.Arquivo.Relatorio relatorio)
        {

            try
            {
                delete(relatorio);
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
