/*
 * Configures how Entity Framework 6 stores EdiImportacaoHorarioParametro rows in the
 * arquivo.ediimportacao_horario_parametro table. It sets a key the application must supply, four
 * named columns and a required many-to-one link to the idImportacaoHorario parent through the
 * idimportacaohorario column.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using Model.Arquivo.Entradas;
using Model.Import.WF.PosicoesRota;

namespace DAL.Mapping.Arquivo
{
    // Mapeamento da classe EdiImportacaoHorarioParametro
    public class EdiImportacaoHorarioParametroMap : EntityTypeConfiguration<Model.Arquivo.EdiImportacaoHorarioParametro>, IMapping
    {
        public EdiImportacaoHorarioParametroMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("ediimportacao_horario_parametro", "arquivo");
            // With DatabaseGeneratedOption.None, EF sends the id in the INSERT, so callers must
            // set a unique id before saving; two new rows with the same id conflict.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); ;
            this.Property(t => t.idImportacaoHorario_id).HasColumnName("idimportacaohorario").IsRequired(); ;
            this.Property(t => t.nome).HasColumnName("nome").IsRequired();
            this.Property(t => t.valor).HasColumnName("valor");
            this.Property(t => t.tipoParametro).HasColumnName("tipoparametro");

            // Each parameter must point at one parent, and the parent lists its parameters through
            // ediImportacaoHorarioParametro_idImportacaoHorario. Set either idImportacaoHorario_id
            // or the navigation before saving.
            this.HasRequired(t => t.idImportacaoHorario)
                .WithMany(t => t.ediImportacaoHorarioParametro_idImportacaoHorario)
                .HasForeignKey(d => d.idImportacaoHorario_id);
        }
    }
}
