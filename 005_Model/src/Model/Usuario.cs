/*
 * Holds one user record as a flat set of auto-properties for the IModel contract, with a
 * navigation to Idioma, and key() and keyToString() both identify it by codigo alone. The
 * constructor sets nothing, so on a new object every int field reads 0 and every string or
 * Nullable field reads null.
 */
namespace Model { using System; 
    using System.Text;
    
public class Usuario : Model.Base.IModel
{

    public Usuario()
    {

    }

    /// <summary>
    /// The only part of the key, so two Usuario objects with the same codigo count as the same
    /// record for key() and keyToString().
    /// </summary>
    public int codigo { get; set; }

    public string loginUsuario { get; set; }

    public string senha { get; set; }

    public Nullable<System.DateTime> dtinc { get; set; }

    public Nullable<System.DateTime> dtAlt { get; set; }

    public Nullable<int> ativoInativo { get; set; }

    public Nullable<int> tipoId { get; set; }

    public Nullable<int> grupoId_id { get; set; }

    public string nomeCompleto { get; set; }

    public string departamento { get; set; }

    public string email { get; set; }

    public string fone { get; set; }

    public Nullable<int> ramal { get; set; }

    public string celular { get; set; }

    public Nullable<int> coletor { get; set; }

    public Nullable<int> motoristaEmpilhadeira { get; set; }

    /// <summary>
    /// grupo, empresa, filial and unidade are Nullable here; the grupoUsuario to unidadeUsuario set
    /// below is a second, separate set of the same four levels, and no code links the two.
    /// </summary>
    public Nullable<int> grupo { get; set; }

    public Nullable<int> empresa { get; set; }

    public Nullable<int> filial { get; set; }

    public Nullable<int> unidade { get; set; }

    /// <summary>
    /// Plain int, unlike the Nullable settings around it, so an unset value cannot be told apart
    /// from 0.
    /// </summary>
    public int obrigatorioEquipamentoColetor { get; set; }

    public int tipo { get; set; }

    public int mostrarPanoFundo { get; set; }

    public Nullable<int> idioma { get; set; }

    public string emailRetorno { get; set; }

    public Nullable<int> grupoUsuario { get; set; }

    public Nullable<int> empresaUsuario { get; set; }

    public Nullable<int> filialUsuario { get; set; }

    public Nullable<int> unidadeUsuario { get; set; }

    public string cliente_id { get; set; }

    public string contatoSuporte { get; set; }

    public string planoFundo { get; set; }

    public string identidade { get; set; }

    public string cnpjCpfCodigoaUsuarioExterno { get; set; }

    public int consultaExternaMesmoRadical { get; set; }

    public int consultaExternaHolding { get; set; }

    public int logoWeb { get; set; }

    public int exibirMaPaRastreamentoVeiculo { get; set; }

    public Nullable<int> quantidadePosicoesRastreamentoVeiculo { get; set; }

    public int exibirCopiaEletronicaConhecimento { get; set; }

    public int exibirOcorrenciasConhecimento { get; set; }

    public string ordemExibicaoDadosConhecimento { get; set; }

    public string usuarioPelvivioHelp { get; set; }

    public string senhaPelvivioHelp { get; set; }

    public int tema { get; set; }

    public Nullable<int> tipoAnimacaoJanela { get; set; }

    public Nullable<int> rotacaoAnimacaoJanela { get; set; }

    public Nullable<int> zoomAnimacaoJanela { get; set; }

    public Nullable<int> transparenciaAnimacaoJanela { get; set; }

    public Nullable<int> tempoAnimacaoJanela { get; set; }

    public int ativarSombraJanelaInativa { get; set; }

    public Nullable<int> tamanhoFonteMenu { get; set; }

    public int exibirLocalizacaoCarga { get; set; }

    public int exibirColetas { get; set; }

    public int exibirContasApagar { get; set; }

    public int exibirContasReceber { get; set; }

    public int exibirAgendamento { get; set; }

    public int incluiColetaPelvivioWeb { get; set; }

    public int exibirNovoMenuWms { get; set; }

    public Nullable<int> nivelAcesso { get; set; }

    public Nullable<System.DateTime> dtinativo { get; set; }

    /// <summary>
    /// grupoUsuarios is a plain int that is separate from the Nullable grupoUsuario above, even
    /// though the two names differ only by the trailing s.
    /// </summary>
    public int grupoUsuarios { get; set; }

    public int trocarSenhaProximoAcesso { get; set; }

    public int senhaExpira { get; set; }

    public int usuarioAlteraSenha { get; set; }

    public int padraoRestricoes { get; set; }

    public string perguntaMembership { get; set; }

    public string respostaMembership { get; set; }

    public string chaveMembership { get; set; }

    public Nullable<System.DateTime> dtUltimoLogin { get; set; }

    public Nullable<System.DateTime> dtultimaAtividade { get; set; }

    public Nullable<System.DateTime> dtultimaTrocaSenha { get; set; }

    public int acessaManualF1 { get; set; }

    public int exibirRelatorioscpm { get; set; }

    public Nullable<int> validarUsuarioActivEdiRectory { get; set; }

    public string nomeServidorActivEdiRectory { get; set; }

    public Nullable<int> portaServidorActivEdiRectory { get; set; }

    public string nomeDominioLogin { get; set; }

    public string restricaoLoginvariaveisAmbiente { get; set; }

    public Nullable<int> usuariomaSter { get; set; }

    /// <summary>
    /// Non-nullable id paired with the codigoIdioma navigation below; the separate Nullable idioma
    /// property above is not tied to either by any code here.
    /// </summary>
    public int codigoIdioma_id { get; set; }

    /// <summary>
    /// Declared virtual, so a runtime-generated subclass can override it to load the related Idioma
    /// on demand.
    /// </summary>
    public virtual Idioma codigoIdioma { get; set; }

    /// <summary>
    /// Builds a one-part label that keeps the trailing comma and space, so codigo 42 gives "Codigo
    /// Usuario 42, ".
    /// </summary>
    public string keyToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("Codigo Usuario {0}, ", this.codigo);
        return sb.ToString();
    }

    /// <summary>
    /// Returns a one-element array with codigo boxed at index 0, which is the same value
    /// keyToString prints.
    /// </summary>
    public object[] key()
    {
        object[] obj = new object[1];
        obj.SetValue(this.codigo, 0);
        return obj;
    }
}

}
