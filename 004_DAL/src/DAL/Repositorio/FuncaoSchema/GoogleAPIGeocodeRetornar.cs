/*
 * Describes a call to manutencao.fnc_googleapigeocode_retornar, passing user, group, company and
 * an extra-fields string; execute fills the inherited nome and parametros, the latter in exactly
 * that order.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class GoogleAPIGeocodeRetornar : Funcao
    {
        public GoogleAPIGeocodeRetornar(int pUsuario,
                                        int pGrupo,
                                        int pEmpresa,
                                        string pCamposAdicionais)
        {
            this.execute(pUsuario,
                         pGrupo,
                         pEmpresa,
                         pCamposAdicionais);
        }

        private void execute(int pUsuario,
                             int pGrupo,
                             int pEmpresa,
                             string pCamposAdicionais)
        {
            this.nome = "manutencao.fnc_googleapigeocode_retornar";

            // A null pCamposAdicionais is stored as a null element rather than dropped, so the
            // array always has four entries.
            this.parametros = new object[] { pUsuario,
                                             pGrupo,
                                             pEmpresa,
                                             pCamposAdicionais};
        }

    }
}
