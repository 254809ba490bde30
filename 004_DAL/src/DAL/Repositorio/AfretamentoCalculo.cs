/*
 * Wraps two database functions for Afretamento calculation rows: incluiAfretamentoCalculo adds one
 * calculation entry and contaaPagarCompoePEF composes a payable for the hire. Each builds its
 * FuncaoSchema object from the hire's key, returns the first string row, and logs errors without
 * rethrowing, so null means no row or a failure.
 */
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Npgsql;
using NpgsqlTypes;

using Model;
using DAL.Repositorio.Base;
using Model.FuncaoSchema.Saida;

namespace DAL.Repositorio {
    public class AfretamentoCalculo:  Base.Repositorio<Model.AfretamentoCalculo>, IDisposable {
        /// <summary>
        /// Document-type code passed to ContaaPagarCompoePEF; it holds the same value as the field
        /// in the Afretamento repository, but it is a separate static field, so changing one leaves
        /// the other as it was.
        /// </summary>
        private static int _tipoDocumento = 24;

        public AfretamentoCalculo() : base() { 

        }
        public AfretamentoCalculo(ITransacao trx) : base(trx) { 

        }
        /// <summary>
        /// Adds one entry described by tipoCalculo, tipo, tipoPessoa, frota, valor and
        /// tipoOperacao; only the key parts are written to the log.
        /// </summary>
        public string incluiAfretamentoCalculo(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int tipoCalculo, int tipo, int tipoPessoa, int frota, decimal valor, int tipoOperacao, string cnpjCpfCodigoVeiculo) {
            string _strRetorno = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                _strRetorno = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.IncluiAfretamentoCalculo(grupo, empresa, filial, unidade, diferenciadorNumero, numero, tipoCalculo, tipo, tipoPessoa, frota, valor, tipoOperacao, cnpjCpfCodigoVeiculo)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculo Composto" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return _strRetorno;
        }
        public string contaaPagarCompoePEF(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int integracao) {
            string _strRetorno = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                // The null fills the argument position between diferenciadorNumero and numero, and
                // integracao goes last, after the document-type code.
                _strRetorno = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.ContaaPagarCompoePEF(grupo, empresa, filial, unidade, diferenciadorNumero, null, numero, AfretamentoCalculo._tipoDocumento, integracao)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculo Composto" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return _strRetorno;
        }
    
	}

}
