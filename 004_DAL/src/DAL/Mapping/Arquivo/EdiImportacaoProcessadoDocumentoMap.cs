/*
 * Maps EdiImportacaoProcessadoDocumento, a child record of one EdiImportacaoProcessado row, onto
 * ediimportacao_processado_documento in the arquivo schema. The constructor sets an
 * application-assigned key, binds each property to its column, and declares the required parent
 * link through ediImportacaoprocessadoId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.Arquivo;

namespace DAL.Mapping.Arquivo
{
    public class EdiImportacaoProcessadoDocumentoMap : EntityTypeConfiguration<EdiImportacaoProcessadoDocumento>, IMapping
    {
        public EdiImportacaoProcessadoDocumentoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Properties
            this.ToTable("ediimportacao_processado_documento", "arquivo");

            // None means EF expects the id to be set before insert, unlike the parent
            // EdiImportacaoProcessado, whose id the database generates.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.ediImportacaoprocessadoId)
                .HasColumnName("ediimportacaoprocessadoid")
                .IsRequired();

            this.Property(t => t.acao)
                .HasColumnName("acao")
                .IsRequired();

            this.Property(t => t.TipoDocumento)
                .HasColumnName("tipodocumento");

            // From Grupo through NumeroSequencia, and for DtEmissao, the column name differs from
            // the property name and carries a documento suffix; for example, NumeroSequencia maps
            // to numerodocumento. When matching against the table, search by the column string
            // rather than the property name.
            this.Property(t => t.Grupo)
                .HasColumnName("grupodocumento");

            this.Property(t => t.Empresa)
                .HasColumnName("empresadocumento");

            this.Property(t => t.Filial)
                .HasColumnName("filialdocumento");

            this.Property(t => t.Unidade)
                .HasColumnName("unidadedocumento");

            this.Property(t => t.DiferenciadorNumeroSequencia)
                .HasColumnName("diferenciadornumerodocumento");

            this.Property(t => t.Serie)
                .HasColumnName("seriedocumento");

            this.Property(t => t.NumeroSequencia)
                .HasColumnName("numerodocumento");

            this.Property(t => t.CnpjCpfCodigoEmissor)
                .HasColumnName("cnpjcpfcodigoemissor")
                .HasMaxLength(20);

            // ChaveAcesso is capped at 44 characters in the model. The only other length limit in
            // this class is the 20 on CnpjCpfCodigoEmissor.
            this.Property(t => t.ChaveAcesso)
                .HasColumnName("chaveacesso")
                .HasMaxLength(44);

            this.Property(t => t.DtEmissao)
                .HasColumnName("dtemissaodocumento");

            this.Property(t => t.Situacao)
                .HasColumnName("situacao");

            this.Property(t => t.ErroImportacao)
                .HasColumnName("erroimportacao");

            this.Property(t => t.Cancelado)
                .HasColumnName("cancelado");

            // Relationships
            this.HasRequired(t => t.ediImportacaoprocessado_ediImportacaoprocessadoId)
                .WithMany(t => t.ediImportacaoprocessadoDocumento_ediImportacaoprocessadoId)
                .HasForeignKey(t => t.ediImportacaoprocessadoId);
        }
    }
}
