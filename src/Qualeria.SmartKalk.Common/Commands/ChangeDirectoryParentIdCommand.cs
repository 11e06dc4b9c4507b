/*
 * Carries a new parent identifier and a root identifier for a directory, as a command derived from
 * the shared Command base.
 */
using Qualeria.Production.Common.Commands;

namespace Qualeria.SmartKalk.Common.Commands {
    public class ChangeDirectoryParentIdCommand : Command {
        public string NewParentId { get; set; }
        public string RootId { get; set; }
    }
}
