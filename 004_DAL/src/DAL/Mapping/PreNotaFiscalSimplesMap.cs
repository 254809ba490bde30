/*
 * Entity Framework 6 fluent configuration that maps the PreNotaFiscalSimples entity onto the
 * public.pre_notafiscalsimples table. The constructor sets the key, keeps six properties out of
 * the table, and binds each stored property to a lowercase column, with NOT NULL and
 * maximum-length rules where needed. No relationships are configured here. Columns that look like
 * links to other records, such as empresa, filial or fornecedor, are therefore plain scalar values
 * in this model.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model.Enums;
using Model.Enums.EdiImportacao;

namespace DAL.Mapping
{
    public class PreNotaFiscalSimplesMap : EntityTypeConfiguration<PreNotaFiscalSimples>, Base.IMapping
    {
        public PreNotaFiscalSimplesMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("pre_notafiscalsimples", "public");


            // These six properties exist on the class but have no column, so EF neither reads nor
            // writes them. Any value they hold is lost when the entity is reloaded, and a LINQ to
            // Entities query that filters on them cannot be translated to SQL.
            this.Ignore(i => i.Serie);
            this.Ignore(i => i.CnpjCpfCodigoEmissor);
            this.Ignore(i => i.ChaveAcesso);
            this.Ignore(i => i.Situacao);
            this.Ignore(i => i.ErroImportacao);
            this.Ignore(i => i.Cancelado);

            // The database does not generate this key. The caller must assign id before adding the
            // entity; otherwise the property's default value is inserted. A second row with the
            // same id fails on the primary key.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Grupo through DiferenciadorNumeroSequencia, plus dtinc and tipoNotaFiscal, are the
            // only required columns in this map. EF validation stops SaveChanges if any of them
            // holds null.
            this.Property(t => t.Grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.Empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.Filial).HasColumnName("filial").IsRequired();
            this.Property(t => t.Unidade).HasColumnName("unidade").IsRequired();
            // Here the column name does not follow the property name, and NumeroSequencia below is
            // stored in numero. Raw SQL against this table must use the column names.
            this.Property(t => t.DiferenciadorNumeroSequencia).HasColumnName("diferenciadorsequencia").IsRequired();
            this.Property(t => t.DtEmissao).HasColumnName("dtemissao");
            this.Property(t => t.dtEntrada).HasColumnName("dtentrada");
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.codigoUsuario).HasColumnName("codigousuario");
            this.Property(t => t.semaforo).HasColumnName("semaforo");
            this.Property(t => t.TipoDocumento).HasColumnName("tipodocumento");
            // EF validation enforces length limits before the insert. For example, a 21-character
            // fornecedor fails SaveChanges with a validation error instead of being truncated.
            this.Property(t => t.fornecedor).HasColumnName("fornecedor").HasMaxLength(20);
            this.Property(t => t.NumeroSequencia).HasColumnName("numero");
            this.Property(t => t.veiculo).HasColumnName("veiculo").HasMaxLength(7);
            this.Property(t => t.cnpjCpfCodigoVeiculo).HasColumnName("cnpjcpfcodigoveiculo").HasMaxLength(20);
            this.Property(t => t.empresalocado).HasColumnName("empresalocado");
            this.Property(t => t.filialLocado).HasColumnName("filiallocado");
            this.Property(t => t.unidadeLocado).HasColumnName("unidadelocado");
            this.Property(t => t.tipoFrota).HasColumnName("tipofrota");
            this.Property(t => t.motorista).HasColumnName("motorista").HasMaxLength(20);
            this.Property(t => t.quantidadeTotalCombustivel).HasColumnName("quantidadetotalcombustivel");
            this.Property(t => t.moedaUtilizada).HasColumnName("moedautilizada");
            this.Property(t => t.valorTotal).HasColumnName("valortotal");
            this.Property(t => t.valorDesconto).HasColumnName("valordesconto");
            this.Property(t => t.valorApagar).HasColumnName("valorapagar");
            this.Property(t => t.condicaoPagamento).HasColumnName("condicaopagamento");
            this.Property(t => t.formaPagamento).HasColumnName("formapagamento");
            this.Property(t => t.marcador).HasColumnName("marcador");
            this.Property(t => t.marcadorAnterior).HasColumnName("marcadoranterior");
            this.Property(t => t.filialproprietaria).HasColumnName("filialproprietaria");
            this.Property(t => t.usuarioEmissor).HasColumnName("usuarioemissor");
            this.Property(t => t.status).HasColumnName("status");
            this.Property(t => t.dTProcessado).HasColumnName("dtprocessado");
            this.Property(t => t.equipamentoRefrigeracao).HasColumnName("equipamentorefrigeracao").HasMaxLength(7);
            this.Property(t => t.custoVeiculo).HasColumnName("custoveiculo");
            this.Property(t => t.atividadeVeiculo).HasColumnName("atividadeveiculo").HasMaxLength(5);
            this.Property(t => t.cAvalo).HasColumnName("cavalo").HasMaxLength(7);
            this.Property(t => t.marcadorRefrigeracao).HasColumnName("marcadorrefrigeracao");
            this.Property(t => t.tipoNotaFiscal).HasColumnName("tiponotafiscal").IsRequired();
            this.Property(t => t.dtVencimento).HasColumnName("dtvencimento");
            this.Property(t => t.valorUnitario).HasColumnName("valorunitario");
            this.Property(t => t.pubrad).HasColumnName("pubrad");
            this.Property(t => t.complementoDescricaoProduto).HasColumnName("complementodescricaoproduto");
            this.Property(t => t.tipoCombustivel).HasColumnName("tipocombustivel").HasMaxLength(50);
            this.Property(t => t.tipo).HasColumnName("tipo");
            this.Property(t => t.identificadorImportacao).HasColumnName("identificadorimportacao");
            this.Property(t => t.executandoImportacao).HasColumnName("executandoimportacao");
        }
    }
}
