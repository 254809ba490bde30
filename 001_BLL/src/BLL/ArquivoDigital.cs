/*
 * Reads, replaces and updates stored digital-file rows through the ArquivoDigital repository.
 * incluir replaces an existing row that has the same pkTabela with a fresh row filled from an
 * EdiAutomaticoLog. AtualizarSituacaoSincronizacaoArquivoBinario records a binary id and drops the
 * inline bytes.
 */
using Logger;
using System;
using MDL = Model;
using System.Linq;
using Util;
using DAL.Repositorio;

namespace BLL
{
    public class ArquivoDigital
    {
        public MDL.ArquivoDigital buscaPorId(int arquivoDigitalId)
        {
            MDL.ArquivoDigital retorno = null;

            using (var arquivoDigDAL = new DAL.Repositorio.ArquivoDigital())
            {
                // Returns null when no row has this sequencia.
                retorno = arquivoDigDAL.getWhere(x => x.sequencia == arquivoDigitalId).FirstOrDefault();
            }

            return retorno;
        }
        public void incluir(MDL.EdiAutomaticoLog ediAutomaticoLog, string cPkTabela, string cNomeArquivoExportar, byte[] arquivo)
        {
            var arquivoDigitalDAL = new DAL.Repositorio.ArquivoDigital();

            // Only the first row with this pkTabela is removed before the insert, so the new file
            // takes its place.
            var arquivoDigitalRetornoExiste = arquivoDigitalDAL.getWhere(x => x.pkTabela == cPkTabela).FirstOrDefault();
            if (arquivoDigitalRetornoExiste != null)
            {
                arquivoDigitalDAL.deletar(arquivoDigitalRetornoExiste);
            }

            MDL.ArquivoDigital ediAutomaticoLogArquivo = new MDL.ArquivoDigital();

            ediAutomaticoLogArquivo.grupo = ediAutomaticoLog.grupo;
            ediAutomaticoLogArquivo.empresa = ediAutomaticoLog.empresa;
            // The type id comes from the TipoArquivoDigital parameter; int.Parse throws if that
            // value is not a whole number.
            ediAutomaticoLogArquivo.tipoArquivoDigital_id = int.Parse(Logger.Logger.buscaParametro("TipoArquivoDigital"));
            ediAutomaticoLogArquivo.nomeTabela = "ediautomatico_log";
            ediAutomaticoLogArquivo.pkTabela = cPkTabela;
            ediAutomaticoLogArquivo.nomeArquivo = cNomeArquivoExportar;
            ediAutomaticoLogArquivo.dtArquivo = DateTime.Now;
            ediAutomaticoLogArquivo.padrao = 1;
            ediAutomaticoLogArquivo.arquivo = arquivo;
            arquivoDigitalDAL.inserir(ediAutomaticoLogArquivo);
        }
        public void AtualizarSituacaoSincronizacaoArquivoBinario(MDL.ArquivoDigital pArquivoDigital)
        {
            using (var repositorioArquivoDigital = new DAL.Repositorio.ArquivoDigital())
            {
                // Reloads the row by sequencia, so only idarquivobinario and arquivo change; the
                // other fields of the argument are ignored.
                MDL.ArquivoDigital arquivoDigital = repositorioArquivoDigital.get(pArquivoDigital.sequencia);

                arquivoDigital.idarquivobinario = pArquivoDigital.idarquivobinario;
                // Clearing the bytes leaves the row reaching its content only through
                // idarquivobinario.
                arquivoDigital.arquivo = null;
                repositorioArquivoDigital.update(arquivoDigital);
            }
        }

        public MDL.FuncaoSchema.Saida.ArquivoDigitalRetornar ArquivoDigitalRetornar(int pSequencia)
        {
            using (var data = new DAL.Repositorio.ArquivoDigital())
            {
                return data.ArquivoDigitalRetornar(pSequencia);
            }
        }

    }
}
