using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>EDI automático: geração dos intervalos e das programações pendentes</summary>
    public class EdiAutomatico : Processo
    {
        public override int codigo { get { return 45; } }

        public override string nome { get { return "EdiAutomatico"; } }

        public override string descricao { get { return "EDI automático: geração dos intervalos e das programações pendentes"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("TipoArquivoDigital", "Tipo de arquivo digital dos arquivos gerados", FormatoCampo.TEXTO, "1"),
                };
            }
        }

        public override void Executar()
        {
            throw new System.NotImplementedException();
        }
    }
}
