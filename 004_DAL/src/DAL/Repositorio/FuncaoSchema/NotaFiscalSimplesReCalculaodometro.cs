/*
 * Describes a call of fnc_notafiscalsimples_recalcula_odometro with ten arguments, stored in
 * constructor order.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class NotaFiscalSimplesReCalculaodometro : Funcao
    {
        public NotaFiscalSimplesReCalculaodometro(int tipoDocumento, int grupo, int emPresa, string cnpjCpfCodigo, DateTime dtEmissao, int? serie,int filial, int unidade,  int diferenciadorSequencia, int sequencia)
        {
            execute(tipoDocumento, grupo, emPresa, cnpjCpfCodigo, dtEmissao, serie, filial, unidade, diferenciadorSequencia, sequencia);
        }
        void execute(int tipoDocumento, int grupo, int emPresa, string cnpjCpfCodigo, DateTime dtEmissao, int? serie, int filial, int unidade, int diferenciadorSequencia, int sequencia)
        {
            nome = "fnc_notafiscalsimples_recalcula_odometro";
            // The order is tipoDocumento, grupo, emPresa, cnpjCpfCodigo, dtEmissao and serie, then
            // filial and unidade, so filial does not follow emPresa as it does in most calls.
            // serie may be null.
            this.parametros = new object[]{tipoDocumento, grupo, emPresa, cnpjCpfCodigo, dtEmissao, serie, filial, unidade, diferenciadorSequencia, sequencia};
        }
    }
}
