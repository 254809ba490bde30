/*
 * Repository for Model.Ixlanor.XmlSimConsulta that inserts only new keys and reads the next value
 * of the ixlanor.xmlsimconsulta sequence through the base function runner.
 */
using DAL.Repositorio.Base;
using Model;
using System;
using System.Linq;

namespace DAL.Repositorio.Ixlanor
{

    public class XmlSimConsulta : Repositorio<Model.Ixlanor.XmlSimConsulta>, IDisposable
    {
        public XmlSimConsulta() : base()
        {
        }
        public XmlSimConsulta(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Throws for an existing key. When the insert itself throws, the error is logged and null
        /// is returned instead.
        /// </summary>
        public Model.Ixlanor.XmlSimConsulta inserir(Model.Ixlanor.XmlSimConsulta xmlSimConsulta)
        {
            Model.Ixlanor.XmlSimConsulta ret = null;
            ret = this.get(xmlSimConsulta.key());
            if (ret == null)
            {
                try
                {
                    ret = this.insert(xmlSimConsulta);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "XmlSimConsulta :" + xmlSimConsulta.keyToString() + " Já existe");
                throw new Exception("XmlSimConsulta :" + xmlSimConsulta.keyToString() + " Já existe");
            }

            return ret;
        }

        /// <summary>
        /// Returns the first value from the Sequence function, or 0 if it returns no rows. Errors
        /// are logged and rethrown as a plain Exception carrying only the original message.
        /// </summary>
        public int sequence()
        {
            int retorno = int.MinValue;
            try
            {
                retorno = this.executaFuncao<int>(new FuncaoSchema.Sequence("ixlanor.xmlsimconsulta")).FirstOrDefault();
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
