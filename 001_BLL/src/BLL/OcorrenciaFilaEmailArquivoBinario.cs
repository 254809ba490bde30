/*
 * Returns, as a list, every binary attachment row tied to one queued e-mail id; the list is empty
 * when none match.
 */
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class OcorrenciaFilaEmailArquivoBinario
    {
        public List<Model.OcorrenciaFilaEmailArquivoBinario> buscaTodosPorId(long idOcorrenciaFilaEmail)
        {
            return new DAL.Repositorio.OcorrenciaFilaEmailArquivoBinario()
                .getWhere(x => x.idOcorrenciaFilaEmail == idOcorrenciaFilaEmail)
                .ToList();
        }
    }
}
