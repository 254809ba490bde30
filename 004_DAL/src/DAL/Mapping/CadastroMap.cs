/*
 * Configures how Entity Framework 6 maps the Cadastro entity onto the cadastro table in the public
 * schema, using the fluent API. All the work happens in the constructor. It names the key, then
 * maps each property to a lower-case column and attaches length limits and required flags. Once
 * this configuration is added to a model builder, EF uses these rules for the SQL it generates and
 * for checking values before saving. The class also implements Base.IMapping.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    /// <summary>
    /// The mapping lives entirely in the constructor, so a new column on the cadastro table needs a
    /// new Property line there before EF will read or write it.
    /// </summary>
    public class CadastroMap : EntityTypeConfiguration<Cadastro>, Base.IMapping
    {
        public CadastroMap()
        {
            // codigo alone is the primary key, so no two rows may share it. The same 20-character
            // limit appears on cnpjCpfCodigoHolding, cnpjCpfCodigoFavorecido and on
            // cnpjCpfCodigo_id in CadastroVinculoMap.
            this.HasKey(t => t.codigo);

            // Without ToTable, EF would derive the table name from the entity type by its
            // conventions and place it in the provider's default schema.
            this.ToTable("cadastro", "public");
            // DatabaseGeneratedOption.None makes EF send codigo in the INSERT and never expect the
            // database to produce it, so the caller must set it before saving. A codigo longer
            // than 20 characters is rejected when EF validation runs.
            this.Property(t => t.codigo).HasColumnName("codigo").HasMaxLength(20).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            // Every column name is written in lower case while many property names are mixed case,
            // as with dtAlt and dtalt here. Removing a HasColumnName call would make EF use the
            // property name itself as the column name.
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // The three country columns (pais, paisExpedicaoIdentidade, paisNaturalidade) and the
            // matching uf columns share a 3-character limit.
            this.Property(t => t.pais).HasColumnName("pais").HasMaxLength(3);
            this.Property(t => t.inscricaoEstadual).HasColumnName("inscricaoestadual").HasMaxLength(15);
            this.Property(t => t.cep).HasColumnName("cep");
            this.Property(t => t.fone).HasColumnName("fone").HasMaxLength(20);
            this.Property(t => t.fax).HasColumnName("fax").HasMaxLength(20);
            this.Property(t => t.celular).HasColumnName("celular").HasMaxLength(20);
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);
            // Properties ending in _id drop the suffix in their column name, so cidade_id reads
            // and writes the cidade column. All three city columns share the 65-character limit.
            this.Property(t => t.cidade_id).HasColumnName("cidade").HasMaxLength(65);
            this.Property(t => t.bairro).HasColumnName("bairro").HasMaxLength(60);
            this.Property(t => t.razaoSocial).HasColumnName("razaosocial").HasMaxLength(60);
            this.Property(t => t.nomeFantasia).HasColumnName("nomefantasia").HasMaxLength(40);
            this.Property(t => t.endereco).HasColumnName("endereco").HasMaxLength(60);
            this.Property(t => t.numero).HasColumnName("numero");
            this.Property(t => t.complemento).HasColumnName("complemento").HasMaxLength(60);
            this.Property(t => t.email).HasColumnName("email").HasMaxLength(80);
            this.Property(t => t.homePage).HasColumnName("homepage").HasMaxLength(80);
            this.Property(t => t.tipo).HasColumnName("tipo");
            this.Property(t => t.classificacaoIso).HasColumnName("classificacaoiso");
            this.Property(t => t.qualificacaoIso).HasColumnName("qualificacaoiso");
            this.Property(t => t.dtValidadeQualificacaoIso).HasColumnName("dtvalidadequalificacaoiso");
            this.Property(t => t.classificacaoIcms).HasColumnName("classificacaoicms");
            this.Property(t => t.inscricaoInss).HasColumnName("inscricaoinss").HasMaxLength(14);
            this.Property(t => t.quantidadeDependentes).HasColumnName("quantidadedependentes");
            this.Property(t => t.numeroCadastroContribuinteEstrangeiro).HasColumnName("numerocadastrocontribuinteestrangeiro").HasMaxLength(20);
            this.Property(t => t.pontoReferencia).HasColumnName("pontoreferencia");
            this.Property(t => t.segmento_id).HasColumnName("segmento");
            this.Property(t => t.identidade).HasColumnName("identidade").HasMaxLength(14);
            this.Property(t => t.orgaoExpedicaoIdentidade).HasColumnName("orgaoexpedicaoidentidade").HasMaxLength(20);
            this.Property(t => t.paisExpedicaoIdentidade).HasColumnName("paisexpedicaoidentidade").HasMaxLength(3);
            this.Property(t => t.ufExpedicaoIdentidade).HasColumnName("ufexpedicaoidentidade").HasMaxLength(3);
            this.Property(t => t.cidadeExpedicaoIdentidade_id).HasColumnName("cidadeexpedicaoidentidade").HasMaxLength(65);
            this.Property(t => t.nomePai).HasColumnName("nomepai").HasMaxLength(60);
            this.Property(t => t.nomeMae).HasColumnName("nomemae").HasMaxLength(60);
            this.Property(t => t.bancoDeposito).HasColumnName("bancodeposito");
            this.Property(t => t.agenciaDeposito).HasColumnName("agenciadeposito").HasMaxLength(7);
            this.Property(t => t.contaDeposito).HasColumnName("contadeposito").HasMaxLength(15);
            this.Property(t => t.dtNascimento).HasColumnName("dtnascimento");
            this.Property(t => t.dtExpedicaoIdentidade).HasColumnName("dtexpedicaoidentidade");
            // IsRequired here and on the later flagged properties makes the column non-nullable in
            // the model, so EF refuses a null value on save. Properties without it keep whatever
            // nullability their CLR type allows.
            this.Property(t => t.optanteSimples).HasColumnName("optantesimples").IsRequired();
            this.Property(t => t.paisNaturalidade).HasColumnName("paisnaturalidade").HasMaxLength(3);
            this.Property(t => t.ufNaturalidade).HasColumnName("ufnaturalidade").HasMaxLength(3);
            this.Property(t => t.cidadeNaturalidade_id).HasColumnName("cidadenaturalidade").HasMaxLength(65);
            this.Property(t => t.nomeconjuge).HasColumnName("nomeconjuge").HasMaxLength(60);
            this.Property(t => t.estadoCivil).HasColumnName("estadocivil").IsRequired();
            this.Property(t => t.pele).HasColumnName("pele").HasMaxLength(20);
            this.Property(t => t.barba).HasColumnName("barba").HasMaxLength(20);
            this.Property(t => t.cabelos).HasColumnName("cabelos").HasMaxLength(20);
            this.Property(t => t.olhos).HasColumnName("olhos").HasMaxLength(20);
            this.Property(t => t.altura).HasColumnName("altura");
            this.Property(t => t.peso).HasColumnName("peso");
            this.Property(t => t.sinaisFisicos).HasColumnName("sinaisfisicos");
            this.Property(t => t.sexo).HasColumnName("sexo").IsRequired();
            this.Property(t => t.numeroPermisso).HasColumnName("numeropermisso").HasMaxLength(20);
            this.Property(t => t.dtValidadeNumeroPermisso).HasColumnName("dtvalidadenumeropermisso");
            this.Property(t => t.inscricaoMunicipal).HasColumnName("inscricaomunicipal").HasMaxLength(15);
            this.Property(t => t.dtNascimentoconjuge).HasColumnName("dtnascimentoconjuge");
            this.Property(t => t.favorecidoDeposito).HasColumnName("favorecidodeposito").HasMaxLength(60);
            // Properties with no HasMaxLength, such as observacao, sinaisFisicos and
            // pontoReferencia, get no length limit from this mapping. They fall back to the
            // provider's default column size.
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.exibirBrowseCadastro).HasColumnName("exibirbrowsecadastro").IsRequired();
            this.Property(t => t.cnpjCpfCodigoHolding).HasColumnName("cnpjcpfcodigoholding").HasMaxLength(20);
            this.Property(t => t.classificacaoIcmsAnterior).HasColumnName("classificacaoicmsanterior");
            this.Property(t => t.exportaAcima50Porcento).HasColumnName("exportaacima50porcento").IsRequired();
            this.Property(t => t.classificacao).HasColumnName("classificacao").IsRequired();
            this.Property(t => t.inscricaoSuframa).HasColumnName("inscricaosuframa").HasMaxLength(9);
            this.Property(t => t.numeroRntrc_id).HasColumnName("numerorntrc").HasMaxLength(14);
            this.Property(t => t.latitude).HasColumnName("latitude");
            this.Property(t => t.longitude).HasColumnName("longitude");
            this.Property(t => t.numeroImei).HasColumnName("numeroimei").HasMaxLength(20);
            // The DDD columns hold at most 4 characters and the numbers without DDD at most 20,
            // the same limit as the combined fone, fax and celular columns. Nothing in this
            // mapping ties the split values to the combined ones.
            this.Property(t => t.dddFone).HasColumnName("dddfone").HasMaxLength(4);
            this.Property(t => t.dddFax).HasColumnName("dddfax").HasMaxLength(4);
            this.Property(t => t.dddCelular).HasColumnName("dddcelular").HasMaxLength(4);
            this.Property(t => t.foneSemDdd).HasColumnName("fonesemddd").HasMaxLength(20);
            this.Property(t => t.faxSemDdd).HasColumnName("faxsemddd").HasMaxLength(20);
            this.Property(t => t.celularSemDdd).HasColumnName("celularsemddd").HasMaxLength(20);
            // At 255 characters this is the longest limit in the table; the other string limits
            // here stop at 80.
            this.Property(t => t.emailIntegracaoDocumentoEletronico).HasColumnName("emailintegracaodocumentoeletronico").HasMaxLength(255);
            this.Property(t => t.codigoIntegracao).HasColumnName("codigointegracao").HasMaxLength(20);
            this.Property(t => t.tipoContaBancaria).HasColumnName("tipocontabancaria").IsRequired();
            this.Property(t => t.codigoSistemaexterno).HasColumnName("codigosistemaexterno").HasMaxLength(9);
            this.Property(t => t.tacequiParado).HasColumnName("tacequiparado");
            this.Property(t => t.cnpjCpfCodigoFavorecido).HasColumnName("cnpjcpfcodigofavorecido").HasMaxLength(20);
            this.Property(t => t.poligonoAlvo).HasColumnName("poligonoalvo");
            this.Property(t => t.indicadorNaturezaRetencao).HasColumnName("indicadornaturezaretencao");
            // Like the one above, this column has no length or required setting, so only its
            // column name is configured.
            this.Property(t => t.indicadorInscricaoEstadual).HasColumnName("indicadorinscricaoestadual");
        }
    }
}
