// Stand-in for the maker's Logger library: the service (program) and its parameters.
using System.Collections.Generic;

namespace Logger
{
    public class Service
    {
        public Service(int codigo, string nome, string descricao, string versao)
        {
            this.codigo = codigo;
            this.nome = nome;
            this.descricao = descricao;
            this.versao = versao;
        }

        public int codigo { get; set; }
        public string nome { get; set; }
        public string descricao { get; set; }
        public string versao { get; set; }
        public List<Parametro> parametros { get; } = new List<Parametro>();
        internal bool iniciado { get; set; }
        internal HashSet<string> gravados { get; } = new HashSet<string>();

        public void AddParametro(Parametro parametro)
        {
            parametros.RemoveAll(p => p.nome == parametro.nome);
            parametros.Add(parametro);
        }
    }

    public class Parametro
    {
        public Parametro(string nome, string descricao, Util.Enums.FormatoCampo formato, string valorPadrao)
        {
            this.nome = nome;
            this.descricao = descricao;
            this.formato = formato;
            this.valorPadrao = valorPadrao;
        }

        public string nome { get; set; }
        public string descricao { get; set; }
        public Util.Enums.FormatoCampo formato { get; set; }
        public string valorPadrao { get; set; }
        public string valor { get; set; }
    }
}

namespace Logger.Util.Enums
{
    public enum FormatoCampo
    {
        TEXTO = 1,
        LOGICO = 2
    }
}
