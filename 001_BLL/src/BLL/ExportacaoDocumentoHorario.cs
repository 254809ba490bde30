/*
 * Thin business-layer facade that creates a fresh DAL repository on each call and forwards
 * schedule lookups to it.
 */
using DAL.Repositorio;
using Model;
using System;
using System.Collections.Generic;

namespace BLL
{
    public class ExportacaoDocumentoHorario
    {

        public List<Model.ExportacaoDocumentoHorario> buscaHorarios(DateTime? apartirDe)
        {
             var repositorio = new DAL.Repositorio.ExportacaoDocumentoHorario();
             // A null date returns every record; a value narrows the search to records from that
             // date.
             return apartirDe.HasValue ? repositorio.buscarTodos(apartirDe.Value) : repositorio.buscarTodos();
        }

        public Model.ExportacaoDocumentoHorario busca(long id)
        {
            // Builds a probe model carrying only the id, which the repository uses as the lookup
            // key.
            return new DAL.Repositorio.ExportacaoDocumentoHorario().buscar(new Model.ExportacaoDocumentoHorario { id = id } );
        }
    }
}
