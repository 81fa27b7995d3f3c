// Test plumbing for Mono: its WCF client has no task-based operations (a `Task XAsync()` method of a
// contract becomes an operation of its own named XAsync, and its reply can't be read into a Task).
// This endpoint behaviour, set on the tests' InformationFunctions endpoint, sends each XAsync call as
// its synchronous twin X (same action) and hands back the reply as a completed Task. On .NET
// Framework the task-based operations are already merged into their twins and it changes nothing.
using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;

namespace GALVETIX.SLM.ActivationServiceCaller.Tests
{
    public class MonoTaskOperations : IEndpointBehavior
    {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            foreach (var operation in clientRuntime.Operations)
            {
                var method = endpoint.Contract.Operations.Find(operation.Name).SyncMethod;
                if (method == null || !typeof(Task).IsAssignableFrom(method.ReturnType))
                    continue;
                var twin = clientRuntime.Operations.First(o => o != operation && o.Action == operation.Action);
                operation.Formatter = new TaskReplyFormatter(twin.Formatter, method.ReturnType);
            }
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }

        private class TaskReplyFormatter : IClientMessageFormatter
        {
            private readonly IClientMessageFormatter _twin;
            private readonly Type _taskType;

            public TaskReplyFormatter(IClientMessageFormatter twin, Type taskType)
            {
                _twin = twin;
                _taskType = taskType;
            }

            public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
            {
                return _twin.SerializeRequest(messageVersion, parameters);
            }

            public object DeserializeReply(Message message, object[] parameters)
            {
                var result = _twin.DeserializeReply(message, parameters);
                if (!_taskType.IsGenericType)
                    return Task.FromResult<object>(null);
                return typeof(Task).GetMethod("FromResult").MakeGenericMethod(_taskType.GetGenericArguments()[0])
                    .Invoke(null, new[] { result });
            }
        }
    }

    public class MonoTaskOperationsElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(MonoTaskOperations); }
        }

        protected override object CreateBehavior()
        {
            return new MonoTaskOperations();
        }
    }
}
