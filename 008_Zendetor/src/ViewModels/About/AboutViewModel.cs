/*
 * Fills three read-only display strings (product, company, file version) from the custom
 * attributes of the assembly that holds this class. The constructor subscribes the instance to its
 * own PropertyChanged event and reruns Initialize whenever a notification named IsFocus arrives,
 * without checking the focus value, so the reads repeat on each focus change. Each private setter
 * raises its own notification, which the handler ignores, so no loop arises.
 */
using System;
using System.Reflection;

namespace Zendetor.ViewModels.About
{
    public class AboutViewModel : FocusViewModel
    {
        static AboutViewModel()
        {
        }

        public AboutViewModel()
        {
            // Start empty so bindings show blank text until the first IsFocus notification; an
            // attribute the assembly lacks leaves its property at its previous value.
            _product = string.Empty;
            _version = string.Empty;
            _company = string.Empty;
            PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case "IsFocus": Initialize(); break;
                }
            };
        }

        private string _product;
        public string Product
        {
            get { return _product; }
            private set
            {
                _product = value;
                OnPropertyChanged("Product");
            }
        }

        private string _company;
        public string Company
        {
            get { return _company; }
            private set
            {
                _company = value;
                OnPropertyChanged("Company");
            }
        }

        private string _version;
        public string Version
        {
            get { return _version; }
            private set
            {
                _version = value;
                OnPropertyChanged("Version");
            }
        }

        protected virtual void Initialize()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            foreach (object attribute in assembly.GetCustomAttributes(true))
            {
                AssemblyProductAttribute assemblyproduct = attribute as AssemblyProductAttribute;
                if (assemblyproduct != null) { Product = assemblyproduct.Product; }

                AssemblyCompanyAttribute assemblycompany = attribute as AssemblyCompanyAttribute;
                if (assemblycompany != null) { Company = assemblycompany.Company; }

                AssemblyFileVersionAttribute assemblyfileversion = attribute as AssemblyFileVersionAttribute;
                if (assemblyfileversion != null) { Version = assemblyfileversion.Version; }
            }
        }
    }
}
