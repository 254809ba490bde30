/*
 * Describes a call to ixlanor.fnc_programacaoentrega_processar_importacao for the base function
 * runner, which binds the parameter array positionally from @p0 onward. The constructor forwards
 * all thirty-nine values unchanged to execute, which stores the function name and the values in
 * the declared order. The class is internal, so only code in this assembly can create it.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    internal class ProgramacaoEntregaProcessarImportacao : Funcao
    {
        /// <summary>
        /// The first seven integers always carry a value. sequencia and every string may be null
        /// and are then sent as database nulls. The date fields, such as dataPrazoInicial and
        /// dataPrazoFinal, travel as text, not as date values.
        /// </summary>
        public ProgramacaoEntregaProcessarImportacao(int tipoIntegracao, int codigoUsuario, int tipoInclusao, int grupo, int empresa, int filial, int unidade, int? sequencia, string vpc,
            string railHead, string shipmentNumber, string ediControlNo, string carrier, string Quote, string salesOrder, string identificacaoIntercambio, string razaoSocialRemetente, string pcPaisRemetente,
            string ufRemetente, string cidadeRemetente, string enderecoRemetente, string cepRemetente, string identificationCodeRemetente, string dataPrazoInicial, string dataPrazoFinal,
            string interchangeIdCliente, string interchangeIdTransportadora, string material, string materialDescription, string destinationCode, string destinationCity, string destinationState,
            string destinationName, string serialNumber, string vehicle, string vehicleName, string vehicleType, string accessory, string specialInstructions)
        {
            this.execute(tipoIntegracao, codigoUsuario, tipoInclusao, grupo, empresa, filial, unidade, sequencia, vpc, railHead, shipmentNumber, ediControlNo, carrier, Quote, salesOrder, identificacaoIntercambio,
                razaoSocialRemetente, pcPaisRemetente, ufRemetente, cidadeRemetente, enderecoRemetente, cepRemetente, identificationCodeRemetente, dataPrazoInicial, dataPrazoFinal,
                interchangeIdCliente, interchangeIdTransportadora, material, materialDescription, destinationCode, destinationCity, destinationState, destinationName, serialNumber, vehicle,
                vehicleName, vehicleType, accessory, specialInstructions);
        }
        void execute(int tipoIntegracao, int codigoUsuario, int tipoInclusao, int grupo, int empresa, int filial, int unidade, int? sequencia, string vpc,
            string railHead, string shipmentNumber, string ediControlNo, string carrier, string Quote, string salesOrder, string identificacaoIntercambio, string razaoSocialRemetente, string pcPaisRemetente,
            string ufRemetente, string cidadeRemetente, string enderecoRemetente, string cepRemetente, string identificationCodeRemetente, string dataPrazoInicial, string dataPrazoFinal,
            string interchangeIdCliente, string interchangeIdTransportadora, string material, string materialDescription, string destinationCode, string destinationCity, string destinationState,
            string destinationName, string serialNumber, string vehicle, string vehicleName, string vehicleType, string accessory, string specialInstructions)

        {
            this.nome = "ixlanor.fnc_programacaoentrega_processar_importacao";
            // Array position is argument position, so adding, removing or reordering a value
            // shifts every later @pN. The order must match the database function's parameters; for
            // example, specialInstructions is the thirty-ninth value, bound as @p38.
            this.parametros = new object[39] { tipoIntegracao, codigoUsuario, tipoInclusao, grupo, empresa, filial, unidade, sequencia, vpc, railHead, shipmentNumber, ediControlNo, carrier, Quote, salesOrder, identificacaoIntercambio,
                razaoSocialRemetente, pcPaisRemetente, ufRemetente, cidadeRemetente, enderecoRemetente, cepRemetente, identificationCodeRemetente, dataPrazoInicial, dataPrazoFinal,
                interchangeIdCliente, interchangeIdTransportadora, material, materialDescription, destinationCode, destinationCity, destinationState, destinationName, serialNumber, vehicle,
                vehicleName, vehicleType, accessory, specialInstructions };
        }
    }
}
