/*
 * Repository for Model.Cadastro on the generic Repositorio base. Its inserir writes a record only
 * when get finds nothing under its key(). An existing key is logged at debug with codigo and
 * razaoSocial and is otherwise ignored. Insert errors are not caught here.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class Cadastro : Repositorio<Model.Cadastro>, IDisposable
    {

        public Cadastro()
            : base()
        {
        }

        public Cadastro(ITransacao trx) : base(trx)
        {
        }

        public void inserir(Model.Cadastro cadastro)
        {
            if (this.get(cadastro.key()) == null)
            {
                this.insert(cadastro);
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Cadastro Código: "
                    + cadastro.codigo + ", Razão Social: "
                    + cadastro.razaoSocial + " já existe");
            }
        }

    }
}
