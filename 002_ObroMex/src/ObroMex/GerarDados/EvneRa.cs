/*
 * Builds the outgoing collection JSON from the database result, and applies vehicle-association
 * requests to a collection record. GerarJsonEnvio copies each field into the request model: it
 * turns empty strings into null, splits date-times into date and time strings, and writes decimals
 * with three or two places and a comma separator. ProcessarAssociacao parses the hyphen-separated
 * document key with PreencheChaveDocumento and loads the collection by that key. It then runs the
 * BLL.Coleta steps needed to move the record from its current stage to the requested one.
 * ParametrosChaveColeta carries the seven parsed key parts between those two methods.
 */
using System;
using System.Globalization;

namespace ObroMex.GerarDados
{
    public class EvneRa
    {
        /// <summary>
        /// With a null input the envelope comes back with coleta never assigned, rather than
        /// throwing. EnviarDadosColeta has already rejected a null result before calling this.
        /// </summary>
        public Model.EvneRa.JsonEnvioColeta GerarJsonEnvio(Model.FuncaoSchema.Manutencao.FncIntegracaoEvneRaColetaSelect pRetornoFncIntegracaoEvneRaColetaSelect)
        {
            var retorno = new Model.EvneRa.JsonEnvioColeta();
            if(pRetornoFncIntegracaoEvneRaColetaSelect != null)
            {
                retorno.coleta = new Model.EvneRa.ColetaJson();

                // Empty strings are mapped to null throughout, so an empty column and a missing
                // one reach the serializer the same way.
                retorno.coleta.chaveDocumentos = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.ChaveDocumento) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.ChaveDocumento;                
                retorno.coleta.cnpjRemetente = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.CnpjRemetente) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.CnpjRemetente;
                retorno.coleta.cnpjTransportadora = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.CnpjTransportadora) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.CnpjTransportadora;
                retorno.coleta.cpfMotorista = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.CpfMotorista) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.CpfMotorista;
                retorno.coleta.numeroPedidoColeta = pRetornoFncIntegracaoEvneRaColetaSelect.NumeroPedidoColeta.ToString();
                retorno.coleta.seriePedidoColeta = pRetornoFncIntegracaoEvneRaColetaSelect.SeriePedidoColeta.ToString();
                // One nullable date-time fills two fields. A value at 14:05 gives dataColeta in
                // yyyy-MM-dd form and horaColeta "14:05", using the 24-hour clock. With no value,
                // both fields are null.
                retorno.coleta.dataColeta = !pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraColeta.HasValue ? null : Convert.ToDateTime(pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraColeta).ToString("yyyy-MM-dd");
                retorno.coleta.horaColeta = !pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraColeta.HasValue ? null : Convert.ToDateTime(pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraColeta).ToString("HH:mm");
                retorno.coleta.horaInicialClienteColetar = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.HoraInicialClienteColetar) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.HoraInicialClienteColetar;
                retorno.coleta.horaFinalClienteColetar = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.HoraFinalClienteColetar) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.HoraFinalClienteColetar;
                retorno.coleta.especieMercadoria = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.EspecieMercadoria) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.EspecieMercadoria;
                retorno.coleta.quantidade = pRetornoFncIntegracaoEvneRaColetaSelect.Quantidade.ToString();
                retorno.coleta.razaoDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.RazaoDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.RazaoDestinatario;
                retorno.coleta.endercoDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.EndercoDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.EndercoDestinatario;
                retorno.coleta.numeroDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.NumeroDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.NumeroDestinatario;
                retorno.coleta.complementoDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.ComplementoDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.ComplementoDestinatario;
                retorno.coleta.cidadeDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.CidadeDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.CidadeDestinatario;
                retorno.coleta.ufDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.UfDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.UfDestinatario;
                retorno.coleta.bairroDestinatario = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.BairroDestinatario) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.BairroDestinatario;
                retorno.coleta.trajeto = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.Trajeto) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.Trajeto;
                // Same split as the collection date: the date goes to dataEntregaPrevista and the
                // time to horaEntregaPrevista, both null when there is no value.
                retorno.coleta.dataEntregaPrevista = !pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraEntregaPrevista.HasValue ? null : Convert.ToDateTime(pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraEntregaPrevista).ToString("yyyy-MM-dd");
                retorno.coleta.horaEntregaPrevista = !pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraEntregaPrevista.HasValue ? null : Convert.ToDateTime(pRetornoFncIntegracaoEvneRaColetaSelect.DataHoraEntregaPrevista).ToString("HH:mm");
                retorno.coleta.naturezaMercadoria = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.NaturezaMercadoria) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.NaturezaMercadoria;
                // Unlike the string fields, .Value throws InvalidOperationException when the
                // column is null, so all five numbers must be present. F3 with the invariant
                // culture always yields a dot and no group separators, which is then swapped for a
                // comma. For example, 12.5 becomes "12.500" and then "12,500".
                retorno.coleta.metragemCubica = pRetornoFncIntegracaoEvneRaColetaSelect.MetragemCubica.Value.ToString("F3", CultureInfo.InvariantCulture).Replace(".",",");
                retorno.coleta.peso = pRetornoFncIntegracaoEvneRaColetaSelect.Peso.Value.ToString("F3", CultureInfo.InvariantCulture).Replace(".", ",");
                retorno.coleta.pesoLiquido = pRetornoFncIntegracaoEvneRaColetaSelect.PesoLiquido.Value.ToString("F3", CultureInfo.InvariantCulture).Replace(".", ",");
                retorno.coleta.pesoCubado = pRetornoFncIntegracaoEvneRaColetaSelect.PesoCubado.Value.ToString("F3", CultureInfo.InvariantCulture).Replace(".", ",");
                // Money keeps two places instead of three: 1234.5 becomes "1234.50" and then
                // "1234,50".
                retorno.coleta.valorMercadoria = pRetornoFncIntegracaoEvneRaColetaSelect.ValorMercadoria.Value.ToString("F2", CultureInfo.InvariantCulture).Replace(".", ",");
                retorno.coleta.qtdPallets = pRetornoFncIntegracaoEvneRaColetaSelect.QtdPallets.ToString();
                retorno.coleta.qtdAjudantes = pRetornoFncIntegracaoEvneRaColetaSelect.QtdAjudantes.ToString();
                retorno.coleta.nomeEmbarcador = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.NomeEmbarcador) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.NomeEmbarcador;
                retorno.coleta.veiculoColeta = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.VeiculoColeta) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.VeiculoColeta;
                retorno.coleta.codigoEmbarcador = string.IsNullOrEmpty(pRetornoFncIntegracaoEvneRaColetaSelect.CodigoEmbarcador) ? null : pRetornoFncIntegracaoEvneRaColetaSelect.CodigoEmbarcador;
            }  

            return retorno;
        }

        /// <summary>
        /// Moves a collection forward to the stage requested in acao, from 1 to 4, calling each
        /// missing BLL step in order. Any step that reports Erro throws with its message, and the
        /// steps already done stay in place. BuscaPorChave must find the record, and DtEmissao must
        /// have a value, or the calls below throw.
        /// </summary>
        public Model.EvneRa.retornoWS ProcessarAssociacao(Model.EvneRa.ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo)
        {
            Model.EvneRa.retornoWS retornoWS = new Model.EvneRa.retornoWS();

            // 1 is also the result for any Situacao above 6, since none of the checks below
            // matches it.
            int acaoAtual = 1; //Status devem ser analisados 

            var PreencheChaveDocumento = this.PreencheChaveDocumento(pJsonAssociarVeiculo);
            var coleta = new BLL.Coleta().BuscaPorChave(PreencheChaveDocumento.Grupo, PreencheChaveDocumento.Empresa, PreencheChaveDocumento.Filial, PreencheChaveDocumento.Unidade, PreencheChaveDocumento.Diferenciador, PreencheChaveDocumento.Serie, PreencheChaveDocumento.Numero);

            // Maps the stored Situacao to a stage: 3 or lower is stage 1, 4 is stage 2, 5 is stage
            // 3 and 6 is stage 4.
            if (coleta.Situacao <= 3)
            {
                acaoAtual = 1;
            }
            if (coleta.Situacao == 4)
            {
                acaoAtual = 2;
            }
            if (coleta.Situacao == 5)
            {
                acaoAtual = 3;
            }
            if (coleta.Situacao == 6)
            {
                acaoAtual = 4;
            }

            // Association runs only while Situacao is below 3. A requested acao 3 is sent to
            // AssociarVeiculoColeta as 2, and the stage reached is taken from the value sent. For
            // example, Situacao 1 with acao 4 associates with 4 and sets stage 4, so none of the
            // three steps below runs.
            if ((pJsonAssociarVeiculo.acao == 1 || pJsonAssociarVeiculo.acao == 2 || pJsonAssociarVeiculo.acao == 3 || pJsonAssociarVeiculo.acao == 4) && coleta.Situacao < 3)
            {
               
                int acaoProcessar = 0;
                if (pJsonAssociarVeiculo.acao == 3)
                    acaoProcessar = 2;

                var retornoBLL = new BLL.Coleta().AssociarVeiculoColeta(coleta.Grupo, coleta.Empresa, coleta.Filial, coleta.Unidade, coleta.DiferenciadorNumero, coleta.Serie, coleta.Numero, pJsonAssociarVeiculo.veiculo, pJsonAssociarVeiculo.carreta1, pJsonAssociarVeiculo.carreta2, pJsonAssociarVeiculo.carreta3, pJsonAssociarVeiculo.motorista, acaoProcessar == 0 ? pJsonAssociarVeiculo.acao : acaoProcessar, coleta.DtEmissao.Value);
                if (retornoBLL.Erro)
                    throw new Exception(retornoBLL.Mensagem);

                acaoAtual = acaoProcessar == 0 ? pJsonAssociarVeiculo.acao : acaoProcessar;
            }

            // Each following block advances one stage, and only when the stage so far is behind
            // it. For example, Situacao 2 with acao 3 associates as 2, skips PassarColeta and runs
            // RealizarColeta to reach stage 3.
            if (pJsonAssociarVeiculo.acao == 2 || pJsonAssociarVeiculo.acao == 3 || pJsonAssociarVeiculo.acao == 4)
            {
                if(acaoAtual == 1)
                {
                    // For example, Situacao 3 with acao 2 skips association because Situacao is
                    // not below 3. It stays at stage 1 and runs PassarColeta to reach stage 2.
                    var retornoBLL = new BLL.Coleta().PassarColeta(coleta.Grupo, coleta.Empresa, coleta.Filial, coleta.Unidade, coleta.DiferenciadorNumero, coleta.Serie, coleta.Numero, coleta.DtEmissao.Value);
                    if (retornoBLL.Erro)
                        throw new Exception(retornoBLL.Mensagem);

                    acaoAtual = 2;
                }
            }

            if (pJsonAssociarVeiculo.acao == 3 || pJsonAssociarVeiculo.acao == 4)
            {
                if (acaoAtual <= 2)
                {
                    var retornoBLL = new BLL.Coleta().RealizarColeta(coleta.Grupo, coleta.Empresa, coleta.Filial, coleta.Unidade, coleta.DiferenciadorNumero, coleta.Serie, coleta.Numero, coleta.DtEmissao.Value);
                    if (retornoBLL.Erro)
                        throw new Exception(retornoBLL.Mensagem);

                    acaoAtual = 3;
                }
            }

            // For example, Situacao 5 with acao 4 starts at stage 3 and runs only FinalizarColeta.
            if (pJsonAssociarVeiculo.acao == 4)
            {
                if (acaoAtual <= 3)
                {
                    var retornoBLL = new BLL.Coleta().FinalizarColeta(coleta.Grupo, coleta.Empresa, coleta.Filial, coleta.Unidade, coleta.DiferenciadorNumero, coleta.Serie, coleta.Numero, coleta.DtEmissao.Value);
                    if (retornoBLL.Erro)
                        throw new Exception(retornoBLL.Mensagem);

                    acaoAtual = 4;
                }
            }
            return retornoWS;            
        }

        /// <summary>
        /// Splits chavedocumentocoleta on '-' and fills the seven parts by position. Parts beyond
        /// the seventh are ignored, and a missing or non-numeric part stays 0 because TryParse
        /// writes 0 on failure. For example, "0-1-2-3-0-1-100" gives Grupo 0, Empresa 1, Filial 2,
        /// Unidade 3, Diferenciador 0, Serie 1 and Numero 100, while "0-1-x" gives Empresa 1 and
        /// every other part 0. A null key throws NullReferenceException at Split.
        /// </summary>
        public ParametrosChaveColeta PreencheChaveDocumento(Model.EvneRa.ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo)
        {
            var parametros = new ParametrosChaveColeta();
            var chavedocumentocoleta = pJsonAssociarVeiculo.chavedocumentocoleta.Split('-');

            int ind = 0;
            int grupo = 0;                   // 1  Fixo 0
            int empresa = 0;                 // 2             
            int filial = 0;                  // 3             
            int unidade = 0;                 // 4             
            int diferenciador = 0;           // 5
            int serie = 0;                   // 6
            int numero = 0;                  // 7   

            foreach (var chave in chavedocumentocoleta)
            {
                ind++;
                if (ind == 1)
                    int.TryParse(chave, out grupo);
                else if (ind == 2)
                    int.TryParse(chave, out empresa);
                else if (ind == 3)
                    int.TryParse(chave, out filial);
                else if (ind == 4)
                    int.TryParse(chave, out unidade);
                else if (ind == 5)
                    int.TryParse(chave, out diferenciador);
                else if (ind == 6)
                    int.TryParse(chave, out serie);
                else if (ind == 7)
                    int.TryParse(chave, out numero);

            }
            parametros.Grupo = grupo;
            parametros.Empresa = empresa;
            parametros.Filial = filial;
            parametros.Unidade = unidade;
            parametros.Diferenciador = diferenciador;
            parametros.Serie = serie;
            parametros.Numero = numero;

            return parametros;
        }
    }

    /// <summary>
    /// Holds the parsed key parts in key order. ProcessarAssociacao passes them to
    /// BLL.Coleta.BuscaPorChave to find the collection.
    /// </summary>
    public class ParametrosChaveColeta
    {
        public int Grupo { get; set; } // 1  Fixo 0
        public int Empresa { get; set; } // 2
        public int Filial { get; set; } // 3
        public int Unidade { get; set; } // 4
        public int Diferenciador { get; set; } // 5
        public int Serie { get; set; } // 6
        public int Numero { get; set; } // 7
    }
}
