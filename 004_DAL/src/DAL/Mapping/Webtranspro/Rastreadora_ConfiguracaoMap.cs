/*
 * Maps Rastreadora_Configuracao to the table rastreadora_configuracao in the public schema. It
 * stores one configuration per id, linking idrastreadora to a grupo and empresa. The columns cover
 * connection details for an integration server, switches that enable each kind of integration,
 * execution intervals, last-processed record ids and token data. The id key is not generated by
 * the database, so the caller must set it.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Webtranspro
{
    public class Rastreadora_ConfiguracaoMap : EntityTypeConfiguration<Rastreadora_Configuracao>, IMapping
    {
        public Rastreadora_ConfiguracaoMap()
        {
            // Chave primária
            this.HasKey(t => t.id);

            // Configuração de tabela e schema
            this.ToTable("rastreadora_configuracao", "public");

            // Mapeamento de propriedades
            this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idrastreadora).HasColumnName("idrastreadora").IsRequired();
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            // tiposervidorintegracao is required. The database name, host, port, user and password
            // columns that follow are all optional, so a row may omit any of them.
            this.Property(t => t.tiposervidorintegracao).HasColumnName("tiposervidorintegracao").IsRequired();
            this.Property(t => t.nomebancodados).HasColumnName("nomebancodados");
            this.Property(t => t.hostbancodados).HasColumnName("hostbancodados");
            this.Property(t => t.portabancodados).HasColumnName("portabancodados");
            this.Property(t => t.usuario).HasColumnName("usuario");
            // senha and novasenha are plain mapped columns with no length limit or required rule
            // here.
            this.Property(t => t.senha).HasColumnName("senha");
            this.Property(t => t.novasenha).HasColumnName("novasenha");
            // ativoexecucaoservico and tipointervaloexecucao are required, while intervaloexecucao
            // itself may be null.
            this.Property(t => t.ativoexecucaoservico).HasColumnName("ativoexecucaoservico").IsRequired();
            this.Property(t => t.intervaloexecucao).HasColumnName("intervaloexecucao");
            this.Property(t => t.filapositronposicao).HasColumnName("filapositronposicao");
            this.Property(t => t.filapositronmensagem).HasColumnName("filapositronmensagem");
            // macroapigeocodebuscarlocalizacao and ambienteemissao are required, so every
            // configuration must supply them.
            this.Property(t => t.macroapigeocodebuscarlocalizacao).HasColumnName("macroapigeocodebuscarlocalizacao").IsRequired();
            this.Property(t => t.tipointervaloexecucao).HasColumnName("tipointervaloexecucao").IsRequired();
            this.Property(t => t.ambienteemissao).HasColumnName("ambienteemissao").IsRequired();
            this.Property(t => t.separadorretornomensagemrastreadora).HasColumnName("separadorretornomensagemrastreadora");
            // The integration switches (integrareventosrastreadora, integraronixspy,
            // integrartelemetria, integrarstatusentrega and importarodometro) are all required.
            // The idultimoregistro columns that go with them may be null.
            this.Property(t => t.integrareventosrastreadora).HasColumnName("integrareventosrastreadora").IsRequired();
            this.Property(t => t.integraronixspy).HasColumnName("integraronixspy").IsRequired();
            this.Property(t => t.idultimoregistrospy).HasColumnName("idultimoregistrospy");
            this.Property(t => t.integrartelemetria).HasColumnName("integrartelemetria").IsRequired();
            this.Property(t => t.idultimoregistrotelemetria).HasColumnName("idultimoregistrotelemetria");
            // Telemetry has its own required interval type and an optional interval, separate from
            // the general tipointervaloexecucao and intervaloexecucao.
            this.Property(t => t.tipointervaloexecucaotelemetria).HasColumnName("tipointervaloexecucaotelemetria").IsRequired();
            this.Property(t => t.intervaloexecucaotelemetria).HasColumnName("intervaloexecucaotelemetria");
            this.Property(t => t.integrarstatusentrega).HasColumnName("integrarstatusentrega").IsRequired();
            // token and dttokenexpira are both optional, so a row can be saved without either of
            // them.
            this.Property(t => t.token).HasColumnName("token");
            this.Property(t => t.idultimoregistroposicao).HasColumnName("idultimoregistroposicao");
            this.Property(t => t.idultimoregistromensagem).HasColumnName("idultimoregistromensagem");
            this.Property(t => t.dttokenexpira).HasColumnName("dttokenexpira");
            this.Property(t => t.importarodometro).HasColumnName("importarodometro").IsRequired();
        }
    }
}
