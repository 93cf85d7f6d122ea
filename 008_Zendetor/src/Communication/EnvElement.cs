/*
 * Configuration extension element that lets a behavior entry in configuration create an
 * EnvBehavior.
 */
using System;

namespace Zendetor.Communication
{
    public class EnvElement : System.ServiceModel.Configuration.BehaviorExtensionElement
    {
        public EnvElement() { }
        public override Type BehaviorType { get { return typeof(EnvBehavior); } }
        protected override Object CreateBehavior() { return new EnvBehavior(); }
    }
}
