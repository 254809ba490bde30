/*
 * Repository for TipoPapelImpressora records that adds, changes and deletes single rows by key
 * through the generic Repositorio base. Errors are logged and reported by the return value instead
 * of being thrown. The ITransacao constructor lets it work inside a caller's transaction.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using System;

namespace DAL.Repositorio.Arquivo
{
    public class TipoPapelImpressora : Repositorio<Model.Arquivo.TipoPapelImpressora>, IDisposable
    {
        public TipoPapelImpressora()
        {

        }

        public TipoPapelImpressora(ITransacao trx) : base(trx)
        {

        }

        /// <summary>
        /// When the key is already present, the existing row is returned with a debug log. A failed
        /// insert logs the error and returns null.
        /// </summary>
        public Model.Arquivo.TipoPapelImpressora inserir(Model.Arquivo.TipoPapelImpressora TipoPapelImpressora)
        {
            Model.Arquivo.TipoPapelImpressora _TipoPapelImpressora = get(TipoPapelImpressora.key());
            if (_TipoPapelImpressora == null)
            {
                try
                {
                    _TipoPapelImpressora = this.insert(TipoPapelImpressora);
                    return _TipoPapelImpressora;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return _TipoPapelImpressora;
                }
            }
            Logger.Logger.debug(this.ToString(), "TipoPapelImpressora :" + TipoPapelImpressora.keyToString() + " Já existe");
            return _TipoPapelImpressora;
        }

        /// <summary>
        /// False when the key is missing or the update throws; true after a successful update.
        /// </summary>
        public bool alterar(Model.Arquivo.TipoPapelImpressora TipoPapelImpressora)
        {
            if (get(TipoPapelImpressora.key()) != null)
            {
                try
                {
                    update(TipoPapelImpressora);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }

            }
            Logger.Logger.debug(this.ToString(), "TipoPapelImpressora :" + TipoPapelImpressora.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without an existence check; false and a logged error if delete throws.
        /// </summary>
        public bool deletar(Model.Arquivo.TipoPapelImpressora TipoPapelImpressora)
        {
            try
            {
                delete(TipoPapelImpressora);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }

        }
    }
}
