/*
 * Root of an imported EDI 351 file. It has the same single-list shape as Edi350 but uses its own
 * record types.
 */
using System;
using System.Collections.Generic;
using Model.Base;

namespace Model.EdiImportacao
{
    public class Edi351 : IModel
    {
        public List<Edi351Registro0> Edi351Registro0 { get; set; }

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
