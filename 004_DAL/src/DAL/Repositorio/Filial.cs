/*
 * Repository for Model.Filial that adds a CNPJ lookup to the inherited base operations.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Logger;
using Model;
using DAL.Repositorio.BDSchemaFuncoes;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class Filial : Repositorio<Model.Filial>, IDisposable
    {
        public Filial()
        {
        }

        public Filial(ITransacao trx)
            : base(trx)
        {
        }

        public Model.Filial buscaFilialPorCNPJ(string codigo)
        {
            // Every non-digit character is removed so a formatted value and a bare one match the
            // same stored cnpj; for example, "12.345-6" becomes "123456". codigo must not be null,
            // because Regex.Replace throws on null.
            string cnpj = Regex.Replace(codigo, @"\D", "");

            var filial = getWhere(x => x.cnpj == cnpj);
            if (filial == null)
            {
                return null;
            }
            else
            {
                return filial.FirstOrDefault();
            }


        }

    }
}
