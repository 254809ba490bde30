/*
 * Repository for Model.Grupo that offers only the inherited Repositorio operations, with or
 * without an ITransacao.
 */
using System;
using Model;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class Grupo : Repositorio<Model.Grupo>, IDisposable
    {
        public Grupo()
        {
        }

        public Grupo(ITransacao trx)
            : base(trx)
        {
        }
    }
}
