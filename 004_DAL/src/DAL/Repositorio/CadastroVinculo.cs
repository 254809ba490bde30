/*
 * Repository for Model.CadastroVinculo on the generic Repositorio base. Its inserir adds a link
 * only when get returns null for its key(). A duplicate is not inserted and does not throw; it is
 * logged at debug with cnpjCpfCodigo_id and vinculo_id. Errors from insert reach the caller.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class CadastroVinculo : Repositorio<Model.CadastroVinculo>, IDisposable
    {

        public CadastroVinculo()
            : base()
        {
        }

        public CadastroVinculo(ITransacao trx) : base(trx)
        {
        }

        public void inserir(Model.CadastroVinculo cadastroVinculo)
        {
            if (this.get(cadastroVinculo.key()) == null)
            {
                this.insert(cadastroVinculo);
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Cadastro Código: "
                    + cadastroVinculo.cnpjCpfCodigo_id + ", Vinculo: "
                    + cadastroVinculo.vinculo_id + " já existe");
            }
        }

    }
}
