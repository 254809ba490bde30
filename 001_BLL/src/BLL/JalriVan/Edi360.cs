/*
 * Imports the records of an Edi360 file as credit entries in the cash-flow provision table, all
 * inside one transaction. It first calls fluxo.deletar with the earliest and latest forecast dates
 * in the file and 99. Then, for each record, it finds the branch by CNPJ, optionally inserts a
 * cadastro and its vínculo for the customer, and inserts one FluxoProvisao with a new sequence. A
 * record whose branch is not found marks the result ProcessadoComErro and is skipped. The
 * transaction commits only if the status is still Processando at the end; otherwise the delete and
 * every insert are rolled back.
 */
using DAL;
using Logger;
using Model;
using Model.Enums;
using Model.EdiImportacao;
using System;
using System.IO;
using System.Linq;
using Util;

namespace BLL.JalriVan
{
    using Cadastro = Model.Cadastro;
    public class Edi360
    {
        /// <summary>
        /// Returns a RetornoProcessamentoArquivo that ends Processado when every record found its
        /// branch and nothing threw. Otherwise it ends ProcessadoComErro, with the messages
        /// gathered in erroImportacao.
        /// </summary>
        public RetornoProcessamentoArquivo importa(int grupoImp, int empresaImp, int filialImp, int unidadeImp, string cnpjCpfCodigo, int usuario, global::Model.EdiImportacao.Edi360 edi, FileInfo file)
        {
            RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo();
            retorno.situacaoArquivo = SituacaoArquivo.Processando;
            // All four repositories share trx, so the delete and every insert are committed or
            // rolled back together. The using block disposes the transaction after either outcome.
            using (ITransacao trx = new Transacao().begin())
            {
                DAL.Repositorio.Filial filialRepositorio = new DAL.Repositorio.Filial(trx);
                DAL.Repositorio.Cadastro cadastroRepositorio = new DAL.Repositorio.Cadastro(trx);
                DAL.Repositorio.CadastroVinculo cadastroVinculoRepositorio = new DAL.Repositorio.CadastroVinculo(trx);
                DAL.Repositorio.FluxoProvisao fluxo = new DAL.Repositorio.FluxoProvisao(trx);

                try
                {
                    // aqui faço o delete por causa do ecommerce eu passo o caqueedi via api e zero o saldo ai eu tenho que desfazer isso
                    DateTime dtMenor = edi.Edi360Registro1.Min(x => x.DTPREVISAORECEBIMENTO);
                    DateTime dtMaior = edi.Edi360Registro1.Max(x => x.DTPREVISAORECEBIMENTO);

                    // The range is taken over the whole file before any insert. For example,
                    // records forecast for day 3 and day 10 give a single deletar covering day 3
                    // through day 10.
                    fluxo.deletar(dtMenor, dtMaior, 99);


                    foreach (Edi360Registro1 reg0 in edi.Edi360Registro1)
                    {
                        // The branch is matched by exact CNPJ string. If several rows match, the
                        // first one returned is used.
                        Model.Filial filialObj = filialRepositorio.getWhere(x => x.cnpj == reg0.CNPJFILIAL).FirstOrDefault();

                        if (filialObj == null)
                        {
                            retorno.situacaoArquivo = SituacaoArquivo.ProcessadoComErro;
                            // Messages accumulate one line per record, and the loop goes on, so
                            // every missing branch in the file is reported in one pass.
                            retorno.erroImportacao += "CNPJ " + reg0.CNPJFILIAL + "Não foi encontrada a filial" + Environment.NewLine;
                            continue;
                        }

                        Cadastro cadastro = new Cadastro();
                        Logger.Logger.debug(this.ToString(), "Casdastro", null);

                        FluxoProvisao obj = new FluxoProvisao();
                        // Grupo, empresa and filial of the provision come from the branch found
                        // for this record.
                        obj.grupo = filialObj.grupo;
                        obj.empresa = filialObj.empresa_id;
                        obj.filial = filialObj.codigo;




                        // The customer is registered only when a document number is present.
                        // Without one, the provision is inserted with no cnpjCpfCodigo.
                        if (!string.IsNullOrEmpty(reg0.CNPJCPFCLIENTE))
                        {

                            cadastro.codigo = reg0.CNPJCPFCLIENTE;
                            cadastro.dtinc = DateTime.Now;
                            cadastro.razaoSocial = reg0.RAZAOSOCIAL;
                            cadastro.nomeFantasia = reg0.RAZAOSOCIAL;
                            cadastro.inscricaoEstadual = reg0.INSCRICAOESTADUAL;
                            cadastro.pais = "BRA";
                            cadastro.exibirBrowseCadastro = 1;
                            cadastro.uf = reg0.UF;
                            cadastro.cidade_id = reg0.CIDADE;
                            cadastro.bairro = reg0.BAIRRO;
                            cadastro.cep = reg0.CEP;
                            cadastro.endereco = reg0.ENDERECO;
                            cadastro.numero = reg0.NUMERO;
                            cadastro.complemento = reg0.COMPLEMENTO;
                            cadastro.fone = reg0.TELEFONE;
                            cadastro.celular = reg0.CELULAR;

                            // A 14-character document (CNPJ) gives tipo 1. Any other length, such
                            // as an 11-digit CPF, gives tipo 2.
                            cadastro.tipo = reg0.CNPJCPFCLIENTE?.Length == 14 ? 1 : 2;
                            cadastro.classificacaoIcms = 3;
                            cadastro.optanteSimples = 2;
                            cadastro.tipoContaBancaria = 1;
                            cadastro.sexo = 1;
                            cadastro.exportaAcima50Porcento = 1;
                            cadastro.classificacao = 1;

                            // This overrides the 3 set above in both branches: "isento" in any
                            // letter case gives 7, and anything else gives 8.
                            if (cadastro.inscricaoEstadual.ToUpper() == "ISENTO")
                                cadastro.classificacaoIcms = 7;
                            else
                                cadastro.classificacaoIcms = 8;

                            cadastroRepositorio.inserir(cadastro);

                            {
                                // Reads the row back by key so that the vínculo and the provision
                                // use the codigo as stored.
                                cadastro = cadastroRepositorio.get(cadastro.key());
                                CadastroVinculo cadastroVinculo = new CadastroVinculo();
                                cadastroVinculo.grupo = filialObj.grupo;
                                cadastroVinculo.empresa = filialObj.empresa_id;
                                cadastroVinculo.cnpjCpfCodigo_id = cadastro.codigo;
                                // TIPOCADASTRO is used both as the vínculo type here and as the
                                // provision's vinculo_id below.
                                cadastroVinculo.vinculo_id = reg0.TIPOCADASTRO;
                                cadastroVinculo.dtinc = DateTime.Now;
                                cadastroVinculo.funcionario = 2;
                                cadastroVinculo.trabalhaOficina = 2;
                                cadastroVinculo.incluidoManualmente = 2;
                                cadastroVinculoRepositorio.inserir(cadastroVinculo);
                            }

                            obj.cnpjCpfCodigo = cadastro.codigo;
                        }

                        // A sequence is taken per grupo/empresa for each record, on the same
                        // transaction as the inserts.
                        obj.sequencia = fluxo.sequence(obj.grupo, obj.empresa);
                        obj.unidade_id = reg0.UNIDADE;
                        obj.fluxoGrupo_id = reg0.GRUPOFLUXO;
                        obj.fluxoSubGrupo_id = reg0.SUBGRUPOFLUXO;
                        obj.reduzido_id = reg0.REDUZIDO;
                        // dt, dtInicial and dtFinal all take the forecast date, so each provision
                        // covers a single day.
                        obj.dt = reg0.DTPREVISAORECEBIMENTO;
                        obj.dtInicial = reg0.DTPREVISAORECEBIMENTO;
                        obj.dtFinal = reg0.DTPREVISAORECEBIMENTO;
                        obj.dtinc = DateTime.Now;
                        obj.descricao = reg0.DESCRICAO.ToUpper();
                        // Only the credit side is filled; the debit is fixed at zero.
                        obj.valorCredito = reg0.VALORCREDITO;
                        obj.valorDebito = 0;
                        obj.vinculo_id = reg0.TIPOCADASTRO;
                        obj.ativoInativo = 1;
                        obj.situacao = 1;

                        fluxo.inserir(obj);


                    }

                    // A single missing branch anywhere in the file sends every record, and the
                    // earlier delete, to rollback.
                    if (retorno.situacaoArquivo == SituacaoArquivo.Processando)
                    {
                        retorno.situacaoArquivo = SituacaoArquivo.Processado;
                        trx.commit();
                    }
                    else
                        trx.rollback();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Appends to any missing-branch lines already gathered, so both kinds of
                    // message can appear together.
                    retorno.erroImportacao += ExcesaoTrataMensagem.trataException(ex);
                    retorno.situacaoArquivo = SituacaoArquivo.ProcessadoComErro;
                    trx.rollback();

                }
            }
            return retorno;
        }
    }
}
