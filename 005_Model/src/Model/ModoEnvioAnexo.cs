/*
 * How an attachment is delivered: as an attachment, in the e-mail body, or as a link.
 */
namespace Model
{
    public enum ModoEnvioAnexo
    {
        ANEXO = 1,
        CORPOEMAIL = 2,
        Link = 3,
    }
}
