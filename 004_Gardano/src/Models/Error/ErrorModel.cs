/*
 * An error message with the names of the members it concerns, and a collection of such errors.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Error
{
    public class ErrorModel
    {
        /// <summary>
        /// The one-argument form starts Members as an empty array rather than null.
        /// </summary>
        public ErrorModel(String message)
            : this(message, new String[] { })
        { }

        public ErrorModel(String message, String[] members)
        {
            Message = message;
            Members = members;
        }

        public String Message { get; set; }

        public String[] Members { get; set; }
    }

    public class ErrorModelCollection : Collection<ErrorModel>
    {
        public ErrorModelCollection() { }

        public ErrorModelCollection(System.Collections.Generic.IList<ErrorModel> list)
            : base(list) { }
    }
}
