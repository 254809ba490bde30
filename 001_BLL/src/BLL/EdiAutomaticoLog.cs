/*
 * Business-layer access to the EdiAutomaticoLog repository. It counts log rows for a
 * configuration, runs the EdiAutomaticoLogGerar schema function, and returns scheduled and pending
 * entries. It also changes a log row's file situation. The two shorter update overloads both hand
 * off to the three-argument one. That overload reloads the row by its key, leaves it untouched
 * while it is EmProcessamento, and otherwise saves the new situation. Every method creates its own
 * repository instance, so no state is kept between calls.
 */
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DAL.Repositorio;
using DAL.Repositorio.Base;

namespace BLL
{
	public class EdiAutomaticoLog
	{

		/// <summary>
		/// Counts the log rows that match the configuration's grupo, empresa and sequencia, where
		/// sequencia is compared against the log's sequencia_id.
		/// </summary>
		public int quantidadeLog(Model.EdiAutomatico ediAutomatico)
		{
			DAL.Repositorio.EdiAutomaticoLog diasInspecao = new DAL.Repositorio.EdiAutomaticoLog();
			return diasInspecao.getWhere(x => x.grupo == ediAutomatico.grupo && x.empresa == ediAutomatico.empresa && x.sequencia_id == ediAutomatico.sequencia).Count();
		}

		public bool atualizaSituacaoEdiAutomaticoLog(Model.EdiAutomaticoLog ediAutomaticoLog, SituacaoArquivoEdiAutomatico situacaoArquivo)
		{
			return atualizaSituacaoEdiAutomaticoLog(ediAutomaticoLog, situacaoArquivo, null);
		}

		public bool atualizaSituacaoEdiAutomaticoLog(int grupo, int empresa, int sequencia, int sequenciaProgramacao, SituacaoArquivoEdiAutomatico situacaoArquivo)
		{
			// Takes the newest log for this key and schedule, meaning the one with the highest
			// sequenciaLog. If no row matches, null is passed on, the update fails inside its try
			// and the method returns false.
			Model.EdiAutomaticoLog ediAutomaticoLog = new DAL.Repositorio.EdiAutomaticoLog().getWhere(x => x.grupo == grupo && x.empresa == empresa && x.sequencia_id == sequencia && x.sequenciaProgramacao == sequenciaProgramacao).OrderByDescending(x => x.sequenciaLog).FirstOrDefault();
			return atualizaSituacaoEdiAutomaticoLog(ediAutomaticoLog, situacaoArquivo, null);
		}

		public void geraIntervalo()
		{
			DAL.Repositorio.EdiAutomaticoLog ediAutomaticoLog = new DAL.Repositorio.EdiAutomaticoLog();
			ediAutomaticoLog.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.EdiAutomaticoLogGerar());
		}

		public List<Model.EdiAutomaticoLog> buscarProgramacao()
		{
			DAL.Repositorio.EdiAutomaticoLog ediAutomaticoLog = new DAL.Repositorio.EdiAutomaticoLog();
			return ediAutomaticoLog.buscarProgramacao();
		}

		public List<Model.EdiAutomaticoLog> buscarProgramacaoPendente()
		{
			DAL.Repositorio.EdiAutomaticoLog ediAutomaticoLog = new DAL.Repositorio.EdiAutomaticoLog();
			return ediAutomaticoLog.buscarProgramacaoPendente();
		}

		public bool atualizaSituacaoEdiAutomaticoLog(Model.EdiAutomaticoLog ediAutomaticoLogAtualiza, SituacaoArquivoEdiAutomatico situacaoArquivo, string nomeArquivo)
		{
			DAL.Repositorio.EdiAutomaticoLog ediAutomaticoLog = new DAL.Repositorio.EdiAutomaticoLog();
			try
			{
				DAL.Repositorio.EdiAutomatico ediAutomatico = new DAL.Repositorio.EdiAutomatico();
				ediAutomatico.get(ediAutomaticoLogAtualiza.grupo, ediAutomaticoLogAtualiza.empresa, ediAutomaticoLogAtualiza.sequencia_id);
				// Reloads the stored row by its full key, so the checks and the save use database
				// values rather than the caller's copy.
				ediAutomaticoLogAtualiza = ediAutomaticoLog.get(ediAutomaticoLogAtualiza.grupo, ediAutomaticoLogAtualiza.empresa, ediAutomaticoLogAtualiza.sequencia_id, ediAutomaticoLogAtualiza.sequenciaLog);
				if (ediAutomaticoLogAtualiza.situacaoArquivo == SituacaoArquivoEdiAutomatico.EmProcessamento)
				{
					String stringMensagem = String.Format("Procedimento em processamento. {0}", ediAutomaticoLogAtualiza.keyToString());
					Logger.Logger.debug(this.ToString(), stringMensagem);
					return false;
				}
				ediAutomaticoLogAtualiza.situacaoArquivo = situacaoArquivo;
				// A null nomeArquivo keeps the stored file name.
				ediAutomaticoLogAtualiza.nomeArquivo = nomeArquivo ?? ediAutomaticoLogAtualiza.nomeArquivo;
				ediAutomaticoLog.update(ediAutomaticoLogAtualiza);
			}
			catch (Exception ex)
			{
				// Any failure is written to the Windows event log and the logger and reported as
				// false instead of being thrown.
				Util.EventoWindows.GravarEvento(Logger.Logger.service.nome, Logger.Logger.service.nome, ex, EventLogEntryType.Error);
				Logger.Logger.error(this.ToString() + ".atualizaSituacaoEdiAutomaticoLog", ex);
				return false;
			}
			return true;
		}

	}

}
