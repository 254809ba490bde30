/*
 * Stores the documents linked to one processed EDI import, giving each new row an id one past the
 * table's current maximum. inserirLista computes the starting id once and then passes each
 * document to inserir, which skips rows whose key is already stored.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using Model.Base;
using System.Collections.Generic;

namespace DAL.Repositorio.Arquivo
{
    public class EdiImportacaoProcessadoDocumento : Repositorio<Model.Arquivo.EdiImportacaoProcessadoDocumento>
    {
        public EdiImportacaoProcessadoDocumento() { }

        public EdiImportacaoProcessadoDocumento(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Insere uma lista de EdiImportacaoProcessadoDocumento
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="processado"></param>
        public void inserirLista(IList<Documento> documento, Model.Arquivo.EdiImportacaoProcessado processado)
        {
            // Example: if the highest stored id is 41, three documents get ids 42, 43 and 44. The
            // counter advances even when inserir skips a row, which leaves a gap in the ids. An
            // empty list inserts nothing.
            int id = buscaProximoId();
            foreach (Documento doc in documento)
            {
                // processado.id is copied into every row, so the parent record must already have
                // its id set before this call.
                this.inserir(new Model.Arquivo.EdiImportacaoProcessadoDocumento(doc) { id = id++, ediImportacaoprocessadoId = processado.id });
            }
        }

        /// <summary>
        /// Insere um EdiImportacaoProcessadoDocumento
        /// </summary>
        /// <param name="ediImportacaoProcessadoDocumento"></param>
        /// <returns></returns>
        public bool inserir(Model.Arquivo.EdiImportacaoProcessadoDocumento ediImportacaoProcessadoDocumento)
        {
            // Returns false and only logs at debug level when a record with the same key exists.
            // Exceptions from insert are not caught and reach the caller.
            if (get(ediImportacaoProcessadoDocumento.key()) == null)
            {
                this.insert(ediImportacaoProcessadoDocumento);
                return true;
            }
            else
                Logger.Logger.debug(this.ToString(), "EdiImportacaoProcessadoDocumento já existe" + ediImportacaoProcessadoDocumento.keyToString());
            return false;
        }

        /// <summary>
        /// Busca o proximo id da tabela EdiImportacaoProcessadoDocumento
        /// </summary>
        /// <returns></returns>
        public int buscaProximoId() => this.getMax(x => x.id) + 1;
    }
}
