/*
 * Runs the ProgramacaoEntregaProcessarImportacao function through the base executaFuncao and
 * returns the first row it yields. The function object handed to executaFuncao is built from the
 * method's arguments.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using Model;
using DAL.Repositorio.FuncaoSchema.Ixlanor;
using Exceptions;
using DAL.Repositorio.Enum;

namespace DAL.Repositorio
{
    public class ProgramacaoEntrega : Base.Repositorio<Model.ProgramacaoEntrega>, IDisposable
	{
        public ProgramacaoEntrega() : base() { }
		public ProgramacaoEntrega(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Every argument is forwarded positionally, in the same order, to the
		/// ProgramacaoEntregaProcessarImportacao constructor, so adding or reordering a parameter
		/// here must be matched there. Values pass through as received: sequencia may be null and
		/// the dataPrazo dates stay strings, with no parsing or validation in this method.
		/// </summary>
		public Model.FuncaoSchema.Ixlanor.ProgramacaoEntregaProcessarImportacao programacaoEntregaProcessarImportacao(int tipoIntegracao, int codigoUsuario, int tipoInclusao, int grupo, int empresa, int filial, int unidade, int? sequencia, string vpc, string railHead, string shipmentNumber, string ediControlNo, string carrier, string Quote, string salesOrder, string identificacaoIntercambio, string razaoSocialRemetente, string pcPaisRemetente, string ufRemetente, string cidadeRemetente, string enderecoRemetente, string cepRemetente, string identificationCodeRemetente, string dataPrazoInicial, string dataPrazoFinal, string interchangeIdCliente, string interchangeIdTransportadora, string material, string materialDescription, string destinationCode, string destinationCity, string destinationState, string destinationName, string serialNumber, string vehicle, string vehicleName, string vehicleType, string accessory, string specialInstructions)
		{
			Model.FuncaoSchema.Ixlanor.ProgramacaoEntregaProcessarImportacao programacaoEntregaProcessarImportacao = null;
			StringBuilder sb = new StringBuilder();
			// Any exception from building the function object or from executaFuncao is logged and
			// swallowed. A null result therefore means either a failed call or no returned row.
			try
            {
				programacaoEntregaProcessarImportacao = executaFuncao<Model.FuncaoSchema.Ixlanor.ProgramacaoEntregaProcessarImportacao>(new ProgramacaoEntregaProcessarImportacao(tipoIntegracao, codigoUsuario, tipoInclusao, grupo, empresa, filial, unidade, sequencia, vpc, railHead, shipmentNumber, ediControlNo, carrier, Quote, salesOrder, identificacaoIntercambio, razaoSocialRemetente, pcPaisRemetente, ufRemetente, cidadeRemetente, enderecoRemetente, cepRemetente, identificationCodeRemetente, dataPrazoInicial, dataPrazoFinal, interchangeIdCliente, interchangeIdTransportadora, material, materialDescription, destinationCode, destinationCity, destinationState, destinationName, serialNumber, vehicle, vehicleName, vehicleType, accessory, specialInstructions)).FirstOrDefault();
			}
			catch (Exception e)
            {
				Logger.Logger.error(ToString(), e);
			}
			return programacaoEntregaProcessarImportacao;
		}
	}
}
