/*
 * Describes a call to ixlanor.fnc_xmlemissaonotafiscalentrada_processar_vinculoedi with usuario,
 * idArquivoEdi, tipoOperacao and parametrosAdicionais bound positionally as @p0 to @p3; nulls are
 * sent as database nulls.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi : Funcao
    {
        public XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(int? usuario, long? idArquivoEdi, int? tipoOperacao, string parametrosAdicionais)
        {
            this.execute(usuario, idArquivoEdi, tipoOperacao, parametrosAdicionais);
        }

        void execute(int? usuario, long? idArquivoEdi, int? tipoOperacao, string parametrosAdicionais)
        {
            this.nome = "ixlanor.fnc_xmlemissaonotafiscalentrada_processar_vinculoedi";
            this.parametros = new object[4] {usuario, idArquivoEdi, tipoOperacao, parametrosAdicionais };
        }
    }
}
