/*
 * Builds a function call from a name and a list of textual parameters, converting each value to a
 * typed object according to its declared import type before storing the results in parametros. The
 * loop keeps input order and adds exactly one entry per parameter, so the array lines up position
 * by position with listaParametro. A conversion failure is logged and falls back to the raw text
 * rather than stopping the build.
 */
using DAL;
using Logger;
using Model;
using Model.Enums;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio.FuncaoSchema
{
    public class Generica : Funcao
    {

        public Generica(string nomeFuncao, List<ParametroFuncao> listaParametro)
        {
            this.nome = nomeFuncao;
            List<object> parametros_ = new List<object>();
            foreach (ParametroFuncao p in listaParametro)
            {
                // Stays null for null or empty text in the numeric, boolean, date and date-time
                // cases, so those parameters reach the function as null.
                object v = null;
                try
                {
                    switch (p.tipoParametroImportacao)
                    {
                        case TipoParametroImportacao.Inteiro:
                            if(!string.IsNullOrEmpty(p.valor))
                                v = int.Parse(p.valor);
                            break;

                        case TipoParametroImportacao.Decimal:
                            // int.Parse and decimal.Parse use the current culture, so text such as
                            // "1,5" or "1.5" is read differently depending on it.
                            if (!string.IsNullOrEmpty(p.valor))
                                v = decimal.Parse(p.valor);
                            break;

                        case TipoParametroImportacao.Boolean:
                            if (!string.IsNullOrEmpty(p.valor))
                            {
                                // Only "1", "t" and "true" (in any case) become true. Any other
                                // non-empty text, such as "0" or "yes", becomes false.
                                if (p.valor.Equals("1") || p.valor.Equals("t", StringComparison.CurrentCultureIgnoreCase) || p.valor.Equals("true", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    v = true;
                                }
                                else
                                {
                                    v = false;
                                }
                            }
                            break;

                        case TipoParametroImportacao.Date:
                            if (!string.IsNullOrEmpty(p.valor))
                                v =  new NpgsqlDate(DateTime.Parse(p.valor));
                            break;

                        case TipoParametroImportacao.String:
                            // Text passes through unchanged, null included, with no emptiness
                            // check.
                            v = p.valor;
                            break;

                        case TipoParametroImportacao.DataHora:
                            if (!string.IsNullOrEmpty(p.valor))
                                v = DateTime.Parse(p.valor);
                            break;

                        default:
                            v = p.valor;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A parse failure, for example "abc" for Inteiro, is logged and the original
                    // text is added instead. That slot then holds a string where a number was
                    // expected.
                    Logger.Logger.error(this.ToString(), e);
                    v = p.valor;
                }
                parametros_.Add(v);
            }
            this.parametros = parametros_.ToArray();
        }
    }
}
