/*
 * Holds the settings for one registration link under a group and company. Its key has the same
 * four parts, in the same order and types, as CadastroVinculo, and it has a vinculo navigation of
 * that type. The fields cover cooperative and insurance values, overdue-customer blocking, tracker
 * and risk-management access and options, payment and toll-voucher administrator codes with their
 * bank accounts, volume-label printing and several integration switches. There is no constructor,
 * so every non-nullable int starts at 0 and every string or nullable field starts at null until
 * assigned.
 */
using Model.Base;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    /// <summary>
    /// Unlike CadastroVinculo, the third key part is named cnpjCpfCodigo without the _id suffix. It
    /// holds the same position in key and keyToString.
    /// </summary>
    public class CadastroVinculoParametro : IModel
    {
       
		 
        /// <summary>
        /// Nothing in this class assigns the key parts, so grupo, empresa and vinculo_id start at 0
        /// and cnpjCpfCodigo starts at null.
        /// </summary>
        public int grupo { get; set; }
         
		 
        public int empresa { get; set; }
         
		 
        public string cnpjCpfCodigo { get; set; }
         
		 
        public int vinculo_id { get; set; }
        
        // Campos de Controle
        public Nullable<DateTime> dtinc { get; set; }
        public Nullable<DateTime> dtAlt { get; set; }
        
        #region Propriedades
        
        [Display(Name = "Valor de Mão de Obra Para Cooperativa")]		
        public Nullable<decimal> valorMaoObraCooperativa { get; set; }
        
        [Display(Name = "Número da Apólice Seguradora")]		
        public string numeroApoliceSeguradora { get; set; }
        
        [Display(Name = "Número da Averbação Seguradora")]		
        public string numeroAverbacaoSeguradora { get; set; }
        
        /// <summary>
        /// Uses 1 = Sim, 2 = Não per its label. As an unseeded int it is 0 until set, which matches
        /// neither choice.
        /// </summary>
        [Display(Name = "Bloquear Emissão para Cliente Em Atraso: Sim (1) Não (2)")]		
        public int bloquearEmissaoClienteEmAtraso { get; set; }
        
        /// <summary>
        /// A nullable day count that goes with bloquearEmissaoClienteEmAtraso. Its label gives an
        /// inclusive bound: with 30, a 30-day delay qualifies. This class stores the number without
        /// checking it.
        /// </summary>
        [Display(Name = "Bloquear Emissão para Cliente com dias de atraso maior ou igual a")]		
        public Nullable<Int32> diasClienteEmAtrasoBloquearEmissao { get; set; }
        
        [Display(Name = "Observação Bloquear Emissão para Cliente Em Atraso")]		
        public string observacaoDiasClienteEmAtrasoBloquearEmissao { get; set; }
        
       
        /// <summary>
        /// Host, port, user, password and company code for the tracker are independent fields.
        /// portaRastreadora is nullable, so an unset port is null rather than 0.
        /// </summary>
        [Display(Name = "Host Servidor Rastreadora")]		
        public string hostRastreadora { get; set; }
        
        [Display(Name = "Porta Servidor Rastreadora")]		
        public Nullable<Int32> portaRastreadora { get; set; }
        
        [Display(Name = "Usuário Rastreadora")]		
        public string usuarioRastreadora { get; set; }
        
        [Display(Name = "Senha Rastreadora")]		
        public string senhaRastreadora { get; set; }
        
        [Display(Name = "Código da Empresa na Rastreadora")]		
        public Nullable<Int32> codigoEmpresa { get; set; }
        
        [Display(Name = "Código Fixo")]		
        public string codigoFixo { get; set; }
       
        /// <summary>
        /// A non-nullable int with no choices given in its label, so it is 0 until set.
        /// </summary>
        [Display(Name = "Ambiente de Integração Com a Operadora Financeira")]		
        public int ambienteIntegracaoOperadoraFinanceira { get; set; }
        
        [Display(Name = "Tipo do Servidor de Integração com a Rastreadora")]		
        public int tipoServidorIntegracaoRastreadora { get; set; }
        
        [Display(Name = "Nome do Banco de dados da Rastreadora")]		
        public string nomeBancoDadosRastreadora { get; set; }
        
       
        [Display(Name = "Separador de Retorno de Mensagem para Rastreadora")]		
        public string separadorRetornoMensagemRastreadora { get; set; }
        
        [Display(Name = "Usuário Gerenciadora de Risco")]		
        public string usuarioGerenciadoraRisco { get; set; }
        
        [Display(Name = "Senha Gerenciadora de Risco")]		
        public string senhaGerenciadoraRisco { get; set; }
        
        /// <summary>
        /// Uses the 1 = Sim, 2 = Não scale and starts at 0 like the other unseeded flags.
        /// </summary>
        [Display(Name = "Enviar para integração com Gerenciadora de Risco: Sim (1) Não (2)")]		
        public int envioIntegracaoGerenciadoraRisco { get; set; }

        [Display(Name = "CNPJ/CPF/Codigo da Seguradora")]
        public string cnpjCpfCodigoSeguradora { get; set; }

        [Display(Name = "Cobertura")]
        public string coberturaSeguradora_id { get; set; }

        [Display(Name = "Usuário Rastreadora Web")]
        public string usuarioRastreadoraWeb { get; set; }
        
        [Display(Name = "Senha Rastreadora Web")]		
        public string senhaRastreadoraWeb { get; set; }
        
        [Display(Name = "Valor Limite de Desconto Para Cooperativa")]		
        public Nullable<decimal> valorLimiteDescontoCooperativa { get; set; }
        
        [Display(Name = "Ignorar Recepção de Ocorrência de Cobrança FOB")]		
        public Nullable<Int32> ignorarChecagemCobrancaFob { get; set; }
        
        [Display(Name = "Identificação do Último Registro Rastreadora")]		
        public string idUltimoRegistroRastreadora { get; set; }

        [Display(Name = "Integrar Eventos da Rastreadora")]
        public int integrarEventosRastreadora { get; set; }
        
       
        [Display(Name = "Tipo de Título Padrão")]		
        public Nullable<Int32> tipoTituloPadrao_id { get; set; }	
        
       
        [Display(Name = "Código Pasoptech")]		
        public Nullable<Int32> codigopasopentech { get; set; }
        
        [Display(Name = "Cliente Opentech")]		
        public Nullable<Int32> codigoClienteopentech { get; set; }
        
        [Display(Name = "Chave de Acesso Opentech")]		
        public string chaveAcessoopentech { get; set; }
        
        
        [Display(Name = "Validade da Chave de Acesso Opentech")]		
        public Nullable<DateTime> dtValidadeChaveAcessoopentech { get; set; }
        
        [Display(Name = "Domínio Opentech")]		
        public string dominioopentech { get; set; }

        
      
        [Display(Name = "Gerar Documentos Opentech por: Subcontratado (1), Conhecimento (2), Todos (3)")]		
        public int gerarDocumentosopentechPor { get; set; }
        
        [Display(Name = "Código Produto Opentech")]		
        public Nullable<Int32> codigoProdutoopentech { get; set; }
        
        [Display(Name = "Enviar MacroPELVIVIO Tracert Para: Todos (1), Somente das Entregas (2), Não Enviar (3)")]		
        public int enviarmacroPelvivioTracertPara { get; set; }
        
        /// <summary>
        /// This nullable id has a navigation named codigoAdministradoraPef below. The same
        /// AdministradoraPef type also backs codigoAdministradoraValePedagio and
        /// codigoAdministradoraPefSeguro, each beside its own _id field.
        /// </summary>
        [Display(Name = "Código de Administradora Efeitvo")]		
        public Nullable<Int32> codigoAdministradoraPef_id { get; set; }
        
        /// <summary>
        /// filialCaixaOld, unidadeCaixaOld and caixaOld_id are nullable and have no navigation
        /// property in this class.
        /// </summary>
        [Display(Name = "Código da Filial do Caixa")]		
        public Nullable<Int32> filialCaixaOld { get; set; }
        
        [Display(Name = "Código da Unidade do Caixa")]		
        public Nullable<Int32> unidadeCaixaOld { get; set; }
        
        [Display(Name = "Caixa")]		
        public Nullable<Int32> caixaOld_id { get; set; }
       
        /// <summary>
        /// The label gives 1 Homologação and 2 Produção. As an unseeded int it starts at 0.
        /// </summary>
        [Display(Name = "Ambiente de Integração Com a Administradora: Homologação (1) Produção (2)")]		
        public int ambienteIntegracaoAdministradoraPef { get; set; }
        
        [Display(Name = "Quantidade de Dias após vencimento para Pagar Saldo Final")]		
        public Nullable<Int32> quantidadeDiasPagamentoSaldoFinal { get; set; }
        
        
        /// <summary>
        /// Uses 1 = Sim, 2 = Não. It starts at 0.
        /// </summary>
        [Display(Name = "Quitar Parcela: Sim (1) Não (2)")]		
        public int permitirquitAcaoParcelas { get; set; }
       
        /// <summary>
        /// The label gives 1 Automaticamente and 2 Por Usuario. The field starts at 0.
        /// </summary>
        [Display(Name = "Ressalvar Entrega: Automaticamente (1), Por Usuario (2)")]		
        public int permitirressalvaEntrega { get; set; }
        
        [Display(Name = "Autorizarão da ANS")]		
        public Nullable<Int32> registroans { get; set; }
        
        [Display(Name = "Gerar Etiqueta de Identificação de Volume Automaticamente na Movimentação Documento")]		
        public int gerarEtiquetaIdentificacaoVolume { get; set; }
        
        [Display(Name = "Utilizar o Modelo de Etiqueta")]		
        public int utilizarModeloEtiquetaIdentificacaoVolume { get; set; }
        
        [Display(Name = "Nome do Formulário da Etiqueta de Identificação de Volume")]		
        public string nomeFormularioEtiqueta { get; set; }
        
        [Display(Name = "Nome da Impressora da Etiqueta de Identificação de Volume")]		
        public string nomeImpressoraEtiqueta { get; set; }
        
        /// <summary>
        /// Label height and width are nullable ints, and this class enforces no unit on them.
        /// </summary>
        [Display(Name = "Altura do Formulário da Etiqueta de Identificação de Volume")]		
        public Nullable<Int32> alturaFormularioEtiqueta { get; set; }
        
        [Display(Name = "Largura do Formulário da Etiqueta de Identificação de Volume")]		
        public Nullable<Int32> larguraFormularioEtiqueta { get; set; }
        
        /// <summary>
        /// The label calls this the last differentiator used on volume labels. This class stores it
        /// but never increments it, and it starts at 0.
        /// </summary>
        [Display(Name = "Último Diferenciador utilizado na Etiqueta de Identificação de Volume")]		
        public int diferenciadorEtiquetaIdentificacaoVolume { get; set; }
        
        [Display(Name = "Utilizar Diferenciador na Etiqueta de Identificação de Volume")]		
        public int utilizarDiferenciadorEtiquetaIdentificacaoVolume { get; set; }

        /// <summary>
        /// jornada and conferirIntervaloEtiquetaAutomaticamente are ints whose labels list no
        /// numbered choices. Both start at 0.
        /// </summary>
        [Display(Name = "Permitir as jornadas dos funcionários no sistema.")]
        public int jornada { get; set; }

        [Display(Name = "Quando adicionar varias unidades no dialogo de etiquetas, clicar no botao Conferir Intervalo Automaticamente.")]
        public int conferirIntervaloEtiquetaAutomaticamente { get; set; }
        
        [Display(Name = "Código de Administradora Vale Pedágio")]		
        public Nullable<Int32> codigoAdministradoraValePedagio_id { get; set; }
        
        /// <summary>
        /// Uses the same 1 Homologação, 2 Produção scale as ambienteIntegracaoAdministradoraPef.
        /// </summary>
        [Display(Name = "Ambiente de Integração Com a Administradora do Vale Pedágio: Homologação (1) Produção (2)")]		
        public int ambienteIntegracaoAdministradoraValePedagio { get; set; }
        
        /// <summary>
        /// The toll-voucher bank, agency and account are separate from the general banco, agencia
        /// and conta_id fields below. Nothing here copies one set into the other.
        /// </summary>
        [Display(Name = "Banco do Vale Pedágio")]		
        public Nullable<Int32> bancoValePedagio { get; set; }
        
        [Display(Name = "Agência do Vale Pedágio")]		
        public string agenciaValePedagio { get; set; }
        
        [Display(Name = "Conta do Vale Pedágio")]		
        public string contaValePedagio_id { get; set; }
        
        [Display(Name = "Banco")]		
        public Nullable<Int32> banco { get; set; }
        
        [Display(Name = "Agência")]		
        public string agencia { get; set; }
        
        [Display(Name = "Conta")]		
        public string conta_id { get; set; }
        
       
        /// <summary>
        /// Uses 1 = Sim, 2 = Não for issuing. liberarClienteInadimplenteEntrega below applies the
        /// same scale to delivery.
        /// </summary>
        [Display(Name = "Liberar Cliente Inadimplente Emiss.: Sim (1) Não (2)")]		
        public int liberarClienteInadimplenteEmissao { get; set; }

        [Display(Name = "Liberar Cliente Inadimplente Entrega.: Sim (1) Não (2)")]
        public int liberarClienteInadimplenteEntrega { get; set; }
        
        [Display(Name = "Código de Administradora Seguro ")]		
        public Nullable<Int32> codigoAdministradoraPefSeguro_id { get; set; }
        
        /// <summary>
        /// Unlike the other ambiente fields, this one is nullable, so it can be null as well as a
        /// number.
        /// </summary>
        [Display(Name = "Ambiente de Integração Com a Seguradora")]		
        public Nullable<Int32> ambienteIntegracaoSeguradora { get; set; }

        [Display(Name = "Quantidade de Minutos Para Sintegrar Posicionamento")]
        public Nullable<Int32> quantidadeMinutoSintegrarPosicionamento { get; set; }
        
        /// <summary>
        /// Uses 1 = Sim, 2 = Não and starts at 0.
        /// </summary>
        [Display(Name = "Atendido pelo sistema Milk Run: Sim (1) Não (2)")]		
        public int atendidoMilkRun { get; set; }
        
        [Display(Name = "Utilizar para os consolidados o mesmo número da ação da carga")]		
        public int utilizarconsolIdAcaoCarga { get; set; }
        
        [Display(Name = "Iniciar Viagem Gerenciadora de Risco Automaticamente na data da saída do veículo")]		
        public Nullable<Int32> dataInicioViagemGerenciadoraRisco { get; set; }
        
        [Display(Name = "Enviar redespacho para gerenciadora de risco")]		
        public Nullable<Int32> enviaRedespachoGerenciamentoDeRisco { get; set; }
        
        [Display(Name = "Chave para Comunicação com o Serviço de Imagem de Nota Fiscal Eletrônica")]		
        public string chaveComUnicacaoNotaFiscalEletronicaServico { get; set; }
        
        /// <summary>
        /// Uses 1 = Sim, 2 = Não and starts at 0.
        /// </summary>
        [Display(Name = "Imprimir as Etiquetas Após Salvar o Documento: Sim (1) Não (2)")]		
        public int imprimirEtiquetasAposDocumento { get; set; }
        
        [Display(Name = "Utilizar as etiquetas 2.0.6 ao invez das 6.35: Sim (1) Não (2)")]		
        public int utilizarEtiquetaIdentificacaoVolume { get; set; }
        
        [Display(Name = "Selecionar Coleta: Sim (1) Não (2)")]		
        public int selecionarColetaCarregamentoColeta { get; set; }
        
        [Display(Name = "Verificar Comandos 4.2")]		
        public int modeloApisul { get; set; }
        
        [Display(Name = "Senha do Login do Motorista")]		
        public string senhaLoginMotorista { get; set; }
        
        [Display(Name = "Última posição")]		
        public string idultimAPosicaoRastreadora { get; set; }
        
        [Display(Name = "Usuário Rastreadora")]		
        public string loginRastreadora { get; set; }
        
        #endregion
	 
       /// <summary>
       /// These navigation properties are virtual. Setting one does not update its matching _id
       /// field. vinculo has type CadastroVinculo, whose key has the same four parts as this class.
       /// </summary>
       public virtual AdministradoraPef codigoAdministradoraPef { get; set; }
	 
       public virtual CadastroVinculo vinculo { get; set; }
	 
       public virtual AdministradoraPef codigoAdministradoraValePedagio { get; set; }
	 
       public virtual AdministradoraPef codigoAdministradoraPefSeguro { get; set; }
        
        /// <summary>
        /// For example, grupo 1, empresa 2, cnpjCpfCodigo "X9" and vinculo_id 5 give "Grupo 1,
        /// Empresa 2, Cnpj/Cpf/Codigo X9, Vinculo 5, ". There is one space after the Cnpj label
        /// here, where CadastroVinculo has two.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", this.grupo);
            sb.AppendFormat("Empresa {0}, ", this.empresa);
            sb.AppendFormat("Cnpj/Cpf/Codigo {0}, ", this.cnpjCpfCodigo);
            sb.AppendFormat("Vinculo {0}, ", this.vinculo_id);
            return sb.ToString();
        }
        /// <summary>
        /// Returns the four key values in the order grupo, empresa, cnpjCpfCodigo, vinculo_id,
        /// which is the same order CadastroVinculo.key uses.
        /// </summary>
        public object[] key()
        {
            object[] chaves = new object[4];
            chaves.SetValue(this.grupo, 0);
            chaves.SetValue(this.empresa, 1);
            chaves.SetValue(this.cnpjCpfCodigo, 2);
            chaves.SetValue(this.vinculo_id, 3);
            return chaves;
	    }
    }
}
