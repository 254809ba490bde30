/*
 * Describes a call to the database function manutencao.fnc_googleapigeocode_processar. The
 * constructor forwards its nine arguments unchanged to execute, which stores the schema-qualified
 * name in the inherited nome field and the arguments, four integers then five strings, in
 * parametros. Nothing is validated or converted here, so null strings go into the array as null.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class GoogleAPIGeocodeProcessar : Funcao
    {
        /// <summary>
        /// Arguments are copied in declaration order, so adding or reordering one means changing
        /// this signature, the execute signature and the array together.
        /// </summary>
        public GoogleAPIGeocodeProcessar(int pUsuario,
                                         int pGrupo,
                                         int pEmpresa,
                                         int pIdGoogleApiGeocode,
                                         string pOrigem,
                                         string pMetodo,
                                         string pComplemento,
                                         string pComputador,
                                         string pCamposAdicionais)
        {
            this.execute(pUsuario,
                         pGrupo,
                         pEmpresa,
                         pIdGoogleApiGeocode,
                         pOrigem,
                         pMetodo,
                         pComplemento,
                         pComputador,
                         pCamposAdicionais);
        }

        private void execute(int pUsuario,
                             int pGrupo,
                             int pEmpresa,
                             int pIdGoogleApiGeocode,
                             string pOrigem,
                             string pMetodo,
                             string pComplemento,
                             string pComputador,
                             string pCamposAdicionais)
        {
            this.nome = "manutencao.fnc_googleapigeocode_processar";

            // Index position is the only link to the function's arguments; for example,
            // pIdGoogleApiGeocode is always element 3.
            this.parametros = new object[] { pUsuario,
                                             pGrupo,
                                             pEmpresa,
                                             pIdGoogleApiGeocode,
                                             pOrigem,
                                             pMetodo,
                                             pComplemento,
                                             pComputador,
                                             pCamposAdicionais};
        }
    }
}
