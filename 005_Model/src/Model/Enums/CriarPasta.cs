/*
 * Folder-creation options 1 to 4. Each CriarPor name is an alias; for example, CriarPorRemetente
 * equals Emissor_Documento, 3.
 */
namespace Model.Enums
{
    public enum CriarPasta
    {
        Nao = 1,
        Pagador_de_Frete = 2,
        Emissor_Documento = 3,
        Numero_Fatura = 4,
        CriarPorRemetente = Emissor_Documento,
        CriarPorTomador = Pagador_de_Frete,
        CriarPorTituloFatura = Numero_Fatura,
    }
}
