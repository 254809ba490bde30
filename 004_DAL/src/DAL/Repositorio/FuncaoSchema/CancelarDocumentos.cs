/*
 * Records a call of fnc_cancelar_documentos as a twelve-value parametros array, built by execute
 * from the constructor's arguments in the same order. The class has no access modifier, so it is
 * internal to this assembly.
 */
using Model.FuncaoSchema.Entrada;
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    class CancelarDocumentos : Funcao
    {
        public CancelarDocumentos(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, string CnpjCpfCodigo, DateTime? dataEmissao, int codigoUsuario, string observacao)
        {
            execute(tipoDocumento,grupo,empresa,filial,unidade,diferenciadorNumero,serie,numero,CnpjCpfCodigo,dataEmissao,codigoUsuario,observacao);
        }

        private void execute(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, string CnpjCpfCodigo, DateTime? dataEmissao, int codigoUsuario, string observacao)
        {
            nome = "fnc_cancelar_documentos";
            // serie and dataEmissao are nullable, so a missing series or date becomes a null entry
            // in slot seven or slot ten.
            parametros = new object[] { tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero, CnpjCpfCodigo, dataEmissao, codigoUsuario, observacao };
        }
    }
}
