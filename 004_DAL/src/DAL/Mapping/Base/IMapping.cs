namespace DAL.Mapping.Base
{
    /// <summary>Marca cada mapeamento EF que o Context registra ao montar o modelo.</summary>
    public interface IMapping
    {
    }
}
