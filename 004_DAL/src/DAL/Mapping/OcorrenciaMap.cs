/*
 * Configures, with the Entity Framework 6 fluent API, how the Ocorrencia entity maps to the
 * ocorrencia table in the public schema, identified by a three-part key. The constructor declares
 * the key, the table and then each property's column name, required flag and length limit. Several
 * property names differ from their column names, so these calls are the only link between the two.
 * Like any EntityTypeConfiguration, it applies only after being added to the model builder.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class OcorrenciaMap : EntityTypeConfiguration<Ocorrencia>, IMapping
    {
        public OcorrenciaMap()
        {
            // The key order grupo, empresa_id, codigo is the order EF expects key values in, for
            // example in DbSet.Find(grupo, empresa, codigo) and in any foreign key that points at
            // this entity; reordering it changes what those calls match.
            this.HasKey(t => new { t.grupo, t.empresa_id, t.codigo });

            this.ToTable("ocorrencia", "public");
            // None of the three key parts is generated by the database, so every insert must carry
            // all three values set by the caller, and two entities with the same triple cannot be
            // tracked together in one context.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None).IsRequired();

			// The property is empresa_id but the column is empresa, so hand-written SQL must use
			// the column name.
			this.Property(t => t.empresa_id).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None).IsRequired();

			this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None).IsRequired();

			this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");

			this.Property(t => t.dtinc).HasColumnName("dtinc");

			this.Property(t => t.dtAlt).HasColumnName("dtalt");

			// descricao is optional and limited to 100 characters in the model.
			this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(100);

			this.Property(t => t.operacao).HasColumnName("operacao").IsRequired();

			this.Property(t => t.dispoNivelNovoManifesto).HasColumnName("disponivelnovomanifesto").IsRequired();

			this.Property(t => t.gerarBoAutomatico).HasColumnName("gerarboautomatico").IsRequired();

			this.Property(t => t.bloquearFaturamento).HasColumnName("bloquearfaturamento").IsRequired();

			this.Property(t => t.colocarDtEntrega).HasColumnName("colocardtentrega").IsRequired();

			this.Property(t => t.colocarDTAgendamento).HasColumnName("colocardtagendamento").IsRequired();

			this.Property(t => t.autorizacaoUsuario).HasColumnName("autorizacaousuario").IsRequired();

			this.Property(t => t.mostrarOcorrenciaComprovanteEntrega).HasColumnName("mostrarocorrenciacomprovanteentrega").IsRequired();

			this.Property(t => t.bloquearComprovanteEntregaBoAberto).HasColumnName("bloquearcomprovanteentregaboaberto").IsRequired();

			this.Property(t => t.dtinativo).HasColumnName("dtinativo");

			this.Property(t => t.informarPosicionamentoVeiculo).HasColumnName("informarposicionamentoveiculo").IsRequired();

			this.Property(t => t.inutilizarnumeRacao).HasColumnName("inutilizarnumeracao").IsRequired();

			this.Property(t => t.naoEntrega).HasColumnName("naoentrega").IsRequired();

			this.Property(t => t.desConsiderarPrazoEntrega).HasColumnName("desconsiderarprazoentrega").IsRequired();

			this.Property(t => t.permitirInclusaoOcorrenciaApos).HasColumnName("permitirinclusaoocorrenciaapos");

			this.Property(t => t.exibirCliente).HasColumnName("exibircliente").IsRequired();

			this.Property(t => t.permitirDataOcorrencia).HasColumnName("permitirdataocorrencia").IsRequired();

			this.Property(t => t.conferenciaCrossdocking).HasColumnName("conferenciacrossdocking");

			this.Property(t => t.atualizar).HasColumnName("atualizar");

			this.Property(t => t.gerarBoAutomaticoPossuiigualAberto).HasColumnName("gerarboautomaticopossuiigualaberto").IsRequired();

			this.Property(t => t.bloquearEmissaoCteComplementarFrete).HasColumnName("bloquearemissaoctecomplementarfrete");

			this.Property(t => t.ocorrenciaPadraoEntregaMobile).HasColumnName("ocorrenciapadraoentregamobile");

			this.Property(t => t.realizaReentrega).HasColumnName("realizareentrega");

			// The pelvivioMobile properties map to columns prefixed avamobile rather than to their
			// own names, so renaming one of these columns needs a matching change here.
			this.Property(t => t.pelvivioMobileenViaImagem).HasColumnName("avamobileenviaimagem").IsRequired();

			this.Property(t => t.pelvivioMobileObrigatorioImagem).HasColumnName("avamobileobrigatorioimagem").IsRequired();

			// The image maximum and the two journey-event fields below are optional, unlike the
			// two image flags above.
			this.Property(t => t.pelvivioMobileMaximoImagem).HasColumnName("avamobilemaximoimagem");

			this.Property(t => t.pelvivioMobileDescricaoOcorrenciaEventoJornada).HasColumnName("avamobiledescricaoocorrenciaeventojornada");

			this.Property(t => t.pelvivioMobileAdicionarOcorrenciaEventosJornada).HasColumnName("avamobileadicionarocorrenciaeventosjornada");

			this.Property(t => t.realizarColeta).HasColumnName("realizarcoleta");

			this.Property(t => t.tracking).HasColumnName("tracking").IsRequired();

			// nroNavio_id and ocorrenciaProximoStatus_id map to columns without the _id suffix and
			// are configured only as scalar columns; this mapping declares no navigation or
			// foreign-key relationship for them.
			this.Property(t => t.nroNavio_id).HasColumnName("nronavio");

			this.Property(t => t.ocorrenciaProximoStatus_id).HasColumnName("ocorrenciaproximostatus");

			this.Property(t => t.informarIdentificacaoNavio).HasColumnName("informaridentificacaonavio").IsRequired();

			this.Property(t => t.exibirClienteWeb).HasColumnName("exibirclienteweb").IsRequired();

			this.Property(t => t.chegadanoCliente).HasColumnName("chegadanocliente").IsRequired();

			this.Property(t => t.saidadoCliente).HasColumnName("saidadocliente").IsRequired();

			this.Property(t => t.geraralerta).HasColumnName("geraralerta").IsRequired();

			this.Property(t => t.obrigatorioInformarsetorResponsavel).HasColumnName("obrigatorioinformarsetorresponsavel");

			this.Property(t => t.liberarPagamentoSaldoFrete).HasColumnName("liberarpagamentosaldofrete").IsRequired();

			this.Property(t => t.bloquearPagamentoSaldoFrete).HasColumnName("bloquearpagamentosaldofrete").IsRequired();

			// enviarEmail carries no IsRequired, so unlike most flags above it may be null in the
			// column.
			this.Property(t => t.enviarEmail).HasColumnName("enviaremail");
        }
    }
}
