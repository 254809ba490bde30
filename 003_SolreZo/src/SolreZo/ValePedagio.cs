/*
 * Forwards ValePedagio actions to a new ObroMex.EDIWS.ValePedagio.ValePedagio for each call and
 * returns its result unchanged. Most methods share one six-part key (grupo, empresa, filial,
 * unidade, diferenciador de sequência and sequência), all parsed with int.Parse. The two import
 * methods need only group and company, and the tag query mixes parsed ids with trimmed text.
 * Nothing is caught here, so a rejected number or a failure in the forwarded call leaves as an
 * exception. This differs from the log-and-return-null pattern in SimConsulta and Rastreadora.
 */
using ObroMex.EDIWS.ValePedagio;
using SolreZo.Properties;
using System;
using System.ServiceModel;

namespace SolreZo
{
    /// <summary>
    /// Has no fields, so each call works only from its own arguments.
    /// </summary>
    public class ValePedagio : SolreZo.IValePedagio
    {
        /// <summary>
        /// All six values must be numeric text. "12", " 12 " and "+12" all parse to 12, while "" or
        /// a value above 2147483647 throws before anything is forwarded.
        /// </summary>
        public ObroMex.ValePedagio.RetornoValePedagio Transmitir(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            // Full qualification is required because an unqualified ValePedagio inside this
            // namespace would resolve to this class itself.
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().Transmitir(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        /// <summary>
        /// Uses the same key and parsing as Transmitir; only the forwarded method differs. The same
        /// holds for every six-key method below.
        /// </summary>
        public ObroMex.ValePedagio.RetornoValePedagio Liberar(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().Liberar(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }


        public ObroMex.ValePedagio.RetornoValePedagio Sincronizar(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().Sincronizar(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        public ObroMex.ValePedagio.RetornoValePedagio Cancelar(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().Cancelar(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        /// <summary>
        /// Keyed only by group and company, with no branch, unit or sequence.
        /// </summary>
        public ObroMex.ValePedagio.RetornoValePedagio ImportarExtrato(string pGrupo, string pEmpresa)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().ImportarExtrato(
                int.Parse(pGrupo),
                int.Parse(pEmpresa));
        }

        public ObroMex.ValePedagio.RetornoValePedagio ImportarPracaPedagio(string pGrupo, string pEmpresa)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().ImportarPracaPedagio(
                int.Parse(pGrupo),
                int.Parse(pEmpresa));
        }

        public ObroMex.ValePedagio.RetornoValePedagio ConsultarCartao(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().ConsultarCartao(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        public ObroMex.ValePedagio.RetornoValePedagio IncluirAtualizarCartao(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().IncluirAtualizarCartao(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        /// <summary>
        /// Shares its name with PEF.BuscarValorValePedagio, but this version is keyed by the
        /// six-part sequence instead of route, category and administradora values.
        /// </summary>
        public ObroMex.ValePedagio.RetornoValePedagio BuscarValorValePedagio(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().BuscarValorValePedagio(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }

        /// <summary>
        /// Text fields are normalised before forwarding: null or "" becomes null, and anything else
        /// is trimmed, so " ABC1234 " becomes "ABC1234". "   " becomes an empty string rather than
        /// null, because IsNullOrEmpty does not treat spaces as empty.
        /// </summary>
        public ObroMex.ValePedagio.RetornoWSTag ConsultarTagPedagio(
            string pGrupo,
            string pEmpresa,
            string pNumeroTag,
            string pPlaca,
            string pCodigoCadastroFavorecido,
            string pAdministradora)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().ConsultarTagPedagio(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                string.IsNullOrEmpty(pNumeroTag) ? null : pNumeroTag.Trim(),
                string.IsNullOrEmpty(pPlaca) ? null : pPlaca.Trim(),
                string.IsNullOrEmpty(pCodigoCadastroFavorecido) ? null : pCodigoCadastroFavorecido.Trim(),
                int.Parse(pAdministradora));
        }

        /// <summary>
        /// Follows the same six-key pattern; any exception from the forwarded call reaches the
        /// caller unchanged.
        /// </summary>
        public ObroMex.ValePedagio.RetornoValePedagio PagarPedagio(
            string pGrupo,
            string pEmpresa,
            string pFilial,
            string pUnidade,
            string pDiferenciadorSequencia,
            string pSequencia)
        {
            return new ObroMex.EDIWS.ValePedagio.ValePedagio().PagarPedagio(
                int.Parse(pGrupo),
                int.Parse(pEmpresa),
                int.Parse(pFilial),
                int.Parse(pUnidade),
                int.Parse(pDiferenciadorSequencia),
                int.Parse(pSequencia));
        }
    }
}
