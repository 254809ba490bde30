using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Importação agendada dos arquivos EDI e processamento dos CTF</summary>
    public class ImportacaoEdi : Processo
    {
        public override int codigo { get { return 44; } }

        public override string nome { get { return "ImportacaoEdi"; } }

        public override string descricao { get { return "Importação agendada dos arquivos EDI e processamento dos CTF"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("TamanhoArquivoComprovante", "Tamanho máximo do arquivo de comprovante", FormatoCampo.TEXTO, "0"),
                };
            }
        }

        public override void Executar()
        {
            throw new System.NotImplementedException();
        }
    }
}
