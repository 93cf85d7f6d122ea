/*
 * Edits a client record in place. Each property reads and writes the wrapped ClientModel directly,
 * keeping no copy and raising no change notifications. The constructor refuses a null model, so
 * the getters and setters use it without checks.
 */
using Zendetor.Models.Client;
using System;

namespace Zendetor.ViewModels.Designer.Pricing.Pricing.Project
{
    public class ClientViewModel
    {
        #region Models

        private ClientModel _client;
        #endregion

        public ClientViewModel(ClientModel client)
        {
            if (client == null)
                throw new ArgumentNullException("client");

            _client = client;
        }

        public string Name
        {
            get { return _client.Name; }
            set { _client.Name = value; }
        }

        public string Street
        {
            get { return _client.Street; }
            set { _client.Street = value; }
        }

        public string City
        {
            get { return _client.City; }
            set { _client.City = value; }
        }

        public string Postcode
        {
            get { return _client.Postcode; }
            set { _client.Postcode = value; }
        }

        public string Phone
        {
            get { return _client.Phone; }
            set { _client.Phone = value; }
        }
    }
}
