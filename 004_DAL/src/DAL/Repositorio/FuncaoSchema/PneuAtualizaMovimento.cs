/*
 * Describes a call of fnc_pneu_atualizamovimento with sixteen arguments. The list is grupo,
 * emPresa, filial and veiculo, then the fields of the origin document, then marcador and
 * tipoVeiculo.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class PneuAtualizaMovimento : Funcao
    {
        public PneuAtualizaMovimento(int grupo, int emPresa, int filial, string veiculo, int tipoDocumentoOrigem, int emPresaDocumentoOrigem, int filialDocumentoOrigem, int unidadeDocumento, int diferenciadorNumeroDocumentoOrigem, int? serieDocumentoOrigem, int numeroDocumentoOrigem, string cnpjCpfCodigoEmissorDocumentoOrigem, DateTime dtEmissaoDocumentoOrigem, int sequenciaDocumentoOrigem, int marcador, string tipoVeiculo)
        {
            execute(grupo, emPresa, filial, veiculo, tipoDocumentoOrigem, emPresaDocumentoOrigem, filialDocumentoOrigem, unidadeDocumento, diferenciadorNumeroDocumentoOrigem, serieDocumentoOrigem, numeroDocumentoOrigem, cnpjCpfCodigoEmissorDocumentoOrigem, dtEmissaoDocumentoOrigem, sequenciaDocumentoOrigem, marcador, tipoVeiculo);
        }

        void execute(int grupo, int emPresa, int filial, string veiculo, int tipoDocumentoOrigem, int emPresaDocumentoOrigem, int filialDocumentoOrigem, int unidadeDocumento, int diferenciadorNumeroDocumentoOrigem, int? serieDocumentoOrigem, int numeroDocumentoOrigem, string cnpjCpfCodigoEmissorDocumentoOrigem, DateTime dtEmissaoDocumentoOrigem, int sequenciaDocumentoOrigem, int marcador, string tipoVeiculo)
        {
            nome = "fnc_pneu_atualizamovimento";
            // The origin-document fields run from tipoDocumentoOrigem to sequenciaDocumentoOrigem
            // in exactly this order. serieDocumentoOrigem is the only nullable value type, and a
            // null keeps its slot. dtEmissaoDocumentoOrigem is sent as a DateTime.
            this.parametros = new object[]{grupo, emPresa, filial, veiculo, tipoDocumentoOrigem, emPresaDocumentoOrigem, filialDocumentoOrigem, unidadeDocumento, diferenciadorNumeroDocumentoOrigem, serieDocumentoOrigem, numeroDocumentoOrigem, cnpjCpfCodigoEmissorDocumentoOrigem, dtEmissaoDocumentoOrigem, sequenciaDocumentoOrigem, marcador, tipoVeiculo};
        }
    }
}
