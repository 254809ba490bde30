/*
 * Holds one vehicle record, keyed by its plate string placa, as a flat set of auto-properties for
 * the IModel contract. The fields fall into repeated families: fuel flags, marcador and
 * marcacaorodada counters (each with a refrigeracao twin and some with an arla twin), tracker
 * settings and contract data. No method reads or checks these values, and key() and keyToString()
 * look only at placa. The constructor sets nothing, so each string and Nullable field starts null
 * and each int field starts at 0.
 */
namespace Model { using System; 
    using System.Text;
    
public class Veiculo : Model.Base.IModel
{

    public Veiculo()
    {

    }

    /// <summary>
    /// Sole key part and a reference type, so an unset plate makes key() return a one-element array
    /// holding null and makes keyToString() return "Placa , ".
    /// </summary>
    public string placa { get; set; }

    /// <summary>
    /// The organization fields are all Nullable here, and the *locado trio below is a second,
    /// independent set that no code links to these.
    /// </summary>
    public Nullable<int> grupo { get; set; }

    public Nullable<int> empresa { get; set; }

    public Nullable<int> filial { get; set; }

    public Nullable<int> empresalocado { get; set; }

    public Nullable<int> filiallocado { get; set; }

    public Nullable<int> unidadelocado { get; set; }

    public Nullable<System.DateTime> dtinc { get; set; }

    public Nullable<System.DateTime> dtalt { get; set; }

    public Nullable<int> ativoinativo { get; set; }

    public string proprietario { get; set; }

    public Nullable<int> podesercoligado { get; set; }

    public Nullable<int> tipofrota { get; set; }

    public string numerofrota { get; set; }

    public string tipoveiculo { get; set; }

    public string marcaveiculo { get; set; }

    public string modeloveiculo { get; set; }

    public string utilizacaoveiculo { get; set; }

    public string atividadeveiculo { get; set; }

    public string tipocargaveiculo { get; set; }

    public string caracteristicaveiculo { get; set; }

    public string carroceriaveiculo { get; set; }

    public Nullable<int> anofabricacao { get; set; }

    public Nullable<int> anomodelo { get; set; }

    public Nullable<int> anofabricacaocarroceria { get; set; }

    public string numerochassi { get; set; }

    public string numeromotor { get; set; }

    public string numerodiferencial { get; set; }

    public string numerocaixa { get; set; }

    public string patrimonio { get; set; }

    public string codigorenavam { get; set; }

    public string codigodetran { get; set; }

    public string paisemplacamento { get; set; }

    public string ufemplacamento { get; set; }

    public string cidadeemplacamento { get; set; }

    public string corcabine { get; set; }

    public string corcarroceria { get; set; }

    /// <summary>
    /// The base fuel flags are Nullable&lt;int&gt;, while their refrigeracao counterparts further
    /// down are plain int, so only the base set can be null.
    /// </summary>
    public Nullable<int> combustivelgasolina { get; set; }

    public Nullable<int> combustivelalcool { get; set; }

    public Nullable<int> combustivelgas { get; set; }

    public Nullable<int> combustiveldiesel { get; set; }

    public Nullable<int> combustivelquerosene { get; set; }

    public Nullable<int> combustiveleletricidade { get; set; }

    public string rebocador { get; set; }

    public string rebocado { get; set; }

    public Nullable<int> quantidadeestepes { get; set; }

    public Nullable<decimal> mediaconsumofabrica { get; set; }

    public string observacao { get; set; }

    public int tipomarcador { get; set; }

    public Nullable<decimal> tara { get; set; }

    public Nullable<decimal> capacidadecarga { get; set; }

    public string permissionaria { get; set; }

    public string alienacaofiduciaria { get; set; }

    public string cnpjcpfcodigorastreador { get; set; }

    public Nullable<int> vinculorastreador { get; set; }

    public string numeroantena { get; set; }

    public Nullable<int> trajeto { get; set; }

    public Nullable<decimal> capacidadem3 { get; set; }

    public Nullable<int> centrocusto { get; set; }

    public int utilizarcontacorrente { get; set; }

