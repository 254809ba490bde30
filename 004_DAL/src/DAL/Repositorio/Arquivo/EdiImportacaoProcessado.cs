/*
 * Queries and inserts EdiImportacaoProcessado records through the generic Repositorio base. The
 * three lookup methods report whether a record already exists for the same grupo, empresa, filial,
 * unidade and cnpjCpfCodigo, matched either by file name or by file identifier. Only rows whose
 * excluido is 2 count. The overloads that take an EdiImportacao read those key fields from it.
 * buscaUltimaExecuxao returns the latest dtImportacao recorded for one schedule id.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class EdiImportacaoProcessado : Repositorio<Model.Arquivo.EdiImportacaoProcessado>
    {
        public EdiImportacaoProcessado() { }
        public EdiImportacaoProcessado(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Always returns true, and any exception from insert reaches the caller, so the result
        /// never signals a failure.
        /// </summary>
        public bool inserir(Model.Arquivo.EdiImportacaoProcessado ediImportacaoProcessado)
        {
            insert(ediImportacaoProcessado);
            return true;
        }

        /// <summary>
        /// Returns true when at least one row matches all six values and has excluido equal to 2.
        /// FirstOrDefault stops at the first match, so duplicate rows do not change the result.
        /// </summary>
        public bool buscaPorNome(int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string nomeArquivo)
        {
            if (getWhere(x => x.grupo == grupo &&
                              x.empresa == empresa &&
                              x.filial == filial &&
                              x.unidade == unidade &&
                              x.cnpjCpfCodigo == cnpjCpfCodigo &&
                              x.nomeArquivo == nomeArquivo &&
                              x.excluido == 2).FirstOrDefault() == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same existence check as the six-argument overload, with the five company keys read from
        /// ediImportacao instead of passed one by one.
        /// </summary>
        public bool buscaPorNome(Model.Arquivo.EdiImportacao ediImportacao, string nomeArquivo)
        {
            if (getWhere(x => x.grupo == ediImportacao.grupo &&
                              x.empresa == ediImportacao.empresa &&
                              x.filial == ediImportacao.filial &&
                              x.unidade == ediImportacao.unidade &&
                              x.cnpjCpfCodigo == ediImportacao.cnpjCpfCodigo &&
                              x.nomeArquivo == nomeArquivo &&
                              x.excluido == 2).FirstOrDefault() == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Matches on identificadorArquivo instead of nomeArquivo, so a file with a different name
        /// but the same identifier is still found.
        /// </summary>
        public bool buscaPorIdentificador(Model.Arquivo.EdiImportacao ediImportacao, string identificadorArquivo)
        {
            if (getWhere(x => x.grupo == ediImportacao.grupo &&
                              x.empresa == ediImportacao.empresa &&
                              x.filial == ediImportacao.filial &&
                              x.unidade == ediImportacao.unidade &&
                              x.cnpjCpfCodigo == ediImportacao.cnpjCpfCodigo &&
                              x.identificadorArquivo == identificadorArquivo &&
                              x.excluido == 2).FirstOrDefault() == null)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Retorna a última data de execução de um processamento
        /// </summary>
        /// <param name="idHorario"></param>
        /// <returns></returns>
        public System.DateTime? buscaUltimaExecuxao(long idHorario)
        {
            try
            {
                // Takes the largest dtImportacao among this schedule's rows. If the query or Max
                // throws, the error is logged and null is returned, so callers cannot tell a
                // failure from having no value.
                return this.getWhere(x => x.idEdiImportacaoHorario == idHorario)
                       .Max(x => x.dtImportacao);
            }
            catch (System.Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return null;
        }
    }
}
