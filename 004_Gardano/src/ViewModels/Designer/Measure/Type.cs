/*
 * Two measuring modes, ByForms and ByJoins; ByForms is zero, so it is the default.
 */
using System;

namespace Gardano.ViewModels.Designer.Measure
{
    public enum Type
    {
        ByForms,

        ByJoins
    }
}
