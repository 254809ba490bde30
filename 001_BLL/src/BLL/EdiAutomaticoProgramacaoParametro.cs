/*
 * Returns the parameter rows for a log entry's schedule. The parameter's sequencia is matched to
 * the log's sequencia_id, and its sequenciaProgramacao_id to the log's sequenciaProgramacao. An
 * empty list comes back when none match.
 */
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio;
using DAL.Repositorio.Base;

namespace BLL
{
	public class EdiAutomaticoProgramacaoParametro
	{

		public List<Model.EdiAutomaticoProgramacaoParametro> buscaParametro(Model.EdiAutomaticoLog ediAutomaticoLog)
		{
			DAL.Repositorio.EdiAutomaticoProgramacaoParametro diasInspecao = new DAL.Repositorio.EdiAutomaticoProgramacaoParametro();
			return diasInspecao.getWhere(x => x.grupo == ediAutomaticoLog.grupo && x.empresa == ediAutomaticoLog.empresa && x.sequencia == ediAutomaticoLog.sequencia_id &&
				x.sequenciaProgramacao_id == ediAutomaticoLog.sequenciaProgramacao
			).ToList();
		}
	}

}
