// Namespaces and static classes that files of this part import (using / using static) and use nothing from.
namespace Model.Helper { }
namespace Model.Utils { }

namespace Model.Enums
{
    public static class Produtos { }
    public static class NotaFiscalTerceiro { }
}
