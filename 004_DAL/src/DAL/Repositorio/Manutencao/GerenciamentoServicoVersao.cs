/*
 * Repository for Model.Manutencao.GerenciamentoServicoVersao rows, offering key lookup, full
 * listing, a sequence-based slice and guarded insert, update and delete. Writes read by key before
 * acting and turn exceptions from insert, update and delete into a logged error and a null or
 * false result. buscaListaServico is the only method with its own selection logic: it maps a
 * version number to a starting sequencia and returns every row from there on.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.Manutencao;

namespace DAL.Repositorio.Manutencao
{
    public class GerenciamentoServicoVersao : Repositorio<global::Model.Manutencao.GerenciamentoServicoVersao>, IDisposable
    {
        #region "Construtores"
        public GerenciamentoServicoVersao() : base()
        {
        }
        public GerenciamentoServicoVersao(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.Manutencao.GerenciamentoServicoVersao buscar(Model.Manutencao.GerenciamentoServicoVersao gerenciamentoServicoVersao)
        {
            return get(gerenciamentoServicoVersao.key());
        }

        /// <summary>
        /// Given versaoAtual "0", returns all rows. Otherwise it finds the smallest sequencia among
        /// rows whose subReleaseSistema is at least the parsed version, then returns every row from
        /// that sequencia upward. Rows with a lower subReleaseSistema but a later sequencia are
        /// therefore included. Example: rows (sequencia 3, sub 10), (5, 12), (7, 11) and (9, 15)
        /// with versaoAtual "12" give a minimum of 5, so sequencias 5, 7 and 9 are returned. When
        /// no row reaches the version, the method returns null rather than an empty list.
        /// </summary>
        public List<Model.Manutencao.GerenciamentoServicoVersao> buscaListaServico(string versaoAtual)
        {
            if (versaoAtual != "0")
            {
                long? id = null;
                // int.Parse throws FormatException for non-numeric text, and nothing in this
                // method catches it.
                int versaoAtualInt = int.Parse(versaoAtual);
                List<Model.Manutencao.GerenciamentoServicoVersao> objGfe = getWhere(x => x.subReleaseSistema >= versaoAtualInt).ToList();
                if(objGfe != null && objGfe.Count >0)
                {
                      id = (objGfe == null ? null : (long?)objGfe.Min(x => x.sequencia));
                }

                if (id.HasValue)
                {
                    return getWhere(x => x.sequencia >= id).ToList();
                }
            }
            else 
            {
                return getAll().ToList();

            }
            return null;
        }

        public List<Model.Manutencao.GerenciamentoServicoVersao> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.Manutencao.GerenciamentoServicoVersao inserir(Model.Manutencao.GerenciamentoServicoVersao gerenciamentoServicoVersao)
        {
            // An existing row is returned as is, a new row comes from insert, and null comes back
            // when insert throws, because the variable was never reassigned.
            Model.Manutencao.GerenciamentoServicoVersao gerenciamentoServicoVersaoAux = get(gerenciamentoServicoVersao.key());
            if (gerenciamentoServicoVersaoAux == null)
            {
                try
                {
                    gerenciamentoServicoVersaoAux = insert(gerenciamentoServicoVersao);
                    return gerenciamentoServicoVersaoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return gerenciamentoServicoVersaoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"GerenciamentoServicoVersao :"+gerenciamentoServicoVersao.keyToString()+" Já existe");
                return gerenciamentoServicoVersaoAux;
            }
            
        }

        public Boolean alterar(Model.Manutencao.GerenciamentoServicoVersao gerenciamentoServicoVersao)
        {
            // Returns false for an unknown key (logged at debug level) and for a failed update
            // (logged as an error).
            if (get(gerenciamentoServicoVersao.key()) != null)
            {
                try
                {
                    update(gerenciamentoServicoVersao);
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(), "GerenciamentoServicoVersao :" + gerenciamentoServicoVersao.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.Manutencao.GerenciamentoServicoVersao gerenciamentoServicoVersao)
        {
            // No existence check is made; true only means that delete did not throw.
            try
            {
                delete(gerenciamentoServicoVersao);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }
    }
}
