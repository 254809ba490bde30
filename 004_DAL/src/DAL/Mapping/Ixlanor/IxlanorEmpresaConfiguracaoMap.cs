/*
 * Maps the IxlanorEmpresaConfiguracao entity to ixlanor.empresa_configuracao, holding one row of
 * settings per empresa_id value. Most columns are settings named after the feature they govern;
 * the map only gives each its column name and, for some, a required flag or a maximum length,
 * which EF checks during validation before anything is saved.
 */
using DAL.Mapping.Base;
using Model.Ixlanor;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Ixlanor
{
    public class IxlanorEmpresaConfiguracaoMap : EntityTypeConfiguration<IxlanorEmpresaConfiguracao>, IMapping
    {
        public IxlanorEmpresaConfiguracaoMap()
        {
            // Unlike the other maps, the key is not generated: empresa_id is stored in column id
            // with DatabaseGeneratedOption.None, so the caller must set it before inserting, and
            // adding a second row with the same value fails on the primary key.
            HasKey(t => t.empresa_id)
                .Property(t => t.empresa_id)
                .HasColumnName("id")
                .IsRequired()
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            ToTable("empresa_configuracao", "ixlanor");

            // grupo and empresa are required alongside the key.
            Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            // From permitircentrocustoativopassivo to obrigatoriolocalizacaoemissaodocumentos the
            // columns are required, except urlrelatorio, which may be null.
            Property(t => t.permitirCentroCustoAtivopassivo).HasColumnName("permitircentrocustoativopassivo").IsRequired();
            Property(t => t.urlRelatorio).HasColumnName("urlrelatorio");
            Property(t => t.incluIrParadaTrajetoAutomaticamente).HasColumnName("incluirparadatrajetoautomaticamente").IsRequired();
            Property(t => t.replicarProdutoentreEmpresas).HasColumnName("replicarprodutoentreempresas").IsRequired();
            Property(t => t.obrigatorioLocalizacaoEmissaoDocumentos).HasColumnName("obrigatoriolocalizacaoemissaodocumentos").IsRequired();
            // The tyre transfer, document, freight, fleet and file type settings that follow are
            // optional.
            Property(t => t.permitirTransferenciaPneuEmpresa).HasColumnName("permitirtransferenciapneuempresa");
            Property(t => t.tiposuCateamentoPneuTransferencia).HasColumnName("tiposucateamentopneutransferencia");
            Property(t => t.ratearDocumentos).HasColumnName("rateardocumentos");
            Property(t => t.buscarDescricaoTipoCalculoFrete).HasColumnName("buscardescricaotipocalculofrete");
            Property(t => t.utilizarLancamentoTipoFrota).HasColumnName("utilizarlancamentotipofrota");
            Property(t => t.tipoArquivoDigitalCliente).HasColumnName("tipoarquivodigitalcliente");
            // The general buscarUltimoMarcadorVeiculo and buscaMarcadorAbastecimento columns are
            // required, while the per-document variants mapped below them are optional.
            Property(t => t.buscarUltimoMarcadorVeiculo).HasColumnName("buscarultimomarcadorveiculo").IsRequired();
            Property(t => t.buscaMarcadorAbastecimento).HasColumnName("buscamarcadorabastecimento").IsRequired();
            // The email copy address and the PDF and XML sending options are optional.
            Property(t => t.emailEnvioCopia).HasColumnName("emailenviocopia");
            Property(t => t.enviarPdf).HasColumnName("enviarpdf");
            Property(t => t.enviarXml).HasColumnName("enviarxml");
            Property(t => t.enviarPdfXmlSeparado).HasColumnName("enviarpdfxmlseparado");
            Property(t => t.buscarUltimoMarcadorVeiculoNotaFiscalSimples).HasColumnName("buscarultimomarcadorveiculo_notafiscalsimples");
            Property(t => t.buscarUltimoMarcadorVeiculoNotaFiscalSimplesAbastecimentointe).HasColumnName("buscarultimomarcadorveiculo_notafiscalsimples_abastecimentointe");
            Property(t => t.buscarUltimoMarcadorVeiculoNotaFiscalEntrada).HasColumnName("buscarultimomarcadorveiculo_notafiscalentrada");
            Property(t => t.buscarUltimoMarcadorVeiculoOrdemServico).HasColumnName("buscarultimomarcadorveiculo_ordemservico");
            Property(t => t.buscarUltimoMarcadorVeiculoAcertoViagemProprio).HasColumnName("buscarultimomarcadorveiculo_acertoviagemproprio");
            Property(t => t.tipoAmbientereiNf).HasColumnName("tipoambientereinf");
            // This group is capped by HasMaxLength: 7 characters for anomesinicioreinf, 2 for
            // classificacaotributaria, and 1 each for exigeecdreinf, desoneracaocprbreinf,
            // acordoisencaomultareinf and ideefr, so a longer value fails EF validation.
            Property(t => t.aNomesInicioreiNf).HasColumnName("anomesinicioreinf").HasMaxLength(7);
            Property(t => t.classificacaoTributaria).HasColumnName("classificacaotributaria").HasMaxLength(2);
            Property(t => t.situacaopjreiNf).HasColumnName("situacaopjreinf");
            Property(t => t.exigeeCdreiNf).HasColumnName("exigeecdreinf").HasMaxLength(1);
            Property(t => t.desoneRacaocprbreiNf).HasColumnName("desoneracaocprbreinf").HasMaxLength(1);
            Property(t => t.aCordoisencaoMultareiNf).HasColumnName("acordoisencaomultareinf").HasMaxLength(1);
            Property(t => t.ideefr).HasColumnName("ideefr").HasMaxLength(1);
            // cnpjefr allows at most 14 characters.
            Property(t => t.cnpjefr).HasColumnName("cnpjefr").HasMaxLength(14);
            // filtroCnpjCpfParaEntrega, bloquearEngateCentroCustoDiferente,
            // obrigatorioInssMotoristas and modoContabilizacao are required, unlike
            // solicitarSenhaUsuarioPontoOrdemServico and calculoMediaConsumoRefrigeracao between
            // them.
            Property(t => t.filtroCnpjCpfParaEntrega).HasColumnName("filtrocnpjcpfparaentrega").IsRequired();
            Property(t => t.solicitarSenhaUsuarioPontoOrdemServico).HasColumnName("solicitarsenhausuariopontoordemservico");
            Property(t => t.bloquearEngateCentroCustoDiferente).HasColumnName("bloquearengatecentrocustodiferente").IsRequired();
            Property(t => t.obrigatorioInssMotoristas).HasColumnName("obrigatorioinssmotoristas").IsRequired();
            Property(t => t.modoContabilizacao).HasColumnName("modocontabilizacao").IsRequired();
            Property(t => t.calculoMediaConsumoRefrigeracao).HasColumnName("calculomediaconsumorefrigeracao");
            // chaveacessosim is limited to 40 characters, while the two URL columns after it have
            // no length set in this map.
            Property(t => t.chaveAcessoSim).HasColumnName("chaveacessosim").HasMaxLength(40);
            Property(t => t.urlSimConsultasNfe).HasColumnName("urlsimconsultasnfe");
            Property(t => t.urlSimConsultassIncrona).HasColumnName("urlsimconsultassincrona");
            // The proxy address, port, user and password columns are all optional, so a row may
            // leave every proxy setting null.
            Property(t => t.enderecoServidorProxy).HasColumnName("enderecoservidorproxy");
            Property(t => t.portaServidorProxy).HasColumnName("portaservidorproxy");
            Property(t => t.usuarioServidorProxy).HasColumnName("usuarioservidorproxy");
            Property(t => t.senhaServidorProxy).HasColumnName("senhaservidorproxy");
            // regraTaxaRestricaoTransito and
            // permitirengatarCavalosTerceirosAgregadosCarretasProprias are required,
            // numeroSerialCertificadoDigital is optional, and permiteAjustarMarcador is required.
            Property(t => t.regraTaxaRestricaoTransito).HasColumnName("regrataxarestricaotransito").IsRequired();
            Property(t => t.permitirengatarCavalosTerceirosAgregadosCarretasProprias).HasColumnName("permitirengatarcavalosterceirosagregadoscarretasproprias").IsRequired();
            Property(t => t.numeroSerialCertificadoDigital).HasColumnName("numeroserialcertificadodigital");
            Property(t => t.permiteAjustarMarcador).HasColumnName("permiteajustarmarcador").IsRequired();

            Property(t => t.tokenAcessoServico).HasColumnName("tokenacessoservico");
            // This property is stored under a column whose name does not follow the property name,
            // so SQL written against the table must use the column name given here.
            Property(t => t.tokenAcessoEvriDex).HasColumnName("tokenacessoupdocs");
        }
    }
}
