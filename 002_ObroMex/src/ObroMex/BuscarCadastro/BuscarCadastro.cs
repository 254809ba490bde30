/*
 * Facade over IBuscarCadastro. The constructor picks SIMConsulta when the company configuration
 * for grupo and empresa has a non-empty chaveAcessoSim, and WebServicesGratuitos otherwise. The
 * public methods then forward their arguments to that one instance; Localizacao alone rewrites
 * arguments first, and it calls APIGeoCode.
 */
using ObroMex.BuscarCadastro.Gratuitas;
using ObroMex.BuscarCadastro.SimConsulta;
using BLL;
using System.Collections.Generic;

namespace ObroMex.BuscarCadastro
{
    public class BuscarCadastro
    {
        IBuscarCadastro buscaCadastros;
        Model.EmpresaConfiguracao empresaConfiguracao;

        public BuscarCadastro(int grupo, int empresa)
        {
            // Example: grupo 5 with empresa 0 skips the configuration lookup entirely and falls to
            // the free services with a null configuration.
            if (grupo != 0 && empresa != 0)
            {
                empresaConfiguracao = new BLL.EmpresaConfiguracao().select(grupo, empresa);

                if (empresaConfiguracao != null)
                {
                    // An empty string counts the same as a missing key, so the free services are
                    // used.
                    if (!string.IsNullOrEmpty(empresaConfiguracao.chaveAcessoSim))
                    {
                        instanciaTipoBusca(TipoCadastro.SimConsulta);                        
                    }
                    else
                    {
                        instanciaTipoBusca(TipoCadastro.Gratuito);                        
                    }
                }
                else
                {
                    instanciaTipoBusca(TipoCadastro.Gratuito);                    
                }
            }
            else
            {
                instanciaTipoBusca(TipoCadastro.Gratuito);                
            }
            
        }

        private void instanciaTipoBusca(TipoCadastro tipoCadastro)
        {
            // Called only after empresaConfiguracao has been assigned, since the chosen
            // implementation takes it at construction; unknown enum values default to
            // WebServicesGratuitos.
            switch (tipoCadastro)
            {
                case TipoCadastro.Gratuito:
                    buscaCadastros = new WebServicesGratuitos(empresaConfiguracao);
                    break;
                case TipoCadastro.SimConsulta:
                    buscaCadastros = new SIMConsulta(empresaConfiguracao);
                    break;
                default:
                    buscaCadastros = new WebServicesGratuitos(empresaConfiguracao);
                    break;
            }
        }

        #region METODOS PUBLICOS

        public List<BuscaLatLong> BuscaLatLong(List<BuscaLatLong> buscaLatLongList)
        {
            return buscaCadastros.BuscaLatLong(buscaLatLongList);
        }

        public Cadastro Cadastros(string cnpjCpfCodigo, string dataNascimento)
        {
            return buscaCadastros.Cadastros(cnpjCpfCodigo, dataNascimento);
        }

        public Veiculo Veiculo(string UF, string placa, string renavam, string chassi)
        {
            return buscaCadastros.Veiculo(UF, placa, renavam, chassi);
        }

        public ANTT ConsultaANTT(string cnpjCpfCodigo, string RNTRC)
        {
            return buscaCadastros.ConsultaANTT(cnpjCpfCodigo, RNTRC);
        }

        public CEP ConsultaCEP(string CodigoCEP)
        {
            return buscaCadastros.ConsultaCEP(CodigoCEP);
        }

        public INSSDATAPREV ConsultaINSSDATAPREV(string CNPJ)
        {
            return buscaCadastros.ConsultaINSSDATAPREV(CNPJ);
        }

        public ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string CNPJ, string IE, string UF)
        {
            return buscaCadastros.ObrigatoriedadeNfeFull(CNPJ, IE, UF);
        }

        public Localizacao Localizacao(int pGrupo, int pEmpresa, decimal latitude, decimal longitude, string enderecoConsulta, string componentesConsulta)
        {
            // The string "0" stands for an absent enderecoConsulta or componentesConsulta and is
            // turned into null; for example "0" and "x" reach APIGeoCode as null and "x". A null
            // argument throws NullReferenceException at Equals instead.
            return buscaCadastros.APIGeoCode(pGrupo, pEmpresa, latitude, longitude, enderecoConsulta.Equals("0")? null: enderecoConsulta, componentesConsulta.Equals("0") ? null : componentesConsulta);
        }

        #endregion
    }
}
