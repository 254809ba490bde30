using Logger;
using Model.Arquivo;
using Model.Enums;
using System;
using System.Data.Common;

namespace DAL.Repositorio.FuncaoSchema
{
    /// <summary>
    /// Enum tipoParametro with the values Normais = 1 and Type = 2.
    /// </summary>
    public enum tipoParametro
    {
        Normais = 1,
        Type = 2
    }
}
