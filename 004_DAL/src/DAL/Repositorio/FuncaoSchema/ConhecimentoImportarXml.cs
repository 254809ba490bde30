/*
 * Records a call of fnc_conhecimento_importarxml as nome plus a fifteen-slot parametros array. The
 * three constructors take nine, fourteen or fifteen arguments, and all of them route through
 * execute, which fixes the slot order. The values a shorter constructor omits are always the
 * trailing ones, and they are passed as null.
 */
using Model;
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class ConhecimentoImportarXml : Funcao
    {
        /// <summary>
        /// Fourteen-argument form: pnSequenciaAutomatica is sent as null, so slot fifteen is null
        /// even when all five pnCTRC values are given.
        /// </summary>
        public ConhecimentoImportarXml(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade, int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota, bool pbReutilizarNotas, int? pnCTRCFilial, int? pnCTRCUnidade, int? pnCTRCDiferenciadorNumero, int? pnCTRCSerie, int? pnCTRCNumero)
        {
            execute(pnGrupo, pnEmpresa, pnFilial, pnUnidade, pnCodigoUsuario, pcChaveAcesso, pbIgnorarCriticas, pbUmCTePorNota, pbReutilizarNotas, pnCTRCFilial, pnCTRCUnidade, pnCTRCDiferenciadorNumero, pnCTRCSerie, pnCTRCNumero, null);
        }

        /// <summary>
        /// Nine-argument form: slots ten to fifteen are all null. For example, pcChaveAcesso lands
        /// in slot six, and only nulls follow pbReutilizarNotas in slot nine.
        /// </summary>
        public ConhecimentoImportarXml(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade, int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota, bool pbReutilizarNotas)
        {
            execute(pnGrupo, pnEmpresa, pnFilial, pnUnidade, pnCodigoUsuario, pcChaveAcesso, pbIgnorarCriticas, pbUmCTePorNota, pbReutilizarNotas, null, null, null, null, null, null);
        }

        /// <summary>
        /// Full form; any of the last six values may still be null.
        /// </summary>
        public ConhecimentoImportarXml(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade, int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota, bool pbReutilizarNotas, int? pnCTRCFilial, int? pnCTRCUnidade, int? pnCTRCDiferenciadorNumero, int? pnCTRCSerie, int? pnCTRCNumero, int? pnSequenciaAutomatica)
        {
            execute(pnGrupo, pnEmpresa, pnFilial, pnUnidade, pnCodigoUsuario, pcChaveAcesso, pbIgnorarCriticas, pbUmCTePorNota, pbReutilizarNotas, pnCTRCFilial, pnCTRCUnidade, pnCTRCDiferenciadorNumero, pnCTRCSerie, pnCTRCNumero, pnSequenciaAutomatica);
        }

        private void execute(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade, int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota, bool pbReutilizarNotas, int? pnCTRCFilial, int? pnCTRCUnidade, int? pnCTRCDiferenciadorNumero, int? pnCTRCSerie, int? pnCTRCNumero, int? pnSequenciaAutomatica)
        {
            nome = "fnc_conhecimento_importarxml";
            // The three pb flags are boxed as bools in slots seven to nine.
            parametros = new object[]
            {
                pnGrupo, pnEmpresa, pnFilial, pnUnidade, pnCodigoUsuario, pcChaveAcesso, pbIgnorarCriticas, pbUmCTePorNota, pbReutilizarNotas, pnCTRCFilial, pnCTRCUnidade, pnCTRCDiferenciadorNumero, pnCTRCSerie, pnCTRCNumero, pnSequenciaAutomatica
            };
        }
    }
}
