/*
 * Carries a new directory name together with a root identifier, as a command derived from the
 * shared Command base.
 */
using Qualeria.Production.Common.Commands;

namespace Qualeria.SmartKalk.Common.Commands {
    public class ChangeDirectoryNameCommand : Command {
        public string Name { get; set; }
        public string RootId { get; set; }
    }
}
