// Stand-in for IIS: Mono's WCF reads <serviceAuthorization serviceAuthorizationManagerType=...> from the
// config but never calls it, so the host asks the service's ServiceAuthorizationManager before each
// operation, as IIS did, and answers 403 when it refuses; it names the operation in the message property
// HttpOperationName first, as .NET's web dispatcher does.
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace Host
{
    public class ControleAcesso : IServiceBehavior
    {
        private readonly ServiceHostBase host;

        public ControleAcesso(ServiceHostBase host)
        {
            this.host = host;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher canal in serviceHostBase.ChannelDispatchers)
                foreach (var endpoint in canal.Endpoints)
                    foreach (var operacao in endpoint.DispatchRuntime.Operations)
                        operacao.Invoker = new InvocadorAutorizado(operacao.Invoker, host, operacao.Name);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }

        private class InvocadorAutorizado : IOperationInvoker
        {
            private readonly IOperationInvoker interno;
            private readonly ServiceHostBase host;
            private readonly string operacao;

            public InvocadorAutorizado(IOperationInvoker interno, ServiceHostBase host, string operacao)
            {
                this.interno = interno;
                this.host = host;
                this.operacao = operacao;
            }

            public bool IsSynchronous { get { return interno.IsSynchronous; } }

            public object[] AllocateInputs() { return interno.AllocateInputs(); }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                if (!Autorizado())
                {
                    outputs = new object[0];
                    return null;
                }
                return interno.Invoke(instance, inputs, out outputs);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                // Asynchronous operations reach the inner invoker with no CheckAccess call, so
                // only synchronous operations are authorized here.
                return interno.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return interno.InvokeEnd(instance, out outputs, result);
            }

            private bool Autorizado()
            {
                // the selected operation, named as .NET's web dispatcher names it (Mono's leaves it empty)
                OperationContext.Current.IncomingMessageProperties["HttpOperationName"] = operacao;
                var gerente = host.Authorization.ServiceAuthorizationManager;
                if (gerente == null || gerente.CheckAccess(OperationContext.Current))
                    return true;
                // A refusal answers 403 with a null result, whereas .NET's WCF turns a false
                // CheckAccess into an access-denied fault before the operation is dispatched.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.Forbidden;
                return false;
            }
        }
    }
}
