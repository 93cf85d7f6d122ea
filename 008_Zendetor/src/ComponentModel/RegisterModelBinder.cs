using System;
using System.Reflection;

namespace Zendetor.ComponentModel
{
    public class RegisterModelBinder : Gardano.ComponentModel.RegisterModelBinder
    {
        /// <summary>
        /// The prefix is the name of this assembly, such as "Zendetor".
        /// </summary>
        internal static String Prefix()
        {
            return Assembly.GetExecutingAssembly().GetName().Name;
        }
        public RegisterModelBinder(Type type) : base(type, Prefix()) { }
    }
}
