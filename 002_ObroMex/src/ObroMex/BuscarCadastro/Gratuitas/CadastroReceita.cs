/*
 * Holds the JSON fields of a CNPJ lookup response under their wire names and maps them onto
 * Cadastro in toCadastro. Most values pass through as unchanged text; only the error flag and the
 * activity fields are computed. Null activity lists are treated as empty, so the joins never
 * throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace ObroMex.BuscarCadastro.Gratuitas
{
    /// <summary>O retorno da consulta de CNPJ da ReceitaWS (/v1/cnpj/{cnpj}), convertido em Cadastro.</summary>
    public class CadastroReceita
    {
        /// <summary>
        /// One activity entry; code and text are joined as "code - text" in the description fields.
        /// </summary>
        public class Atividade
        {
            public string code { get; set; }
            public string text { get; set; }
        }

        /// <summary>
        /// Compared with the exact string "ERROR"; any other value, including null, means no error.
        /// </summary>
        public string status { get; set; }
        public string message { get; set; }
        public string cnpj { get; set; }
        public string tipo { get; set; }
        public string abertura { get; set; }
        /// <summary>
        /// Copied into both RazaoSocial and Nome.
        /// </summary>
        public string nome { get; set; }
        public string fantasia { get; set; }
        public List<Atividade> atividade_principal { get; set; }
        public List<Atividade> atividades_secundarias { get; set; }
        public string natureza_juridica { get; set; }
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string cep { get; set; }
        public string bairro { get; set; }
        public string municipio { get; set; }
        public string uf { get; set; }
        public string email { get; set; }
        public string telefone { get; set; }
        public string efr { get; set; }
        public string situacao { get; set; }
        public string data_situacao { get; set; }
        public string motivo_situacao { get; set; }
        public string situacao_especial { get; set; }
        public string data_situacao_especial { get; set; }
        /// <summary>
        /// Mapped to DataConsulta, so the lookup date is this last-update text, not the time of the
        /// request.
        /// </summary>
        public string ultima_atualizacao { get; set; }

        public Cadastro toCadastro()
        {
            // The secondary list is defaulted once here because it feeds two joins.
            List<Atividade> secundarias = atividades_secundarias ?? new List<Atividade>();
            // Cnaes joins only the codes, primary first, with ";" and no space, while the
            // description fields use "; ". For example, primary A1 and secondaries B2 and C3 give
            // "A1;B2;C3".
            return new Cadastro
            {
                contemErro = status == "ERROR",
                descricaoErro = message,
                cnpj = cnpj,
                Matriz = tipo,
                DataAbertura = abertura,
                RazaoSocial = nome,
                Nome = nome,
                NomeFantasia = fantasia,
                CodDescAtividadePrincipal = string.Join("; ", (atividade_principal ?? new List<Atividade>()).Select(x => x.code + " - " + x.text)),
                CodDescAtividadeSecundaria = string.Join("; ", secundarias.Select(x => x.code + " - " + x.text)),
                Cnaes = string.Join(";", (atividade_principal ?? new List<Atividade>()).Concat(secundarias).Select(x => x.code)),
                CodDescNaturezaJuridica = natureza_juridica,
                Logradouro = logradouro,
                Numero = numero,
                Complemento = complemento,
                CEP = cep,
                Bairro = bairro,
                Municipio = municipio,
                UF = uf,
                Email = email,
                Telefone = telefone,
                EFR = efr,
                SituacaoCadastro = situacao,
                DataSituacaoCadastro = data_situacao,
                MotivoSituacao = motivo_situacao,
                SituacaoEspecial = situacao_especial,
                DataSituacaoEspecial = data_situacao_especial,
                DataConsulta = ultima_atualizacao
            };
        }
    }
}
