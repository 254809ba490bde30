/*
 * Repository for CadastroIntegracao records built on the generic Repositorio base, optionally
 * bound to a caller's ITransacao. Lookups go through the base get by the entity's key. inserir and
 * alterar first check existence with that same lookup. inserir, alterar and deletar catch
 * persistence errors, log them and report failure through the return value instead of throwing.
 * buscarTodos applies an activity filter.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    /// <summary>
    /// The model and the repository share this simple name, so inside the class the model type must
    /// be written fully qualified.
    /// </summary>
    public class CadastroIntegracao : Repositorio<Model.Integracao.CadastroIntegracao>, IDisposable
    {

        public CadastroIntegracao()
            : base()
        {
        }
        public CadastroIntegracao(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.CadastroIntegracao buscar(Model.Integracao.CadastroIntegracao cadastro)
        {
            return this.get(cadastro.key());
        }
        public List<Model.Integracao.CadastroIntegracao> buscarTodos()
        {
            // Keeps rows with ativoInativo 1, plus rows with ativoInativo 2 whose dtinativo is now
            // or later; a 2 row dated yesterday, or a row with any other value, is left out.
            return this.getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }
        public Model.Integracao.CadastroIntegracao inserir(Model.Integracao.CadastroIntegracao cadastro)
        {
            Model.Integracao.CadastroIntegracao existente = this.get(cadastro.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(cadastro);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // insert threw before the assignment, so existente is still null here: null
                    // means the insert failed.
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Cadastro :" + cadastro.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.CadastroIntegracao cadastro)
        {
            if (this.get(cadastro.key()) != null)
            {
                try
                {
                    this.update(cadastro);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Cadastro :" + cadastro.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.CadastroIntegracao cadastro)
        {
            try
            {
                this.delete(cadastro);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;

        }
    }
}
