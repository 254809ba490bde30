/*
 * Maps the LoteExportacaoEdiRegistro entity onto the table public.loteexportacaoedi_registro with
 * the Entity Framework 6 fluent API. All of the configuration runs in the constructor. It sets a
 * four-column composite key that the application must supply, and it maps each property to a
 * lowercase column name, with length limits on some string columns. It then sets up two
 * relationships: a required link to its parent sequencia and an optional four-column link for
 * cancelamento.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class LoteExportacaoEdiRegistroMap : EntityTypeConfiguration<LoteExportacaoEdiRegistro>, IMapping
    {
        /// <summary>
        /// The configuration only takes effect once an instance of this class has been registered
        /// with the model builder, and the model is built a single time per context type, so any
        /// change here needs the model to be rebuilt.
        /// </summary>
        public LoteExportacaoEdiRegistroMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaRegistro});

            // Table & Column Mappings
            this.ToTable("loteexportacaoedi_registro", "public");
            // DatabaseGeneratedOption.None means the database does not fill in these four key
            // values, so the caller must set all of them before inserting. Two tracked rows with
            // the same four values make the context throw, and a clash with a stored row fails on
            // SaveChanges.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaRegistro).HasColumnName("sequenciaregistro").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            this.Property(t => t.grupoDocumento).HasColumnName("grupodocumento");
            this.Property(t => t.empresaDocumento).HasColumnName("empresadocumento");
            this.Property(t => t.filialDocumento).HasColumnName("filialdocumento");
            this.Property(t => t.unidadeDocumento).HasColumnName("unidadedocumento");
            // Because of HasMaxLength(20), Entity Framework validation rejects longer values when
            // SaveChanges runs, unless validation has been turned off. The same applies to the
            // other HasMaxLength limits below, such as 7, 15 and 1.
            this.Property(t => t.cnpjCpfCodigoEmissorDocumento).HasColumnName("cnpjcpfcodigoemissordocumento").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumento).HasColumnName("dtemissaodocumento");
            this.Property(t => t.diferenciadorNumeroDocumento).HasColumnName("diferenciadornumerodocumento");
            this.Property(t => t.serieDocumento).HasColumnName("seriedocumento");
            this.Property(t => t.numeroSequenciaDocumento).HasColumnName("numerosequenciadocumento");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.tipoDocumento1_id).HasColumnName("tipodocumento1");
            this.Property(t => t.grupoDocumento1).HasColumnName("grupodocumento1");
            this.Property(t => t.empresaDocumento1).HasColumnName("empresadocumento1");
            this.Property(t => t.filialDocumento1).HasColumnName("filialdocumento1");
            this.Property(t => t.unidadeDocumento1).HasColumnName("unidadedocumento1");
            this.Property(t => t.cnpjCpfCodigoEmissorDocumento1).HasColumnName("cnpjcpfcodigoemissordocumento1").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumento1).HasColumnName("dtemissaodocumento1");
            this.Property(t => t.diferenciadorNumeroDocumento1).HasColumnName("diferenciadornumerodocumento1");
            this.Property(t => t.serieDocumento1).HasColumnName("seriedocumento1");
            this.Property(t => t.numeroSequenciaDocumento1).HasColumnName("numerosequenciadocumento1");
            this.Property(t => t.tipoDocumento2_id).HasColumnName("tipodocumento2");
            this.Property(t => t.grupoDocumento2).HasColumnName("grupodocumento2");
            this.Property(t => t.empresaDocumento2).HasColumnName("empresadocumento2");
            this.Property(t => t.filialDocumento2).HasColumnName("filialdocumento2");
            this.Property(t => t.unidadeDocumento2).HasColumnName("unidadedocumento2");
            this.Property(t => t.cnpjCpfCodigoEmissorDocumento2).HasColumnName("cnpjcpfcodigoemissordocumento2").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumento2).HasColumnName("dtemissaodocumento2");
            this.Property(t => t.diferenciadorNumeroDocumento2).HasColumnName("diferenciadornumerodocumento2");
            this.Property(t => t.serieDocumento2).HasColumnName("seriedocumento2");
            this.Property(t => t.numeroSequenciaDocumento2).HasColumnName("numerosequenciadocumento2");
            this.Property(t => t.tipoDocumento3_id).HasColumnName("tipodocumento3");
            this.Property(t => t.grupoDocumento3).HasColumnName("grupodocumento3");
            this.Property(t => t.empresaDocumento3).HasColumnName("empresadocumento3");
            this.Property(t => t.filialDocumento3).HasColumnName("filialdocumento3");
            this.Property(t => t.unidadeDocumento3).HasColumnName("unidadedocumento3");
            this.Property(t => t.cnpjCpfCodigoEmissorDocumento3).HasColumnName("cnpjcpfcodigoemissordocumento3").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumento3).HasColumnName("dtemissaodocumento3");
            this.Property(t => t.diferenciadorNumeroDocumento3).HasColumnName("diferenciadornumerodocumento3");
            this.Property(t => t.serieDocumento3).HasColumnName("seriedocumento3");
            this.Property(t => t.numeroSequenciaDocumento3).HasColumnName("numerosequenciadocumento3");
            this.Property(t => t.codigoProdutoDocumento).HasColumnName("codigoprodutodocumento");
            this.Property(t => t.valorReferencia).HasColumnName("valorreferencia");
            this.Property(t => t.fileLogic).HasColumnName("filelogic").HasMaxLength(20);
            this.Property(t => t.aconInvoiceNumber).HasColumnName("aconinvoicenumber").HasMaxLength(20);
            this.Property(t => t.aconDebtororCreditorCode).HasColumnName("acondebtororcreditorcode").HasMaxLength(7);
            // IsRequired makes cancelamentoenviado NOT NULL, and for a reference-type property,
            // validation rejects null.
            this.Property(t => t.cancelamentoEnviado).HasColumnName("cancelamentoenviado").IsRequired();
            this.Property(t => t.ediExportacao_id).HasColumnName("ediexportacao");
            this.Property(t => t.bancoDocumento).HasColumnName("bancodocumento");
            this.Property(t => t.agenciaDocumento).HasColumnName("agenciadocumento").HasMaxLength(7);
            // The property contaDocumento_id maps to the column "contadocumento" and is limited to
            // 15 characters.
            this.Property(t => t.contaDocumento_id).HasColumnName("contadocumento").HasMaxLength(15);
            this.Property(t => t.numeroSequenciaItem).HasColumnName("numerosequenciaitem");
            // The column is chosen only by the HasColumnName string, so the mixed casing of these
            // property names has no effect on the column names.
            this.Property(t => t.numeroSequenciaItemitEm).HasColumnName("numerosequenciaitemitem");
            this.Property(t => t.numeroSequenciaItemitEmItem).HasColumnName("numerosequenciaitemitemitem");
            this.Property(t => t.numeroSequenciaItemitEmItemitEm).HasColumnName("numerosequenciaitemitemitemitem");
            this.Property(t => t.situacaoEnvio).HasColumnName("situacaoenvio").HasMaxLength(1);
            this.Property(t => t.cnpjCpfCodigoPagador_id).HasColumnName("cnpjcpfcodigopagador").HasMaxLength(20);
            this.Property(t => t.fileLogic2).HasColumnName("filelogic2");
            this.Property(t => t.referenciaBancaria).HasColumnName("referenciabancaria");
            this.Property(t => t.grupoCancelamento).HasColumnName("grupocancelamento");
            this.Property(t => t.empresaCancelamento).HasColumnName("empresacancelamento");
            this.Property(t => t.sequenciaCancelamento).HasColumnName("sequenciacancelamento");
            this.Property(t => t.sequenciaRegistroCancelamento_id).HasColumnName("sequenciaregistrocancelamento");

            // Relationships
            this.HasRequired(t => t.sequencia)
                .WithMany(d => d.loteExportacaoEdiRegistro_sequencia)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.sequencia_id });
            // HasForeignKey matches properties to the principal key by position. Here
            // grupoCancelamento, empresaCancelamento, sequenciaCancelamento and
            // sequenciaRegistroCancelamento_id must line up with the four key parts of the
            // principal, in that order, and the types of each pair must match.
            this.HasOptional(t => t.sequenciaRegistroCancelamento)
                .WithMany(d => d.loteExportacaoEdiRegistro_sequenciaRegistroCancelamento)
                .HasForeignKey(d => new { d.grupoCancelamento, d.empresaCancelamento, d.sequenciaCancelamento, d.sequenciaRegistroCancelamento_id });

        }
    }
}
