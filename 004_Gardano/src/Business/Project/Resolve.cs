/*
 * A static class with no members in the project business namespace.
 */
using Gardano.Models;
using Gardano.Models.Project;

namespace Gardano.Business.Project
{
    public static class Resolve
    {
    }
}
