/*
 * Configures the Entity Framework Code First mapping of the CadastroVinculoParametro entity onto
 * the table cadastro_vinculo_parametro in schema public. All the work happens in the constructor.
 * It declares a four-part composite key, binds each property to an explicitly named lowercase
 * column, and sets string length caps and not-null rules. It then ties three foreign key
 * properties to required navigation properties on their principal entities. EF reads these
 * settings when it builds its model, not on each query, so a change here only takes effect on the
 * next model build.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    /// <summary>
    /// Deriving from EntityTypeConfiguration lets the fluent calls in the constructor describe the
    /// entity. The class holds no other state, so constructing it applies the whole configuration.
    /// </summary>
    public class CadastroVinculoParametroMap : EntityTypeConfiguration<CadastroVinculoParametro>, IMapping
    {
        /// <summary>
        /// Classe que faz o mapento da tabela CadastroVinculoParametro
        /// </summary>
        public CadastroVinculoParametroMap()
        {
            // A row is identified by grupo, empresa, cnpjCpfCodigo and vinculo_id together, so two
            // rows may share any three of them. The order of the members in the anonymous type
            // sets the key order EF uses, for example the order of the values passed to
            // DbSet.Find.
            HasKey(t => new { t.grupo, t.empresa, t.cnpjCpfCodigo, t.vinculo_id });

            // The table and schema are named here, so EF neither derives a table name from the
            // class name nor uses its default schema.
            ToTable("cadastro_vinculo_parametro", "public");

            // Key parts are marked as not generated by the database. The application must fill all
            // four before inserting, because EF sends whatever value the property holds, including
            // a default such as 0, instead of reading one back.
            Property(t => t.grupo)
                .HasColumnName("grupo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.empresa)
                .HasColumnName("empresa")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // cnpjCpfCodigo is a string key part capped at 20 characters. HasMaxLength is only
            // offered for string or binary properties, which also shows that the other capped
            // properties below are strings, including coberturaSeguradora_id, contaValePedagio_id
            // and conta_id.
            Property(t => t.cnpjCpfCodigo)
                .HasColumnName("cnpjcpfcodigo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None)
                .HasMaxLength(20);
            // The property and column names differ here: vinculo_id is stored in column vinculo.
            // SQL written against this table must use the column names given in these calls, not
            // the property names.
            Property(t => t.vinculo_id)
                .HasColumnName("vinculo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Properties given only a column name follow EF conventions for their CLR type:
            // nullability follows whether the type is nullable, and strings get no length cap in
            // the model.
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.valorMaoObraCooperativa)
                .HasColumnName("valormaoobracooperativa");
            Property(t => t.numeroApoliceSeguradora)
                .HasColumnName("numeroapoliceseguradora")
                .HasMaxLength(20);
            Property(t => t.numeroAverbacaoSeguradora)
                .HasColumnName("numeroaverbacaoseguradora")
                .HasMaxLength(15);
            // IsRequired marks the column as not null in the model. A null in a reference or
            // nullable property here makes the save fail, while for a non-nullable value type it
            // adds no new rule.
            Property(t => t.bloquearEmissaoClienteEmAtraso)
                .HasColumnName("bloquearemissaoclienteematraso")
                .IsRequired();
            Property(t => t.diasClienteEmAtrasoBloquearEmissao)
                .HasColumnName("diasclienteematrasobloquearemissao");
            Property(t => t.observacaoDiasClienteEmAtrasoBloquearEmissao)
                .HasColumnName("observacaodiasclienteematrasobloquearemissao");
            Property(t => t.hostRastreadora)
                .HasColumnName("hostrastreadora")
                .HasMaxLength(100);
            Property(t => t.portaRastreadora)
                .HasColumnName("portarastreadora");
            Property(t => t.usuarioRastreadora)
                .HasColumnName("usuariorastreadora")
                .HasMaxLength(242);
            Property(t => t.senhaRastreadora)
                .HasColumnName("senharastreadora")
                .HasMaxLength(242);
            Property(t => t.codigoEmpresa)
                .HasColumnName("codigoempresa");
            Property(t => t.codigoFixo)
                .HasColumnName("codigofixo")
                .HasMaxLength(10);
            Property(t => t.ambienteIntegracaoOperadoraFinanceira)
                .HasColumnName("ambienteintegracaooperadorafinanceira")
                .IsRequired();
            Property(t => t.tipoServidorIntegracaoRastreadora)
                .HasColumnName("tiposervidorintegracaorastreadora")
                .IsRequired();
            Property(t => t.nomeBancoDadosRastreadora)
                .HasColumnName("nomebancodadosrastreadora")
                .HasMaxLength(40);
            Property(t => t.separadorRetornoMensagemRastreadora)
                .HasColumnName("separadorretornomensagemrastreadora");
            Property(t => t.usuarioGerenciadoraRisco)
                .HasColumnName("usuariogerenciadorarisco")
                .HasMaxLength(242);
            Property(t => t.senhaGerenciadoraRisco)
                .HasColumnName("senhagerenciadorarisco")
                .HasMaxLength(242);
            Property(t => t.envioIntegracaoGerenciadoraRisco)
                .HasColumnName("enviointegracaogerenciadorarisco")
                .IsRequired();
            Property(t => t.cnpjCpfCodigoSeguradora)
                .HasColumnName("cnpjcpfcodigoseguradora")
                .HasMaxLength(20);
            // No relationship is configured for coberturaSeguradora_id in this class; it maps as a
            // plain string column of at most 4 characters.
            Property(t => t.coberturaSeguradora_id)
                .HasColumnName("coberturaseguradora")
                .HasMaxLength(4);
            Property(t => t.usuarioRastreadoraWeb)
                .HasColumnName("usuariorastreadoraweb")
                .HasMaxLength(242);
            Property(t => t.senhaRastreadoraWeb)
                .HasColumnName("senharastreadoraweb")
                .HasMaxLength(242);
            Property(t => t.valorLimiteDescontoCooperativa)
                .HasColumnName("valorlimitedescontocooperativa");
            Property(t => t.ignorarChecagemCobrancaFob)
                .HasColumnName("ignorarchecagemcobrancafob");
            Property(t => t.idUltimoRegistroRastreadora)
                .HasColumnName("idultimoregistrorastreadora")
                .HasMaxLength(20);
            Property(t => t.integrarEventosRastreadora)
                .HasColumnName("integrareventosrastreadora")
                .IsRequired();
            Property(t => t.tipoTituloPadrao_id)
                .HasColumnName("tipotitulopadrao");
            // The opentech properties get only a column name and no length cap, so they keep their
            // type's defaults.
            Property(t => t.codigopasopentech)
                .HasColumnName("codigopasopentech");
            Property(t => t.codigoClienteopentech)
                .HasColumnName("codigoclienteopentech");
            Property(t => t.chaveAcessoopentech)
                .HasColumnName("chaveacessoopentech");
            Property(t => t.dtValidadeChaveAcessoopentech)
                .HasColumnName("dtvalidadechaveacessoopentech");
            Property(t => t.dominioopentech)
                .HasColumnName("dominioopentech");
            Property(t => t.gerarDocumentosopentechPor)
                .HasColumnName("gerardocumentosopentechpor")
                .IsRequired();
            Property(t => t.codigoProdutoopentech)
                .HasColumnName("codigoprodutoopentech");
            // This property's name does not match its column, enviarmacroavatracertpara, so
            // renaming either side means keeping this call in step with it.
            Property(t => t.enviarmacroPelvivioTracertPara)
                .HasColumnName("enviarmacroavatracertpara")
                .IsRequired();
            Property(t => t.codigoAdministradoraPef_id)
                .HasColumnName("codigoadministradorapef");
            // The _old properties map to columns whose names end in _old, and only their names are
            // set here.
            Property(t => t.filialCaixaOld)
                .HasColumnName("filialcaixa_old");
            Property(t => t.unidadeCaixaOld)
                .HasColumnName("unidadecaixa_old");
            Property(t => t.caixaOld_id)
                .HasColumnName("caixa_old");
            Property(t => t.ambienteIntegracaoAdministradoraPef)
                .HasColumnName("ambienteintegracaoadministradorapef")
                .IsRequired();
            Property(t => t.quantidadeDiasPagamentoSaldoFinal)
                .HasColumnName("quantidadediaspagamentosaldofinal");
            Property(t => t.permitirquitAcaoParcelas)
                .HasColumnName("permitirquitacaoparcelas")
                .IsRequired();
            Property(t => t.permitirressalvaEntrega)
                .HasColumnName("permitirressalvaentrega")
                .IsRequired();
            Property(t => t.registroans)
                .HasColumnName("registroans");
            Property(t => t.gerarEtiquetaIdentificacaoVolume)
                .HasColumnName("geraretiquetaidentificacaovolume")
                .IsRequired();
            Property(t => t.utilizarModeloEtiquetaIdentificacaoVolume)
                .HasColumnName("utilizarmodeloetiquetaidentificacaovolume")
                .IsRequired();
            Property(t => t.nomeFormularioEtiqueta)
                .HasColumnName("nomeformularioetiqueta")
                .HasMaxLength(255);
            Property(t => t.nomeImpressoraEtiqueta)
                .HasColumnName("nomeimpressoraetiqueta")
                .HasMaxLength(255);
            Property(t => t.alturaFormularioEtiqueta)
                .HasColumnName("alturaformularioetiqueta");
            Property(t => t.larguraFormularioEtiqueta)
                .HasColumnName("larguraformularioetiqueta");
            Property(t => t.diferenciadorEtiquetaIdentificacaoVolume)
                .HasColumnName("diferenciadoretiquetaidentificacaovolume")
                .IsRequired();
            Property(t => t.utilizarDiferenciadorEtiquetaIdentificacaoVolume)
                .HasColumnName("utilizardiferenciadoretiquetaidentificacaovolume")
                .IsRequired();
            Property(t => t.jornada)
                .HasColumnName("jornada")
                .IsRequired();
            Property(t => t.conferirIntervaloEtiquetaAutomaticamente)
                .HasColumnName("conferirintervaloetiquetaautomaticamente")
                .IsRequired();
            Property(t => t.codigoAdministradoraValePedagio_id)
                .HasColumnName("codigoadministradoravalepedagio");
            Property(t => t.ambienteIntegracaoAdministradoraValePedagio)
                .HasColumnName("ambienteintegracaoadministradoravalepedagio")
                .IsRequired();
            Property(t => t.bancoValePedagio)
                .HasColumnName("bancovalepedagio");
            Property(t => t.agenciaValePedagio)
                .HasColumnName("agenciavalepedagio")
                .HasMaxLength(7);
            // Agency values are capped at 7 characters and account values at 15, both here for
            // vale-pedagio and in the general banco, agencia and conta columns below. The account
            // ids are strings, not numeric keys.
            Property(t => t.contaValePedagio_id)
                .HasColumnName("contavalepedagio")
                .HasMaxLength(15);
            Property(t => t.banco)
                .HasColumnName("banco");
            Property(t => t.agencia)
                .HasColumnName("agencia")
                .HasMaxLength(7);
            Property(t => t.conta_id)
                .HasColumnName("conta")
                .HasMaxLength(15);
            // The two inadimplente flags are separate not-null columns, one for emission and one
            // for delivery.
            Property(t => t.liberarClienteInadimplenteEmissao)
                .HasColumnName("liberarclienteinadimplenteemissao")
                .IsRequired();
            Property(t => t.liberarClienteInadimplenteEntrega)
                .HasColumnName("liberarclienteinadimplenteentrega")
                .IsRequired();
            Property(t => t.codigoAdministradoraPefSeguro_id)
                .HasColumnName("codigoadministradorapefseguro");
            Property(t => t.ambienteIntegracaoSeguradora)
                .HasColumnName("ambienteintegracaoseguradora");
            Property(t => t.quantidadeMinutoSintegrarPosicionamento)
                .HasColumnName("quantidademinutosintegrarposicionamento");
            Property(t => t.atendidoMilkRun)
                .HasColumnName("atendidomilkrun")
                .IsRequired();
            Property(t => t.utilizarconsolIdAcaoCarga)
                .HasColumnName("utilizarconsolidacaocarga")
                .IsRequired();
            Property(t => t.dataInicioViagemGerenciadoraRisco)
                .HasColumnName("datainicioviagemgerenciadorarisco");
            Property(t => t.enviaRedespachoGerenciamentoDeRisco)
                .HasColumnName("enviaredespachogerenciamentoderisco");
            Property(t => t.chaveComUnicacaoNotaFiscalEletronicaServico)
                .HasColumnName("chavecomunicacaonotafiscaleletronicaservico")
                .HasMaxLength(242);
            Property(t => t.imprimirEtiquetasAposDocumento)
                .HasColumnName("imprimiretiquetasaposdocumento")
                .IsRequired();
            Property(t => t.utilizarEtiquetaIdentificacaoVolume)
                .HasColumnName("utilizaretiquetaidentificacaovolume")
                .IsRequired();
            Property(t => t.selecionarColetaCarregamentoColeta)
                .HasColumnName("selecionarcoletacarregamentocoleta")
                .IsRequired();
            Property(t => t.modeloApisul)
                .HasColumnName("modeloapisul")
                .IsRequired();
            Property(t => t.senhaLoginMotorista)
                .HasColumnName("senhaloginmotorista");
            // Capped at 20 characters like idUltimoRegistroRastreadora above, so both hold
            // position identifiers as strings.
            Property(t => t.idultimAPosicaoRastreadora)
                .HasColumnName("idultimaposicaorastreadora")
                .HasMaxLength(20);
            Property(t => t.loginRastreadora)
                .HasColumnName("loginrastreadora");

            // HasRequired makes this relationship mandatory: codigoAdministradoraPef_id, whose
            // column was mapped above, must match an existing principal, and the column is treated
            // as not null even if the property type is nullable. WithMany names the collection on
            // the principal that lists the parameter rows pointing at it. By EF's default
            // convention a required one-to-many relationship gets cascade delete unless that
            // convention is removed.
            HasRequired(t => t.codigoAdministradoraPef)
                .WithMany(t => t.cadastroVinculoParametro_codigoAdministradoraPef)
                .HasForeignKey(t => t.codigoAdministradoraPef_id);
            // This follows the same pattern for the vale-pedagio administrator, using
            // codigoAdministradoraValePedagio_id, mapped to column
            // codigoadministradoravalepedagio, as the foreign key.
            HasRequired(t => t.codigoAdministradoraValePedagio)
                .WithMany(t => t.cadastroVinculoParametro_codigoAdministradoraValePedagio)
                .HasForeignKey(t => t.codigoAdministradoraValePedagio_id);
            // Each of the three relationships names its own collection on the principal side, so
            // EF pairs every foreign key with one specific navigation instead of inferring the
            // pairing.
            HasRequired(t => t.codigoAdministradoraPefSeguro)
                .WithMany(t => t.cadastroVinculoParametro_codigoAdministradoraPefSeguro)
                .HasForeignKey(t => t.codigoAdministradoraPefSeguro_id);
        }
    }
}
