/*
 * Repository for Model.Arquivo.EdiImportacao whose own operation runs any database function by
 * name with a list of ParametroFuncao values and returns its rows as strings.
 */
using Logger;
using Model;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Model.Arquivo;
using Model.FuncaoSchema.Saida;
using Model.FuncaoSchema.Saida.Alerta;
using Model.FuncaoSchema.Saida.FormaPagamento;
using System;
using System.Collections.Generic;
using Model.FuncaoSchema.Saida.Documento;


namespace DAL.Repositorio.Arquivo
{
   public class EdiImportacao : Repositorio<Model.Arquivo.EdiImportacao>, IDisposable
    {
        public EdiImportacao() : base()
        {
        }
        public EdiImportacao(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// There is no try/catch here, so errors from the function runner reach the caller
        /// directly.
        /// </summary>
        public List<String> executaFuncaoGenerica(string nome, List<ParametroFuncao> parametro)
        {
            return this.executaFuncao<String>(new FuncaoSchema.Generica(nome, parametro));
        }


    }
}
