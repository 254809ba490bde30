/*
 * Repository for Model.Arquivo.ArquivoBinario that combines key-checked inserts and id lookups
 * with calls to database functions wrapped as Funcao objects. Each function call goes through
 * executaFuncao in the base class, which builds a parameterised select over the named function and
 * maps the rows to the requested type. Apart from inserir on a duplicate key and sequence, the
 * methods log exceptions instead of rethrowing them. Callers therefore receive an empty list, null
 * or a default value when a call fails.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;
using Model.Arquivo;
using Model.FuncaoSchema;
using Model.FuncaoSchema.Saida;
using Model.FuncaoSchema.Saida.Alerta;
using Model.FuncaoSchema.Saida.FormaPagamento;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.Repositorio.Arquivo
{
    public class ArquivoBinario : Repositorio<Model.Arquivo.ArquivoBinario>, IDisposable
    {
        public ArquivoBinario() : base()
        {
        }
        public ArquivoBinario(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Throws when the key already exists. When the insert itself throws, the error is logged
        /// and null is returned.
        /// </summary>
        public Model.Arquivo.ArquivoBinario inserir(Model.Arquivo.ArquivoBinario arquivoBinario)
        {
            Model.Arquivo.ArquivoBinario ret = null;
            ret = this.get(arquivoBinario.key());
            if (ret == null)
            {
                try
                {
                    ret = this.insert(arquivoBinario);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ArquivoBinario :" + arquivoBinario.keyToString() + " Já existe");
                throw new Exception("ArquivoBinario :" + arquivoBinario.keyToString() + " Já existe");
            }

            return ret;
        }

        /// <summary>
        /// Reads the sequence named arquivo.arquivobinario_id and yields 0 when the function
        /// returns no rows. Failures are rethrown as a plain Exception with the original message.
        /// </summary>
        public int sequence()
        {
            int retorno = int.MinValue;
            try
            {
                retorno = this.executaFuncao<int>(new FuncaoSchema.Sequence("arquivo.arquivobinario_id")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Runs the RalvarelBuscaDocumentos function with no arguments. On failure the error is
        /// logged and the empty list created above is returned, so an empty result and a failed
        /// call look the same to the caller.
        /// </summary>
        public List<RalvarelBuscaDocumentos> buscaDocumentosEnvioRalvarel()
        {
            List<RalvarelBuscaDocumentos> lista = new List<RalvarelBuscaDocumentos>();
            try {
                lista =  this.executaFuncao<RalvarelBuscaDocumentos>(new FuncaoSchema.RalvarelBuscaDocumentos());
                 Logger.Logger.debug(this.ToString(), "RalvarelBuscaDocumentos");
            } catch(Exception ex)
            {
                 Logger.Logger.error(this.ToString(), ex);
            }

            return lista;
        }

        /// <summary>
        /// Failures here are logged and swallowed, and null is returned. That is the same value
        /// returned when no row has the given id.
        /// </summary>
        public Model.Arquivo.ArquivoBinario buscaPorId(long arquivoBinarioId)
        {
            Model.Arquivo.ArquivoBinario retorno = null;
            try
            {
                retorno = this.getWhere(x => x.id == arquivoBinarioId).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        /// <summary>
        /// Returns null, not an empty list, when the function call throws; an empty list means the
        /// call ran and found nothing.
        /// </summary>
        public List<BuscaDocumentodownload> BuscaDocumentodownload(string identificadorDownload)
        {
            List<BuscaDocumentodownload> ret = null;
            // This text is built only for the debug log; the function receives
            // identificadorDownload directly.
            var parametros = new StringBuilder();

            parametros.AppendFormat("identificadordownload {0}, ", identificadorDownload);            

            try
            {
                ret = this.executaFuncao<BuscaDocumentodownload>(new FuncaoSchema.BuscaDocumentodownload(identificadorDownload));
                
                Logger.Logger.debug(this.ToString(), "Busca Documento Download" + parametros.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return ret;
        }

        /// <summary>
        /// Passes the nine key values to the Ixlanor wrapper, which adds the action character 'A'
        /// first and five nulls at the end. The StringBuilder mirrors those fifteen arguments only
        /// for the debug log.
        /// </summary>
        public List<DocumentoNotaFiscalProcessarComprovanteDigital> AtualizaDtComprovanteDigital(int pUsuario, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            List<DocumentoNotaFiscalProcessarComprovanteDigital> ret = null;
            var parametros = new StringBuilder();

            parametros.AppendFormat("Acao A "); 
            parametros.AppendFormat("Usuario {0}, ", pUsuario);
            parametros.AppendFormat("TipoDocumento {0}, ", pTipoDocumento);
            parametros.AppendFormat("Grupo {0}, ", pGrupo);
            parametros.AppendFormat("Empresa {0}, ", pEmpresa);
            parametros.AppendFormat("Filial {0}, ", pFilial);
            parametros.AppendFormat("Unidade {0}, ", pUnidade);
            parametros.AppendFormat("Diferenciador {0}, ", pDiferenciadorNumero);
            parametros.AppendFormat("Serie {0}, ", pSerie);
            parametros.AppendFormat("Numero {0}, ", pNumero);
            parametros.AppendFormat("NumeroNotaFiscal {0}, ", "NULL");
            parametros.AppendFormat("SequenciaNotaFiscal {0}, ", "NULL");
            parametros.AppendFormat("Emissor {0}, ", "NULL");
            parametros.AppendFormat("DataEmissao {0}, ", "NULL");
            parametros.AppendFormat("ParametrosAdicionais {0}, ", "NULL");

            try
            {
                // A null result signals that the call threw, while an empty list means the
                // function returned no rows.
                ret = this.executaFuncao<DocumentoNotaFiscalProcessarComprovanteDigital>(new FuncaoSchema.Ixlanor.DocumentoNotaFiscalProcessarComprovanteDigital(pUsuario, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
                Logger.Logger.debug(this.ToString(), "Atualiza Data Comprovante Digital" + parametros.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return ret;
        }
    }
}
