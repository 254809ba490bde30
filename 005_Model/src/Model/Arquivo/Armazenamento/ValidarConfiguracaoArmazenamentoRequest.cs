/*
 * Input for validating a storage configuration: a storage type and path, and a configuration id
 * that may be null.
 */
using System;

namespace Model.Arquivo.Armazenamento
{
    public class ValidarConfiguracaoArmazenamentoRequest
    {
        public Int32 tipoarmazenamento { get; set; }
        public string caminhoarmazenamento { get; set; }
        public Int32? idconfiguracaoarmazenamento { get; set; }
    }
}
