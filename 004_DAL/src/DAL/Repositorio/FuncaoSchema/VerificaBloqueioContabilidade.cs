/*
 * Describes a call of fnc_verifica_bloqueio_contabilidade with twenty-three arguments, stored in
 * constructor order in the inherited nome and parametros.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class VerificaBloqueioContabilidade : Funcao
    {
        public VerificaBloqueioContabilidade(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int? diferenciadorNumero, int? serie, int? numeroSequencia, string cnpjCpfCodigo, DateTime dtEmissaoDtMovimentoDtLancamento, int acao, int? caixaBanco, string agencia, string conta, int? reduzido, int codigoUsuario,  string openingMode, string nomeMenuAcessoEspecialDocumento, string nomeProcedureAcessoEspecialDocumento, string privadoPublicoAcessoEspecialDocumento, string nomeMenuAcessoEspecialContabilidade, string nomeProcedureAcessoEspecialContabilidade, int? privadoPublicoAcessoEspecialContabilidade)
        {
            execute(tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequencia, cnpjCpfCodigo, dtEmissaoDtMovimentoDtLancamento, acao, caixaBanco, agencia, conta, reduzido, codigoUsuario, openingMode, nomeMenuAcessoEspecialDocumento, nomeProcedureAcessoEspecialDocumento, privadoPublicoAcessoEspecialDocumento, nomeMenuAcessoEspecialContabilidade, nomeProcedureAcessoEspecialContabilidade, privadoPublicoAcessoEspecialContabilidade);
        }
        void execute(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int? diferenciadorNumero, int? serie, int? numeroSequencia, string cnpjCpfCodigo, DateTime dtEmissaoDtMovimentoDtLancamento, int acao, int? caixaBanco, string agencia, string conta, int? reduzido, int codigoUsuario, string openingMode, string nomeMenuAcessoEspecialDocumento, string nomeProcedureAcessoEspecialDocumento, string privadoPublicoAcessoEspecialDocumento, string nomeMenuAcessoEspecialContabilidade, string nomeProcedureAcessoEspecialContabilidade, int? privadoPublicoAcessoEspecialContabilidade)
        {
            nome = "fnc_verifica_bloqueio_contabilidade";
            // The list begins with the document fields, from tipoDocumento to
            // dtEmissaoDtMovimentoDtLancamento. Next come acao, caixaBanco, agencia, conta,
            // reduzido, codigoUsuario and openingMode, and then two sets of special-access values.
            // The two privadoPublico entries differ in type (a string in the document set, an int?
            // in the contabilidade set), so they are not interchangeable. Nullable entries such as
            // diferenciadorNumero, serie or reduzido go as null slots, which keeps every later
            // position fixed.
            this.parametros = new object[]{tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequencia, cnpjCpfCodigo, dtEmissaoDtMovimentoDtLancamento, acao, caixaBanco, agencia, conta, reduzido, codigoUsuario, openingMode, nomeMenuAcessoEspecialDocumento, nomeProcedureAcessoEspecialDocumento, privadoPublicoAcessoEspecialDocumento, nomeMenuAcessoEspecialContabilidade, nomeProcedureAcessoEspecialContabilidade, privadoPublicoAcessoEspecialContabilidade};
        }
    }
}
