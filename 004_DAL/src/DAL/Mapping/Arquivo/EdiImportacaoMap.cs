/*
 * Configures the Entity Framework mapping of EdiImportacao onto the ediimportacao table in the
 * arquivo schema. The constructor sets a key supplied by the application, then binds each property
 * to its lowercase column. The columns cover ownership (grupo, empresa, filial, unidade), e-mail
 * receipt over POP3, directory access and FTP access. No relationship is configured here; the link
 * to schedule rows is declared from EdiImportacaoHorarioMap, whose WithMany names this entity's
 * collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model.Arquivo;
using DAL.Mapping.Base;
using Model.Enums.EdiImportacao;

namespace DAL.Mapping.Arquivo
{
    public class EdiImportacaoMap : EntityTypeConfiguration<EdiImportacao>, IMapping
    {
        public EdiImportacaoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            this.ToTable("ediimportacao", "arquivo");
            // The database does not generate this key, so the caller must set id before inserting
            // a new row.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.dtinc)
                .HasColumnName("dtinc")
                .IsRequired();

            this.Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            this.Property(t => t.dtinativo)
                .HasColumnName("dtinativo");

            this.Property(t => t.ativo)
                .HasColumnName("ativo")
                .IsRequired();

            this.Property(t => t.grupo)
                .HasColumnName("grupo");

            this.Property(t => t.empresa)
                .HasColumnName("empresa");

            this.Property(t => t.filial)
                .HasColumnName("filial");

            this.Property(t => t.unidade)
                .HasColumnName("unidade");

            this.Property(t => t.codigoEdi)
                .HasColumnName("codigoedi")
                .IsRequired();

            this.Property(t => t.usuarioInclusao)
                .HasColumnName("usuarioinclusao")
                .IsRequired();

            // cnpjCpfCodigo is limited to 20 characters in the model, the same limit set on
            // cnpjCpfCodigo in EdiImportacaoprocessadoMap and on CnpjCpfCodigoEmissor in the
            // document map.
            this.Property(t => t.cnpjCpfCodigo)
                .HasColumnName("cnpjcpfcodigo")
                .HasMaxLength(20);

            this.Property(t => t.mascaraArquivo)
                .HasColumnName("mascaraarquivo");

            this.Property(t => t.tipoImportacao)
                .HasColumnName("tipoimportacao");
            
            // tipo, descricao, codigoEdi, usuarioInclusao and dtinc are the required non-flag
            // columns, so an entity missing any of them breaks the model's required rule.
            this.Property(t => t.tipo)
                .HasColumnName("tipo")
                .IsRequired();

            this.Property(t => t.descricao)
                .HasColumnName("descricao")
                .IsRequired();

            this.Property(t => t.emailReceber)
                .HasColumnName("emailreceber");

            this.Property(t => t.emailUsuario)
                .HasColumnName("emailusuario");

            this.Property(t => t.emailSenha)
                .HasColumnName("emailsenha");

            this.Property(t => t.emailServidorPop3)
                .HasColumnName("emailservidorpop3");

            // Among the e-mail settings only emailUtilizarSsl and emailManterCopia are required.
            // Server, port, user and password columns may be null, so a row can carry no mail
            // server at all.
            this.Property(t => t.emailUtilizarSsl)
                .HasColumnName("emailutilizarssl")
                .IsRequired();

            this.Property(t => t.emailPortaPop3)
                .HasColumnName("emailportapop3");

            this.Property(t => t.emailManterCopia)
                .HasColumnName("emailmantercopia")
                .IsRequired();

            this.Property(t => t.diretorioOrigem)
                .HasColumnName("diretorioorigem");

            // The property diretoriodoMinio maps to the column diretoriodominio. The column
            // string, not the property name, must match the database.
            this.Property(t => t.diretoriodoMinio)
                .HasColumnName("diretoriodominio");

            this.Property(t => t.diretorioUsuario)
                .HasColumnName("diretoriousuario");

            this.Property(t => t.diretorioSenha)
                .HasColumnName("diretoriosenha");

            this.Property(t => t.ftpServidor)
                .HasColumnName("ftpservidor");

            this.Property(t => t.ftpCaminhoPasta)
                .HasColumnName("ftpcaminhopasta");

            this.Property(t => t.ftpPorta)
                .HasColumnName("ftpporta");

            this.Property(t => t.ftpTipoConexao)
                .HasColumnName("ftptipoconexao");

            this.Property(t => t.ftpUsuario)
                .HasColumnName("ftpusuario");

            this.Property(t => t.ftpSenha)
                .HasColumnName("ftpsenha");

            this.Property(t => t.validarNomeArquivo)
                .HasColumnName("validarnomearquivo");

            this.Property(t => t.nomeFuncao)
                .HasColumnName("nomefuncao");

            this.Property(t => t.utilizaArquivoImportacao)
                .HasColumnName("utilizaarquivoimportacao");

            this.Property(t => t.rotinaimportacao)
                .HasColumnName("rotinaimportacao");

            // idImportacaoEdi_id is mapped only as a plain column here; this class configures no
            // relationship for it.
            this.Property(t => t.idImportacaoEdi_id)
                .HasColumnName("idimportacaoedi");
        }
    }
}
