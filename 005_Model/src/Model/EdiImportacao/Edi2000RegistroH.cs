/*
 * Record type for the H rows of an EDI 2000 file; it declares no fields.
 */
namespace Model.EdiImportacao
{
    public class Edi2000RegistroH
    {
    }
}
