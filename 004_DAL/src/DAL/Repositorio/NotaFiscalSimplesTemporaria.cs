/*
 * Manages temporary simple-invoice rows: it reads their table sequence, hands out rows awaiting
 * confirmation as semicolon-delimited strings while marking them confirmed, updates rows only when
 * they already exist, and calls the database function fnc_importar_abastecimentos. Sequence reads
 * and updates use the repository's own optional transaction, while the import opens and commits a
 * separate one of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class NotaFiscalSimplesTemporaria : Repositorio<Model.NotaFiscalSimplesTemporaria>, IDisposable 
    {
        
        public NotaFiscalSimplesTemporaria()
        {
        }

        public NotaFiscalSimplesTemporaria(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas---------------------------
        /// <summary>
        /// notafiscalsimples_temporaria
        ///
        /// Modelo para obtenção da sequence de : notafiscalsimples_temporaria
        /// 
        /// </summary>     
        /// <returns>Sequence Corrente da tabela de origem</returns>
        public long sequence()
        {
            long ret = long.MinValue;
            try
            {
                // FirstOrDefault gives 0 on an empty result; a failure is logged and rethrown
                // carrying only its message.
                ret = executaFuncao<int>(new DAL.Repositorio.FuncaoSchema.Sequence("notafiscalsimples_temporaria")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        #endregion

        #region  Insert, Update, Delete - região

        public String[] BuscaNaoConfirmado(Int32 tipointegracao)
        {
            List<String> retorno = new List<String>();
            // Selects rows of the given integration type that require confirmation (1) and are
            // still at 2, in id order; ToList loads them all before any is updated.
            foreach (Model.NotaFiscalSimplesTemporaria notafiscal in getWhere(x => x.tipointegracao == tipointegracao && x.exigeconfirmacaointegracao == 1 && x.confirmadointegracao == 2).OrderBy(x => x.id).ToList())
            {
                // Each entry has a trailing separator, e.g. "10;123;1;ABC;" for estabelecimento
                // 10, numero 123, item 1, produto ABC.
                String str = notafiscal.estabelecimento + ";" + notafiscal.numero + ";" + notafiscal.item + ";" + notafiscal.produto + ";";
                retorno.Add(str);
                // Setting 1 keeps the row out of the next call; the string is already added, so a
                // row whose update fails is still returned.
                notafiscal.confirmadointegracao = 1;
                this.alterar(notafiscal);
            }
            return retorno.ToArray();
        }

        /// <summary>
        /// NotaFiscalSimplesTemporaria
        ///
        /// Modelo para alteração de : NotaFiscalSimplesTemporaria
        /// 
        /// Observações: Antes de atualizar faz uma verificação se o registro existe na tabela
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public bool alterar(Model.NotaFiscalSimplesTemporaria notafiscalsimplestemporaria)
        {
            Model.NotaFiscalSimplesTemporaria ret = this.get(notafiscalsimplestemporaria.key()); // Verifica se existe o item, através da chave
            // Update runs only for an existing key; a missing row or a thrown update yields false
            // after logging, with no exception.
            if (ret != null)
            {
                try
                {
                    this.update(notafiscalsimplestemporaria);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            Logger.Logger.debug(this.ToString(), "NotaFiscalSimplesTemporaria :" + notafiscalsimplestemporaria.keyToString() + " Não Existe");
            return false;
        }
        #endregion
        public void ImportarAbastecimentos(Model.Arquivo.EdiImportacao edi)
        {
            string sql = null;
            // The description is searched case-insensitively; "externo" is tested first, so a
            // description holding both words passes 30, and one with neither passes NULL.
            if (edi.descricao.IndexOf("externo", System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                sql = $"SELECT fnc_importar_abastecimentos({edi.grupo},{edi.empresa},{edi.filial},{edi.unidade}, 1, 30, NULL)";
            }
            else if (edi.descricao.IndexOf("interno", System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                sql = $"SELECT fnc_importar_abastecimentos({edi.grupo},{edi.empresa},{edi.filial},{edi.unidade}, 1, 31, NULL)";
            }
            else
            {
                sql = $"SELECT fnc_importar_abastecimentos({edi.grupo},{edi.empresa},{edi.filial},{edi.unidade}, 1, NULL, NULL)";
            }
            
            Logger.Logger.debug(this.ToString(),sql );
            // A new transaction is opened here instead of this.trx, so the import commits
            // independently of the caller's work.
            using (ITransacao TRX = new Transacao().begin() as ITransacao)
            {
                ImportacaoEdi importacaoEdi = new DAL.Repositorio.ImportacaoEdi(TRX);

                try
                {
                    importacaoEdi.executaSemRetornoSQL(sql);
                    TRX.commit();
                }
                catch (Exception ex)
                {
                    // Rolls back, logs and rethrows the original exception.
                    TRX.rollback();
                    Logger.Logger.error(this.ToString(), ex);
                    throw;
                }
            }
        }
    }
}
