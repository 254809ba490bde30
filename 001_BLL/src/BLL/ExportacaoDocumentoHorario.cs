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
             return apartirDe.HasValue ? new DAL.Repositorio.ExportacaoDocumentoHorario().buscarTodos(apartirDe.Value) : new DAL.Repositorio.ExportacaoDocumentoHorario().buscarTodos();
        }

        public Model.ExportacaoDocumentoHorario busca(long id)
        {
            return new DAL.Repositorio.ExportacaoDocumentoHorario().buscar(new Model.ExportacaoDocumentoHorario { id = id } );
        }
    }
}