    public Nullable<decimal> mediahistorica { get; set; }

    public Nullable<decimal> mediarodadovazio { get; set; }

    public int possuirefrigeracao { get; set; }

    public Nullable<int> tipomarcadorrefrigeracao { get; set; }

    public Nullable<decimal> mediaconsumofabricarefrigeracao { get; set; }

    /// <summary>
    /// Plain int flags that read 0 when not set and are never null, unlike the Nullable base fuel
    /// flags.
    /// </summary>
    public int combustivelgasolinarefrigeracao { get; set; }

    public int combustivelgasrefrigeracao { get; set; }

    public int combustivelquerosenerefrigeracao { get; set; }

    public int combustivelalcoolrefrigeracao { get; set; }

    public int combustiveldieselrefrigeracao { get; set; }

    public int combustiveleletricidaderefrigeracao { get; set; }

    public int possuimotor { get; set; }

    public Nullable<int> capacidadetanque { get; set; }

    public int emblemado { get; set; }

    public int fixotransportadora { get; set; }

    public string codigocontarastreadora { get; set; }

    public int integrarposicionamentorastreadora { get; set; }

    public int efetuacoleta { get; set; }

    public int congelamento { get; set; }

    public int bitrem { get; set; }

    public Nullable<System.DateTime> dtinativo { get; set; }

    /// <summary>
    /// situacaoveiculorastreamento and integrarposicionamentorastreadora are plain ints among
    /// mostly Nullable tracker fields, so they default to 0 rather than null.
    /// </summary>
    public int situacaoveiculorastreamento { get; set; }

    public string funcionarioresponsavel { get; set; }

    public Nullable<int> gruporastreador { get; set; }

    public Nullable<int> empresarastreador { get; set; }

    public string enderecowebrastreamentoveiculo { get; set; }

    public string usuariorastreamentowebveiculo { get; set; }

    public string senharastreamentowebveiculo { get; set; }

    public string nomeultimagerenciadorarisco { get; set; }

    public string foneultimagerenciadorarisco { get; set; }

    /// <summary>
    /// quantidadedigitosmarcador and contagemmarcador are plain ints, but the refrigeracao and arla
    /// versions of the count are Nullable, so the families do not share one null rule.
    /// </summary>
    public int quantidadedigitosmarcador { get; set; }

    public int quantidadedigitosmarcadorrefrigeracao { get; set; }

    public int contagemmarcador { get; set; }

    public Nullable<int> contagemmarcadorrefrigeracao { get; set; }

    /// <summary>
    /// There are three Nullable counters per family (implantacao, sistema and total). Nothing in
    /// this class derives total from the other two, so any sum must be kept consistent by whatever
    /// code writes them.
    /// </summary>
    public Nullable<int> marcacaorodadaimplantacao { get; set; }

    public Nullable<int> marcacaorodadasistema { get; set; }

    public Nullable<int> marcacaorodadatotal { get; set; }

    public Nullable<int> marcacaorodadaimplantacaorefrigeracao { get; set; }

    public Nullable<int> marcacaorodadasistemarefrigeracao { get; set; }

    public Nullable<int> marcacaorodadatotalrefrigeracao { get; set; }

    public Nullable<int> contagemmarcadoratualizoumarcacaorodadasistema { get; set; }

    public Nullable<int> marcadoratualizoumarcacaorodadasistema { get; set; }

    public Nullable<int> contagemmarcadoratualizoumarcacaorodadasistemarefrigeracao { get; set; }

    public Nullable<int> marcadoratualizoumarcacaorodadasistemarefrigeracao { get; set; }

    /// <summary>
    /// placatemporaria is an int flag, and the previous plate is kept separately in placaanterior
    /// below; setting placa here updates neither.
    /// </summary>
    public int placatemporaria { get; set; }

    public Nullable<System.DateTime> dtentrada { get; set; }

    public Nullable<int> numeronotafiscal { get; set; }

    public string fornecedornotafiscal { get; set; }

    public Nullable<int> tecnologiarastreadora { get; set; }

    public Nullable<int> reduzido { get; set; }

