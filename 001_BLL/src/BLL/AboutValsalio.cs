/*
 * Business layer over the settings row read through the AboutValsalio repository. buscar returns
 * the first row, atualizar copies only the last-check date onto it, and login checks a user and
 * password against the stored integration credentials. The two geocode methods pass their
 * arguments straight to repository calls inside a using block, so each call opens and disposes its
 * own repository.
 */
using System.Linq;
using DAL.Repositorio;
using MDL=Model;

namespace BLL
{
    public class AboutValsalio
    {
        public MDL.AboutValsalio buscar()
        {
            return new DAL.Repositorio.AboutValsalio().getAll().FirstOrDefault();
        }

        public void atualizar(MDL.AboutValsalio aboutValsalio)
        {
            var repositorio = new DAL.Repositorio.AboutValsalio();
            // At least one stored row must exist; with none, retorno is null and the next
            // assignment throws NullReferenceException.
            MDL.AboutValsalio retorno = repositorio.getAll().FirstOrDefault();

            // Only this one field is copied from the argument; every other column keeps its stored
            // value.
            retorno.dataUltimaVerificacaoNorveTor = aboutValsalio.dataUltimaVerificacaoNorveTor;

            repositorio.update(retorno);

        }
        //Valida o usuário e a senha da integração
        public bool login(string usuario, string senha)
        {
            // True when any row matches both values as given.
            var ret = new DAL.Repositorio.AboutValsalio().getWhere(x => x.usuarioNorveTor == usuario && x.senhaNorveTor == senha).FirstOrDefault();

            if (ret != null)
            {
                return true;
            }

            return false;
        }

        #region Conexão externa (Maps - Google - GoogleApiGeocode)
        public MDL.FuncaoSchema.Saida.GoogleAPIGeocodeProcessar GoogleAPIGeocodeProcessar(
            int pUsuario,
            int pGrupo,
            int pEmpresa,
            int pIdGoogleApiGeocode,
            string pOrigem,
            string pMetodo,
            string pComplemento,
            string pComputador)
        {
            using (var data = new DAL.Repositorio.AboutValsalio())
            {
                return data.GoogleAPIGeocodeProcessar(pUsuario, pGrupo, pEmpresa, pIdGoogleApiGeocode, pOrigem, pMetodo, pComplemento, pComputador);
            }
        }

        public MDL.FuncaoSchema.Saida.GoogleAPIGeocodeRetornar GoogleAPIGeocodeRetornar(
            int pUsuario,
            int pGrupo,
            int pEmpresa)
        {
            using (var data = new DAL.Repositorio.AboutValsalio())
            {
                return data.GoogleAPIGeocodeRetornar(pUsuario, pGrupo, pEmpresa);
            }
        }
        #endregion
    }
}
