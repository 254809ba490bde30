/*
 * Repository for Model.Idioma that offers only the inherited Repositorio operations, with or
 * without an ITransacao.
 */
using System;
using Model;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class Idioma : Repositorio<Model.Idioma>, IDisposable
    {
        public Idioma()
        {
        }

        public Idioma(ITransacao trx)
            : base(trx)
        {
        }
    }
}
