/*
 * Maps each Form to one Thickness; a Form key appears at most once.
 */
using System.Collections.Generic;

namespace Gardano.Models
{
    public class FormThickness : Dictionary<Form, Gardano.Thickness>
    {
        public FormThickness() { }
    }
}
