/*
 * Describes a call of fnc_notafiscalsimples with thirteen arguments, stored in constructor order
 * in the inherited nome and parametros.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class NotaFiscalSimples : Funcao
    {
        public NotaFiscalSimples(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, int codigoUsuario, string openingmode, int ondeestou, int sEmaforoAnterior, int tipoDocumento, string ondeestou2, int tipoDocumentoAcertoViagem)
        {
            execute( grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, codigoUsuario, openingmode, ondeestou, sEmaforoAnterior, tipoDocumento, ondeestou2, tipoDocumentoAcertoViagem);
        }
        void execute(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, int codigoUsuario, string openingmode, int ondeestou, int sEmaforoAnterior, int tipoDocumento, string ondeestou2, int tipoDocumentoAcertoViagem)
        {
            nome = "fnc_notafiscalsimples";
            // ondeestou is an int in ninth place and ondeestou2 a string in twelfth, so swapping
            // them would pass mismatched types. None of the parameters is a nullable value type.
            this.parametros = new object[]
            {
                grupo, 
                emPresa, 
                filial, 
                unidade,
                diferenciadorSequencia, 
                sequencia, 
                codigoUsuario, 
                openingmode, 
                ondeestou,
                sEmaforoAnterior, 
                tipoDocumento, 
                ondeestou2, 
                tipoDocumentoAcertoViagem
            }
            ;
        }
    }
}
