/*
 * Maps RalvarelExportacaoArquivo onto the arquivo.ralvarel_exportacaoarquivo table for Entity
 * Framework 6 and binds each property to an explicitly named lowercase column. Only the key, four
 * required columns and length limits on five string columns are constrained here. Other columns
 * take their nullability from the property types. No relationships are configured, so the id-like
 * columns are stored as plain values.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using Model.Arquivo.Entradas;
using Model.Import.WF.PosicoesRota;

namespace DAL.Mapping.Arquivo
{
    // Mapeamento da classe RalvarelExportacaoArquivo
    public class RalvarelExportacaoArquivoMap : EntityTypeConfiguration<Model.Arquivo.RalvarelExportacaoArquivo>, IMapping
    {
        public RalvarelExportacaoArquivoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("ralvarel_exportacaoarquivo", "arquivo");
            // The key is not generated by the database, so code creating a row must assign a
            // unique id first; otherwise the property's default value goes into the INSERT.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); ;
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // IsRequired makes the column NOT NULL when EF creates the schema. For reference-type
            // properties it also makes validation reject a null before SaveChanges.
            this.Property(t => t.usuarioInclusao).HasColumnName("usuarioinclusao").IsRequired(); ;
            this.Property(t => t.tipoInclusao).HasColumnName("tipoinclusao").IsRequired(); ;
            this.Property(t => t.situacao).HasColumnName("situacao").IsRequired(); ;
            this.Property(t => t.descricao).HasColumnName("descricao");
            // HasMaxLength(20) lets EF validation reject longer strings before the INSERT, so a
            // 21-character code fails SaveChanges with a validation error instead of being stored.
            this.Property(t => t.codigoCadastroFilial).HasColumnName("codigocadastrofilial").HasMaxLength(20); ;
            this.Property(t => t.codigoCadastroMotorista).HasColumnName("codigocadastromotorista").HasMaxLength(20); ;
            // placaVeiculo has no length limit configured here, unlike the two code columns above,
            // so any length passes EF validation.
            this.Property(t => t.placaVeiculo).HasColumnName("placaveiculo");
            this.Property(t => t.tipoArquivoEnvio).HasColumnName("tipoarquivoenvio"); ;
            this.Property(t => t.idEquipamento).HasColumnName("idequipamento");
            this.Property(t => t.jsonEnvio).HasColumnName("jsonenvio");
            this.Property(t => t.dtEnvio).HasColumnName("dtenvio");
            this.Property(t => t.codigoStatusEnvio).HasColumnName("codigostatusenvio"); ;
            this.Property(t => t.descricaoStatusEnvio).HasColumnName("descricaostatusenvio");
            this.Property(t => t.identificadorDocumentoRalvarel).HasColumnName("identificadordocumentoralvarel");
            this.Property(t => t.numerotentativaEnvio).HasColumnName("numerotentativaenvio"); ;
            this.Property(t => t.jsonRetornoEnvio).HasColumnName("jsonretornoenvio");
            this.Property(t => t.dtRespostaEnvio).HasColumnName("dtrespostaenvio");
            this.Property(t => t.jsonRetornoImpressao).HasColumnName("jsonretornoimpressao");
            this.Property(t => t.dtRespostaImpressao).HasColumnName("dtrespostaimpressao");
            this.Property(t => t.codigoStatusRespostaImpressao).HasColumnName("codigostatusrespostaimpressao"); ;
            this.Property(t => t.descricaoStatusRespostaImpressao).HasColumnName("descricaostatusrespostaimpressao");
            // idArquivoBinario, like idEquipamento and idArquivoRalvarel, is a plain column with
            // no navigation. EF tracks no relationship for it and won't order inserts or load
            // related rows through it.
            this.Property(t => t.idArquivoBinario).HasColumnName("idarquivobinario"); ;
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo").HasMaxLength(255);
            // chaveAcesso is capped at 44 characters; EF validation rejects a 45-character value
            // before saving.
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento"); ;
            this.Property(t => t.grupo).HasColumnName("grupo"); ;
            this.Property(t => t.empresa).HasColumnName("empresa"); ;
            this.Property(t => t.filial).HasColumnName("filial"); ;
            this.Property(t => t.unidade).HasColumnName("unidade"); ;
            this.Property(t => t.serie).HasColumnName("serie"); ;
            this.Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero"); ;
            // Same 20-character cap as the code columns above, enforced by EF validation on save.
            this.Property(t => t.cnpjCpfCodigoEmissor).HasColumnName("cnpjcpfcodigoemissor").HasMaxLength(20);
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao");
            this.Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            this.Property(t => t.numeroSequenciaItem).HasColumnName("numerosequenciaitem"); ;
            this.Property(t => t.idArquivoRalvarel).HasColumnName("idarquivoralvarel"); ;

        }
    }
}
