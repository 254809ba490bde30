/*
 * Imports a file as the comprovante of an existing document. The first 44 characters of the file
 * name are the access key used to find the document. The file size is then checked against a
 * service parameter, and the bytes are stored as a binary-file record tied to that document's
 * keys. importa runs this flow inside a transaction and calls gravaArquivoBinario, which reports
 * failure as null instead of throwing. Every outcome, including validation failures and
 * exceptions, is returned as a RetornoProcessamentoArquivo rather than thrown.
 */
using DAL.Repositorio.Arquivo;
using Logger;
using Model.Base;
using System;
using System.Drawing;
using System.IO;

namespace BLL.JalriVan
{
    public class Comprovante
    {
        /// <summary>
        /// The grupo, empresa, filial and unidade placed in the result come from the document found
        /// by the key, not from the parameters. Each early validation return commits the
        /// transaction before leaving.
        /// </summary>
        public Model.EdiImportacao.RetornoProcessamentoArquivo importa(int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, Nullable<Int64> idImportacaoEdi, int usuario, int tipoimportacao, FileInfo file)
        {
            Model.EdiImportacao.RetornoProcessamentoArquivo retorno = new Model.EdiImportacao.RetornoProcessamentoArquivo();

            using (DAL.ITransacao transacao = new DAL.Transacao().begin())
            {
                try
                {
                    // instancia Dal
                    DAL.Repositorio.Conhecimento repCte = new DAL.Repositorio.Conhecimento(transacao);
                    
                    // Names shorter than 44 characters, extension excluded, are rejected here,
                    // before Substring would throw; the key followed by "_1.jpg" passes.
                    if (Path.GetFileNameWithoutExtension(file.Name).Length < 44)
                    {
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ERRO;
                        retorno.erroImportacao = "Não do nome do arquivo não possui 44 caracteres." + Environment.NewLine +
                                                "Verificar se o nome do arquivo possui a chave de acesso no início do nome, com 44 caracteres";
                        transacao.commit();
                        return retorno;
                    }

                    // Anything after the 44th character is ignored, so "<key>_foto.jpg" and
                    // "<key>.jpg" resolve to the same document.
                    string chave = Path.GetFileNameWithoutExtension(file.Name).Substring(0, 44);

                    // pesquisa o cte pela chave
                    Model.Conhecimento cte = repCte.buscarPorChave(chave);

                    // se não encontrar, erro
                    if (cte == null)
                    {
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ERRO;
                        retorno.erroImportacao = "Não foi encontrado o documento com a chave de acesso informada no nome do arquivo." + Environment.NewLine +
                                                "Verificar se o nome do arquivo possui a chave de acesso no início do nome, com 44 caracteres";
                        transacao.commit();
                        return retorno;
                    }

                    // verifica se o arquivo tem o tamanho maior do que o permitido, caso sim, erro
                    if (file.Length / 1024 > long.Parse(Logger.Logger.buscaParametro("TamanhoArquivoComprovante")))
                    {
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ERRO;
                        retorno.erroImportacao = "Tamanho do arquivo informado maor do que o permitido." + Environment.NewLine +
                                                "Verificar parâmetro do serviço \"TamanhoArquivoComprovante\", caso seja necessário alterar";
                        transacao.commit();
                        return retorno;
                    }

                    // grava o arquivo, caso retorne erro, gravar mensagem do erro no retorno
                    Nullable<Int64> idArquivoBinarioComprovante = gravaArquivoBinario(file, (int)cte.Grupo, (int)cte.Empresa, (int)cte.Filial, (int)cte.Unidade, (int)cte.DiferenciadorNumeroSequencia,
                        (int)cte.Serie, (int)cte.NumeroSequencia, (int)cte.TipoDocumento);
                    
                    // A failed write only sets the status to ERRO and the flow goes on: the
                    // receipt date is still updated, the transaction commits, and idArquivoBinario
                    // stays null. Because the status is then no longer IMPORTADO_COM_ERRO, the
                    // later switch to ARQUIVO_VINCULADO is skipped.
                    if(idArquivoBinarioComprovante == null)
                    {
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ERRO;
                        retorno.erroImportacao = "Ocorreu um erro ao salvar o comprovante no arquivo binário."; 
                    }

                    //Atualiza data de recebimento do comprovante
                    new BLL.Arquivo.ArquivoBinario().AtualizaDtComprovanteDigital(cte.codigoUsuario.Value, (int)cte.TipoDocumento, cte.Grupo.Value, cte.Empresa.Value, cte.Filial.Value, cte.Unidade.Value, cte.DiferenciadorNumeroSequencia.Value, cte.Serie.Value, cte.NumeroSequencia.Value);

                    // se não tiver dado nenhum erro, alterar a situação de importado com erro para importado
                    if(retorno.situacaoArquivo == Model.Enums.SituacaoArquivo.IMPORTADO_COM_ERRO)
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ARQUIVO_VINCULADO;
                    

                    // The result is identified by the document's own keys and the full original
                    // file name, extension included.
                    retorno.grupo = cte.Grupo;
                    retorno.empresa = cte.Empresa;
                    retorno.filial = cte.Filial;
                    retorno.unidade = cte.Unidade;
                    retorno.identificadorIntercambio = file.Name;
                    retorno.documento.Add(cte);
                    retorno.idArquivoBinario = idArquivoBinarioComprovante;

                    transacao.commit();

                    return retorno;
                }
                catch (Exception ex)
                {
                    // Rollback runs before logging. ToString() is not overridden, so it yields the
                    // class's full name as the log source.
                    transacao.rollback();
                    Logger.Logger.error(ToString(), ex);

                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ERRO;
                    retorno.erroImportacao = Util.ExcesaoTrataMensagem.trataException(ex);

                    return retorno;
                }
            }
        }

