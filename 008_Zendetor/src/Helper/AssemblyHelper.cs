/*
 * Reads the product name, company and file version from this assembly's attributes once, in the
 * static constructor, and exposes them as read-only properties.
 */
using System.Reflection;

namespace Zendetor.Helper
{
    using System;
    using System.Reflection;

    internal static class AssemblyHelper
    {
        private static string _product;
        private static string _company;
        private static string _version;
        
        internal static string Product
        {
            get;
            private set;
        }
        
        internal static string Company
        {
            get;
            private set;
        }
        
        internal static string Version
        {
            get;
            private set;
        }
        
        static AssemblyHelper()
        {
            AssemblyHelper._product = string.Empty;
            AssemblyHelper._company = string.Empty;
            AssemblyHelper._version = string.Empty;
            // GetExecutingAssembly is the assembly holding this code, which need not be the
            // program that started. A property whose attribute is absent stays null.
            object[] assemblyAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(true);

            foreach (object assemblyAttribute in assemblyAttributes)
            {
                AssemblyProductAttribute product = assemblyAttribute as AssemblyProductAttribute;

                if (product != null)
                    AssemblyHelper.Product = product.Product;

                AssemblyCompanyAttribute company = assemblyAttribute as AssemblyCompanyAttribute;

                if (company != null)
                    AssemblyHelper.Company = company.Company;

                AssemblyFileVersionAttribute version = assemblyAttribute as AssemblyFileVersionAttribute;
                
                if (version != null)
                    AssemblyHelper.Version = version.Version;
            }
        }
    }
}
