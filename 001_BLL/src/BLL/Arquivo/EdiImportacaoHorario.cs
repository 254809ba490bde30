/*
 * Reads EDI import schedules and their parameters, and records each schedule's last generation
 * time. Every method creates a new repository for each call.
 */
using Model.Arquivo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BLL.Arquivo
{
    public class EdiImportacaoHorario
    {
        public Model.Arquivo.EdiImportacaoHorario buscaPorChave(int id)
        {
            return new DAL.Repositorio.Arquivo.EdiImportacaoHorario().get(id);
        }

        public List<EdiImportacaoHorarioParametro> buscarParametro(long id){
            return new DAL.Repositorio.Arquivo.EdiImportacaoHorarioParametro().buscarParametro(id);
        }

        public void UpdateDtUltimaGeracao(Model.Arquivo.EdiImportacaoHorario ediImportacaoHorario, DateTime dtUltimageracao)
        {
            DAL.Repositorio.Arquivo.EdiImportacaoHorario repositorio = new DAL.Repositorio.Arquivo.EdiImportacaoHorario();

            // The schedule is reloaded by its key, so the only change saved is dtUltimaGeracao;
            // any other edits on the passed instance are discarded.
            ediImportacaoHorario = repositorio.get((object[])ediImportacaoHorario.key());
            ediImportacaoHorario.dtUltimaGeracao = dtUltimageracao;

            repositorio.update(ediImportacaoHorario);
        }

        public List<Model.Arquivo.EdiImportacaoHorario> dataAlteracaoOuInclusaoMaiorOuTodos(DateTime? ultimaDataVerificada)
        {
            List<Model.Arquivo.EdiImportacaoHorario> ediImportacaoHorarios = null;
            DAL.Repositorio.Arquivo.EdiImportacaoHorario repositorio = new DAL.Repositorio.Arquivo.EdiImportacaoHorario();

            // With a date, only schedules changed or added after it are returned; for example,
            // with 10:00, a schedule altered at 10:05 is included, while one inserted at 08:00 and
            // altered at 09:00 is not. Without a date, every schedule is returned. In both cases
            // the schedule and its parent import must have ativo == 1.
            if (ultimaDataVerificada != null)
            {
                ediImportacaoHorarios = repositorio.getWhere(edi => (edi.dtAlt > ultimaDataVerificada || edi.dtinc > ultimaDataVerificada)
                                                                    && edi.ativo == 1
                                                                    && edi.ediImportacao_idEdiImportacao.ativo == 1).ToList();
            }
            else
            {
                ediImportacaoHorarios = repositorio.getWhere(edi => edi.ativo == 1
                                                                    && edi.ediImportacao_idEdiImportacao.ativo == 1).ToList();
            }

            return ediImportacaoHorarios;
        }
    }
}
