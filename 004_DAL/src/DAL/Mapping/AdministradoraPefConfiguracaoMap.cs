/*
 * Maps the administradora configuration entity onto table public.administradorapef_configuracao
 * for Entity Framework 6, with one row per combination of codigo, grupo and empresa. The
 * constructor sets the composite key, maps each property to its lowercase column, and sets length
 * limits and required flags. It then wires four required relationships. All four reuse codigo_id
 * as their foreign key or as part of it, so a row's favorecido types and its codigo parent must
 * share the same code. The mapping takes effect only once Entity Framework registers it when it
 * builds the model.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class AdministradoraPefConfiguracaoMap : EntityTypeConfiguration<AdministradoraPefConfiguracao>, IMapping
    {
        public AdministradoraPefConfiguracaoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.codigo_id, t.grupo, t.empresa });

            // Table & Column Mappings
            this.ToTable("administradorapef_configuracao", "public");
            // The scalar codigo_id is stored in column "codigo", because the name codigo belongs
            // to the navigation property configured below. DatabaseGeneratedOption.None means the
            // application must supply this key part before insert.
            this.Property(t => t.codigo_id).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.numeroSerialCertificadoDigital).HasColumnName("numeroserialcertificadodigital");
            this.Property(t => t.quantidadeDiasValidarCertificadoDigital).HasColumnName("quantidadediasvalidarcertificadodigital");
            this.Property(t => t.dtValidadeCertificadoDigital).HasColumnName("dtvalidadecertificadodigital");
            this.Property(t => t.idCliente).HasColumnName("idcliente");
            this.Property(t => t.usuarioWebService).HasColumnName("usuariowebservice");
            this.Property(t => t.senhaWebService).HasColumnName("senhawebservice");
            // Caps versao at 7 characters in the model; versaoValePedagio below uses the same
            // limit.
            this.Property(t => t.versao).HasColumnName("versao").HasMaxLength(7);
            // grupo and empresa are key parts the caller supplies. Two rows with the same codigo,
            // grupo and empresa are a key conflict.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The three favorecido type codes are limited to 5 characters. That matches the
            // tipoFavorecido key column in AdministradoraPefTipoFavorecidoMap, so any value stored
            // here can name a favorecido row.
            this.Property(t => t.tipoFavorecidoAdiantamento_id).HasColumnName("tipofavorecidoadiantamento").HasMaxLength(5);
            this.Property(t => t.tipoFavorecidoSaldo_id).HasColumnName("tipofavorecidosaldo").HasMaxLength(5);
            this.Property(t => t.numeroSerialCertificadoDigitalValePedagio).HasColumnName("numeroserialcertificadodigitalvalepedagio");
            this.Property(t => t.quantidadeDiasValidarCertificadoDigitalValePedagio).HasColumnName("quantidadediasvalidarcertificadodigitalvalepedagio");
            this.Property(t => t.dtValidadeCertificadoDigitalValePedagio).HasColumnName("dtvalidadecertificadodigitalvalepedagio");
            this.Property(t => t.usuarioWebServiceValePedagio).HasColumnName("usuariowebservicevalepedagio");
            this.Property(t => t.senhaWebServiceValePedagio).HasColumnName("senhawebservicevalepedagio");
            this.Property(t => t.versaoValePedagio).HasColumnName("versaovalepedagio").HasMaxLength(7);
            this.Property(t => t.idClienteValePedagio).HasColumnName("idclientevalepedagio");
            this.Property(t => t.tipoFavorecidoValePedagio_id).HasColumnName("tipofavorecidovalepedagio").HasMaxLength(5);
            this.Property(t => t.solucaoValePedagio).HasColumnName("solucaovalepedagio").HasMaxLength(5);
            // IsRequired makes Entity Framework treat these columns as non-nullable.
            // utilizarSaldoCartaoValePedagio, integracao, servicoAverbacaoSeguro,
            // logAverbacaoSeguro, gerarContaApagarComPosto and utilizarVencimentoCiotAgregado must
            // hold a value when saved.
            this.Property(t => t.utilizarSaldoCartaoValePedagio).HasColumnName("utilizarsaldocartaovalepedagio").IsRequired();
            this.Property(t => t.integracao).HasColumnName("integracao").IsRequired();
            this.Property(t => t.idClienteSeguradora).HasColumnName("idclienteseguradora");
            this.Property(t => t.usuarioWebServiceSeguradora).HasColumnName("usuariowebserviceseguradora");
            this.Property(t => t.senhaWebServiceSeguradora).HasColumnName("senhawebserviceseguradora");
            this.Property(t => t.integrarSeguroCte).HasColumnName("integrarsegurocte");
            this.Property(t => t.integrarSeguroNotaFiscalServico).HasColumnName("integrarseguronotafiscalservico");
            this.Property(t => t.integrarSeguroColeta).HasColumnName("integrarsegurocoleta");
            this.Property(t => t.integrarSeguroCrt).HasColumnName("integrarsegurocrt");
            this.Property(t => t.integrarSeguroMinuta).HasColumnName("integrarsegurominuta");
            this.Property(t => t.servicoAverbacaoSeguro).HasColumnName("servicoaverbacaoseguro").IsRequired();
            this.Property(t => t.composicaoManifestoTransferencia).HasColumnName("composicaomanifestotransferencia");
            this.Property(t => t.enviarConhecimento).HasColumnName("enviarconhecimento");
            this.Property(t => t.enviarRecibo).HasColumnName("enviarrecibo");
            this.Property(t => t.enviarNotaFiscalServico).HasColumnName("enviarnotafiscalservico");
            this.Property(t => t.enviarRedespacho).HasColumnName("enviarredespacho");
            this.Property(t => t.enviarNotaFiscalSaida).HasColumnName("enviarnotafiscalsaida");
            this.Property(t => t.enviarCrt).HasColumnName("enviarcrt");
            this.Property(t => t.enviarColeta).HasColumnName("enviarcoleta");
            this.Property(t => t.enviarNotaFiscalCliente).HasColumnName("enviarnotafiscalcliente");
            this.Property(t => t.diasAverbarDocumento).HasColumnName("diasaverbardocumento");
            this.Property(t => t.logAverbacaoSeguro).HasColumnName("logaverbacaoseguro").IsRequired();
            this.Property(t => t.tarifaBancaria).HasColumnName("tarifabancaria");
            this.Property(t => t.qtdMinimaPermitidaSaque).HasColumnName("qtdminimapermitidasaque");
            this.Property(t => t.qtdMinimaPermitidaTransferencia).HasColumnName("qtdminimapermitidatransferencia");
            this.Property(t => t.qtdPadraoSaque).HasColumnName("qtdpadraosaque");
            this.Property(t => t.qtdPadraoTransferencia).HasColumnName("qtdpadraotransferencia");
            this.Property(t => t.gerarContaApagarComPosto).HasColumnName("gerarcontaapagarcomposto").IsRequired();
            this.Property(t => t.utilizarVencimentoCiotAgregado).HasColumnName("utilizarvencimentociotagregado").IsRequired();
            this.Property(t => t.liberarParcela).HasColumnName("liberarparcela");
            this.Property(t => t.comporParcelaaoLiberar).HasColumnName("comporparcelaaoliberar");
            this.Property(t => t.tipoefetivAcaoParcelaAgregado).HasColumnName("tipoefetivacaoparcelaagregado");

            // Relationships
            this.HasRequired(t => t.tipoFavorecidoAdiantamento)
                .WithMany(t => t.administradoraPefConfiguracao_tipoFavorecidoAdiantamento)
                .HasForeignKey(d => new { d.codigo_id, d.tipoFavorecidoAdiantamento_id });
            // Ties each configuration row to its codigo parent through codigo_id alone. Because
            // codigo_id is also the first key part, the parent cannot change without changing the
            // row's identity.
            this.HasRequired(t => t.codigo)
                .WithMany(t => t.administradoraPefConfiguracao_codigo)
                .HasForeignKey(d => d.codigo_id);
            // The favorecido foreign keys are two-part keys: (codigo_id, tipoFavorecidoX_id). For
            // example, a row with codigo_id 3 and tipoFavorecidoSaldo_id "AB" refers to the
            // favorecido row keyed (3, "AB"). A favorecido row belonging to another codigo cannot
            // be referenced.
            this.HasRequired(t => t.tipoFavorecidoSaldo)
                .WithMany(t => t.administradoraPefConfiguracao_tipoFavorecidoSaldo)
                .HasForeignKey(d => new { d.codigo_id, d.tipoFavorecidoSaldo_id });
            // With HasRequired on all three favorecido relationships, a row needs a matching
            // favorecido for adiantamento, saldo and vale pedágio alike. Leaving one of them empty
            // breaks the relationship.
            this.HasRequired(t => t.tipoFavorecidoValePedagio)
                .WithMany(t => t.administradoraPefConfiguracao_tipoFavorecidoValePedagio)
                .HasForeignKey(d => new { d.codigo_id, d.tipoFavorecidoValePedagio_id });

        }
    }
}
