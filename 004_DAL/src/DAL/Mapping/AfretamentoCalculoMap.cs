/*
 * Configures how Entity Framework 6 stores AfretamentoCalculo rows in the afretamento_calculo
 * table of the public schema. The constructor sets a seven-part composite key, leaves several
 * properties out of persistence, maps each remaining property to a lowercase column, and declares
 * two required relationships whose foreign keys reuse key columns. The mapping takes effect only
 * once this configuration is added to a model builder.
 */
using Model;
using Model.Enums;
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;

namespace DAL.Mapping
{
   public class AfretamentoCalculoMap : EntityTypeConfiguration<AfretamentoCalculo>, Base.IMapping
   {
      public AfretamentoCalculoMap()
      {
         // The first six parts identify the parent record, and they are the same columns as the
         // numero foreign key below. The seventh part, sequencia, separates several calculation
         // rows under one parent; for example, sequencia 1 and 2 can share the same
         // NumeroSequencia.
         HasKey(t => new { t.Grupo, t.Empresa, t.Filial, t.Unidade,t.DiferenciadorNumeroSequencia, t.NumeroSequencia, t.sequencia });
         ToTable("afretamento_calculo" , "public");
         
         // Ignored properties exist on the entity but have no column, so values set on them are
         // never saved or loaded.
         Ignore(i => i.Serie);
         Ignore(i => i.CnpjCpfCodigoEmissor);
         Ignore(i => i.ChaveAcesso);
         Ignore(i => i.DtEmissao);
         Ignore(i => i.Situacao);
         Ignore(i => i.ErroImportacao);
         Ignore(i => i.TipoDocumento);
         Ignore(i => i.Cancelado);
         
         // DatabaseGeneratedOption.None on every key column means the application must assign all
         // seven values before an insert, because the database is not expected to generate them.
         Property(t => t.Grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.Empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.Filial).HasColumnName("filial").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.Unidade).HasColumnName("unidade").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         // Property names and column names differ here (diferenciadornumero, numero), so raw SQL
         // against the table must use the column names.
         Property(t => t.DiferenciadorNumeroSequencia).HasColumnName("diferenciadornumero").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.NumeroSequencia).HasColumnName("numero").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
         Property(t => t.dtinc).HasColumnName("dtinc");
         Property(t => t.dtAlt).HasColumnName("dtalt");
         Property(t => t.tipoCalculo_id).HasColumnName("tipocalculo");
         Property(t => t.tipo).HasColumnName("tipo");
         Property(t => t.valor).HasColumnName("valor");
         Property(t => t.tipoOperacao).HasColumnName("tipooperacao");
         Property(t => t.reduzido_id).HasColumnName("reduzido");
         Property(t => t.historico_id).HasColumnName("historico");
         Property(t => t.centroCusto_id).HasColumnName("centrocusto");
         Property(t => t.tipoDocumentoAcertoViagem).HasColumnName("tipodocumentoacertoviagem");
         Property(t => t.empresaAcertoViagem).HasColumnName("empresaacertoviagem");
         Property(t => t.filialAcertoViagem).HasColumnName("filialacertoviagem");
         Property(t => t.unidadeAcertoViagem).HasColumnName("unidadeacertoviagem");
         Property(t => t.diferenciadorNumeroAcertoViagem).HasColumnName("diferenciadornumeroacertoviagem");
         Property(t => t.numeroAcertoViagem).HasColumnName("numeroacertoviagem");
         Property(t => t.usuarioMark).HasColumnName("usuariomark");
         Property(t => t.filialPagamento).HasColumnName("filialpagamento");
         Property(t => t.unidadePagamento_id).HasColumnName("unidadepagamento");
         Property(t => t.moedaPagamento_id).HasColumnName("moedapagamento");
         Property(t => t.valorCambioPagamento).HasColumnName("valorcambiopagamento");
         Property(t => t.valorconvertIdoMoedaPagamento).HasColumnName("valorconvertidomoedapagamento");
         Property(t => t.dTPagamento).HasColumnName("dtpagamento");
         // IsRequired marks the column non-nullable, so Entity Framework validation fails if
         // baseRetencaoImpostos is null when saving.
         Property(t => t.baseRetencaoImpostos).HasColumnName("baseretencaoimpostos").IsRequired();
         Property(t => t.gerarContasApagar).HasColumnName("gerarcontasapagar");


         // Relationship
         HasRequired(t => t.numero)
             .WithMany(d => d.afretamentoCalculo_numero)
             .HasForeignKey(d => new { d.Grupo, d.Empresa, d.Filial, d.Unidade, d.DiferenciadorNumeroSequencia, d.NumeroSequencia });
         // This foreign key shares Grupo and Empresa with the primary key, so a calculation type
         // can only be linked within the row's own group and company. tipoCalculo_id supplies the
         // third part of that key.
         HasRequired(t => t.tipoCalculo)
             .WithMany(d => d.afretamentoCalculo_tipoCalculo)
             .HasForeignKey(d => new { d.Grupo, d.Empresa, d.tipoCalculo_id });
      }
   }
}
