/*
 * A 1 record for one chartering: branch CNPJ, unit, chartering number, issue date, owner and
 * driver documents, installments total, plate, CIOT number, client and admin trip ids, status and
 * client identification. It has child lists of 2 records (party data) and 3 records
 * (installments).
 */
using System;
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi350Registro1
    {
        public int IDENTIFICADOR { get; set; }

        public string CNPJFILIAL { get; set; }

        public int UNIDADE { get; set; }

        public int NUMEROAFRETAMENTO { get; set; }

        public DateTime DTEMISSAO { get; set; }

        public string CNPJCPFCODIGOPROPRIETARIO { get; set; }

        public string CNPJCPFCODIGOMOTORISTA { get; set; }

        public decimal VALORTOTALPARCELAS { get; set; }

        public string PLACA { get; set; }

        public string NUMEROCIOT { get; set; }

        public int IDVIAGEMPEFCLIENTE { get; set; }

        public string IDVIAGEMPEFADM { get; set; }

        public string SITUACAO { get; set; }

        public string IDENTIFICACAOAFRETAMENTOCLIENTE { get; set; }

        public List<Edi350Registro2> Edi350Registro2 { get; set; }
        public List<Edi350Registro3> Edi350Registro3 { get; set; }
    }
}
