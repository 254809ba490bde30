using System;

namespace Model.DAO
{
    /// <summary>Descreve a tabela de origem da entidade (nome e descrição); o mapeamento EF fica no DAL.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string nome, string descricao)
        {
            Nome = nome;
            Descricao = descricao;
        }

        public string Nome { get; private set; }
        public string Descricao { get; private set; }
    }

    /// <summary>Descreve a chave estrangeira de origem da propriedade; o mapeamento EF fica no DAL.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public string ForeignKeyAtributeName { get; set; }
        public Type ReferentClass { get; set; }
    }
}
