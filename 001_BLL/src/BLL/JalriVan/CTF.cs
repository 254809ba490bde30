/*
 * Imports a list of parsed simplified pre-invoices (toll or internal freight documents) for one
 * group/company/branch/unit, and later hands the pending ones to the database for processing.
 * importa runs every record through duplicate checks and registry lookups: supplier, document-type
 * parameters, unit and company parameters, vehicle, driver and cost centre. It writes a header
 * row, one item row and any error rows for each record, all on one shared transaction, and tags
 * them with a per-run identifier. Records with lookup errors are still saved, with status Erro and
 * the messages kept. processa picks up records that are Aguardando and whose import flag is
 * Finalizado, and runs the database routine on each one.
 */
using Logger;
using Model;
using Model.Base;
using Model.EdiImportacao;
using Model.Enums;
using Model.Enums.EdiImportacao;
using Model.FuncaoSchema.Saida;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Util;

namespace BLL.JalriVan
{
    using Veiculo = Model.Veiculo;
    /// <summary>
    /// Has no fields, so each call to importa or processa builds its own repositories and state.
    /// </summary>
    public class CTF
    {
        /// <summary>
        /// Returns a RetornoProcessamentoArquivo whose documento list holds every input record,
        /// either the freshly inserted one or the stored copy of an earlier import. situacaoArquivo
        /// ends as FinalizadoComSucesso, ContemErros or Erro. Any exception aborts the whole run
        /// and deletes what this run inserted. Input records are changed in place.
        /// </summary>
        public RetornoProcessamentoArquivo importa(int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int usuario, TipoImportacao? tipoimportacao, FileInfo file, List<PreNotaFiscalSimples> listaPreNotaFiscalSimples)
        {
            // Fallback quantity used when a record has no positive fuel quantity (see 329 and
            // 347).
            int teste = 1;
            Logger.Logger.debug(ToString(), "Inicio Importação", null);
            RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo();

            // One transaction object is shared by every repository below, so all reads and writes
            // of this run go through it.
            DAL.ITransacao trx = new DAL.Transacao(false);

            Logger.Logger.debug(ToString(), "Inicio Importação " + trx.ToString(), null);
            DAL.Repositorio.PreNotaFiscalSimples repPre = new DAL.Repositorio.PreNotaFiscalSimples(trx);
            DAL.Repositorio.PreNotaFiscalSimplesItem repPreItem = new DAL.Repositorio.PreNotaFiscalSimplesItem(trx);
            DAL.Repositorio.PreNotaFiscalSimplesErro repPreErro = new DAL.Repositorio.PreNotaFiscalSimplesErro(trx);
            DAL.Repositorio.TipoVeiculoCentroCusto repTipoVeiculoCentroCusto = new DAL.Repositorio.TipoVeiculoCentroCusto(trx);
            DAL.Repositorio.Manifesto repManifesto = new DAL.Repositorio.Manifesto(trx);

            DAL.Repositorio.Veiculo repVeiculo = new DAL.Repositorio.Veiculo(trx);
            DAL.Repositorio.VeiculoMotorista repVeiculoMotorista = new DAL.Repositorio.VeiculoMotorista(trx);
            DAL.Repositorio.ProdutoCliforFornecedor repProdutoCliForFornecedor = new DAL.Repositorio.ProdutoCliforFornecedor(trx);
            DAL.Repositorio.NotaFiscalEntrada repNotaFiscalEntrada = new DAL.Repositorio.NotaFiscalEntrada(trx);
            DAL.Repositorio.EmpresaConfiguracao repEmpresaConfiguracao = new DAL.Repositorio.EmpresaConfiguracao(trx);
            DAL.Repositorio.UnidadeParametro repUnidadeParametro = new DAL.Repositorio.UnidadeParametro(trx);
            DAL.Repositorio.EmpresaParametro repEmpresaParametro = new DAL.Repositorio.EmpresaParametro(trx);
            DAL.Repositorio.Cadastro repCadastro = new DAL.Repositorio.Cadastro(trx);
            DAL.Repositorio.CadastroVinculoParametroTipoDocumento repCadastroVinculoParametroTipoDocumento = new DAL.Repositorio.CadastroVinculoParametroTipoDocumento(trx);
            DAL.Repositorio.Produto repProduto = new DAL.Repositorio.Produto(trx);
            DAL.Repositorio.ProdutoAgrupamento repProdutoAgrupamento = new DAL.Repositorio.ProdutoAgrupamento(trx);

            DAL.Repositorio.Trajeto repTrajeto = new DAL.Repositorio.Trajeto(trx);

            Status docStatus = Status.Aguardando;

            // A fresh GUID marks every record inserted in this run. finalizaImportacao at the end
            // and deleta in the catch both target records by this value.
            string identificadorImportacao = Guid.NewGuid().ToString();

            try
            {
                // The trailing 30 is passed to both parameter lookups as is. A null result from
                // either is reported as an error on every record instead of aborting.
                Model.UnidadeParametro unidadeParametro = repUnidadeParametro.get(grupo, empresa, filial, unidade, 30);
                EmpresaParametro empresaParametro = repEmpresaParametro.get(grupo, empresa, 30);
                // If there is no configuration row for the group/company, FirstOrDefault on an int
                // yields 0.
                int checarDuplicidadeNotaFiscal = repEmpresaConfiguracao.getWhere(x => x.grupo == grupo && x.empresa_id == empresa).Select(x => x.checarDuplicidadeNotaFiscalEntrada).FirstOrDefault();

                // These three hold the last lookup result across iterations and are reused while
                // consecutive records share the same supplier or plate.
                Veiculo veiculo = null;
                Model.Cadastro cadFornecedor = null;
                CadastroVinculoParametroTipoDocumento cadastroVinculoParametroTipoDocumento = null;
                int i = 0;
                // Sorting by supplier and then plate puts records with equal keys next to each
                // other, so the cached lookups above are hit more often. ToList fixes the order
                // before records are changed in the loop.
                foreach (PreNotaFiscalSimples notafiscal in listaPreNotaFiscalSimples.OrderBy(x => x.fornecedor).ThenBy(x => x.veiculo).ToList())
                {
                    i++;
                    // For toll imports from a carrier, a record with no supplier takes the
                    // cnpjCpfCodigo passed in. This happens before the duplicate check, so the
                    // check uses that value too.
                    notafiscal.fornecedor = (notafiscal.fornecedor == null && tipoimportacao == Model.Enums.EdiImportacao.TipoImportacao.PEDAGIO_TRANSPORTADORA) ? cnpjCpfCodigo : notafiscal.fornecedor;

                    // A null result means no earlier import matches supplier, number, emission
                    // date and plate, so the record is imported. A record with no DtEmissao throws
                    // on .Value, which aborts the whole run through the outer catch.
                    if (repPre.verificaNotaImportada(notafiscal.fornecedor, notafiscal.NumeroSequencia, notafiscal.DtEmissao.Value, notafiscal.veiculo) == null)
                    {
                        // The new id comes from the repository's sequence. Error rows created
                        // below are tied to it before the header is inserted.
                        int idNotaFiscal = repPre.sequence();
                        // Reset per record, because docStatus is declared outside the loop and an
                        // earlier record may have left it at Erro.
                        docStatus = Status.Aguardando;
                        PreNotaFiscalSimplesItem notaFiscalItem = new PreNotaFiscalSimplesItem();
                        List<PreNotaFiscalSimplesErro> preNotaFiscalSimplesErro = new List<PreNotaFiscalSimplesErro>();

                        TipoVeiculoCentroCusto tipolocado = null;
                        Produto produtoFrete = null;

                        notafiscal.Grupo = grupo;
                        notafiscal.Empresa = empresa;
                        notafiscal.Filial = filial;
                        notafiscal.Unidade = unidade;
                        notafiscal.id = idNotaFiscal;
                        // Formatting to text and parsing back drops the fractional seconds. For
                        // example, 14:03:27.456 becomes 14:03:27.
                        notafiscal.dtinc = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        notafiscal.TipoDocumento = TipoDeDocumento.EdiCteFretePedagio;
                        notafiscal.codigoUsuario = usuario;
                        notafiscal.usuarioEmissor = usuario;
                        notafiscal.semaforo = 0;
                        notafiscal.identificadorImportacao = identificadorImportacao;
                        notafiscal.fornecedor = notafiscal.fornecedor?.Trim();
                        notafiscal.executandoImportacao = 1;
                        notafiscal.CnpjCpfCodigoEmissor = notafiscal.fornecedor;

                        // Reloads the supplier only when the cache is empty or holds a different
                        // code. A failed lookup leaves the cache null, so the next record queries
                        // again.
                        if (cadFornecedor == null || cadFornecedor?.codigo != notafiscal.fornecedor)
                        {
                            cadFornecedor = repCadastro.get(notafiscal.fornecedor);
                            if (cadFornecedor == null)
                            {
                                Logger.Logger.debug(ToString(), "Fornecedor: " + notafiscal.fornecedor + " não cadastrado ", null);
                                preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Fornecedor: " + notafiscal.fornecedor + " não cadastrado ", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                docStatus = Status.Erro;
                                notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Fornecedor: " + notafiscal.fornecedor + " não cadastrado;";
                                retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                            }
                        }

                        // The null-conditional yields null when nothing is cached. A record whose
                        // supplier is also null therefore skips the lookup and keeps the null
                        // cache without adding an error here.
                        if (cadastroVinculoParametroTipoDocumento?.cnpjCpfCodigo != notafiscal.fornecedor)
                        {
                            cadastroVinculoParametroTipoDocumento = repCadastroVinculoParametroTipoDocumento.get(grupo, empresa, notafiscal.fornecedor, (int)ClienteOuFornecedor.Fornecedor, (int)TipoDeDocumento.EdiCteFretePedagio);
                            if (cadastroVinculoParametroTipoDocumento == null)
                            {
                                Logger.Logger.debug(ToString(), "Parametros por tipo de documento não definidos para o CNPJ: " + notafiscal.fornecedor, null);
                                preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Parametros por tipo de documento não definidos para o CNPJ: " + notafiscal.fornecedor, idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                docStatus = Status.Erro;
                                notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Parametros por tipo de documento não definidos para o CNPJ: " + notafiscal.fornecedor + ";";
                                retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                            }
                        }

                        // Stays true when the duplicity setting is neither Personalizado nor
                        // SemEmissao, so no check runs.
                        bool valida = true;
                        if (checarDuplicidadeNotaFiscal == (int)ParametroDuplicidadeNotaFiscal.Personalizado)
                        {
                            valida = repNotaFiscalEntrada.checarDuplicidadeNotaSimples(notafiscal.Grupo.Value, notafiscal.Empresa.Value, notafiscal.fornecedor, notafiscal.NumeroSequencia.Value, notafiscal.DtEmissao);
                        }
                        else if (checarDuplicidadeNotaFiscal == (int)ParametroDuplicidadeNotaFiscal.SemEmissao)
                        {
                            valida = repNotaFiscalEntrada.checarDuplicidadeNotaSimples(notafiscal.Grupo.Value, notafiscal.Empresa.Value, notafiscal.fornecedor, notafiscal.NumeroSequencia.Value);
                        }

                        // A false result is treated as the number already existing as a regular
                        // entry invoice. The record is still saved, marked Erro.
                        if (valida == false)
                        {
                            Logger.Logger.debug(ToString(), "Nota fiscal de entrada simplificada do Fornecedor: " + notafiscal.fornecedor + " e Número: " + notafiscal.NumeroSequencia + " já cadastrada em nota fiscal de entrada normal.", null);
                            preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Nota fiscal de entrada simplificada do Fornecedor: " + notafiscal.fornecedor + " e Número: " + notafiscal.NumeroSequencia + " já cadastrada em nota fiscal de entrada normal.", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                            docStatus = Status.Erro;
                            notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Nota fiscal de entrada simplificada do Fornecedor: " + notafiscal.fornecedor + " e Número: " + notafiscal.NumeroSequencia + " já cadastrada em nota fiscal de entrada normal;";
                            retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                        }

                        // The unit parameter supplies the payment condition and the sequence
                        // differentiator. If either the parameter row or the differentiator is
                        // missing, the record gets an error.
                        if (unidadeParametro != null)
                        {
                            notafiscal.condicaoPagamento = unidadeParametro.condicaoPagamento_id;
                            if (unidadeParametro.diferenciadorNumeroPadrao != null)
                            {
                                notafiscal.DiferenciadorNumeroSequencia = unidadeParametro.diferenciadorNumeroPadrao.Value;
                            }
                            else
                            {
                                Logger.Logger.debug(ToString(), "Parametros da unidade \"Diferenciado Numero Padrão\" não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade, null);
                                preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro(("Parametros da unidade \"Diferenciado Numero Padrão\" não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade).ToString(), idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                docStatus = Status.Erro;
                                notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Parametros da unidade \"Diferenciado Numero Padrão\" não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade + ";";
                                retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                            }
                        }
                        else
                        {
                            Logger.Logger.debug(ToString(), "Parametros da unidade não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade, null);
                            preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro(("Parametros da unidade não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade).ToString(), idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                            docStatus = Status.Erro;
                            notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Parametros da unidade não definido para a GEFU: " + grupo + "/" + empresa + "/" + filial + "/" + unidade + ";";
                            retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                        }

                        // Same caching as the supplier: the vehicle is re-read only when the plate
                        // changes or the last lookup found nothing.
                        if (veiculo == null || veiculo?.placa != notafiscal.veiculo)
                        {
                            veiculo = repVeiculo.get(notafiscal.veiculo);
                        }
                        // Checks the plate from the file before the lookup result, so a missing
                        // plate and an unknown plate get different messages.
                        if (notafiscal.veiculo == null)
                        {
                            Logger.Logger.debug(ToString(), "Veiculo não localizado no arquivo", null);
                            preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Veiculo não localizado no arquivo", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                            docStatus = Status.Erro;
                            notafiscal.ErroImportacao += "Veiculo não localizado no arquivo;";
                            retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                        }
                        else if (veiculo == null)
                        {
                            Logger.Logger.debug(ToString(), "Veiculo não cadastrado no sistema", null);
                            preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Veiculo não cadastrado no sistema", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                            docStatus = Status.Erro;
                            notafiscal.ErroImportacao += "Veiculo não cadastrado no sistema;";
                            retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                        }
                        else
                        {
                            // The cost-centre mapping is matched on vehicle type plus the leased
                            // company, branch and unit. It stays null when no row matches, and
                            // also on the error branches above.
                            tipolocado = repTipoVeiculoCentroCusto.getWhere(x => x.tipoVeiculo_id == veiculo.tipoveiculo && x.empresalocado == veiculo.empresalocado && x.filialLocado == veiculo.filiallocado && x.unidadeLocado_id == veiculo.unidadelocado).FirstOrDefault();
                            string motorista = "";
                            // buscarMotorista 1 reads the vehicle/driver link and 2 reads the
                            // manifest for the emission date. Any other value, or no company
                            // parameter, leaves the driver as an empty string.
                            if (empresaParametro != null)
                            {
                                if (empresaParametro.buscarMotorista == 1)
                                {
                                    motorista = repVeiculoMotorista.buscaMotorista(grupo, empresa, notafiscal.veiculo);
                                }
                                else if (empresaParametro.buscarMotorista == 2)
                                {
                                    motorista = repManifesto.buscarMotorista(grupo, empresa, notafiscal.veiculo, notafiscal.DtEmissao.Value);
                                }
                            }
                            // These vehicle fields are copied only when the vehicle was found.
                            // Otherwise the record keeps whatever it came with.
                            notafiscal.motorista = motorista;
                            notafiscal.tipoFrota = veiculo.tipofrota;
                            notafiscal.empresalocado = veiculo.empresalocado;
                            notafiscal.filialLocado = veiculo.filiallocado;
                            notafiscal.unidadeLocado = veiculo.unidadelocado;
                            notafiscal.cnpjCpfCodigoVeiculo = veiculo.proprietario;
                            notafiscal.filialproprietaria = veiculo.filial;
                        }
                        int? centroCusto = null;
                        if (empresaParametro != null)
                        {
                            // The company setting picks the cost-centre source: the vehicle's own
                            // centre, the vehicle type mapping, the route of the vehicle's last
                            // trip, or otherwise the toll cost centre from the document-type link.
                            if (empresaParametro.utilizarCentroCustoEdiCtf == EmCarreteiro.RetornaCentroCustoCodigoCusto)
                            {
                                centroCusto = veiculo?.centrocusto;
                            }
                            else if (empresaParametro.utilizarCentroCustoEdiCtf == EmCarreteiro.RetornaCentroCustoTipoFrete)
                            {
                                centroCusto = tipolocado?.centroCusto_id;
                            }
                            else if (empresaParametro.utilizarCentroCustoEdiCtf == EmCarreteiro.RetornaCentroCustoTrajeto)
                            {
                                try
                                {
                                    // Finds the vehicle's last trip up to the emission date and
                                    // then loads that route. If the vehicle lookup failed, veiculo
                                    // is null and this line throws, which lands in the catch
                                    // below.
                                    ManifestoBuscaUltimoVeiculo ultimoVeiculo = repTrajeto.buscaUltimoVeiculo(grupo, empresa, filial, unidade, veiculo.placa, notafiscal.DtEmissao.Value);
                                    Trajeto trajeto = new Trajeto();
                                    trajeto.grupo_id = grupo;
                                    trajeto.empresa = empresa;
                                    trajeto.codigo = ultimoVeiculo.trajeto;
                                    Trajeto t = repTrajeto.buscar(trajeto);
                                    centroCusto = (t.centroCusto == null ? 0 : t.centroCusto);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Logger.error(ToString(), ex);
                                    if (empresaParametro.utilizarCentroCustoEdiCtf == EmCarreteiro.RetornaCentroCustoCodigoCusto)
                                    {
                                        centroCusto = veiculo?.centrocusto;
                                    }
                                    else if (empresaParametro.utilizarCentroCustoEdiCtf == EmCarreteiro.RetornaCentroCustoTipoFrete)
                                    {
                                        centroCusto = tipolocado?.centroCusto_id;
                                    }
                                    else
                                    {
                                        centroCusto = cadastroVinculoParametroTipoDocumento?.centroCustoImportacaoPedagio;
                                    }
                                }
                            }
                            else
                            {
                                centroCusto = cadastroVinculoParametroTipoDocumento?.centroCustoImportacaoPedagio;
                            }
                        }
                        else
                        {
                            Logger.Logger.debug(ToString(), "Parametros da empresa não informados para o GE: " + grupo + "/" + empresa, null);
                            preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Parametros da empresa não informados para o GE: " + grupo + "/" + empresa, idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                            docStatus = Status.Erro;
                            notafiscal.ErroImportacao = notafiscal.ErroImportacao + "Parametros da empresa não informados para o GE: " + grupo + "/" + empresa + "; ";
                            retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                        }

                        // Only these two import types set tipo and the item product here. Any
                        // other type leaves both as they came from the input.
                        if (tipoimportacao == TipoImportacao.PEDAGIO_TRANSPORTADORA)
                        {
                            notafiscal.tipo = TipoNotaFiscalSimples.ServicoDePedagio;
                            if (cadastroVinculoParametroTipoDocumento != null)
                            {
                                notaFiscalItem.produto = cadastroVinculoParametroTipoDocumento.produtoPadraoImportacaoPedagio;
                                notaFiscalItem.grupoProduto = cadastroVinculoParametroTipoDocumento.grupoProdutoPadraoImportacaoPedagio;
                                notaFiscalItem.subGrupoProduto = cadastroVinculoParametroTipoDocumento.subGrupoProdutoPadraoImportacaoPedagio;
                                notaFiscalItem.basePara = cadastroVinculoParametroTipoDocumento.baseParaImportacaoPedagio;
                                notaFiscalItem.reduzido = cadastroVinculoParametroTipoDocumento.reduzidoImportacaoPedagio;

                                if (!String.IsNullOrEmpty(cadastroVinculoParametroTipoDocumento.produtoPadraoImportacaoPedagio))
                                {
                                    produtoFrete = repProduto.get(grupo, empresa, cadastroVinculoParametroTipoDocumento.produtoPadraoImportacaoPedagio);
                                    // If the configured product code is not found, the fuel type
                                    // becomes 0.
                                    notaFiscalItem.tipoCombustivel = (produtoFrete != null) ? produtoFrete.tipoCombustivel : 0;
                                }
                                else
                                {
                                    Logger.Logger.debug(ToString(), "Produto padrão da importação de pedágio não informado", null);
                                    preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Produto padrão da importação de pedágio não informado", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                    docStatus = Status.Erro;
                                    notafiscal.ErroImportacao += "Produto padrão da importação de pedágio não informado;";
                                    retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                                }
                            }
                        }
                        else if (tipoimportacao == TipoImportacao.CTE_INTERNO)
                        {
                            notafiscal.tipo = TipoNotaFiscalSimples.Frete;

                            // Reported as an error, but the product lookup below still runs with
                            // the null supplier.
                            if (notafiscal.fornecedor == null)
                            {
                                Logger.Logger.debug(ToString(), "Fornecedor não localizado no arquivo ", null);
                                preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Fornecedor não localizado no arquivo ", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                docStatus = Status.Erro;
                                notafiscal.ErroImportacao += "Fornecedor não localizado no arquivo;";
                                retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                            }

                            // Maps the record's fuel type and supplier to an internal product
                            // code. A null result is reported as a missing default product.
                            notaFiscalItem.produto = repProdutoCliForFornecedor.buscaProdutoPorProdutoOrigem(grupo, empresa, notafiscal.tipoCombustivel, notafiscal.fornecedor);
                            if (notaFiscalItem.produto != null)
                            {
                                ProdutoAgrupamento produtoAgrupamento = repProdutoAgrupamento.buscaDadosProduto(grupo, empresa, notaFiscalItem.produto);
                                if (produtoAgrupamento != null)
                                {
                                    notaFiscalItem.grupoProduto = produtoAgrupamento.grupoProduto_id;
                                    notaFiscalItem.subGrupoProduto = produtoAgrupamento.subGrupo_id;
                                    notaFiscalItem.reduzido = produtoAgrupamento.reduzido_id;
                                    // The computed centre wins. The product grouping's centre is
                                    // used only when no centre was computed above.
                                    notaFiscalItem.centroCusto = (centroCusto == null) ? produtoAgrupamento.centroCusto_id : centroCusto;
                                    notaFiscalItem.basePara = produtoAgrupamento.basePara;
                                }
                            }
                            else
                            {
                                Logger.Logger.debug(ToString(), "Produto padrão da importação não informado", null);
                                preNotaFiscalSimplesErro.Add(new PreNotaFiscalSimplesErro("Produto padrão da importação não informado", idNotaFiscal, (int)EntidadeErro.PRENOTASIMPLES, (int)TipoErro.ERRO));
                                docStatus = Status.Erro;
                                notafiscal.ErroImportacao += "Produto padrão da importação não informado;";
                                retorno.situacaoArquivo = SituacaoArquivo.ContemErros;
                            }
                        }

                        /* insere PreNotaFiscalSimples */
                        Logger.Logger.debug(ToString(), "Grava Dados Da Pre Nota Fiscal", null);
                        // Keeps only the date part of the current time.
                        notafiscal.dtEntrada = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                        // The amount to pay equals the document total, with no discount and
                        // currency fixed to REAL.
                        notafiscal.valorApagar = notafiscal.valorTotal;
                        notafiscal.moedaUtilizada = (int)TipoMoeda.REAL;
                        notafiscal.valorDesconto = 0;
                        notafiscal.status = docStatus;
                        // A quantity that is not greater than zero becomes teste, that is 1. For
                        // example, a toll of 12.50 with quantity 0 is saved with quantity 1.
                        notafiscal.quantidadeTotalCombustivel = (notafiscal.quantidadeTotalCombustivel > 0) ? notafiscal.quantidadeTotalCombustivel : teste;
                        // The first payment form from the document-type link overrides the file
                        // value when the link exists.
                        notafiscal.formaPagamento = (cadastroVinculoParametroTipoDocumento != null) ? cadastroVinculoParametroTipoDocumento.formaPagamento1 : notafiscal.formaPagamento;

                        Logger.Logger.debug(ToString(), "Grava Dados Da Pre Nota Fiscal no banco de dados", null);
                        // The header is inserted even when docStatus is Erro, so faulty records
                        // stay visible with their ErroImportacao text.
                        repPre.insert(notafiscal);

                        /* insere PreNotaFiscalSimplesItem */
                        Logger.Logger.debug(ToString(), "Grava Dados Da Pre Nota Fiscal Item", null);
                        notaFiscalItem.grupo = notafiscal.Grupo.Value;
                        notaFiscalItem.empresa = notafiscal.Empresa.Value;
                        notaFiscalItem.filial = notafiscal.Filial.Value;
                        notaFiscalItem.unidade = notafiscal.Unidade.Value;
                        // The differentiator may be unset if the unit parameter lacked it. In that
                        // case GetValueOrDefault gives 0.
                        notaFiscalItem.diferenciadorSequencia = notafiscal.DiferenciadorNumeroSequencia.GetValueOrDefault();
                        // Each imported document gets exactly one item, numbered 1.
                        notaFiscalItem.sequenciaItem = 1;
                        notaFiscalItem.dtinc = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        notaFiscalItem.idNota_id = notafiscal.id;
                        // Keeps the centre set in the CTE_INTERNO branch, if any, and otherwise
                        // uses the computed centre, which may be null.
                        notaFiscalItem.centroCusto = notaFiscalItem.centroCusto ?? centroCusto;
                        notaFiscalItem.complementoDescricaoProduto = notafiscal.complementoDescricaoProduto;
                        notaFiscalItem.quantidade = (notafiscal.quantidadeTotalCombustivel > 0) ? notafiscal.quantidadeTotalCombustivel : teste;
                        notaFiscalItem.valorUnitario = (notafiscal.valorUnitario == 0) ? notafiscal.valorTotal : notafiscal.valorUnitario;
                        notaFiscalItem.valorTotal = notafiscal.valorTotal;
                        notaFiscalItem.valorDesconto = 0;

                        Logger.Logger.debug(ToString(), "Grava Dados Da Pre Nota Fiscal Item no banco de dados", null);
                        repPreItem.insert(notaFiscalItem);

                        // These are set after both inserts have run, and are used for the document
                        // returned to the caller.
                        notafiscal.Situacao = SituacaoDocumento.Cadastrado;
                        notafiscal.dTProcessado = DateTime.Now;
                        retorno.documento.Add(notafiscal);

                        /* insere PreNotaFiscalSimplesErro */
                        repPreErro.inserir(preNotaFiscalSimplesErro);

                    }
                    else
                    {
                        PreNotaFiscalSimples notasJaImportadas = repPre.verificaNotaImportada(notafiscal.fornecedor, notafiscal.NumeroSequencia, notafiscal.DtEmissao.Value, notafiscal.veiculo);
                        // The stored record is marked NaoImportado with Cancelado set to 2 and an
                        // "already imported" message, so the caller can tell it apart from new
                        // imports. Nothing is written to the database on this branch.
                        notasJaImportadas.Situacao = SituacaoDocumento.NaoImportado;
                        Logger.Logger.debug(ToString(), "Nota número: " + notasJaImportadas.NumeroSequencia + " Fornecedor: " + cnpjCpfCodigo + " Placa :" + notasJaImportadas.veiculo + " Data de emissão" + notasJaImportadas.DtEmissao + " já importada", null);
                        notasJaImportadas.ErroImportacao = notasJaImportadas.ErroImportacao + "Nota número: " + notasJaImportadas.NumeroSequencia + " Fornecedor: " + cnpjCpfCodigo + " Placa :" + notasJaImportadas.veiculo + " Data de emissão" + notasJaImportadas.DtEmissao + " já importada";
                        notasJaImportadas.Cancelado = 2;
                        notasJaImportadas.CnpjCpfCodigoEmissor = notasJaImportadas.fornecedor;
                        retorno.documento.Add(notasJaImportadas);
                    }
                }
                // The file counts as a success only if no record moved the status to ContemErros.
                if (retorno.situacaoArquivo == SituacaoArquivo.Processando)
                {
                    retorno.situacaoArquivo = SituacaoArquivo.FinalizadoComSucesso;
                }
                // Closes the run for every record carrying this run's identifier. It runs only
                // after the loop completes without an exception.
                repPre.finalizaImportacao(DateTime.Now, identificadorImportacao);
            }
            catch (Exception e)
            {
                // Removes everything this run inserted, found by its identifier. The error text is
                // turned into the caller's message by ExcesaoTrataMensagem.
                repPre.deleta(identificadorImportacao);
                Logger.Logger.error(ToString(), e);
                retorno.situacaoArquivo = SituacaoArquivo.Erro;
                retorno.erroImportacao = ExcesaoTrataMensagem.trataException(e);
            }

            return retorno;
        }

        /* Executa a importação */
        public void processa()
        {
            // Reads the candidates with a repository built without a transaction argument, unlike
            // importa.
            DAL.Repositorio.PreNotaFiscalSimples repPreNotaFiscalSimples = new DAL.Repositorio.PreNotaFiscalSimples();
            // Selects records still Aguardando whose import flag equals Finalizado, oldest dtinc
            // first. Records saved with status Erro are never picked up here.
            foreach (PreNotaFiscalSimples preNotaFiscalSimples in repPreNotaFiscalSimples.getWhere(x => x.status == Status.Aguardando && x.executandoImportacao == (int)ExecutandoImportacao.Finalizado).OrderBy(x => x.dtinc).ToList())
            {
                try
                {
                    // Each record uses a new repository instance. A failure is logged and the loop
                    // moves on to the next record, so one bad record does not stop the rest.
                    new DAL.Repositorio.PreNotaFiscalSimples().fncProcessaNotaSimples(preNotaFiscalSimples);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(ToString(), e);
                }
            }
        }
    }
}
