/*
 * Business methods for export-document records: a filtered lookup by id and two counters that
 * adjust sequenciaArquivo. Each method creates its own repository, and the counters reload the
 * record before changing it.
 */
using System;
using DAL.Repositorio;
using System.Linq;
using Logger;

namespace BLL
{
    public class ExportacaoDocumento
    {
        /// <summary>
        /// Buscar ExportacaoDocumento por id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.ExportacaoDocumento Busca(long id)
        {
            var exportacaoDocumento = new Model.ExportacaoDocumento();
            try
            {
                var exportacaoDocumentoRepositorio = new DAL.Repositorio.ExportacaoDocumento();
                // && binds tighter than ||: a record qualifies when ativoInativo is 1, or 2 with
                // dtinativo still in the future, and the id must match in both cases. No match
                // returns null.
                exportacaoDocumento = exportacaoDocumentoRepositorio.getWhere(x => (x.ativoInativo == 1 || x.ativoInativo == 2 && x.dtinativo > DateTime.Now) && x.id == id).FirstOrDefault();
                
            }
            catch (Exception ex)
            {
                // On a query error the empty instance created above is returned instead of an
                // exception.
                Logger.Logger.error(this.ToString(), ex);
            }

            return exportacaoDocumento;

        }

        /// <summary>
        /// Incrementa sequencia no objeto de exportacao documento
        /// </summary>
        /// <param name="exportacaoDocumento"></param>
        public void IncrementaSequencia(Model.ExportacaoDocumento exportacaoDocumento)
        {
            var repo = new DAL.Repositorio.ExportacaoDocumento();
            // Works on the stored row found by key; the caller's object is not updated because the
            // parameter is reassigned.
            exportacaoDocumento = repo.get(exportacaoDocumento.key());
            exportacaoDocumento.sequenciaArquivo++;
            repo.update(exportacaoDocumento);
        }

        /// <summary>
        /// Decrementa sequencia no objeto de exportacao documento
        /// </summary>
        /// <param name="exportacaoDocumento"></param>
        public void DecrementarSequencia(Model.ExportacaoDocumento exportacaoDocumento)
        {
            var repo = new DAL.Repositorio.ExportacaoDocumento();
            exportacaoDocumento = repo.get(exportacaoDocumento.key());
            // Decrements the stored value with no lower bound.
            exportacaoDocumento.sequenciaArquivo--;
            repo.update(exportacaoDocumento);
        }

    }
}