        /// <summary>
        /// Builds the record in memory and inserts it through a repository constructed without
        /// importa's transaction. Any exception, including one from reading the file, is logged and
        /// turned into null, so callers test the return value instead of catching.
        /// </summary>
        public Nullable<Int64> gravaArquivoBinario(FileInfo file, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequencia, int tipoDocumento)
        {
            try
            {
                // salva o arquivo
                Model.Arquivo.ArquivoBinario arquivoBinario = null;

                // faz a consulta do arquivo binario (contador de id's) para fazer o insert
                DAL.Repositorio.Arquivo.ArquivoBinario _arquivoBinario = new DAL.Repositorio.Arquivo.ArquivoBinario();

                // converte o arquivo em um array de bytes para gravar no servidor
                Byte[] fileByteArray = Util.Arquivo.FileToByteArray(file.FullName);
                arquivoBinario = new Model.Arquivo.ArquivoBinario();

                // The id is taken from the repository's sequence before the insert, so the record
                // carries it into inserir.
                arquivoBinario.id = _arquivoBinario.sequence();
                arquivoBinario.dtinc = DateTime.Now;
                arquivoBinario.grupo = grupo;
                arquivoBinario.empresa = empresa;
                arquivoBinario.filial = filial;
                arquivoBinario.unidade = unidade;
                arquivoBinario.diferenciadorNumero = diferenciadorNumero;
                arquivoBinario.serie = serie;
                arquivoBinario.numeroSequencia = numeroSequencia;
                arquivoBinario.tipoDocumento = tipoDocumento;
                arquivoBinario.nomeArquivo = Path.GetFileNameWithoutExtension(file.Name);
                // GetExtension keeps the dot, as in ".jpg", so it is stripped to store "jpg"; a
                // name without an extension stores an empty string.
                arquivoBinario.extensao = Path.GetExtension(file.Name).Replace(".", string.Empty);
                arquivoBinario.conteudoArquivo = fileByteArray;
                // Stored in bytes, unlike the KB comparison in importa.
                arquivoBinario.tamanho = fileByteArray.Length;

                // verifica se o arquivo é de imagem, caso sim, recupera a altura e a largura para ser gravada no banco
                try
                {
                    // verifica se o arquivo pdf ou texto, caso não seja, recupera a altura e a largura
                    if (file.Extension.Replace(".", "").ToLower() != "pdf" && file.Extension.Replace(".", "").ToLower() != "txt")
                    {
                        // Every extension except pdf and txt, compared in lower case so ".PDF" is
                        // skipped too, is opened as an image. A non-image file throws here, and
                        // the empty catch leaves altura and largura unset while the record is
                        // still saved. The using block disposes the image, releasing the lock
                        // Image.FromFile holds on the file.
                        using (Image imgTemp = Image.FromFile(file.FullName))
                        {
                            arquivoBinario.altura = imgTemp.Height;
                            arquivoBinario.largura = imgTemp.Width;
                        }
                    }
                }
                catch (Exception)
                { }

                //Irá como padão COMPROVANTE
                arquivoBinario.tipoArquivo_id = 105;
                arquivoBinario.idconfiguracaoarmazenamento = 1;
                arquivoBinario = _arquivoBinario.inserir(arquivoBinario);

                // The id is read from the object that inserir returns.
                return arquivoBinario.id;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                return null;
            }
        }
    }
}