    public int levantareixo { get; set; }

    /// <summary>
    /// The contract fields from cnpjcpfcodigocontrato to percvalorcontrato are independent
    /// properties that are never checked against one another here, so, for example,
    /// dtinativocontrato may fall before dtvigenciacontrato.
    /// </summary>
    public string cnpjcpfcodigocontrato { get; set; }

    public string razaosocialcontrato { get; set; }

    public string atividadeveiculocontrato { get; set; }

    public Nullable<int> situacaocontrato { get; set; }

    public string numerocontrato { get; set; }

    public Nullable<System.DateTime> dtvigenciacontrato { get; set; }

    public Nullable<int> tipocontrato { get; set; }

    public Nullable<decimal> valortetodescontocontrato { get; set; }

    public Nullable<System.DateTime> dtinativocontrato { get; set; }

    public Nullable<decimal> percvalorcontrato { get; set; }

    public Nullable<int> usuariomarkquestionario { get; set; }

    public Nullable<int> semaforo { get; set; }

    public Nullable<int> recebeadiantamento { get; set; }

    public Nullable<int> utilizareagentecombustivel { get; set; }

    /// <summary>
    /// Spelled regrigeracao, unlike the refrigeracao fields, so code that maps properties by name
    /// must use this exact spelling.
    /// </summary>
    public Nullable<int> utilizareagentecombustivelregrigeracao { get; set; }

    public Nullable<System.DateTime> dtinicioacertoafretamento { get; set; }

    public Nullable<System.DateTime> dtultimaposicaorastreador { get; set; }

    public Nullable<System.DateTime> dtultimaocorrenciarastreador { get; set; }

    public Nullable<int> idcorveiculocabine { get; set; }

    public Nullable<int> idcorveiculocarroceria { get; set; }

    public int sensortemperatura1 { get; set; }

    public int sensortemperatura2 { get; set; }

    public int sensortemperatura3 { get; set; }

    public Nullable<System.DateTime> dtemissaocrv { get; set; }

    public Nullable<int> idtipocomunicacaorastreador { get; set; }

    public int rastreadormovel { get; set; }

    public string placaanterior { get; set; }

    /// <summary>
    /// The only Nullable&lt;long&gt; id in the class; other ids such as idcorveiculocabine are
    /// Nullable&lt;int&gt;.
    /// </summary>
    public Nullable<long> idrastreadoramodelorastreador { get; set; }

    /// <summary>
    /// The arla family, from consumomdioarla through contagemmarcadorarla, is fully Nullable, while
    /// possuimotor and possuirefrigeracao above are plain int.
    /// </summary>
    public Nullable<int> consumomdioarla { get; set; }

    public Nullable<int> capacidadetanquearla { get; set; }

    public Nullable<int> possuiarla { get; set; }

    public Nullable<int> tipomarcadorarla { get; set; }

    public Nullable<int> quantidadedigitosmarcadorarla { get; set; }

    public Nullable<int> contagemmarcadorarla { get; set; }

    public Nullable<int> capacidadetanquerefrigeracao { get; set; }

    public Nullable<int> tipocarga { get; set; }

    public Nullable<int> grupotiponegocio { get; set; }

    public Nullable<decimal> valorfipe { get; set; }

    public int quantidadeeixoslevantados { get; set; }

    /// <summary>
    /// A separate date that nothing here sets when placa or placaanterior change.
    /// </summary>
    public Nullable<System.DateTime> dttrocaplaca { get; set; }

    public int integrartelemetriarastreadora { get; set; }

    /// <summary>
    /// Builds a one-part label that keeps the trailing comma and space, so placa "ABC1D23" gives
    /// "Placa ABC1D23, ".
    /// </summary>
    public string keyToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("Placa {0}, ", this.placa);
        return sb.ToString();
    }

    /// <summary>
    /// Returns a single-element array holding placa at index 0, which is the same value keyToString
    /// prints.
    /// </summary>
    public object[] key()
    {
        object[] obj = new object[1];
        obj.SetValue(this.placa, 0);
        return obj;
    }
}

}
