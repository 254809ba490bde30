/*
 * Repository for Model.LoteExportacaoEdi rows with the guarded inserir, alterar and deletar shared
 * by the sibling repositories, plus a sequence method that takes its number using grupo and
 * empresa. Writes check the key first and then log and swallow exceptions, so they return null or
 * false on failure. sequence, by contrast, logs and rethrows.
 */
using System;
using System.Linq;
using Logger;
using Model;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio
{
    public class LoteExportacaoEdi : Repositorio<Model.LoteExportacaoEdi>, IDisposable
    {
        public LoteExportacaoEdi()
        {
        }

        public LoteExportacaoEdi(ITransacao trx)
            : base(trx)
        {
        }

        public Model.LoteExportacaoEdi inserir(Model.LoteExportacaoEdi loteExportacaoEdi)
        {
            // An existing key returns the stored row and skips insert, so calling inserir again
            // does not add a duplicate.
            Model.LoteExportacaoEdi retorno = get(loteExportacaoEdi.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(loteExportacaoEdi);
                    return retorno;
                }
                catch (Exception ex)
                {
                    // retorno is still null here, so a failed insert returns null.
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "LoteExportacaoEdi :" + loteExportacaoEdi.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.LoteExportacaoEdi loteExportacaoEdi)
        {
            bool retorno = false;

            // Update proceeds only when the key is found; otherwise the method returns false and
            // logs at debug level.
            Model.LoteExportacaoEdi tmp = get(loteExportacaoEdi.key());
            if (tmp != null)
            {
                try
                {
                    update(loteExportacaoEdi);
                    retorno = true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    retorno = false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "LoteExportacaoEdi :" + loteExportacaoEdi.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.LoteExportacaoEdi loteExportacaoEdi)
        {
            try
            {
                delete(loteExportacaoEdi);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }

        public int sequence(int grupo, int empresa)
        {
            int retorno = int.MinValue;
            try
            {
                // This follows the same pattern as FluxoProvisao.sequence, with the name
                // "loteexportacaoedi". An empty result yields 0 through FirstOrDefault, and
                // failures are rethrown as a new Exception that carries only the original message.
                retorno = executaFuncao<int>(new Sequence("loteexportacaoedi", grupo, empresa)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }
            return retorno;
        }
    }
}
