/*
 * Resolves translated system messages: the language comes from a user or directly from a language
 * code, the translation row is read for it, client text is appended, and placeholders are filled
 * from the caller's arguments. A static helper class adds Coalesce extensions that return the
 * first non-empty value of a list.
 */
using System;
using System.Linq;
using System.Text;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class MensagemSistematraducao : Repositorio<Model.MensagemSistematraducao>, IDisposable 
    {
        
        public MensagemSistematraducao()
        {
        }

        public MensagemSistematraducao(ITransacao trx)
            : base(trx)
        {
            
        }

        public string buscarTraducaoUsuario(int codigoMensagem, int codigoUsuario, params object[] parametros)
        {
            return this.buscarTraducao(codigoMensagem, codigoUsuario, null, parametros);
        }
        
        public string buscarTraducaoIdioma(int codigoMensagem, int codigoIdioma, params object[] parametros)
        {
            return this.buscarTraducao(codigoMensagem, null, codigoIdioma, parametros);
        }

        public string buscarTraducao(int codigoMensagem, int? codigoUsuario, int? codigoIdioma, params object[] parametros)
        {
            int? codigo = null;
            Idioma repIdioma = new Idioma(this.trx);
            // A null or zero user code uses codigoIdioma; otherwise the user's language wins and
            // codigoIdioma is ignored.
            if (codigoUsuario == 0 || !codigoUsuario.HasValue)
            {
                codigo = repIdioma.get(codigoIdioma).codigo;
            }
            else
            {
                codigo = new Usuario(this.trx).get(codigoUsuario).codigoIdioma_id;
            }
            Model.MensagemSistematraducao mensagemSistema = new MensagemSistematraducao(this.trx).get(1, codigoMensagem, codigo);
            if (mensagemSistema == null)
            {
                // A missing translation throws, naming the language description fetched again by
                // code.
                throw new Exception("Mensagem de Tradução Codigo: " + codigoMensagem + " não Cadastrada Para o Idioma: " + repIdioma.get(codigo).descricao);
            }
            var msg = mensagemSistema.mensagem;
            if (!string.IsNullOrEmpty(mensagemSistema.mensagemCliente))
            {
                // The label follows the message with no separator.
                msg = msg + "MensagemCliente: " + mensagemSistema.mensagemCliente;
            }

            StringBuilder newMsg = new StringBuilder();
            // Composite formatting: with msg "Nota {0} inválida" and parametros {123} the result
            // is "Nota 123 inválida"; a stray brace raises FormatException.
            newMsg.AppendFormat(msg, parametros);
            return newMsg.ToString();

        }
    }

    public static class help
    {
        public static string Coalesce(this String value, String[] strings)
        {
            return strings.FirstOrDefault(s => !String.IsNullOrEmpty(s));
        }

        public static int Coalesce(this Int32 value, params Int32?[] ints)
        {
            // ToString of a null int? is empty, so this keeps the first non-null entry; with none,
            // e.g. 5.Coalesce(null), the result is 0.
            return ints.FirstOrDefault(i => !String.IsNullOrEmpty(i.ToString())) ?? default(Int32);
        }

        public static decimal Coalesce(this Decimal value, params decimal?[] decimals)
        {
            return decimals.FirstOrDefault(d => !String.IsNullOrEmpty(d.ToString())) ?? default(decimal);
        }

        public static object CoalesceObject(this object value, params object[] objects)
        {
            return objects.FirstOrDefault(o => o != null && !String.IsNullOrEmpty(o.ToString()));
        }
    }

}
