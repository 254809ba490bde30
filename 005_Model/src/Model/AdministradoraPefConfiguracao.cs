/*
 * Holds settings for one AdministradoraPef per grupo and empresa: web-service ids and credentials,
 * certificate data in a main set and a ValePedagio set, Seguradora integration switches, document
 * send switches, and saque and transferencia quantities. Its key has three parts, codigo_id, grupo
 * and empresa, so one AdministradoraPef can own several configurations that differ only by grupo
 * and empresa. Three string ids refer to AdministradoraPefTipoFavorecido rows and sit beside
 * matching navigation properties. This class never keeps those ids and navigation properties in
 * step.
 */
namespace Model
{
    using System;
    using System.Text;
    using Model.Base;

    public class AdministradoraPefConfiguracao : IModel
    { 
        public AdministradoraPefConfiguracao()
        {
        }
    
        /// <summary>
        /// codigo_id is the int key of the owning AdministradoraPef, while the codigo property
        /// below holds the object itself; setting one does not update the other.
        /// </summary>
        public int codigo_id { get; set; }
        public string numeroSerialCertificadoDigital { get; set; }
        public Nullable<int> quantidadeDiasValidarCertificadoDigital { get; set; }
        public Nullable<System.DateTime> dtValidadeCertificadoDigital { get; set; }
        public string idCliente { get; set; }
        public string usuarioWebService { get; set; }
        public string senhaWebService { get; set; }
        public string versao { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// These three *_id strings have the same type as the tipoFavorecido part of the
        /// AdministradoraPefTipoFavorecido key (codigo_id, tipoFavorecido). The navigation
        /// properties tipoFavorecidoAdiantamento, tipoFavorecidoSaldo and tipoFavorecidoValePedagio
        /// are set separately.
        /// </summary>
        public string tipoFavorecidoAdiantamento_id { get; set; }
        public string tipoFavorecidoSaldo_id { get; set; }
        public string numeroSerialCertificadoDigitalValePedagio { get; set; }
        public Nullable<int> quantidadeDiasValidarCertificadoDigitalValePedagio { get; set; }
        public Nullable<System.DateTime> dtValidadeCertificadoDigitalValePedagio { get; set; }
        public string usuarioWebServiceValePedagio { get; set; }
        public string senhaWebServiceValePedagio { get; set; }
        public string versaoValePedagio { get; set; }
        public string idClienteValePedagio { get; set; }
        public string tipoFavorecidoValePedagio_id { get; set; }
        public string solucaoValePedagio { get; set; }
        /// <summary>
        /// Non-nullable int switches such as this one, servicoAverbacaoSeguro and
        /// logAverbacaoSeguro default to 0. Neighbouring Nullable&lt;int&gt; switches default to
        /// null, so code reading them has two distinct unset states to handle.
        /// </summary>
        public int utilizarSaldoCartaoValePedagio { get; set; }
        public int integracao { get; set; }
        public string idClienteSeguradora { get; set; }
        public string usuarioWebServiceSeguradora { get; set; }
        public string senhaWebServiceSeguradora { get; set; }
        public Nullable<int> integrarSeguroCte { get; set; }
        public Nullable<int> integrarSeguroNotaFiscalServico { get; set; }
        public Nullable<int> integrarSeguroColeta { get; set; }
        public Nullable<int> integrarSeguroCrt { get; set; }
        public Nullable<int> integrarSeguroMinuta { get; set; }
        public int servicoAverbacaoSeguro { get; set; }
        public Nullable<int> composicaoManifestoTransferencia { get; set; }
        public Nullable<int> enviarConhecimento { get; set; }
        public Nullable<int> enviarRecibo { get; set; }
        public Nullable<int> enviarNotaFiscalServico { get; set; }
        public Nullable<int> enviarRedespacho { get; set; }
        public Nullable<int> enviarNotaFiscalSaida { get; set; }
        public Nullable<int> enviarCrt { get; set; }
        public Nullable<int> enviarColeta { get; set; }
        public Nullable<int> enviarNotaFiscalCliente { get; set; }
        public Nullable<int> diasAverbarDocumento { get; set; }
        public int logAverbacaoSeguro { get; set; }
        /// <summary>
        /// These quantities are stored only. Nothing here checks that qtdPadraoSaque is at least
        /// qtdMinimaPermitidaSaque, or the same for the transferencia pair, and null is allowed for
        /// each.
        /// </summary>
        public Nullable<int> tarifaBancaria { get; set; }
        public Nullable<int> qtdMinimaPermitidaSaque { get; set; }
        public Nullable<int> qtdMinimaPermitidaTransferencia { get; set; }
        public Nullable<int> qtdPadraoSaque { get; set; }
        public Nullable<int> qtdPadraoTransferencia { get; set; }
        public int gerarContaApagarComPosto { get; set; }
        public int utilizarVencimentoCiotAgregado { get; set; }
        public Nullable<int> liberarParcela { get; set; }
        public Nullable<int> comporParcelaaoLiberar { get; set; }
        public Nullable<int> tipoefetivAcaoParcelaAgregado { get; set; }
    
        /// <summary>
        /// Each of these AdministradoraPefTipoFavorecido references has an inverse collection on
        /// that class (_tipoFavorecidoAdiantamento, _tipoFavorecidoSaldo,
        /// _tipoFavorecidoValePedagio). One favorecido type can therefore be referenced by many
        /// configurations in each role.
        /// </summary>
        public virtual AdministradoraPefTipoFavorecido tipoFavorecidoAdiantamento { get; set; }
        public virtual AdministradoraPef codigo { get; set; }
        public virtual AdministradoraPefTipoFavorecido tipoFavorecidoSaldo { get; set; }
        public virtual AdministradoraPefTipoFavorecido tipoFavorecidoValePedagio { get; set; }
    
        /// <summary>
        /// Prints the key in grupo, empresa, codigo order with a trailing ", ": grupo 1, empresa 2,
        /// codigo_id 5 gives "Grupo 1, Empresa 2, Codigo 5, ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", this.grupo);
            sb.AppendFormat("Empresa {0}, ", this.empresa);
            sb.AppendFormat("Codigo {0}, ", this.codigo_id);
            return sb.ToString();
        }
    
        /// <summary>
        /// Array order differs from keyToString: index 0 is codigo_id, 1 is grupo, 2 is empresa.
        /// For the values above the result is { 5, 1, 2 }.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[3];
            key.SetValue(this.codigo_id,0);
            key.SetValue(this.grupo,1);
            key.SetValue(this.empresa,2);
            return key;
        }
    }
}
