/*
 * Repository for EdiImportacaoHorarioParametro records built on the generic Repositorio base. The
 * add, change and delete operations catch and log errors instead of throwing them. The constructor
 * taking an ITransacao passes it to the base, so several repositories can share one transaction.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class EdiImportacaoHorarioParametro : Repositorio<Model.Arquivo.EdiImportacaoHorarioParametro>, IDisposable
    {
        public EdiImportacaoHorarioParametro()
        {

        }

        public EdiImportacaoHorarioParametro(ITransacao trx) : base(trx)
        {

        }

        public Model.Arquivo.EdiImportacaoHorarioParametro buscar(Model.Arquivo.EdiImportacaoHorarioParametro ediImportacaoHorarioParametro)
        {
            // Looks the record up by the values from key(); returns null when none matches.
            return get(ediImportacaoHorarioParametro.key());
        }

        public List<Model.Arquivo.EdiImportacaoHorarioParametro> buscarParametro(long idEdiImportacaoHorario)
        {
            // Returns every parameter whose idImportacaoHorario_id equals the given id; an empty
            // list when none match.
            return this.getWhere(x => x.idImportacaoHorario_id == idEdiImportacaoHorario).ToList();
        }

        public List<Model.Arquivo.EdiImportacaoHorarioParametro> buscarTodos()
        {
            return getAll().ToList();
        }

        /// <summary>
        /// Inserts only when no row has the same key. If one exists, that row is returned and a
        /// debug line is logged. If the insert throws, the error is logged and null is returned.
        /// </summary>
        public Model.Arquivo.EdiImportacaoHorarioParametro inserir(Model.Arquivo.EdiImportacaoHorarioParametro ediImportacaoHorarioParametro)
        {
            Model.Arquivo.EdiImportacaoHorarioParametro _ediImportacaoHorarioParametro = get(ediImportacaoHorarioParametro.key());
            if (_ediImportacaoHorarioParametro == null)
            {
                try
                {
                    _ediImportacaoHorarioParametro = this.insert(ediImportacaoHorarioParametro);
                    return _ediImportacaoHorarioParametro;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return _ediImportacaoHorarioParametro;
                }
            }
            Logger.Logger.debug(this.ToString(), "EdiImportacaoHorarioParametro :" + ediImportacaoHorarioParametro.keyToString() + " Já existe");
            return _ediImportacaoHorarioParametro;
        }

        /// <summary>
        /// Updates only a row that already exists. Returns false when the key is missing or the
        /// update throws, and true otherwise.
        /// </summary>
        public bool alterar(Model.Arquivo.EdiImportacaoHorarioParametro ediImportacaoHorarioParametro)
        {
            if (get(ediImportacaoHorarioParametro.key()) != null)
            {
                try
                {
                    update(ediImportacaoHorarioParametro);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }

            }
            Logger.Logger.debug(this.ToString(), "EdiImportacaoHorarioParametro :" + ediImportacaoHorarioParametro.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Returns false and logs the error if delete throws; the row's existence is not checked
        /// first.
        /// </summary>
        public bool deletar(Model.Arquivo.EdiImportacaoHorarioParametro ediImportacaoHorarioParametro)
        {
            try
            {
                delete(ediImportacaoHorarioParametro);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }

        }
    }
}
