/*
 * Links a vehicle to a cnpjCpfCodigo within a group and company through a five-part composite key;
 * key() orders the parts as veiculo_id, grupo, empresa, cnpjCpfCodigo, vinculo_id.
 */
namespace Model { using System; 
    using System.Text;
    
public class VeiculoMotorista : Model.Base.IModel
{

    public VeiculoMotorista()
    {

    }

    public string veiculo_id { get; set; }

    public int grupo { get; set; }

    public int empresa { get; set; }

    public string cnpjCpfCodigo { get; set; }

    public int vinculo_id { get; set; }

    public Nullable<System.DateTime> dtinc { get; set; }

    public Nullable<System.DateTime> dtAlt { get; set; }

    public Nullable<int> ativoInativo { get; set; }

    public Nullable<int> padrao { get; set; }

    public Nullable<System.DateTime> dtinativo { get; set; }

    /// <summary>
    /// Lists the same five parts but puts veiculo_id last, as in "Grupo 1, Empresa 2, CnpjCpf X,
    /// Vinculo 3, Veiculo ABC, ", so the label order does not match the key() order.
    /// </summary>
    public string keyToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("Grupo {0}, ", this.grupo);
        sb.AppendFormat("Empresa {0}, ", this.empresa);
        sb.AppendFormat("CnpjCpf {0}, ", this.cnpjCpfCodigo);
        sb.AppendFormat("Vinculo {0}, ", this.vinculo_id);
        sb.AppendFormat("Veiculo {0}, ", this.veiculo_id);
        return sb.ToString();
    }

    public object[] key()
    {
        return new object[5] { this.veiculo_id, this.grupo, this.empresa, this.cnpjCpfCodigo, this.vinculo_id };
    }
}

}
