// The rest of the wsdl.exe "Add Web Reference" proxy of PEF.asmx (the maker's EDIWS) whose client class is PEF.cs:
// the completion delegates and event arguments of its asynchronous calls and the types it returns.
namespace BLL.PEF {

    /// <summary>
    /// The handler type for the completion of the asynchronous EnviarContratoFrete call; e carries
    /// either the outcome or the failure.
    /// </summary>
    public delegate void EnviarContratoFreteCompletedEventHandler(object sender, EnviarContratoFreteCompletedEventArgs e);

    public partial class EnviarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the response values in order; Result reads only index 0, the return value.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only the proxy builds these; exception, cancelled and userState go to
        /// AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal EnviarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Handlers should check Error and Cancelled first, because reading Result after a failed
        /// or cancelled call throws.
        /// </summary>
        public RetornoWSDrateVio Result {
            get {
                // Throws InvalidOperationException when Cancelled is set, or
                // TargetInvocationException wrapping Error when the call failed.
                this.RaiseExceptionIfNecessary();
                // A null results[0] casts to null, so Result can be null; a value of another type
                // would throw InvalidCastException.
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same completion pattern for EnviarContratosFretePendentes, except that its Result is an
    /// array of RetornoWSDrateVio rather than a single one.
    /// </summary>
    public delegate void EnviarContratosFretePendentesCompletedEventHandler(object sender, EnviarContratosFretePendentesCompletedEventArgs e);

    public partial class EnviarContratosFretePendentesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal EnviarContratosFretePendentesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Casts to an array, so the Result of this call comes back as an array, not a single
        /// RetornoWSDrateVio.
        /// </summary>
        public RetornoWSDrateVio[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for CancelarContratoFrete; it works like the EnviarContratoFrete
    /// pair, with a single RetornoWSDrateVio as its Result.
    /// </summary>
    public delegate void CancelarContratoFreteCompletedEventHandler(object sender, CancelarContratoFreteCompletedEventArgs e);

    public partial class CancelarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CancelarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// As in the other single-result arguments, the guard runs before the cast, so a failed
        /// call never reaches results[0].
        /// </summary>
        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for ConsultarContratoFrete; a handler subscribed with this signature
    /// receives a single RetornoWSDrateVio through Result.
    /// </summary>
    public delegate void ConsultarContratoFreteCompletedEventHandler(object sender, ConsultarContratoFreteCompletedEventArgs e);

    public partial class ConsultarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ConsultarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for AtualizarContratoFrete; its arguments class follows the same
    /// guard-then-cast rule on results[0].
    /// </summary>
    public delegate void AtualizarContratoFreteCompletedEventHandler(object sender, AtualizarContratoFreteCompletedEventArgs e);

    public partial class AtualizarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AtualizarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for EncerrarContratoFrete, with a single RetornoWSDrateVio as
    /// Result.
    /// </summary>
    public delegate void EncerrarContratoFreteCompletedEventHandler(object sender, EncerrarContratoFreteCompletedEventArgs e);

    public partial class EncerrarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal EncerrarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for RetificarContratoFrete, with a single RetornoWSDrateVio as
    /// Result.
    /// </summary>
    public delegate void RetificarContratoFreteCompletedEventHandler(object sender, RetificarContratoFreteCompletedEventArgs e);

    public partial class RetificarContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RetificarContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for AlterarValoresContratoFrete, with a single RetornoWSDrateVio as
    /// Result.
    /// </summary>
    public delegate void AlterarValoresContratoFreteCompletedEventHandler(object sender, AlterarValoresContratoFreteCompletedEventArgs e);

    public partial class AlterarValoresContratoFreteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AlterarValoresContratoFreteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for AlterarSituacaoParcela, the first of the parcel-level calls,
    /// each of which still returns RetornoWSDrateVio.
    /// </summary>
    public delegate void AlterarSituacaoParcelaCompletedEventHandler(object sender, AlterarSituacaoParcelaCompletedEventArgs e);

    public partial class AlterarSituacaoParcelaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AlterarSituacaoParcelaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for PagarParcela, with a single RetornoWSDrateVio as Result.
    /// </summary>
    public delegate void PagarParcelaCompletedEventHandler(object sender, PagarParcelaCompletedEventArgs e);

    public partial class PagarParcelaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PagarParcelaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for PagarParcelasMarcadas; like EnviarContratosFretePendentes, its
    /// Result is an array.
    /// </summary>
    public delegate void PagarParcelasMarcadasCompletedEventHandler(object sender, PagarParcelasMarcadasCompletedEventArgs e);

    public partial class PagarParcelasMarcadasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PagarParcelasMarcadasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Array-typed Result; callers iterate it and must allow for a null array.
        /// </summary>
        public RetornoWSDrateVio[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for ConsultarSituacaoParcela, with a single RetornoWSDrateVio as
    /// Result.
    /// </summary>
    public delegate void ConsultarSituacaoParcelaCompletedEventHandler(object sender, ConsultarSituacaoParcelaCompletedEventArgs e);

    public partial class ConsultarSituacaoParcelaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ConsultarSituacaoParcelaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for AtualizarSituacaoParcela, with a single RetornoWSDrateVio as
    /// Result.
    /// </summary>
    public delegate void AtualizarSituacaoParcelaCompletedEventHandler(object sender, AtualizarSituacaoParcelaCompletedEventArgs e);

    public partial class AtualizarSituacaoParcelaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AtualizarSituacaoParcelaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSDrateVio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for AtualizarSituacaoParacelasEmProcessamento; the identifier is
    /// spelled as declared and its Result is an array.
    /// </summary>
    public delegate void AtualizarSituacaoParacelasEmProcessamentoCompletedEventHandler(object sender, AtualizarSituacaoParacelasEmProcessamentoCompletedEventArgs e);

    public partial class AtualizarSituacaoParacelasEmProcessamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AtualizarSituacaoParacelasEmProcessamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// This is the third and last array result among these arguments classes, next to
        /// EnviarContratosFretePendentes and PagarParcelasMarcadas.
        /// </summary>
        public RetornoWSDrateVio[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSDrateVio[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for BuscarValorValePedagio; from here on the results switch from
    /// RetornoWSDrateVio to other return types.
    /// </summary>
    public delegate void BuscarValorValePedagioCompletedEventHandler(object sender, BuscarValorValePedagioCompletedEventArgs e);

    public partial class BuscarValorValePedagioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal BuscarValorValePedagioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The Result type is RetornoWSRoterizacao, so a handler written for the contract calls
        /// cannot be reused here.
        /// </summary>
        public RetornoWSRoterizacao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSRoterizacao)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for IncluirRota, which also yields RetornoWSRoterizacao.
    /// </summary>
    public delegate void IncluirRotaCompletedEventHandler(object sender, IncluirRotaCompletedEventArgs e);

    public partial class IncluirRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal IncluirRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSRoterizacao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSRoterizacao)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for ConsultarTagPedagio, whose Result is RetornoWSTag.
    /// </summary>
    public delegate void ConsultarTagPedagioCompletedEventHandler(object sender, ConsultarTagPedagioCompletedEventArgs e);

    public partial class ConsultarTagPedagioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ConsultarTagPedagioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// RetornoWSTag is shared only with IncluirAdesaoTagPedagio.
        /// </summary>
        public RetornoWSTag Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSTag)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for IncluirAdesaoTagPedagio, with RetornoWSTag as Result.
    /// </summary>
    public delegate void IncluirAdesaoTagPedagioCompletedEventHandler(object sender, IncluirAdesaoTagPedagioCompletedEventArgs e);

    public partial class IncluirAdesaoTagPedagioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal IncluirAdesaoTagPedagioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetornoWSTag Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSTag)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion handler type for ConsultarRNTRC, which reuses RetornoWSRoterizacao rather than a
    /// type of its own.
    /// </summary>
    public delegate void ConsultarRNTRCCompletedEventHandler(object sender, ConsultarRNTRCCompletedEventArgs e);

    public partial class ConsultarRNTRCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ConsultarRNTRCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Same guard-then-cast rule; this is the last of the completion arguments before the three
        /// return types.
        /// </summary>
        public RetornoWSRoterizacao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoWSRoterizacao)(this.results[0]));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSRoterizacao {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSTag {
    }

}
