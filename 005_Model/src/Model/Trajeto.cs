/*
 * Entity Trajeto, keyed by grupo_id, empresa and codigo. It records origin and destination as
 * country id, uf and city, plus coordinates and optional CNPJ/CPF links, along with length,
 * planned, stopped and travel times. It also has a polygon with display colours and several int
 * flags. No navigation properties or collections are declared, so the constructor has nothing to
 * set up.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{

    public class Trajeto : Model.Base.IModel
    {

        public Trajeto()
        {
        }

        /// <summary>
        /// Key parts come in the order key() and keyToString use: grupo_id, empresa, codigo.
        /// Required never fails on these ints.
        /// </summary>
        [Key,Required(AllowEmptyStrings=true)]
        public int grupo_id {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int empresa {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int codigo {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        [StringLength(100, ErrorMessage="O tamanho do campo \"descricao \"\u00A0excedeu o tamanho máximo de 100 caracteres.")]
        public string descricao {get; set;}

        /// <summary>
        /// Origin and destination use matching limits: 3 characters for the country id, 2 for uf
        /// and 15 for the city. Null passes every StringLength check.
        /// </summary>
        [StringLength(3, ErrorMessage="O tamanho do campo \"paisOrigem_id \"\u00A0excedeu o tamanho máximo de 3 caracteres.")]
        public string paisOrigem_id {get; set;}

        [StringLength(2, ErrorMessage="O tamanho do campo \"ufOrigem \"\u00A0excedeu o tamanho máximo de 2 caracteres.")]
        public string ufOrigem {get; set;}

        [StringLength(15, ErrorMessage="O tamanho do campo \"cidadeOrigem \"\u00A0excedeu o tamanho máximo de 15 caracteres.")]
        public string cidadeOrigem {get; set;}

        [StringLength(3, ErrorMessage="O tamanho do campo \"paisDestino_id \"\u00A0excedeu o tamanho máximo de 3 caracteres.")]
        public string paisDestino_id {get; set;}

        [StringLength(2, ErrorMessage="O tamanho do campo \"ufDestino \"\u00A0excedeu o tamanho máximo de 2 caracteres.")]
        public string ufDestino {get; set;}

        [StringLength(15, ErrorMessage="O tamanho do campo \"cidadeDestino \"\u00A0excedeu o tamanho máximo de 15 caracteres.")]
        public string cidadeDestino {get; set;}

        public Nullable<decimal> extensao {get; set;}

        /// <summary>
        /// The time amounts are nullable TimeSpan values, so an unset duration stays null rather
        /// than zero.
        /// </summary>
        public Nullable<System.TimeSpan> quantidadeHorasPreviStas {get; set;}

        public Nullable<System.TimeSpan> quantidadeHorasParado {get; set;}

        public Nullable<System.TimeSpan> quantidadeHorasTrajeto {get; set;}

        public Nullable<decimal> latitudeOrigem {get; set;}

        public Nullable<decimal> longitudeOrigem {get; set;}

        public Nullable<int> expresso {get; set;}

        /// <summary>
        /// This field, verificartaxaocupAcaoEtag, trajetocIrcular and tipo are non-nullable ints
        /// without Required, so a new object holds 0 in each.
        /// </summary>
        public int permitirPercursoduplicado {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}

        public int verificartaxaocupAcaoEtag {get; set;}

        public int trajetocIrcular {get; set;}

        /// <summary>
        /// The polygon text may hold up to 8000 characters, far more than any other string field
        /// here; each colour field allows 40.
        /// </summary>
        [StringLength(8000, ErrorMessage="O tamanho do campo \"poligonoTrajeto \"\u00A0excedeu o tamanho máximo de 8000 caracteres.")]
        public string poligonoTrajeto {get; set;}

        [StringLength(40, ErrorMessage="O tamanho do campo \"corhExaDecimalPoligonoTrajeto \"\u00A0excedeu o tamanho máximo de 40 caracteres.")]
        public string corhExaDecimalPoligonoTrajeto {get; set;}

        [StringLength(40, ErrorMessage="O tamanho do campo \"corhExaDecimalTrajeto \"\u00A0excedeu o tamanho máximo de 40 caracteres.")]
        public string corhExaDecimalTrajeto {get; set;}

        public Nullable<int> situacao {get; set;}

        public Nullable<decimal> percAdiantamento {get; set;}

        public Nullable<int> tipocercaEletronica {get; set;}

        public Nullable<int> raioMonitoramentoVeiculo {get; set;}

        public Nullable<int> centroCusto {get; set;}

        /// <summary>
        /// Allows up to 14 characters for an origin CNPJ/CPF or code, with optional link and
        /// address-sequence ints; the destination side mirrors this.
        /// </summary>
        [StringLength(14, ErrorMessage="O tamanho do campo \"cnpjCpfCodigoOrigem \"\u00A0excedeu o tamanho máximo de 14 caracteres.")]
        public string cnpjCpfCodigoOrigem {get; set;}

        public Nullable<int> vinculoCnpjCpfCodigoOrigem {get; set;}

        public Nullable<int> sequenciaEnderecoOrigem {get; set;}

        [StringLength(14, ErrorMessage="O tamanho do campo \"cnpjCpfCodigoDestino \"\u00A0excedeu o tamanho máximo de 14 caracteres.")]
        public string cnpjCpfCodigoDestino {get; set;}

        public Nullable<int> vinculoCnpjCpfCodigoDestino {get; set;}

        public Nullable<int> sequenciaEnderecoDestino {get; set;}

        public int tipo { get; set; }

        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("grupo {0} ", this.grupo_id);
            strB.AppendFormat("empresa {0} ", this.empresa);
            strB.AppendFormat("codigo {0} ", this.codigo);
            return strB.ToString();
        }

        /// <summary>
        /// Example: 1, 2, 3 yields [1, 2, 3], and keyToString gives "grupo 1 empresa 2 codigo 3 ".
        /// </summary>
        public object[] key()
        {
            object[] objKey = new object[3];
            objKey.SetValue(this.grupo_id, 0);
            objKey.SetValue(this.empresa, 1);
            objKey.SetValue(this.codigo, 2);
            return objKey;
        }

    }
}
