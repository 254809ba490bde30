// Namespaces that files of this part import and use nothing from.
namespace DAL.Exceptions { }
namespace DAL.Interface { }
namespace DAL.Repositorio.BDSchemaFuncoes { }
namespace DAL.Repositorio.Enum { }
namespace Exceptions { }
namespace Model.Arquivo.Entradas { }
namespace Model.Import.WF.PosicoesRota { }
namespace Model.FuncaoRetornoSchema { }
namespace Model.FuncaoSchema.Saida.Alerta { }
namespace Model.FuncaoSchema.Saida.FormaPagamento { }
namespace Model.FuncaoSchema.Saida.Documento { }
namespace Model.Entities.Collections { }
