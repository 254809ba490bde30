/*
 * Holds one delivery schedule keyed by grupo, empresa, filial, unidade and sequencia. Beyond the
 * key it records status and inclusion type, interchange ids, and name and address data for the
 * sender, recipient and issuer. It also holds load quantity, weight and volume, shipment and
 * carrier codes, pickup window dates, truckload and pickup-document references, and freight, toll
 * and distance amounts. keyToString and key return the five key values in the same order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class ProgramacaoEntrega : Model.Base.IModel
    {
        public ProgramacaoEntrega() { }



        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int sequencia { get; set; }
        /// <summary>
        /// dtemissao and dtinc are non-nullable, so they hold DateTime's default value until set.
        /// The remaining dates are nullable and start as null.
        /// </summary>
        public DateTime dtemissao { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public int? codigoUsuario { get; set; }
        /// <summary>
        /// situacao and tipoinclusao are non-nullable ints and default to 0 on a new instance.
        /// </summary>
        public int situacao { get; set; }
        public DateTime? dtretornoconfirmacaocarga { get; set; }
        public int tipoinclusao { get; set; }
        public string identificacaointercambio { get; set; }
        public string razaosocialremetente { get; set; }
        public string paisremetente { get; set; }
        public string ufremetente { get; set; }
        public string cidaderemetente { get; set; }
        public string enderecoremetente { get; set; }
        public int? cepremetente { get; set; }
        public string identificationcoderemetente { get; set; }
        public string razaosocialdestinatario { get; set; }
        public string paisdestinatario { get; set; }
        public int? ufdestinatario { get; set; }
        public string cidadedestinatario { get; set; }
        public string enderecodestinatario { get; set; }
        public int? cepdestinatario { get; set; }
        public string identificationcodedestinatario { get; set; }
        public string razaosocialemitente { get; set; }
        public string paisemitente { get; set; }
        public string ufemitente { get; set; }
        public string cidadeemitente { get; set; }
        public string enderecoemitente { get; set; }
        public int? cepemitente { get; set; }
        /// <summary>
        /// quantidade, peso and m3 are nullable decimals. In C# any arithmetic with a null operand
        /// gives null, so a total across several schedules has to handle null explicitly.
        /// </summary>
        public decimal? quantidade { get; set; }
        public decimal? peso { get; set; }
        public decimal? m3 { get; set; }
        public string shipmentnumber { get; set; }
        public string carriercode { get; set; }
        public DateTime? dtprazomaximoretiradainicial { get; set; }
        public DateTime? dtprazomaximoretiradafinal { get; set; }
        public int? tipodocumento { get; set; }
        public string cnpjcpfcodigoembarcadora { get; set; }
        public int? usuariomark { get; set; }
        public int? sequenciatruckload { get; set; }
        public DateTime? dtemissaotruckload { get; set; }
        public string interchangeidcliente { get; set; }
        public string interchangeidtransportadora { get; set; }
        public int? sequenciacarga { get; set; }
        public string referenceidentification { get; set; }
        public int? filialcoleta { get; set; }
        public int? unidadecoleta { get; set; }
        public int? diferenciadornumerocoleta { get; set; }
        public int? seriecoleta { get; set; }
        public int? numerocoleta { get; set; }
        public DateTime? dtaprovacaoreprovacao { get; set; }
        public string caracteristicaveiculo { get; set; }
        /// <summary>
        /// ordernumber is a non-nullable int and defaults to 0, unlike the nullable reference
        /// numbers around it.
        /// </summary>
        public int ordernumber { get; set; }
        public decimal? valorfrete { get; set; }
        public decimal? valorpedagio { get; set; }
        public decimal? km { get; set; }



        /// <summary>
        /// The parts are lowercase and space-separated, so 1, 2, 3, 4, 10 give "grupo 1 empresa 2
        /// filial 3 unidade 4 sequencia 10 ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("grupo {0} ", grupo);
            keyString.AppendFormat("empresa {0} ", empresa);
            keyString.AppendFormat("filial {0} ", filial);
            keyString.AppendFormat("unidade {0} ", unidade);
            keyString.AppendFormat("sequencia {0} ", sequencia);
            return keyString.ToString();
        }

        /// <summary>
        /// Returns five boxed ints at indexes 0 to 4, in the order grupo, empresa, filial, unidade,
        /// sequencia.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[5];
            key.SetValue(grupo, 0);
            key.SetValue(empresa, 1);
            key.SetValue(filial, 2);
            key.SetValue(unidade, 3);
            key.SetValue(sequencia, 4);
            
            return key;
        }




    }
}
