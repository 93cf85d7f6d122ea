/*
 * A WCF endpoint behavior that, on client endpoints only, adds a message inspector to the client
 * runtime. The inspector adds HTTP headers to every outgoing request: Compositor-Version always,
 * and Compositor-License when LicenseCore.Details() returns a license whose number is not Empty. A
 * header the request already carries with a non-empty value is left as it is. The binding,
 * dispatch and validation hooks do nothing, so the behavior has no effect on service-side
 * endpoints.
 */
using Zendetor.Core;
using Zendetor.Models.Register;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Zendetor.Communication
{
    public class EnvBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(
                ServiceEndpoint endpoint,
                BindingParameterCollection parameters)
        {
        }
        public void ApplyClientBehavior(
                ServiceEndpoint endpoint,
                ClientRuntime runtime)
        {
            // One inspector is added each time the behavior is applied to a client endpoint.
            runtime.MessageInspectors.Add(new EnvMessageInspector());
        }
        public void ApplyDispatchBehavior(
                ServiceEndpoint endpoint,
                EndpointDispatcher dispatcher)
        {
        }
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public class EnvMessageInspector : IClientMessageInspector
        {
            public EnvMessageInspector()
            {
            }
            public Object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                var dictionary = new StringDictionary() 
                { 
                    { "Compositor-Version", Helper.AssemblyHelper.Version }
                };
                // The license is read on every request, so a license set later still appears on
                // later calls.
                var license = LicenseCore.Details();
                if ((license != null)
                    && (license.License != License.LicenseNumber.Empty))
                {
                    dictionary.Add("Compositor-License", license.License.ToString());
                }
                // The first key that finds no HTTP property creates one; the next key then finds
                // it. With both keys, both headers end up in the same property.
                foreach (String key in dictionary.Keys)
                {
                    Object value = null;
                    if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out value))
                    {
                        var httpRequest = value as HttpRequestMessageProperty;
                        // Only an empty or missing header is filled in, so a value already set on
                        // the request wins over this one.
                        if (String.IsNullOrEmpty(httpRequest.Headers[key]))
                            httpRequest.Headers[key] = dictionary[key];
                    }
                    else
                    {
                        var httpRequest = new HttpRequestMessageProperty();
                        httpRequest.Headers.Add(key, dictionary[key]);
                        request.Properties.Add(HttpRequestMessageProperty.Name, httpRequest);
                    }
                }
                // No correlation state is needed because AfterReceiveReply does nothing.
                return null;
            }
            public void AfterReceiveReply(ref Message reply, Object state) { }
        }
    }
}
