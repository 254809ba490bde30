/*
 * Root of an imported EDI 350 file. It holds the 0 records, and each of those carries its own list
 * of 1 records.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi350 : IModel
    {
        public List<Edi350Registro0> Edi350Registro0 { get; set; }

        object[] IModel.key()
        {
            throw new NotImplementedException();
        }

        string IModel.keyToString()
        {
            throw new NotImplementedException();
        }
    }
}
