/*
 * Links a group, company, branch and unit to an Idsslprotocols value, while key() and
 * keyToString() identify a row by Id alone; for example, Id 7 gives [7] and "7".
 */
namespace Model { using System; 
    
public class Unidade_SslProtocols : Model.Base.IModel
{

    public long Id { get; set; }

    public int Grupo { get; set; }

    public int Empresa { get; set; }

    public int Filial { get; set; }

    public int Unidade { get; set; }

    public int Idsslprotocols { get; set; }

    public object[] key()
    {
        object[] obj = new object[1];
        obj.SetValue(this.Id, 0);
        return obj;
    }

    public string keyToString()
    {
        return this.Id.ToString();
    }
}

}
