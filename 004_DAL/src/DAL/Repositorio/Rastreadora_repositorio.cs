/*
 * Invokes three functions through the base executaFuncao for Rastreadora data: macro data
 * generation, a configuration password update and macro processing. Each method builds a readable
 * parameter list, runs the call and keeps only the first returned row. It logs at debug level
 * after success, or at error level on an exception, and returns null in that case.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;

namespace DAL.Repositorio
{
    public class Rastreadora : Base.Repositorio<Model.Rastreadora>, IDisposable
    {
        public Rastreadora() : base() { }
        public Rastreadora(ITransacao trx) : base(trx) { }


        public Model.FuncaoSchema.Ixlanor.RetGeraDadosMacroRastreadora GeraDadosMacro(int pGrupo, int pEmpresa, int pIdRastreadora) 
        {
            Model.FuncaoSchema.Ixlanor.RetGeraDadosMacroRastreadora _RetGeraDadosMacroRastreadora = null;
            // Only feeds the debug message. For grupo 1, empresa 2 and id 3 it reads "grupo 1,
            // empresa 2, idRastreadaora 3, " with a trailing separator.
            StringBuilder parametros = new StringBuilder();
            parametros.AppendFormat("grupo {0}, ", pGrupo);
            parametros.AppendFormat("empresa {0}, ", pEmpresa);
            parametros.AppendFormat("idRastreadaora {0}, ", pIdRastreadora);

            try
            {
                _RetGeraDadosMacroRastreadora = executaFuncao<Model.FuncaoSchema.Ixlanor.RetGeraDadosMacroRastreadora>(new DAL.Repositorio.FuncaoSchema.Ixlanor.GeraDadosMacroRastreadora(pGrupo, pEmpresa, pIdRastreadora)).FirstOrDefault();
                // Written only after executaFuncao returns, so a failed call leaves an error entry
                // and no debug entry.
                Logger.Logger.debug(ToString(), "GeraDadosMacro " + parametros.ToString());
            }
            catch (Exception error)
            {
                Logger.Logger.error(ToString(), error);
            }

            return _RetGeraDadosMacroRastreadora;
        }

        public Model.FuncaoSchema.Ixlanor.RetPadrao AtualizaSenhaConfiguracaoRastreadora(int pIdRastreadoraConfiguracao, string pSenha)
        {

            Model.FuncaoSchema.Ixlanor.RetPadrao _RetPadrao = null;
            StringBuilder parametros = new StringBuilder();
            parametros.AppendFormat("idRastreadoraConfiguracao {0}, ", pIdRastreadoraConfiguracao);
            // The password is written as *** so the debug text never carries pSenha. The real
            // value is used only in building the function object.
            parametros.AppendFormat("senha {0}, ", "***");

            try
            {
                // A null return means either an exception, which is already logged, or no row from
                // the function.
                _RetPadrao = executaFuncao<Model.FuncaoSchema.Ixlanor.RetPadrao>(new DAL.Repositorio.FuncaoSchema.Ixlanor.AtualizaSenhaConfiguracaoRastreadora(pIdRastreadoraConfiguracao, pSenha)).FirstOrDefault();
                Logger.Logger.debug(ToString(), "AtualizaSenhaConfiguracaoRastreadora " + parametros.ToString());
            }
            catch (Exception error)
            {
                Logger.Logger.error(ToString(), error);
            }

            return _RetPadrao;
        }

        public Model.FuncaoSchema.Ixlanor.RetPadrao ProcessaMacrosAdmnistradora(int pIdRastreadora, int pCodigoMacro, string pDescricaoMacro, bool pDeletarRegistros)
        {
            Model.FuncaoSchema.Ixlanor.RetPadrao _RetPadrao = null;
            StringBuilder parametros = new StringBuilder();
            parametros.AppendFormat("idrastreadora {0}, ", pIdRastreadora);
            parametros.AppendFormat("codigoMacro {0}, ", pCodigoMacro);
            parametros.AppendFormat("DescricaoMacro {0}, ", pDescricaoMacro);
            // A bool formats as True or False in the log text.
            parametros.AppendFormat("deletarRegistros {0}, ", pDeletarRegistros);

            try
            {
                // The arguments go to ProcessaMacrosRastreadora in the same order as the method's
                // parameters. pDeletarRegistros is passed through without interpretation here.
                _RetPadrao = executaFuncao<Model.FuncaoSchema.Ixlanor.RetPadrao>(new DAL.Repositorio.FuncaoSchema.Ixlanor.ProcessaMacrosRastreadora(pIdRastreadora, pCodigoMacro, pDescricaoMacro, pDeletarRegistros)).FirstOrDefault();
                Logger.Logger.debug(ToString(), "ProcessaMacrosAdmnistradora " + parametros.ToString());
            }
            catch (Exception error)
            {
                Logger.Logger.error(ToString(), error);
            }

            return _RetPadrao;
        }
    }
}
