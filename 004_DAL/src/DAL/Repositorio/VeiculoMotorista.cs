/*
 * Repository for Model.VeiculoMotorista that returns the cnpjCpfCodigo of the padrao row linked to
 * a vehicle within a grupo and empresa.
 */
using DAL.Repositorio.Base;
using System;
using System.Linq;

namespace DAL.Repositorio
{
    public class VeiculoMotorista : Repositorio<Model.VeiculoMotorista>, IDisposable
    {
        #region "Construtores"
        public VeiculoMotorista() : base()
        {
        }
        public VeiculoMotorista(ITransacao trx) : base(trx) 
        {
        }
        #endregion


        public string buscaMotorista(int grupo,int empresa,string placa)
        {
            Model.VeiculoMotorista veiculoMotorista = new Model.VeiculoMotorista();
            // Only rows with padrao 1 count and the first match wins. An empty string, rather than
            // null, signals that nothing matched.
            veiculoMotorista = getWhere(x => x.grupo == grupo && x.empresa == empresa && x.veiculo_id==placa && x.padrao==1).FirstOrDefault();
            if (veiculoMotorista == null)
            {
                return "";
            }
            else 
            {
                return veiculoMotorista.cnpjCpfCodigo;
            }
        }
    }
}
