/*
 * Repository for Model.MensagemSistema records; it adds nothing beyond the generic base and its
 * two constructors.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class MensagemSistema : Repositorio<Model.MensagemSistema>, IDisposable 
    {
        
        public MensagemSistema()
        {
        }

        public MensagemSistema(ITransacao trx)
            : base(trx)
        {
            
        }
    }

}
