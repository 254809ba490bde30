namespace Model
{
    //C=característica 
    //PI=Propriedade de instância 
    //PE=Propriedade externada (sem mapeamento) 
    //CH=Chave 
    //CHT=Chave Tipo 
    //CHP=Chave Primaria 
    //CHE=Chave Estrangeira 
    //R=Retorno (campo que recebe o retorno de uma SP.) 
    //DC=Declaração. Propriedades somente cliente(variáveis de controle que não estão no banco)
    using System;

    using System.ComponentModel.DataAnnotations;
    using Model.Base;
    /// <summary>
    /// One record of the Coleta table, keyed by seven int parts: Grupo, Empresa, Filial and
    /// Unidade, followed by DiferenciadorNumero, Serie and Numero. The [Key] attribute is placed
    /// only on the last three. key() and keyToString() list all seven, so a change to the key needs
    /// the attributes and both methods considered together. Nullable properties read as null when
    /// no value is present, while the non-nullable int and decimal-free flag fields read as zero on
    /// a new instance. Callers therefore cannot tell "not set" from zero on the non-nullable ones.
    /// The letter codes in the summaries (C, CHE and so on) follow the legend at the top of this
    /// file.
    /// </summary>
    public class Coleta : IModel
    {
        #region Definição de Propriedades Chave
        #region grupo
        /// <summary>
        /// 	grupo define CHE
        /// </summary>  
        public int Grupo { get; set; }
        #endregion
        #region empresa
        /// <summary>
        /// 	empresa define CHE
        /// </summary>  
        public int Empresa { get; set; }
        #endregion
        #region filial
        /// <summary>
        /// 	filial define CHE
        /// </summary>  
        public int Filial { get; set; }
        #endregion
        #region unidade
        /// <summary>
        /// 	unidade define CHE
        /// </summary>  
        public int Unidade { get; set; }
        #endregion
        #region diferenciadornumero
        /// <summary>
        /// 	diferenciadornumero define CHE
        /// </summary>  
        [Key]
        public int DiferenciadorNumero { get; set; }
        #endregion
        #region serie
        /// <summary>
        /// 	serie define CHE
        /// </summary>  
        [Key]
        public int Serie { get; set; }
        #endregion
        #region numero
        /// <summary>
        /// 	numero define CHE
        /// </summary>  
        [Key]
        public int Numero { get; set; }
        #endregion
        #endregion
        #region Definição de Outras Propriedades de Modelo (Relacionadas ao Banco de Dados)
        #region dtemissao
        /// <summary>
        /// 	dtemissao define C
        /// </summary>  
        public DateTime? DtEmissao { get; set; }

        #endregion

        #region dtinc
        /// <summary>
        /// 	dtinc define C
        /// </summary>  
        public DateTime? DtInc { get; set; }


        #endregion
        #region dtalt
        /// <summary>
        /// 	dtalt define C
        /// </summary>  
        public DateTime? DtAlt { get; set; }
        #endregion
        #region dtcancelamento
        /// <summary>
        /// 	dtcancelamento define C
        /// </summary>  
        public DateTime? DtCancelamento { get; set; }
        #endregion
        #region codigousuario
        /// <summary>
        /// 	codigousuario define C
        /// </summary>
        public Int32? CodigoUsuario { get; set; }
        #endregion
        #region semaforo
        /// <summary>
        /// 	semaforo define C
        /// </summary>
        public Int32? Semaforo { get; set; }
        #endregion
        #region numerocontroleformulario
        /// <summary>
        /// 	numerocontroleformulario define CHE
        /// </summary>  
        public int? NumeroControleFormulario { get; set; }
        #endregion
        #region clientesolicitante
        /// <summary>
        /// 	clientesolicitante define C
        /// </summary>  
        public Int32? Clientesolicitante { get; set; }

        #endregion
        #region remetente 
        /// <summary>
        /// 	remetente define C
        /// </summary>  
        public String Remetente { get; set; }
        #endregion
        #region destinatariodefinido 
        /// <summary>
        /// 	destinatariodefinido define C
        /// </summary>  
        public Int32? DestinatarioDefinido { get; set; }
        #endregion
        #region destinatario 
        /// <summary>
        /// 	destinatario define C
        /// </summary>  
        public String Destinatario { get; set; }
        #endregion
        #region solicitante 
        /// <summary>
        /// 	solicitante define C
        /// </summary>  
        public String Solicitante { get; set; }
        #endregion
        #region fonesolicitante 
        /// <summary>
        /// 	fonesolicitante define C
        /// </summary>  
        public String Fonesolicitante { get; set; }
        #endregion
        #region ramalsolicitante 
        /// <summary>
        /// 	ramalsolicitante define C
        /// </summary>  
        public String Ramalsolicitante { get; set; }
        #endregion
        #region pagadorfrete 
        /// <summary>
        /// 	pagadorfrete define C
        /// </summary>  
        public Int32? PagadorFrete { get; set; }
        #endregion
        #region condicaopagamento 
        /// <summary>
        /// 	condicaopagamento define C
        /// </summary>  
        public Int32? CondicaoPagamento { get; set; }
        #endregion
        #region destino 
        /// <summary>
        /// 	destino define C
        /// </summary>  
        public String Destino { get; set; }
        #endregion
        #region quantidade 
        /// <summary>
        /// 	quantidade define C
        /// </summary>  
        public decimal? Quantidade { get; set; }
        #endregion
        #region peso 
        /// <summary>
        /// 	peso define C
        /// </summary>  
        public decimal? Peso { get; set; }
        #endregion
        #region dtcoletar 
        /// <summary>
        /// 	dtcoletar define C
        /// </summary>  
        public DateTime? DtColetar { get; set; }
        #endregion
        #region dtencaminhado 
        /// <summary>
        /// 	dtencaminhado define C
        /// </summary>  
        public DateTime? Dtencaminhado { get; set; }
        #endregion
        #region veiculo 
        /// <summary>
        /// 	veiculo define C
        /// </summary>  
        public String Veiculo { get; set; }
        #endregion
        #region carreta1 
        /// <summary>
        /// 	carreta1 define C
        /// </summary>  
        public String Carreta1 { get; set; }
        #endregion
        #region carreta2 
        /// <summary>
        /// 	carreta2 define C
        /// </summary>  
        public String Carreta2 { get; set; }
        #endregion
        #region carreta3 
        /// <summary>
        /// 	carreta3 define C
        /// </summary>  
        public String Carreta3 { get; set; }
        #endregion
        #region motorista 
        /// <summary>
        /// 	motorista define C
        /// </summary>  
        public String Motorista { get; set; }
        #endregion
        #region dtrealizado 
        /// <summary>
        /// 	dtrealizado define C
        /// </summary>  
        public DateTime? DtRealizado { get; set; }
        #endregion
        #region observacao 
        /// <summary>
        /// 	observacao define
        /// </summary>  
        public String Observacao { get; set; }
        #endregion
        #region observacaoconhecimento 
        /// <summary>
        /// 	observacaoconhecimento define
        /// </summary>  
        public String ObservacaoConhecimento { get; set; }
        #endregion
        #region utilizaritens 
        /// <summary>
        /// 	utilizaritens define C
        /// </summary>  
        public int? UtilizarItens { get; set; }
        #endregion
        #region tipo 
        /// <summary>
        /// 	tipo define CHE
        /// </summary>  
        public int? Tipo { get; set; }
        #endregion
        #region situacao 
        /// <summary>
        /// 	situacao define CHE
        /// </summary>  
        public int? Situacao { get; set; }
        #endregion
        #region remetenteobrigatorio 
        /// <summary>
        /// 	remetenteobrigatorio define C
        /// </summary>  
        public int RemetenteObrigatorio { get; set; }
        #endregion
        #region dtpassado 
        /// <summary>
        /// 	dtpassado define C
        /// </summary>  
        public DateTime? Dtpassado { get; set; }
        #endregion
        #region dtfinalizado 
        /// <summary>
        /// 	dtfinalizado define C
        /// </summary>  
        public DateTime? DtFinalizado { get; set; }
        #endregion
        #region usuariomark 
        /// <summary>
        /// 	usuariomark define C
        /// </summary>  
        public int? UsuarioMark { get; set; }
        #endregion
        #region faturaremissaodocumento 
        /// <summary>
        /// 	faturaremissaodocumento define C
        /// </summary>  
        public int FaturarEmissaoDocumento { get; set; }
        #endregion
        #region usuariomarkmanifesto 
        /// <summary>
        /// 	usuariomarkmanifesto define C
        /// </summary>  
        public int? UsuarioMarkManifesto { get; set; }
        #endregion
        #region origem 
        /// <summary>
        /// 	origem define C
        /// </summary>  
        public String Origem { get; set; }
        #endregion
        #region mercadorias 
        /// <summary>
        /// 	mercadorias define C
        /// </summary>  
        public String Mercadorias { get; set; }
        #endregion
        #region containers 
        /// <summary>
        /// 	containers define C
        /// </summary>  
        public String Containers { get; set; }
        #endregion
        #region taracontainers 
        /// <summary>
        /// 	taracontainers define C
        /// </summary>  
        public decimal? TaraContainers { get; set; }
        #endregion
        #region armador 
        /// <summary>
        /// 	armador define C
        /// </summary>  
        public String Armador { get; set; }
        #endregion
        #region navio 
        /// <summary>
        /// 	navio define C
        /// </summary>  
        public String Navio { get; set; }
        #endregion
        #region numerolacre 
        /// <summary>
        /// 	numerolacre define C
        /// </summary>  
        public String NumeroLacre { get; set; }
        #endregion
        #region agente 
        /// <summary>
        /// 	agente define C
        /// </summary>  
        public String Agente { get; set; }
        #endregion
        #region carga 
        /// <summary>
        /// 	carga define C
        /// </summary>  
        public int Carga { get; set; }
        #endregion
        #region m3 
        /// <summary>
        /// 	m3 define C
        /// </summary>  
        public decimal? M3 { get; set; }
        #endregion
        #region codigoonu 
        /// <summary>
        /// 	codigoonu define C
        /// </summary>  
        public String Codigoonu { get; set; }
        #endregion
        #region gruporisco 
        /// <summary>
        /// 	gruporisco define C
        /// </summary>  
        public String GrupoRisco { get; set; }
        #endregion
        #region quantidadeajudantes 
        /// <summary>
        /// 	quantidadeajudantes define C
        /// </summary>  
        public decimal? Quantidadeajudantes { get; set; }
        #endregion
        #region utilizarpesobruto 
        /// <summary>
        /// 	utilizarpesobruto define C
        /// </summary>  
        public int UtilizarPesoBruto { get; set; }
        #endregion
        #region quantidadeetiquetas 
        /// <summary>
        /// 	quantidadeetiquetas define C
        /// </summary>  
        public decimal? QuantidadeEtiquetas { get; set; }
        #endregion
        #region numeropasta 
        /// <summary>
        /// 	numeropasta define C
        /// </summary>  
        public String NumeroPasta { get; set; }
        #endregion
        #region operacao 
        /// <summary>
        /// 	operacao define C
        /// </summary>  
        public int Operacao { get; set; }
        #endregion
        #region usuarioemissor 
        /// <summary>
        /// 	usuarioemissor define C
        /// </summary>  
        public int? UsuarioEmissor { get; set; }
        #endregion
        #region trajeto 
        /// <summary>
        /// 	trajeto define C
        /// </summary>  
        public int? Trajeto { get; set; }
        #endregion
        #region informarnaturezamercadoria 
        /// <summary>
        /// 	informarnaturezamercadoria define C
        /// </summary>  
        public int InformarNaturezaMercadoria { get; set; }
        #endregion
        #region informarespeciemercadoria 
        /// <summary>
        /// 	informarespeciemercadoria define C
        /// </summary>  
        public int InformarEspecieMercadoria { get; set; }
        #endregion
        #region utilizarquantidadecalculofrete 
        /// <summary>
        /// 	utilizarquantidadecalculofrete define C
        /// </summary>  
        public int UtilizarQuantidadeCalculoFrete { get; set; }
        #endregion
        #region quantidadecalculofrete 
        /// <summary>
        /// 	quantidadecalculofrete define C
        /// </summary>  
        public decimal? QuantidadeCalculoFrete { get; set; }
        #endregion
        #region calcularcoleta 
        /// <summary>
        /// 	calcularcoleta define C
        /// </summary>  
        public int? CalcularColeta { get; set; }
        #endregion
        #region informarorigem 
        /// <summary>
        /// 	informarorigem define C
        /// </summary>  
        public int InformarOrigem { get; set; }
        #endregion
        #region informardestino 
        /// <summary>
        /// 	informardestino define C
        /// </summary>  
        public int InformarDestino { get; set; }
        #endregion
        #region PaisOrigem 
        /// <summary>
        /// 	PaisOrigem define C
        /// </summary>  
        public String PaisOrigem { get; set; }
        #endregion
        #region UfOrigem 
        /// <summary>
        /// 	UfOrigem define C
        /// </summary>  
        public String UfOrigem { get; set; }
        #endregion
        #region PaisDestino 
        /// <summary>
        /// 	PaisDestino define C
        /// </summary>  
        public String PaisDestino { get; set; }
        #endregion
        #region UfDestino 
        /// <summary>
        /// 	UfDestino define C
        /// </summary>  
        public String UfDestino { get; set; }
        #endregion
        #region grupocotacaofrete 
        /// <summary>
        /// 	grupocotacaofrete define C
        /// </summary>  
        public int? GrupoCotacaoFrete { get; set; }
        #endregion
        #region empresacotacaofrete 
        /// <summary>
        /// 	empresacotacaofrete define C
        /// </summary>  
        public int? EmpresaCotacaoFrete { get; set; }
        #endregion
        #region filialcotacaofrete 
        /// <summary>
        /// 	filialcotacaofrete define C
        /// </summary>  
        public int? FilialCotacaoFrete { get; set; }
        #endregion
        #region unidadecotacaofrete 
        /// <summary>
        /// 	unidadecotacaofrete define C
        /// </summary>  
        public int? UnidadeCotacaoFrete { get; set; }
        #endregion
        #region diferenciadornumerocotacaofrete 
        /// <summary>
        /// 	diferenciadornumerocotacaofrete define C
        /// </summary>  
        public int? DiferenciadorNumeroCotacaoFrete { get; set; }
        #endregion
        #region numerocotacaofrete 
        /// <summary>
        /// 	numerocotacaofrete define C
        /// </summary>  
        public int? NumeroCotacaoFrete { get; set; }
        #endregion
        #region cnpjcpfcodigopagadorfrete 
        /// <summary>
        /// 	cnpjcpfcodigopagadorfrete define C
        /// </summary>  
        public String CnpjCpfCodigoPagadorFrete { get; set; }
        #endregion
        #region digitaritensnotafiscal 
        /// <summary>
        /// 	digitaritensnotafiscal define C
        /// </summary>  
        public int DigitarItensNotaFiscal { get; set; }
        #endregion
        #region pesobruto 
        /// <summary>
        /// 	pesobruto define C
        /// </summary>  
        public decimal? PesoBruto { get; set; }
        #endregion
        #region pesoimpureza 
        /// <summary>
        /// 	pesoimpureza define C
        /// </summary>  
        public decimal? PesoImpureza { get; set; }
        #endregion
        #region pesocubado 
        /// <summary>
        /// 	pesocubado define C
        /// </summary>  
        public decimal? PesoCubado { get; set; }
        #endregion
        #region valortotalmercadoria 
        /// <summary>
        /// 	valortotalmercadoria define C
        /// </summary>  
        public decimal? ValorTotalMercadoria { get; set; }
        #endregion
        #region valorfretefreteiro 
        /// <summary>
        /// 	valorfretefreteiro define C
        /// </summary>  
        public decimal? ValorFreteFreteiro { get; set; }
        #endregion
        #region quantidadeentregas 
        /// <summary>
        /// 	quantidadeentregas define C
        /// </summary>  
        public decimal? QuantidadeEntregas { get; set; }
        #endregion
        #region dtprevisaoentrega 
        /// <summary>
        /// 	dtprevisaoentrega define C
        /// </summary>  
        public DateTime? DtPrevisaoEntrega { get; set; }
        #endregion
        #region sequencia 
        /// <summary>
        /// 	sequencia define C
        /// </summary>  
        public int? Sequencia { get; set; }
        #endregion
        #region filialdestino 
        /// <summary>
        /// 	filialdestino define C
        /// </summary>  
        public int? FilialDestino { get; set; }
        #endregion
        #region unidadedestino 
        /// <summary>
        /// 	unidadedestino define C
        /// </summary>  
        public int? UnidadeDestino { get; set; }
        #endregion
        #region consignatario 
        /// <summary>
        /// 	consignatario define C
        /// </summary>  
        public String Consignatario { get; set; }
        #endregion
        #region remetenteinscricaoestadualdiferenciada 
        /// <summary>
        /// 	remetenteinscricaoestadualdiferenciada define C
        /// </summary>  
        public int RemetenteInscricaoEstadualDiferenciada { get; set; }
        #endregion
        #region destinatarioinscricaoestadualdiferenciada 
        /// <summary>
        /// 	destinatarioinscricaoestadualdiferenciada define C
        /// </summary>  
        public int DestinatarioInscricaoEstadualDiferenciada { get; set; }
        #endregion
        #region consignatarioinscricaoestadualdiferenciada 
        /// <summary>
        /// 	consignatarioinscricaoestadualdiferenciada define C
        /// </summary>  
        public int ConsignatarioInscricaoEstadualDiferenciada { get; set; }
        #endregion
        #region rota 
        /// <summary>
        /// 	rota define C
        /// </summary>  
        public String Rota { get; set; }
        #endregion
        #region tipocontainer 
        /// <summary>
        /// 	tipocontainer define C
        /// </summary>  
        public int? TipoContainer { get; set; }
        #endregion
        #region cnpjcpfcodigoarmador 
        /// <summary>
        /// 	cnpjcpfcodigoarmador define C
        /// </summary>  
        public String CnpjCpfCodigoArmador { get; set; }
        #endregion
        #region vinculoarmador 
        /// <summary>
        /// 	vinculoarmador define C
        /// </summary>  
        public int? VinculoArmador { get; set; }
        #endregion
        #region cnpjcpfcodigodespachante 
        /// <summary>
        /// 	cnpjcpfcodigodespachante define C
        /// </summary>  
        public String CnpjCpfCodigoDespachante { get; set; }
        #endregion
        #region vinculodespachante 
        /// <summary>
        /// 	vinculodespachante define C
        /// </summary>  
        public int? VinculoDespachante { get; set; }
        #endregion
        #region cnpjcpfcodigoagente 
        /// <summary>
        /// 	cnpjcpfcodigoagente define C
        /// </summary>  
        public String CnpjCpfCodigoAgente { get; set; }
        #endregion
        #region vinculoagente 
        /// <summary>
        /// 	vinculoagente define C
        /// </summary>  
        public int? VinculoAgente { get; set; }
        #endregion
        #region numerofatura 
        /// <summary>
        /// 	numerofatura define C
        /// </summary>  
        public String NumeroFatura { get; set; }
        #endregion
        #region numerobooking 
        /// <summary>
        /// 	numerobooking define C
        /// </summary>  
        public String NumeroBOoking { get; set; }
        #endregion
        #region stacking 
        /// <summary>
        /// 	stacking define C
        /// </summary>  
        public int Stacking { get; set; }
        #endregion
        #region informararmador 
        /// <summary>
        /// 	informararmador define C
        /// </summary>  
        public int InformarArmador { get; set; }
        #endregion
        #region informardespachante 
        /// <summary>
        /// 	informardespachante define C
        /// </summary>  
        public int InformarDespachante { get; set; }
        #endregion
        #region informaragente 
        /// <summary>
        /// 	informaragente define C
        /// </summary>  
        public int InformarAgente { get; set; }
        #endregion
        #region informarnavio 
        /// <summary>
        /// 	informarnavio define C
        /// </summary>  
        public int InformarNavio { get; set; }
        #endregion
        #region portodestino 
        /// <summary>
        /// 	portodestino define C
        /// </summary>  
        public String PortoDestino { get; set; }
        #endregion
        #region codigonavio 
        /// <summary>
        /// 	codigonavio define C
        /// </summary>  
        public int? CodigoNavio { get; set; }
        #endregion
        #region despachante 
        /// <summary>
        /// 	despachante define C
        /// </summary>  
        public String Despachante { get; set; }
        #endregion
        #region emailenviado 
        /// <summary>
        /// 	emailenviado define C
        /// </summary>  
        public int EmailEnviado { get; set; }
        #endregion
        #region dtdeadline 
        /// <summary>
        /// 	dtdeadline define C
        /// </summary>  
        public DateTime? DtDeadline { get; set; }
        #endregion
        #region maxgross 
        /// <summary>
        /// 	maxgross define C
        /// </summary>  
        public decimal? Maxgross { get; set; }
        #endregion
        #region numerogenset 
        /// <summary>
        /// 	numerogenset define C
        /// </summary>  
        public String Numerogenset { get; set; }
        #endregion
        #region pulmao 
        /// <summary>
        /// 	pulmao define C
        /// </summary>  
        public int Pulmao { get; set; }
        #endregion
        #region classificacaocarga 
        /// <summary>
        /// 	classificacaocarga define C
        /// </summary>  
        public int ClassificacaoCarga { get; set; }
        #endregion
        #region origeminclusao 
        /// <summary>
        /// 	origeminclusao define C
        /// </summary>  
        public int OrigemInclusao { get; set; }
        #endregion
        #region empresalocadoveiculo 
        /// <summary>
        /// 	empresalocadoveiculo define C
        /// </summary>  
        public int? EmpresalocadoVeiculo { get; set; }
        #endregion
        #region filiallocadoveiculo 
        /// <summary>
        /// 	filiallocadoveiculo define C
        /// </summary>  
        public int? FilialLocadoVeiculo { get; set; }
        #endregion
        #region unidadelocadoveiculo 
        /// <summary>
        /// 	unidadelocadoveiculo define C
        /// </summary>  
        public int? UnidadeLocadoVeiculo { get; set; }
        #endregion
        #region tipoveiculo 
        /// <summary>
        /// 	tipoveiculo define C
        /// </summary>  
        public String TipoVeiculo { get; set; }
        #endregion
        #region seguroFrete 
        /// <summary>
        /// 	seguroFrete define C
        /// </summary>  
        public int SeguroFrete { get; set; }
        #endregion
        #region percSeguroFrete 
        /// <summary>
        /// 	percSeguroFrete define C
        /// </summary>  
        public decimal? PercSeguroFrete { get; set; }
        #endregion
        #region icmsFrete 
        /// <summary>
        /// 	icmsFrete define C
        /// </summary>  
        public int ICMSFrete { get; set; }
        #endregion
        #region atividadeVeiculo 
        /// <summary>
        /// 	atividadeVeiculo define C
        /// </summary>  
        public String AtividadeVeiculo { get; set; }
        #endregion
        #region servico 
        /// <summary>
        /// 	servico define C
        /// </summary>  
        public int? Servico { get; set; }
        #endregion
        #region bairroorigem 
        /// <summary>
        /// 	bairroorigem define C
        /// </summary>  
        public String BairroOrigem { get; set; }
        #endregion
        #region bairrodestino 
        /// <summary>
        /// 	bairrodestino define C
        /// </summary>  
        public String BairroDestino { get; set; }
        #endregion
        #region dtcoletaautomatica 
        /// <summary>
        /// 	dtcoletaautomatica define C
        /// </summary>  
        public DateTime? DtColetaAutomatica { get; set; }
        #endregion
        #region ValorFrete 
        /// <summary>
        /// 	ValorFrete define C
        /// </summary>  
        public decimal? ValorFrete { get; set; }
        #endregion
        #region FilialEmbarqueColeta 
        /// <summary>
        /// 	FilialEmbarqueColeta define C
        /// </summary>
        public int? FilialEmbarqueColeta { get; set; }
        #endregion
        #region UnidadeEmbarqueColeta 
        /// <summary>
        /// 	UnidadeEmbarqueColeta define C
        /// </summary>
        public int? UnidadeEmbarqueColeta { get; set; }
        #endregion
        #region DiferenciadorNumeroEmbarqueColeta 
        /// <summary>
        /// 	DiferenciadorNumeroEmbarqueColeta define C
        /// </summary>
        public int? DiferenciadorNumeroEmbarqueColeta { get; set; }
        #endregion
        #region NumeroEmbarqueColeta 
        /// <summary>
        /// 	NumeroEmbarqueColeta define C
        /// </summary>
        public int? NumeroEmbarqueColeta { get; set; }
        #endregion
        #region SequenciaColetar 
        /// <summary>
        /// 	SequenciaColetar define C
        /// </summary>
        public int? SequenciaColetar { get; set; }
        #endregion
        #region DTInicioCarga 
        /// <summary>
        /// 	DTInicioCarga define C
        /// </summary>
        public DateTime? DTInicioCarga { get; set; }
        #endregion
        #region TemperaturaMinima 
        /// <summary>
        /// 	TemperaturaMinima define C
        /// </summary>
        public decimal? TemperaturaMinima { get; set; }
        #endregion
        #region TemperaturaMaxima 
        /// <summary>
        /// 	TemperaturaMaxima define C
        /// </summary>
        public decimal? TemperaturaMaxima { get; set; }
        #endregion

        #region TipoFrete 
        /// <summary>
        /// 	TipoFrete define C
        /// </summary>
        public int? TipoFrete { get; set; }
        #endregion
        #region TipoCarga 
        /// <summary>
        /// 	TipoCarga define C
        /// </summary>
        public int? TipoCarga { get; set; }
        #endregion
        #region TipoCargaInformadoManualmente 
        /// <summary>
        /// 	TipoCargaInformadoManualmente define C
        /// </summary>
        public int TipoCargaInformadoManualmente { get; set; }
        #endregion

        #region TipoFreteInformadoManualmente 
        /// <summary>
        /// 	TipoFreteInformadoManualmente define C
        /// </summary>
        public int TipoFreteInformadoManualmente { get; set; }
        #endregion
        #region ValorLimiteCredito 
        /// <summary>
        /// 	ValorLimiteCredito define C
        /// </summary>
        public decimal? ValorLimiteCredito { get; set; }
        #endregion
        #region TempoParaCarregamento 
        /// <summary>
        /// 	TempoParaCarregamento define C
        /// </summary>
        public int? TempoParaCarregamento { get; set; }
        #endregion
        #region CodigoProjetoApisul 
        /// <summary>
        /// 	CodigoProjetoApisul define C
        /// </summary>
        public int? CodigoProjetoApisul { get; set; }
        #endregion
        #region LimiteCreditoBloqueado 
        /// <summary>
        /// 	LimiteCreditoBloqueado define C
        /// </summary>
        public int LimiteCreditoBloqueado { get; set; }
        #endregion
        #region NumeroOrdemServicoCliente 
        /// <summary>
        /// 	NumeroOrdemServicoCliente define C
        /// </summary>
        public string NumeroOrdemServicoCliente { get; set; }
        #endregion
        #region CaracteristicaVeiculo 
        /// <summary>
        /// 	CaracteristicaVeiculo define C
        /// </summary>
        public string CaracteristicaVeiculo { get; set; }
        #endregion
        #region CaracteristicaVeiculoInformadoManualmente
        /// <summary>
        /// 	CaracteristicaVeiculoInformadoManualmente define C
        /// </summary>
        public int CaracteristicaVeiculoInformadoManualmente { get; set; }
        #endregion
        #region GrupoProgramacaoCarregamento
        /// <summary>
        /// 	GrupoProgramacaoCarregamento define C
        /// </summary>
        public int? GrupoProgramacaoCarregamento { get; set; }
        #endregion
        #region EmpresaProgramacaoCarregamento
        /// <summary>
        /// 	EmpresaProgramacaoCarregamento define C
        /// </summary>
        public int? EmpresaProgramacaoCarregamento { get; set; }
        #endregion
        #region FilialProgramacaoCarregamento
        /// <summary>
        /// 	FilialProgramacaoCarregamento define C
        /// </summary>
        public int? FilialProgramacaoCarregamento { get; set; }
        #endregion
        #region UnidadeProgramacaoCarregamento
        /// <summary>
        /// 	UnidadeProgramacaoCarregamento define C
        /// </summary>
        public int? UnidadeProgramacaoCarregamento { get; set; }
        #endregion
        #region DiferenciadorNumeroProgramacaoCarregamento
        /// <summary>
        /// 	DiferenciadorNumeroProgramacaoCarregamento define C
        /// </summary>
        public int? DiferenciadorNumeroProgramacaoCarregamento { get; set; }
        #endregion
        #region NumeroProgramacaoCarregamento
        /// <summary>
        /// 	NumeroProgramacaoCarregamento define C
        /// </summary>
        public int? NumeroProgramacaoCarregamento { get; set; }
        #endregion
        #region LatitudeOrigem
        /// <summary>
        /// 	LatitudeOrigem define C
        /// </summary>
        public decimal? LatitudeOrigem { get; set; }
        #endregion
        #region LongitudeOrigem
        /// <summary>
        /// 	LongitudeOrigem define C
        /// </summary>
        public decimal? LongitudeOrigem { get; set; }
        #endregion
        #region LatitudeDestino
        /// <summary>
        /// 	LatitudeDestino define C
        /// </summary>
        public decimal? LatitudeDestino { get; set; }
        #endregion
        #region LongitudeDestino
        /// <summary>
        /// 	LongitudeDestino define C
        /// </summary>
        public decimal? LongitudeDestino { get; set; }
        #endregion
        #region NumeroosCliente
        /// <summary>
        /// 	NumeroosCliente define C
        /// </summary>
        public String NumeroosCliente { get; set; }
        #endregion
        #region UsuarioLiberacaoInadimplente
        /// <summary>
        /// 	UsuarioLiberacaoInadimplente define C
        /// </summary>
        public int? UsuarioLiberacaoInadimplente { get; set; }
        #endregion
        #region UsuarioMarkRoteiroCarregamento
        /// <summary>
        /// 	UsuarioMarkRoteiroCarregamento define C
        /// </summary>
        public int? UsuarioMarkRoteiroCarregamento { get; set; }
        #endregion
        #region EmpresaRoteiroCarregamentoMarcado
        /// <summary>
        /// 	EmpresaRoteiroCarregamentoMarcado define C
        /// </summary>
        public int? EmpresaRoteiroCarregamentoMarcado { get; set; }
        #endregion
        #region FilialRoteiroCarregamentoMarcado
        /// <summary>
        /// 	FilialRoteiroCarregamentoMarcado define C
        /// </summary>
        public int? FilialRoteiroCarregamentoMarcado { get; set; }
        #endregion
        #region UnidadeRoteiroCarregamentoMarcado
        /// <summary>
        /// 	UnidadeRoteiroCarregamentoMarcado define C
        /// </summary>
        public int? UnidadeRoteiroCarregamentoMarcado { get; set; }
        #endregion
        #region DiferenciadorNumeroRoteiroCarregamentoMarcado
        /// <summary>
        /// 	DiferenciadorNumeroRoteiroCarregamentoMarcado define C
        /// </summary>
        public int? DiferenciadorNumeroRoteiroCarregamentoMarcado { get; set; }
        #endregion
        #region NumeroRoteiroCarregamentoMarcado
        /// <summary>
        /// 	NumeroRoteiroCarregamentoMarcado define C
        /// </summary>
        public int? NumeroRoteiroCarregamentoMarcado { get; set; }
        #endregion
        #region RotaColeta
        /// <summary>
        /// 	RotaColeta define C
        /// </summary>
        public string RotaColeta { get; set; }
        #endregion
        #region NumeroPedido
        /// <summary>
        /// 	NumeroPedido define C
        /// </summary>
        public string NumeroPedido { get; set; }
        #endregion
        #region ValorPedagio
        /// <summary>
        /// 	ValorPedagio define C
        /// </summary>
        public decimal? ValorPedagio { get; set; }
        #endregion
        #region CnpjCpfCodigoSeguradora
        /// <summary>
        /// 	CnpjCpfCodigoSeguradora define C
        /// </summary>
        public string CnpjCpfCodigoSeguradora { get; set; }
        #endregion
        #region ValorTotalPrestacao
        /// <summary>
        /// 	ValorTotalPrestacao define C
        /// </summary>
        public decimal? ValorTotalPrestacao { get; set; }
        #endregion
        #region ValorTotalMercadoriaEfeitoSeguro
        /// <summary>
        /// 	ValorTotalMercadoriaEfeitoSeguro define C
        /// </summary>
        public decimal? ValorTotalMercadoriaEfeitoSeguro { get; set; }
        #endregion
        #region NumeroApoliceSeguradora
        /// <summary>
        /// 	NumeroApoliceSeguradora define C
        /// </summary>
        public string NumeroApoliceSeguradora { get; set; }
        #endregion
          #region ResponsavelSeguro
        /// <summary>
        /// 	ResponsavelSeguro define C
        /// </summary>  
        public int? ResponsavelSeguro { get; set; }
        #endregion

        #region KmFrete
        /// <summary>
        /// 	KmFrete define C
        /// </summary>
        public decimal? KmFrete { get; set; }
        #endregion
        #endregion
        #region keys
        /// <summary>
        /// Returns the seven parts of this record's identity as boxed values, in a fixed order:
        /// Grupo, Empresa, Filial, Unidade, DiferenciadorNumero, Serie, Numero. Code that reads the
        /// array by position depends on this order, so a new key member should be added at the end
        /// rather than in the middle. All seven are non-nullable ints, so no element is ever null.
        /// An instance whose key was never set yields seven zeros.
        /// </summary>
        public Object[] key()
        {
            // The length is fixed at seven and must equal the number of SetValue calls below. A
            // slot left unfilled stays null. An index of seven or more throws
            // IndexOutOfRangeException when this method runs.
            var objs = new Object[7];
            // Position 0 holds the outermost level of the key. Positions 0 through 3 carry Grupo,
            // Empresa, Filial and Unidade, which have no [Key] attribute but are still part of
            // this array.
            objs.SetValue(Grupo, 0);
            objs.SetValue(Empresa, 1);
            objs.SetValue(Filial, 2);
            objs.SetValue(Unidade, 3);
            // Position 4 holds the first of the three members marked [Key]. It sits between
            // Unidade and Serie, so every later position depends on it staying here.
            objs.SetValue(DiferenciadorNumero, 4);
            // Position 5 holds Serie. Swapping it with Numero would keep the same values but give
            // a different array, so two records could seem to match or differ wrongly.
            objs.SetValue(Serie, 5);
            // Position 6 is the last slot and the innermost part of the key. It is the highest
            // index a seven-element array allows.
            objs.SetValue(Numero, 6);
            return objs;
        }
        /// <summary>
        /// Builds a readable form of the same seven key parts, for display or logging. Each part is
        /// written as its lower-case label, a space, the value and a trailing space, so the result
        /// always ends with a space. For example, Grupo 1, Empresa 2, Filial 3, Unidade 4,
        /// DiferenciadorNumero 0, Serie 1 and Numero 150 give "grupo 1 empresa 2 filial 3 unidade 4
        /// diferenciadornumero 0 serie 1 numero 150 ". The labels and their order match key(), so a
        /// change to one method should be made in the other as well.
        /// </summary>
        public string keyToString()
        {
            // The StringBuilder collects the seven labelled segments. This avoids creating a new
            // string for each concatenation.
            var chave = new System.Text.StringBuilder();
            // The {0} placeholder formats the int with the current culture's general format. This
            // gives no thousands separators, so 1500 prints as "1500". A negative value uses the
            // culture's negative sign.
            chave.AppendFormat("grupo {0} ", Grupo);
            chave.AppendFormat("empresa {0} ", Empresa);
            chave.AppendFormat("filial {0} ", Filial);
            chave.AppendFormat("unidade {0} ", Unidade);
            // The label is written as one lower-case word, like the property region names, not
            // split at the capital letter of DiferenciadorNumero. Text that parses or compares
            // this output relies on the exact spelling.
            chave.AppendFormat("diferenciadornumero {0} ", DiferenciadorNumero);
            chave.AppendFormat("serie {0} ", Serie);
            // The trailing space is kept on the last segment as well. Code that compares this
            // string with another must either include the space or trim both sides.
            chave.AppendFormat("numero {0} ", Numero);
            // A new string is returned on every call. Nothing is cached, so later changes to the
            // key properties show up the next time this method is called.
            return chave.ToString();
        }
        #endregion

    }

}
