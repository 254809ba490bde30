/*
 * Describes a call of ixlanor.fnc_atualizasenha_rastreadoraconfiguracao with two arguments: the
 * nullable pIdConfigRastreadora first and the pSenha text second, both stored as given.
 */
namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class AtualizaSenhaConfiguracaoRastreadora : Funcao
    {
        public AtualizaSenhaConfiguracaoRastreadora(int? pIdConfigRastreadora, string pSenha)
        {
            execute(pIdConfigRastreadora, pSenha);
        }
        void execute(int? pIdConfigRastreadora, string pSenha)
        {
            nome = "ixlanor.fnc_atualizasenha_rastreadoraconfiguracao";
            this.parametros = new object[]{pIdConfigRastreadora,pSenha};
        }
    }
}
