/*
 * Describes a call of fnc_integridadecancelardeletaralterar with thirteen arguments, kept in the
 * inherited nome and parametros in constructor order.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class IntegridadeCancelarDeletarAlterar : Funcao
    {
        public IntegridadeCancelarDeletarAlterar(int tipoDocumento, int grupo, int emPresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, string cnpjCpfCodigo, DateTime? dtEmissao, int acao, int codigoUsuario, string ondeestou)
        {
            execute(tipoDocumento, grupo, emPresa, filial, unidade, diferenciadorNumero, serie, numero, cnpjCpfCodigo, dtEmissao, acao, codigoUsuario, ondeestou);
        }
        void execute(int tipoDocumento, int grupo, int emPresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, string cnpjCpfCodigo, DateTime? dtEmissao, int acao, int codigoUsuario, string ondeestou)
        {
            nome = "fnc_integridadecancelardeletaralterar";
            // tipoDocumento comes first, before grupo, unlike most calls here. serie and dtEmissao
            // are nullable and, when null, still occupy their slot, so later arguments keep their
            // positions.
            this.parametros = new object[]
            {
                    tipoDocumento,
                    grupo,
                    emPresa,
                    filial,
                    unidade,
                    diferenciadorNumero,
                    serie,
                    numero,
                    cnpjCpfCodigo,
                    dtEmissao, 
                    acao,
                    codigoUsuario,
                    ondeestou
            }
            ;
        }
    }
}
