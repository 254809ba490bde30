/*
 * Repository for ExportacaoArquivo records. It reads pending rows in pages through raw SQL and
 * calls schema functions through executaFuncao. It also adds, changes and deletes single records
 * by key. A record with a duplicate key on insert raises an exception; the other failures are
 * logged and reported by the return value.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model.Arquivo;
using Model.Enums;
using Model.FuncaoSchema.Saida;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.Repositorio.Arquivo
{
    public class ExportacaoArquivo : Repositorio<Model.Arquivo.ExportacaoArquivo>, IDisposable
    {
        public ExportacaoArquivo()
        {

        }

        public ExportacaoArquivo(ITransacao trx) : base(trx)
        {

        }

        /// <summary>
        /// Runs the ExportacaoArquivoBuscaRegistro schema function for the given id and maps its
        /// rows.
        /// </summary>
        public List<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistro> exportacaoArquivoBuscaRegistro(long id)
        {
            return executaFuncao<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistro>(new FuncaoSchema.ExportacaoArquivoBuscaRegistro(id));
        }

        /// <summary>
        /// Same function with no id argument.
        /// </summary>
        public List<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistro> exportacaoArquivoBuscaRegistro()
        {
            return executaFuncao<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistro>(new FuncaoSchema.ExportacaoArquivoBuscaRegistro());
        }
        /// <summary>
        /// Runs the ExportacaoArquivoBuscaRegistroTipoEnvio function for a single id.
        /// </summary>
        public List<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistroTipoEnvio> ExportacaoArquivoBuscaRegistroTipoEnvio(long id)
        {
            return executaFuncao<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistroTipoEnvio>(new FuncaoSchema.ExportacaoArquivoBuscaRegistroTipoEnvio(id));
        }
        /// <summary>
        /// Same function, passing both ids and the TipoEnvio value.
        /// </summary>
        public List<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistroTipoEnvio> ExportacaoArquivoBuscaRegistroTipoEnvio(long apartIRdoid, long idespeCifico, Model.Enums.TipoEnvio tipoEnvio)
        {
            return executaFuncao<Model.FuncaoSchema.Saida.ExportacaoArquivoBuscaRegistroTipoEnvio>(new FuncaoSchema.ExportacaoArquivoBuscaRegistroTipoEnvio(apartIRdoid, idespeCifico, tipoEnvio));
        }
        public List<Model.Arquivo.ExportacaoArquivo> buscar()
        {
            // Id 0 skips the id filter, so the first page is returned.
            return buscar(0);
        }
        /// <summary>
        /// Returns up to 1000 rows ordered by id. Rows with situacao 2, 3 or 5 and rows with
        /// bloqueado 1 are left out. A positive id keeps only rows above it, so passing the last id
        /// of one page fetches the next one.
        /// </summary>
        public List<Model.Arquivo.ExportacaoArquivo> buscar(long id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT ");
            sql.Append(" * ");
            sql.Append(" FROM arquivo.exportacaoarquivo ");
            sql.Append(" WHERE arquivo.exportacaoarquivo.situacao != 2 ");
            sql.Append(" AND arquivo.exportacaoarquivo.situacao != 3 ");
            sql.Append(" AND arquivo.exportacaoarquivo.situacao != 5 ");
            sql.Append(" AND arquivo.exportacaoarquivo.bloqueado != 1 ");
            if (id > 0)
            {
                // The long id is formatted straight into the SQL, e.g. id 1500 adds "AND ... id >
                // 1500".
                sql.AppendFormat(" AND arquivo.exportacaoarquivo.id > {0} ", id);
            }
            sql.Append(" ORDER BY id ");
            sql.Append(" LIMIT 1000 ");
            return executaSQL<Model.Arquivo.ExportacaoArquivo>(sql.ToString());
        }
        /// <summary>
        /// Unlike the other repositories, a duplicate key logs a debug line and then throws instead
        /// of returning the existing row. A failed insert is logged and returns null.
        /// </summary>
        public Model.Arquivo.ExportacaoArquivo inserir(Model.Arquivo.ExportacaoArquivo exportacaoArquivo)
        {
            Model.Arquivo.ExportacaoArquivo _ExportacaoArquivo = this.get(exportacaoArquivo.key());
            if (_ExportacaoArquivo == null)
            {
                try
                {
                    _ExportacaoArquivo = this.insert(exportacaoArquivo);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return _ExportacaoArquivo;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoArquivo :" + exportacaoArquivo.keyToString() + " Já existe");
                throw new Exception("ExportacaoArquivo :" + exportacaoArquivo.keyToString() + " Já existe");
            }
            return _ExportacaoArquivo;
        }

        /// <summary>
        /// Updates only an existing row. Returns false when the key is missing or the update
        /// throws.
        /// </summary>
        public bool alterar(Model.Arquivo.ExportacaoArquivo exportacaoArquivo)
        {
            if (get(exportacaoArquivo.key()) != null)
            {
                try
                {
                    update(exportacaoArquivo);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }

            }
            Logger.Logger.debug(this.ToString(), "ExportacaoArquivo :" + exportacaoArquivo.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Returns false and logs the error when delete throws; existence is not checked first.
        /// </summary>
        public bool deletar(Model.Arquivo.ExportacaoArquivo exportacaoArquivo)
        {
            try
            {
                delete(exportacaoArquivo);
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
