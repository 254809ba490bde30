/*
 * Maps the Usuario entity onto the usuario table in schema public for Entity Framework 6. It
 * declares the key, each property's column name, string length limits, required flags and a
 * required link to the entity behind codigoIdioma. All of it runs in the constructor, so it
 * applies only when an instance is registered with the model builder before the model is built.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class UsuarioMap : EntityTypeConfiguration<Usuario>, IMapping
    {
        /// <summary>
        /// Each call configures one property through a lambda. Public properties of Usuario not
        /// listed here are still mapped by EF convention under their own names, so a new property
        /// whose column is named differently needs its own line here.
        /// </summary>
        public UsuarioMap()
        {
            // Primary Key
            this.HasKey(t => t.codigo);

            // Table & Column Mappings
            this.ToTable("usuario", "public");
            // DatabaseGeneratedOption.None makes EF send codigo in the INSERT and never read a
            // generated value back. Callers must assign a unique codigo before SaveChanges: a
            // default value, such as 0 for an int, would be inserted as is and would collide on
            // the second such row.
            this.Property(t => t.codigo).HasColumnName("codigo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // EF validation checks HasMaxLength on SaveChanges, so a loginUsuario of 21 characters
            // raises a validation error before any SQL is sent. The limit also sets the column
            // size if the schema is generated from this model.
            this.Property(t => t.loginUsuario).HasColumnName("loginusuario").HasMaxLength(20);
            // With no HasMaxLength, senha gets no length check and is treated as an unbounded
            // column.
            this.Property(t => t.senha).HasColumnName("senha");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.tipoId).HasColumnName("tipoid");
            // The property name ends in _id but the column is plain grupoid. EF uses the column
            // name given here, so the property can be renamed without touching the table.
            this.Property(t => t.grupoId_id).HasColumnName("grupoid");
            this.Property(t => t.nomeCompleto).HasColumnName("nomecompleto").HasMaxLength(60);
            this.Property(t => t.departamento).HasColumnName("departamento").HasMaxLength(20);
            this.Property(t => t.email).HasColumnName("email").HasMaxLength(80);
            this.Property(t => t.fone).HasColumnName("fone").HasMaxLength(20);
            this.Property(t => t.ramal).HasColumnName("ramal");
            this.Property(t => t.celular).HasColumnName("celular").HasMaxLength(20);
            this.Property(t => t.coletor).HasColumnName("coletor");
            this.Property(t => t.motoristaEmpilhadeira).HasColumnName("motoristaempilhadeira");
            // grupo is a column of its own, distinct from grupoid, grupousuario and grupousuarios,
            // which are mapped separately in this constructor.
            this.Property(t => t.grupo).HasColumnName("grupo");
            this.Property(t => t.empresa).HasColumnName("empresa");
            this.Property(t => t.filial).HasColumnName("filial");
            this.Property(t => t.unidade).HasColumnName("unidade");
            // IsRequired marks the column non-nullable. For a string or nullable property, a null
            // value fails validation on SaveChanges; for a non-nullable value type it only
            // restates what the type already enforces.
            this.Property(t => t.obrigatorioEquipamentoColetor).HasColumnName("obrigatorioequipamentocoletor").IsRequired();
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.mostrarPanoFundo).HasColumnName("mostrarpanofundo").IsRequired();
            this.Property(t => t.idioma).HasColumnName("idioma");
            this.Property(t => t.emailRetorno).HasColumnName("emailretorno").HasMaxLength(80);
            this.Property(t => t.grupoUsuario).HasColumnName("grupousuario");
            this.Property(t => t.empresaUsuario).HasColumnName("empresausuario");
            this.Property(t => t.filialUsuario).HasColumnName("filialusuario");
            this.Property(t => t.unidadeUsuario).HasColumnName("unidadeusuario");
            // The cliente_id property maps to the column cliente, and its 20-character limit is
            // validated like any other string length here.
            this.Property(t => t.cliente_id).HasColumnName("cliente").HasMaxLength(20);
            this.Property(t => t.contatoSuporte).HasColumnName("contatosuporte");
            this.Property(t => t.planoFundo).HasColumnName("planofundo").HasMaxLength(255);
            this.Property(t => t.identidade).HasColumnName("identidade").HasMaxLength(14);
            this.Property(t => t.cnpjCpfCodigoaUsuarioExterno).HasColumnName("cnpjcpfcodigoausuarioexterno").HasMaxLength(20);
            this.Property(t => t.consultaExternaMesmoRadical).HasColumnName("consultaexternamesmoradical").IsRequired();
            this.Property(t => t.consultaExternaHolding).HasColumnName("consultaexternaholding").IsRequired();
            this.Property(t => t.logoWeb).HasColumnName("logoweb").IsRequired();
            this.Property(t => t.exibirMaPaRastreamentoVeiculo).HasColumnName("exibirmaparastreamentoveiculo").IsRequired();
            this.Property(t => t.quantidadePosicoesRastreamentoVeiculo).HasColumnName("quantidadeposicoesrastreamentoveiculo");
            this.Property(t => t.exibirCopiaEletronicaConhecimento).HasColumnName("exibircopiaeletronicaconhecimento").IsRequired();
            this.Property(t => t.exibirOcorrenciasConhecimento).HasColumnName("exibirocorrenciasconhecimento").IsRequired();
            this.Property(t => t.ordemExibicaoDadosConhecimento).HasColumnName("ordemexibicaodadosconhecimento");
            // Here the column name differs from the property name by more than letter case. The
            // table must contain the column named in HasColumnName, whatever the property is
            // called, and the next line follows the same pattern.
            this.Property(t => t.usuarioPelvivioHelp).HasColumnName("usuarioavahelp");
            this.Property(t => t.senhaPelvivioHelp).HasColumnName("senhaavahelp");
            this.Property(t => t.tema).HasColumnName("tema").IsRequired();
            this.Property(t => t.tipoAnimacaoJanela).HasColumnName("tipoanimacaojanela");
            this.Property(t => t.rotacaoAnimacaoJanela).HasColumnName("rotacaoanimacaojanela");
            this.Property(t => t.zoomAnimacaoJanela).HasColumnName("zoomanimacaojanela");
            this.Property(t => t.transparenciaAnimacaoJanela).HasColumnName("transparenciaanimacaojanela");
            this.Property(t => t.tempoAnimacaoJanela).HasColumnName("tempoanimacaojanela");
            this.Property(t => t.ativarSombraJanelaInativa).HasColumnName("ativarsombrajanelainativa").IsRequired();
            this.Property(t => t.tamanhoFonteMenu).HasColumnName("tamanhofontemenu");
            this.Property(t => t.exibirLocalizacaoCarga).HasColumnName("exibirlocalizacaocarga").IsRequired();
            this.Property(t => t.exibirColetas).HasColumnName("exibircoletas").IsRequired();
            this.Property(t => t.exibirContasApagar).HasColumnName("exibircontasapagar").IsRequired();
            this.Property(t => t.exibirContasReceber).HasColumnName("exibircontasreceber").IsRequired();
            this.Property(t => t.exibirAgendamento).HasColumnName("exibiragendamento").IsRequired();
            this.Property(t => t.incluiColetaPelvivioWeb).HasColumnName("incluicoletaavaweb").IsRequired();
            this.Property(t => t.exibirNovoMenuWms).HasColumnName("exibirnovomenuwms").IsRequired();
            this.Property(t => t.nivelAcesso).HasColumnName("nivelacesso");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.grupoUsuarios).HasColumnName("grupousuarios").IsRequired();
            this.Property(t => t.trocarSenhaProximoAcesso).HasColumnName("trocarsenhaproximoacesso").IsRequired();
            this.Property(t => t.senhaExpira).HasColumnName("senhaexpira").IsRequired();
            this.Property(t => t.usuarioAlteraSenha).HasColumnName("usuarioalterasenha").IsRequired();
            this.Property(t => t.padraoRestricoes).HasColumnName("padraorestricoes").IsRequired();
            this.Property(t => t.perguntaMembership).HasColumnName("perguntamembership").HasMaxLength(250);
            this.Property(t => t.respostaMembership).HasColumnName("respostamembership").HasMaxLength(250);
            // chaveMembership allows at most 32 characters, so a longer value fails validation on
            // SaveChanges.
            this.Property(t => t.chaveMembership).HasColumnName("chavemembership").HasMaxLength(32);
            this.Property(t => t.dtUltimoLogin).HasColumnName("dtultimologin");
            this.Property(t => t.dtultimaAtividade).HasColumnName("dtultimaatividade");
            this.Property(t => t.dtultimaTrocaSenha).HasColumnName("dtultimatrocasenha");
            this.Property(t => t.acessaManualF1).HasColumnName("acessamanualf1").IsRequired();
            this.Property(t => t.exibirRelatorioscpm).HasColumnName("exibirrelatorioscpm").IsRequired();
            // This property and the ones after it carry no length limit or required flag, so EF
            // accepts any string length and, for nullable types, null.
            this.Property(t => t.validarUsuarioActivEdiRectory).HasColumnName("validarusuarioactivedirectory");
            this.Property(t => t.nomeServidorActivEdiRectory).HasColumnName("nomeservidoractivedirectory");
            this.Property(t => t.portaServidorActivEdiRectory).HasColumnName("portaservidoractivedirectory");
            this.Property(t => t.nomeDominioLogin).HasColumnName("nomedominiologin");
            this.Property(t => t.restricaoLoginvariaveisAmbiente).HasColumnName("restricaologinvariaveisambiente");
            this.Property(t => t.usuariomaSter).HasColumnName("usuariomaster");
            
            // The foreign key property is mapped to codigoidioma and made required. HasForeignKey
            // below then reuses this column instead of EF adding a key column of its own.
            // HasRequired means every Usuario must reference an existing row of the entity behind
            // codigoIdioma, and that entity lists its users through usuario_codigoIdioma.
            this.Property(t => t.codigoIdioma_id).HasColumnName("codigoidioma").IsRequired();

            // Relationships
            this.HasRequired(t => t.codigoIdioma)
                .WithMany(t => t.usuario_codigoIdioma)
                .HasForeignKey(t => t.codigoIdioma_id);
        }
    }
}
