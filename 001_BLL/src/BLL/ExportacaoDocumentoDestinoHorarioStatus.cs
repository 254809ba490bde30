/*
 * Reads the last execution time for a schedule id from the repository.
 */
using System;

namespace BLL
{
	public class ExportacaoDocumentoDestinoHorarioStatus
	{
		public DateTime buscaUltimaExecuxao(long idHorario)
		{
			DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus();
			DateTime? ret = exportacaoDocumentoDestinoHorarioStatus.buscaUltimaExecuxao(idHorario);
			// When no execution is recorded, the current time is returned, so the caller always
			// gets a value.
			return ret == null ? DateTime.Now : (DateTime) ret;
		}
	}

}
