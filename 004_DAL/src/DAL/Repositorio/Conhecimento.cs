/*
 * Repository for Model.Conhecimento on the generic Repositorio base. It offers lookup by access
 * key or by key(), listings, and guarded insert, update and delete. Two report queries run Ixlanor
 * schema functions: apiDocumento filters documents by organisation, date range, type and access
 * keys, and apiDocumentoCustos fetches the cost rows of one document by its number fields. Both
 * build a readable parameter string up front, log it only after a successful call, and return null
 * after logging when the call throws.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    using Model.FuncaoSchema.Ixlanor;

    public class Conhecimento : Repositorio<Model.Conhecimento>, IDisposable
    {

        public Conhecimento()
            : base()
        {
        }

        public Conhecimento(ITransacao trx) : base(trx)
        {
        }

        public Model.Conhecimento buscarPorChave(string chaveAcesso)
        {
            // Filters on ChaveAcesso and takes the first match, or null when none matches. If
            // several rows share the key, only the first one returned by getWhere is used.
            return this.getWhere(x =>  x.ChaveAcesso == chaveAcesso).FirstOrDefault();
        }

        public Model.Conhecimento buscar( Model.Conhecimento conhecimento)
        {
            return this.get(conhecimento.key());
        }

        public List<Model.Conhecimento> buscarTodosAtivos()
        {
            // Returns getAll with no filter, giving the same rows as buscarTodos.
            return this.getAll().ToList();
        }

        public List<Model.Conhecimento> buscarTodos()
        {
            return this.getAll().ToList();
        }

        public Model.Conhecimento inserir( Model.Conhecimento conhecimento)
        {
            // An existing key returns the stored row; insert runs only when get finds nothing.
            Model.Conhecimento conhecimentoPesq = this.get(conhecimento.key());

            if (conhecimentoPesq == null)
            {
                try
                {
                    conhecimentoPesq = this.insert(conhecimento);

                    return conhecimentoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Insert threw before assigning, so null is returned after logging.
                    return conhecimentoPesq;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Conhecimento :" + conhecimento.keyToString() + " Já existe");
                return conhecimentoPesq;

            }
            
        }

        public bool alterar( Model.Conhecimento conhecimento)
        {
            // Update requires a row found by key. A missing key and an update that throws both
            // give false, with different log messages.
            if (this.get(conhecimento.key()) != null)
            {
                try
                {
                    this.update(conhecimento);

                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    return false;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Conhecimento :" + conhecimento.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.Conhecimento conhecimento)
        {
            try
            {
                // Delete is tried without a lookup, and a failure is logged and returned as false.
                this.delete(conhecimento);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }

        public List<ApiDocumento> apiDocumento(
                                                int grupo,
                                                int empresa,
                                                int filial,
                                                int unidade,
                                                DateTime? dataInicial,
                                                DateTime? dataFinal,
                                                int tipoDocumento,
                                                List<string> chaveacesso)
        {
            List<ApiDocumento> lis = null;

            // Collects the arguments into a text such as "grupo 1, empresa 2, filial 3, unidade 4,
            // " and so on. A null date formats as empty, giving "dataInicial , ". Each pair ends
            // with a comma and a space, including the last.
            var str = new System.Text.StringBuilder();
            str.AppendFormat("grupo {0}, ", grupo);
            str.AppendFormat("empresa {0}, ", empresa);
            str.AppendFormat("filial {0}, ", filial);
            str.AppendFormat("unidade {0}, ", unidade);
            str.AppendFormat("dataInicial {0}, ", dataInicial);
            str.AppendFormat("dataFinal {0}, ", dataFinal);
            str.AppendFormat("tipoDocumento {0}, ", tipoDocumento);
            str.AppendFormat("chaveacesso {0}, ", chaveacesso);


            try
            {
                // The arguments are passed in this exact order to the Ixlanor ApiDocumento
                // function. The debug line after the call runs only if the call returns, so a
                // failure leaves only the error log.
                lis = this.executaFuncao<ApiDocumento>(new DAL.Repositorio.FuncaoSchema.Ixlanor.ApiDocumento(
                                                grupo
                                                , empresa
                                                , filial
                                                , unidade
                                                , dataInicial
                                                , dataFinal
                                                , tipoDocumento
                                                , chaveacesso));

                Logger.Logger.debug(this.ToString(), "ApiDocumento" + str.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            // null when the function call threw; callers have to check for it before iterating.
            return lis;
          
        }

        public List<ApiDocumentoCustos> apiDocumentoCustos(

                                                int grupo,
                                                int empresa,
                                                int filial,
                                                int unidade,
                                                int diferenciadornumero,
                                                int serie,
                                                int numero,
                                                int tipodocumento)
        {
            List<ApiDocumentoCustos> lis = null;

            // Builds the same kind of trace text for the cost query. For example, grupo 1, empresa
            // 1, filial 1, unidade 1, diferenciadornumero 0, serie 1, numero 1234 and
            // tipodocumento 2 give "grupo 1, empresa 1, filial 1, unidade 1, diferenciadornumero
            // 0, serie 1, numero 1234, tipodocumento 2, ".
            var str = new System.Text.StringBuilder();
            str.AppendFormat("grupo {0}, ", grupo);
            str.AppendFormat("empresa {0}, ", empresa);
            str.AppendFormat("filial {0}, ", filial);
            str.AppendFormat("unidade {0}, ", unidade);
            str.AppendFormat("diferenciadornumero {0}, ", diferenciadornumero);
            str.AppendFormat("serie {0}, ", serie);
            str.AppendFormat("numero {0}, ", numero);
            str.AppendFormat("tipodocumento {0}, ", tipodocumento);


            try
            {
                // Positional arguments go to the Ixlanor ApiDocumentoCustos function in
                // declaration order, so swapping serie and numero here would query a different
                // document.
                lis = this.executaFuncao<ApiDocumentoCustos>(new DAL.Repositorio.FuncaoSchema.Ixlanor.ApiDocumentoCustos(
                                                grupo
                                                , empresa
                                                , filial
                                                , unidade
                                                , diferenciadornumero
                                                , serie
                                                , numero
                                                , tipodocumento));

                Logger.Logger.debug(this.ToString(), "ApiDocumentoCustos" + str.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            // Remains null if the call threw; the exception has already been logged.
            return lis;

        }

    }
}
