/*
 * Two flat payload shapes with no behaviour. JsonAssociarVeiculo carries an int acao, a document
 * key, an event date, a veiculo, up to three carreta slots and a motorista, all as strings.
 * JsonFncAssociacao repeats the vehicle, carreta and motorista fields and adds int codes and
 * nullable DateTime stamps, so whatever the int codes mean is decided by the code that fills them.
 */
using System;

namespace Model.EvneRa.ColetaAssoriarVeiculo
{
    public class JsonAssociarVeiculo
    {
        public int acao { get; set; }

        public string chavedocumentocoleta { get; set; }

        /// <summary>
        /// This is kept as a string, so the date format is whatever the caller writes.
        /// </summary>
        public string dataevento { get; set; }

        public string veiculo { get; set; }

        public string carreta1 { get; set; }

        public string carreta2 { get; set; }

        public string carreta3 { get; set; }

        public string motorista { get; set; }
    }

    public class JsonFncAssociacao
    {
        public string veiculo { get; set; }

        public int atividadeveiculo { get; set; }

        public string carreta1 { get; set; }

        public string carreta2 { get; set; }

        public string carreta3 { get; set; }

        public string motorista { get; set; }

        public string cnpjcpfcodigoveiculo { get; set; }

        public DateTime? dtencaminhado { get; set; }

        public DateTime? dtpassado { get; set; }

        public DateTime? dtfinalizado { get; set; }

        public int situacao { get; set; }

        public int tipofrota { get; set; }

        public int gerardocumentoautomaticoafretamento { get; set; }

        public int conferiremissaoafretamento { get; set; }

        public DateTime? dtprevisaosaidaviagem { get; set; }

        public DateTime? dtprevisaochegadaviagem { get; set; }

    }
}
