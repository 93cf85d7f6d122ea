/*
 * Pullapart projects use ProjectCore's behaviour unchanged; only the constructor is added.
 */
using Gardano.Models.Project;

namespace Gardano.Core.Project
{
    public class PullapartCore : ProjectCore
    {
        public PullapartCore(ProjectModel project)
            : base(project) { }
    }
}
