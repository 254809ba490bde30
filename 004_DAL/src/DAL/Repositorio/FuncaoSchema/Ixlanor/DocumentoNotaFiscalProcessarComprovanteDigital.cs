/*
 * Describes a call to ixlanor.fnc_documento_notafiscal_processar_comprovantedigital for the base
 * function runner. The constructor sets the name and fifteen arguments: the character 'A', the
 * nine key integers and five nulls.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class DocumentoNotaFiscalProcessarComprovanteDigital : Funcao
    {
        public DocumentoNotaFiscalProcessarComprovanteDigital(int pUsuario, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.execute(pUsuario, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        void execute(int pUsuario, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.nome = "ixlanor.fnc_documento_notafiscal_processar_comprovantedigital";
            // Order matters, because the values are bound positionally as @p0 to @p14 and the five
            // nulls are sent as DBNull.
            this.parametros = new object[15] { 'A', pUsuario, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, null, null, null, null, null };
        }
    }
}
