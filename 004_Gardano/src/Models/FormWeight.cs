/*
 * Maps each Form to one integer; a Form key appears at most once.
 */
using System.Collections.Generic;

namespace Gardano.Models
{
    public class FormWeight : Dictionary<Form, int>
    {
        public FormWeight() { }
    }
}
