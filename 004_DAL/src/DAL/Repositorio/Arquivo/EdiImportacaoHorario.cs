/*
 * Repository for Model.Arquivo.EdiImportacaoHorario that only adds rows.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;
using Model.Arquivo;
using Model.FuncaoSchema;
using Model.FuncaoSchema.Saida;
using Model.FuncaoSchema.Saida.Alerta;
using Model.FuncaoSchema.Saida.FormaPagamento;
using System;

namespace DAL.Repositorio.Arquivo
{
    public class EdiImportacaoHorario : Repositorio<Model.Arquivo.EdiImportacaoHorario>, IDisposable
    {
        public EdiImportacaoHorario() : base()
        {
        }
        public EdiImportacaoHorario(ITransacao trx) : base(trx)
        {
        }


        /// <summary>
        /// No existence check and no catch: the entity is added and saved at once, and any error
        /// reaches the caller.
        /// </summary>
        public void inserir(Model.Arquivo.EdiImportacaoHorario ediImportacaoHorario)
        {
            base.insert(ediImportacaoHorario);
        }
    }
}
