/*
 * Root of an imported EDI 2010 file. It holds a list of 00 records, which nest the 01/02/03 tree,
 * and a list of 99 records that carry record totals.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi2010 : IModel
    {
        public List<Edi2010Registro00> Edi2010Registro00 { get; set; }
        public List<Edi2010Registro99> Edi2010Registro99 { get; set; }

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
