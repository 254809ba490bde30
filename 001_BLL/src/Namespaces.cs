// Namespaces that files of this part import and use nothing from.
namespace helperNFe { }
namespace Model.TO { }
namespace Model.ImportExport { }
namespace Model.FuncaoCriticaSchema.TipoRetorno { }
namespace Model.Base.Enum { }
namespace Model.Descartes { }
