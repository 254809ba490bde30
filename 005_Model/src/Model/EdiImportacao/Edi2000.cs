/*
 * Models one imported EDI 2000 file. Edi2000 is the IModel root and holds a list of D records and
 * a list of H records. Edi2000RegistroD is a flat row: index and number, pump, network, station,
 * fleet, fuel type, vehicle and driver fields, a meter reading and its difference, quantity, unit
 * and total values, and emission, debit and credit dates.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi2000 : IModel
    {
        /// <summary>
        /// Both lists stay null until a reader assigns them; nothing here creates them.
        /// </summary>
        public List<Edi2000RegistroD> Edi2000RegistroD { get; set; }
        public List<Edi2000RegistroH> Edi2000RegistroH { get; set; }
        object[] IModel.key()
        {
            throw new NotImplementedException();
        }

        string IModel.keyToString()
        {
            throw new NotImplementedException();
        }
    }

    public class Edi2000RegistroD
    {
        public string INDICE { get; set; }

        public int NUMERO { get; set; }

        public string VEICODIGO { get; set; }

        public string TPREG { get; set; }

        public string BOMBA { get; set; }

        public string REDE { get; set; }

        public string POSTO { get; set; }

        public string FROTA { get; set; }

        public string TIPOCOMBUSTIVEL { get; set; }

        public string UVE { get; set; }

        public string VEICULO { get; set; }

        public string MOTORISTA { get; set; }

        /// <summary>
        /// MARCADOR and DIFERENCAMARCADOR are ints, and QUANTIDADE, VALORUNITARIO, PUBRAD and
        /// VALORTOTAL are decimals. Text read from a file must be converted to these types before
        /// it is assigned.
        /// </summary>
        public int MARCADOR { get; set; }

        public decimal QUANTIDADE { get; set; }

        public decimal VALORUNITARIO { get; set; }

        public decimal PUBRAD { get; set; }

        public decimal VALORTOTAL { get; set; }

        public DateTime DTEMISSAO { get; set; }

        public DateTime DATADEB { get; set; }

        public DateTime DATACRED { get; set; }

        public string ABTARQUIVO { get; set; }

        public int DIFERENCAMARCADOR { get; set; }

        public string COMBTOTAL { get; set; }

        public string S { get; set; }

        public string CD_ABAT_ANTR_VEIC { get; set; }

        public string POSTOFANTASIA { get; set; }

        public string POSTOCIDADE { get; set; }

        public string FORNECEDOR { get; set; }

        public string IDENTIFICADOR { get; set; }

    }
}
