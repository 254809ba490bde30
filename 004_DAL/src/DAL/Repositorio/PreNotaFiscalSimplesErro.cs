/*
 * Stores the error messages raised for a pre-note during import, one row per message. Each insert
 * first takes a new id from the pre_notafiscalsimples_erro sequence; a failure there is rethrown,
 * so no row is written without an id. excluiErro clears a note's rows before it is processed
 * again.
 */
using DAL.Interface;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class PreNotaFiscalSimplesErro : Repositorio<Model.PreNotaFiscalSimplesErro>, IDisposable
    {
        public PreNotaFiscalSimplesErro() : base() { }

        public PreNotaFiscalSimplesErro(ITransacao trx) : base(trx) { }

        public int sequence()
        {
            int seq = Int32.MinValue;

            try
            {
                seq = executaFuncao<int>(new Sequence("pre_notafiscalsimples_erro")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                // Unlike the other sequence methods, this one rethrows with the original exception
                // as inner, so inserir stops before insert.
                throw new Exception("Erro ao buscar sequencia", ex);
            }
            return seq;
        }

        /// <summary>
        /// Builds a new error row from the given values, stamping the current time as dtinc.
        /// </summary>
        public void inserir(string mensagem, int idnota, int tipo, int tipoimportacao)
        {
            Model.PreNotaFiscalSimplesErro preNotaFiscalSimplesErro = new Model.PreNotaFiscalSimplesErro();
            preNotaFiscalSimplesErro.id = sequence();
            preNotaFiscalSimplesErro.idNota = idnota;
            preNotaFiscalSimplesErro.mensagem = mensagem;
            preNotaFiscalSimplesErro.tipo = tipo;
            preNotaFiscalSimplesErro.tipoImportacao = tipoimportacao;
            preNotaFiscalSimplesErro.dtinc = DateTime.Now;
            insert(preNotaFiscalSimplesErro);
        }

        /// <summary>
        /// Each item gets a fresh sequence id; the item's own id and dtinc are ignored, and if one
        /// item fails the earlier items have already been passed to insert.
        /// </summary>
        public void inserir(List<Model.PreNotaFiscalSimplesErro> listaPreNotaFiscalSimplesErro)
        {
            foreach (Model.PreNotaFiscalSimplesErro item in listaPreNotaFiscalSimplesErro)
            {
                inserir(item.mensagem, item.idNota, item.tipo, item.tipoImportacao);
            }
        }
        /// <summary>
        /// Deletes every error row of the note, so new messages are not mixed with those of an
        /// earlier attempt.
        /// </summary>
        public void excluiErro(long idNota)
        {
            delete(x => x.idNota == idNota);
        }
    }
}
