/*
 * Tells Entity Framework how ExportacaoDocumento objects are stored in the
 * public.exportacaodocumento table. It sets which column each property reads and writes, which
 * columns may not be null, and how each row points to its report. The constructor does all the
 * work, so the settings apply only once an instance is added to the model's configurations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoMap : EntityTypeConfiguration<ExportacaoDocumento>, IMapping
    {
        public ExportacaoDocumentoMap()
        {
            // The id comes from the application, not the database. With
            // DatabaseGeneratedOption.None, an insert sends whatever id the entity holds, so two
            // new entities carrying the same id would collide on the primary key.
            HasKey(t => t.id);
            ToTable("exportacaodocumento", "public");
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.descricao).HasColumnName("descricao").IsRequired();
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.dtinativo).HasColumnName("dtinativo");
            Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            Property(t => t.filial).HasColumnName("filial").IsRequired();
            Property(t => t.unidade).HasColumnName("unidade").IsRequired();
            Property(t => t.usuarioInclusao).HasColumnName("usuarioinclusao");
            // cnpjCpfCodigo is limited to 20 characters, and a longer value fails Entity Framework
            // validation when saving.
            Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").IsRequired().HasMaxLength(20);
            Property(t => t.tipoExportacao).HasColumnName("tipoexportacao").IsRequired();
            Property(t => t.sequenciaArquivo).HasColumnName("sequenciaarquivo").IsRequired();
            Property(t => t.sequenciaCliente).HasColumnName("sequenciacliente").IsRequired();
            Property(t => t.sequenciaInicialCliente).HasColumnName("sequenciainicialcliente");
            Property(t => t.idRelatorio_id).HasColumnName("idrelatorio");
            Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            Property(t => t.url).HasColumnName("url");
            Property(t => t.odbcAlternAtivoNome).HasColumnName("odbcalternativonome");
            Property(t => t.odbcAlternAtivoUsuario).HasColumnName("odbcalternativousuario");
            Property(t => t.odbcAlternAtivoSenha).HasColumnName("odbcalternativosenha");
            Property(t => t.odbcAlternAtivoNomeDataBase).HasColumnName("odbcalternativonomedatabase");
            Property(t => t.odbcAlternAtivoPorta).HasColumnName("odbcalternativoporta");
            Property(t => t.urlTipoArquivoGerado).HasColumnName("urltipoarquivogerado");
            Property(t => t.tipoArquivo).HasColumnName("tipoarquivo");
            Property(t => t.geraEdi).HasColumnName("geraedi");

            // Each export document must reference one report through idRelatorio_id. The report's
            // exportacaoDocumento_idRelatorio collection then lists every document that points to
            // it.
            HasRequired(t => t.idRelatorio)
                .WithMany(d => d.exportacaoDocumento_idRelatorio)
                .HasForeignKey(d => d.idRelatorio_id);
        }
    }
}
