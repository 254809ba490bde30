/*
 * Root of an imported EDI 360 file. It holds a single flat list of 1 records with no deeper
 * nesting.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi360 : IModel
    {
        public List<Edi360Registro1> Edi360Registro1 { get; set; }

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
