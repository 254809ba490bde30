/*
 * Maps PreDoccob to ixlanor.predoccob, with an id key the application assigns rather than the
 * database. Its documents are linked from the PredoccobDocumento mapping through
 * predoccobDocumento_idPredoccob.
 */
using Model.ImportacaoModelo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.IxlaNor
{
    public class PredoccobMap : EntityTypeConfiguration<PreDoccob>, IMapping
    {
        public PredoccobMap()
        {
            // Chave primária
            this.HasKey(t => t.id);

            // Configuração de tabela e schema
            this.ToTable("predoccob", "ixlanor");

            // Mapeamento de propriedades
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            // dtImportacao and dtinc are required, while dtAlt, descricao and nomeArquivo may be
            // null.
            this.Property(t => t.dtImportacao).HasColumnName("dtimportacao").IsRequired();
        }
    }
}
