/*
 * Exposes registration lookups, such as coordinates, XML by access key, CPF/CNPJ record, ANTT,
 * CEP, INSS, geolocation, NF-e obligation and vehicle. Each parses the group and company strings
 * and delegates to a BuscarCadastro or BuscaXml built with them. Every operation catches
 * exceptions, logs them and returns null, except Cadastros and ConsultaCEP, which return an object
 * flagged as an error. The UtilizaSimConsultaCadastro parameter is read in the first three
 * operations; in BuscaXML and Cadastros it decides whether the caller's group and company are kept
 * or replaced by 0.
 */
using ObroMex.BuscarCadastro;
using Logger;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SolreZo
{
    public class Cadastro : ICadastro
    {
        /// <summary>
        /// Always queries with group and company 0, since both branches leave them at "0". The
        /// parameter is still read, so a missing or non-boolean value makes bool.Parse throw, and
        /// the result is null.
        /// </summary>
        public List<BuscaLatLong> BuscaLatLong(List<BuscaLatLong> buscaLatLong)
        {
            List<BuscaLatLong> result = null;
            try
            {
                string grupo = "0";
                string empresa = "0";

                if (!bool.Parse(Logger.Logger.buscaParametro("UtilizaSimConsultaCadastro")))
                {
                    grupo = "0";
                    empresa = "0";
                }

                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).BuscaLatLong(buscaLatLong);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public BuscaXmlRetorno BuscaXML(string grupo, string empresa, string chaveacesso)
        {
            BuscaXmlRetorno result = null;
            try
            {
                string grupoBuscaCadastro = grupo;
                string empresaBuscaCadastro = empresa;

                // When the parameter is false, the caller's group and company become 0. When it is
                // true, they must parse as ints, or the call is logged and returns null.
                if (!bool.Parse( Logger.Logger.buscaParametro("UtilizaSimConsultaCadastro")))
                {
                    grupoBuscaCadastro = "0";
                    empresaBuscaCadastro = "0";
                }

                result = new BuscaXml(Int32.Parse(grupoBuscaCadastro), Int32.Parse(empresaBuscaCadastro)).buscaXml(chaveacesso);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// On failure, returns a Cadastro with contemErro set and a descricaoErro built from the
        /// message, inner exception and stack trace, so an exception never yields null here.
        /// </summary>
        public ObroMex.BuscarCadastro.Cadastro Cadastros(string grupo, string empresa, string cnpjCpfCodigo, string dataNascimento)
        {
            ObroMex.BuscarCadastro.Cadastro result = null;
            try
            {
                string grupoBuscaCadastro = grupo;
                string empresaBuscaCadastro = empresa;

                if (!bool.Parse(Logger.Logger.buscaParametro("UtilizaSimConsultaCadastro")))
                {
                    grupoBuscaCadastro = "0";
                    empresaBuscaCadastro = "0";
                }

                result = new BuscarCadastro(Int32.Parse(grupoBuscaCadastro), Int32.Parse(empresaBuscaCadastro)).Cadastros(cnpjCpfCodigo, dataNascimento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);

                string exception1 = e.Message == null ? "" : e.Message.ToString();
                string exception2 = e.InnerException == null ? "" : e.InnerException.ToString();
                string exception3 = e.StackTrace == null ? "" : e.StackTrace.ToString();

                result = new ObroMex.BuscarCadastro.Cadastro();
                result.contemErro = true;
                result.descricaoErro = $"Erro SolreZo, Message: {exception1};\r\n InnerException: {exception2};\r\n StackTrace: {exception3};";
            }

            return result;
        }

        /// <summary>
        /// From here on, grupo and empresa are parsed as given, without consulting
        /// UtilizaSimConsultaCadastro. Non-numeric values throw, are logged, and return null.
        /// </summary>
        public ANTT ConsultaANTT(string grupo, string empresa, string cnpjCpfCodigo, string RNTRC)
        {
            ANTT result = null;
            try
            {
                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).ConsultaANTT(cnpjCpfCodigo, RNTRC);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public CEP ConsultaCEP(string grupo, string empresa, string CEP)
        {
            CEP result = null;
            try
            {
                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).ConsultaCEP(CEP);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);

                string exception1 = e.Message == null ? "" : e.Message.ToString();
                string exception2 = e.InnerException == null ? "" : e.InnerException.ToString();
                string exception3 = e.StackTrace == null ? "" : e.StackTrace.ToString();

                // As in Cadastros, a failure comes back as a CEP with erro set rather than as
                // null.
                result = new CEP();
                result.erro = true;
                result.mensagem = $"Erro SolreZo, Message: {exception1};\r\n InnerException: {exception2};\r\n StackTrace: {exception3};";
            }

            return result;
        }

        public INSSDATAPREV ConsultaINSSDATAPREV(string grupo, string empresa, string CNPJ)
        {
            INSSDATAPREV result = null;
            try
            {
                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).ConsultaINSSDATAPREV(CNPJ);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public Localizacao Localizacao(string grupo, string empresa, string latitude, string longitude, string enderecoConsulta, string componentesConsulta)
        {
            Localizacao result = null;
            try
            {
                // BuscarCadastro is built with 0,0 here, and group and company travel as arguments
                // instead. Coordinates have '.' turned into ',' and are parsed with pt-BR culture,
                // so "-23.5505" becomes "-23,5505" and parses to -23.5505. A null latitude or
                // longitude throws, is logged, and returns null.
                result = new BuscarCadastro(0, 0).Localizacao(int.Parse(grupo), int.Parse(empresa), decimal.Parse(latitude.ToString().Replace(".", ","), new System.Globalization.CultureInfo("pt-BR")), decimal.Parse(longitude.ToString().Replace(".", ","), new System.Globalization.CultureInfo("pt-BR")), enderecoConsulta, componentesConsulta);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string grupo, string empresa, string CNPJ, string IE, string UF)
        {
            ObrigatoriedadeNfe result = null;
            try
            {
                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).ObrigatoriedadeNfeFull(CNPJ, IE, UF);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public Veiculo Veiculo(string grupo, string empresa, string UF, string placa, string renavam, string chassi)
        {
            Veiculo result = null;
            try
            {
                result = new BuscarCadastro(Int32.Parse(grupo), Int32.Parse(empresa)).Veiculo(UF, placa, renavam, chassi);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
