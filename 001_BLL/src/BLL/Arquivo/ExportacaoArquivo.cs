/*
 * Reads, creates and updates export-file records through the DAL ExportacaoArquivo repository.
 * Each public method opens its own repository in a using block, does one read, one insert or one
 * load-change-update, and disposes the repository before returning, so calls share no state. The
 * update methods load a record with get, change one or a few fields and write it back with update.
 * inserir first passes the record to validaCampos, which clears the settings that do not belong to
 * its tipoEnvio, and only then inserts it.
 */
using System;
using System.Collections.Generic;
using DAL.Repositorio.Arquivo;
using Model.Arquivo;
using Model.Enums;
using Model.FuncaoSchema.Saida;

namespace BLL.Arquivo
{
    public class ExportacaoArquivo
    {
        /// <summary>
        /// The list is kept in a local so it can be returned after the using block has disposed the
        /// repository.
        /// </summary>
        public List<ExportacaoArquivoBuscaRegistro> buscar()
        {
            List<ExportacaoArquivoBuscaRegistro> lista;
            using (var repo = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                lista = repo.exportacaoArquivoBuscaRegistro();
            }
            return lista;
        }

        /// <summary>
        /// Same flow as buscar(), with the id passed to the repository's one-argument overload.
        /// </summary>
        public List<ExportacaoArquivoBuscaRegistro> buscar(long id)
        {
            List<ExportacaoArquivoBuscaRegistro> lista;
            using (var repo = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                lista = repo.exportacaoArquivoBuscaRegistro(id);
            }
            return lista;
        }

        /// <summary>
        /// apartIRdoid, idespeCifico and tipoEnvio go to ExportacaoArquivoBuscaRegistroTipoEnvio
        /// unchanged; the overload below passes only an id.
        /// </summary>
        public List<ExportacaoArquivoBuscaRegistroTipoEnvio> exportacaoArquivoBuscaRegistro(long apartIRdoid, long idespeCifico, TipoEnvio tipoEnvio)
        {
            List<ExportacaoArquivoBuscaRegistroTipoEnvio> lista;
            using (var repo = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                lista = repo.ExportacaoArquivoBuscaRegistroTipoEnvio( apartIRdoid, idespeCifico, tipoEnvio);
            }
            return lista;
        }

        public List<ExportacaoArquivoBuscaRegistroTipoEnvio> exportacaoArquivoBuscaRegistro(long id)
        {
            List<ExportacaoArquivoBuscaRegistroTipoEnvio> lista;
            using (var repo = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                lista = repo.ExportacaoArquivoBuscaRegistroTipoEnvio( id);
            }
            return lista;
        }



        /// <summary>
        /// Loads the record and sets dtEnvio to local time only when the new situation is
        /// Exportado. It then sets situacao and adds one to numeroTentativaEnvio. The counter rises
        /// on every call, whatever the situation, so two calls in a row take it from 0 to 2.
        /// </summary>
        public void atualizaSituacao(long exportacaoArquivoId, SituacaoExportacaoArquivo situacaoExportacaoArquivo)
        {
            using (var repository = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                var exportacaoArquivo = repository.get(exportacaoArquivoId);

                if (situacaoExportacaoArquivo == SituacaoExportacaoArquivo.Exportado)
                {
                    exportacaoArquivo.dtEnvio = DateTime.Now;
                }


                exportacaoArquivo.situacao = situacaoExportacaoArquivo;

                exportacaoArquivo.numeroTentativaEnvio = exportacaoArquivo.numeroTentativaEnvio + 1;
                repository.update(exportacaoArquivo);
            }
        }

        /// <summary>
        /// Stores only the id of the return binary file; situacao, dtEnvio and the attempt counter
        /// are left as they are.
        /// </summary>
        public void atualizaRetorno(long exportacaoArquivoId, long arquivoBinarioId)
        {
            using (var repository = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                var exportacaoArquivo = repository.get(exportacaoArquivoId);

                exportacaoArquivo.idArquivoBinarioRetorno = arquivoBinarioId;

                repository.update(exportacaoArquivo);
            }
        }


        /// <summary>
        /// Writes the e-mail message id onto the record with the given id and changes no other
        /// field.
        /// </summary>
        public void updateIdMensamge(long id, string idMensagem)
        {
            using (var repository = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                var exportacaoArquivo = repository.get(id);

                exportacaoArquivo.emailIdMensagem = idMensagem;

                repository.update(exportacaoArquivo);
            }
        }



        public void inserir(Model.Arquivo.ExportacaoArquivo exportacaoArquivo)
        {
            // validaCampos changes the object the caller passed in, so the caller's instance also
            // ends up with the cleared fields.
            validaCampos(exportacaoArquivo);

            using (var repository = new DAL.Repositorio.Arquivo.ExportacaoArquivo())
            {
                repository.inserir(exportacaoArquivo);
            }

        }

        /// <summary>
        /// Clears the setting groups the chosen tipoEnvio does not use. DiretorioLocal clears the
        /// email and ftp fields. Email clears the ftp fields and diretorioExportacao. Ftp and
        /// DiretorioLocalFTP clear the email fields and diretorioExportacao. Any other tipoEnvio
        /// leaves the object unchanged.
        /// </summary>
        private void validaCampos(Model.Arquivo.ExportacaoArquivo exportacaoArquivo)
        {
            if (exportacaoArquivo.tipoEnvio == TipoEnvio.DiretorioLocal)
            {
                exportacaoArquivo.emailAssunto = null;
                exportacaoArquivo.emailConteudo = null;
                exportacaoArquivo.emailCopia = null;
                exportacaoArquivo.emailCopiaoculta = null;
                exportacaoArquivo.emailDestinatario = null;
                exportacaoArquivo.emailRetorno = null;
                exportacaoArquivo.emailTipo = null;
                // Unlike the other email fields, emailEnviaUrlAnexo gets the fixed value 2 instead
                // of null; the Ftp branch does the same.
                exportacaoArquivo.emailEnviaUrlAnexo = 2;
                exportacaoArquivo.ftpCaminhoPasta = null;
                exportacaoArquivo.ftpPorta = null;
                exportacaoArquivo.ftpSenha = null;
                exportacaoArquivo.ftpServidor = null;
                exportacaoArquivo.ftpTipoConexao = null;
                exportacaoArquivo.ftpUsuario = null;
            }
            else if (exportacaoArquivo.tipoEnvio == TipoEnvio.Email)
            {
                exportacaoArquivo.ftpCaminhoPasta = null;
                exportacaoArquivo.ftpPorta = null;
                exportacaoArquivo.ftpSenha = null;
                exportacaoArquivo.ftpServidor = null;
                exportacaoArquivo.ftpTipoConexao = null;
                exportacaoArquivo.ftpUsuario = null;
                // diretorioExportacao is cleared here and in the Ftp branch, but it is kept for
                // DiretorioLocal.
                exportacaoArquivo.diretorioExportacao = null;
            }else if(exportacaoArquivo.tipoEnvio == TipoEnvio.Ftp || exportacaoArquivo.tipoEnvio == TipoEnvio.DiretorioLocalFTP)
            {
                exportacaoArquivo.emailAssunto = null;
                exportacaoArquivo.emailConteudo = null;
                exportacaoArquivo.emailCopia = null;
                exportacaoArquivo.emailCopiaoculta = null;
                exportacaoArquivo.emailDestinatario = null;
                exportacaoArquivo.emailRetorno = null;
                exportacaoArquivo.emailTipo = null;
                exportacaoArquivo.emailEnviaUrlAnexo = 2;
                exportacaoArquivo.diretorioExportacao = null;
            }
        }
    }
}
