using System;

namespace Model.Base.JsonConvert
{
    /// <summary>Marca a propriedade de navegação que não entra no JSON da entidade.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class JsonIgnoreAttribute : Attribute
    {
    }
}
