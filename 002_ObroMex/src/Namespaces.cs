// Namespaces that files of this part import and use nothing from.
namespace Model.EvneRa.NotaDebito { }
namespace Model.ChaveAcesso.WsConsulta { }
namespace Model.CTe.TabelasFixas { }
namespace EFDService { }
