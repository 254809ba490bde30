/*
 * Root of an imported EDI 404 file. It holds a single flat list of 1 records with no nesting below
 * them.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi404 : IModel
    {
        public List<Edi404Registro1> Edi404Registro1 { get; set; }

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
