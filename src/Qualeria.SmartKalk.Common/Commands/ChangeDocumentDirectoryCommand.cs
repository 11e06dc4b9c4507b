/*
 * Carries a target directory string and the Guid of a document's first version, as a command
 * derived from the shared Command base.
 */
using System;
using Qualeria.Production.Common.Commands;

namespace Qualeria.SmartKalk.Common.Commands {
    public class ChangeDocumentDirectoryCommand : Command {
        public string Directory { get; set; }
        public Guid FirstVersionId { get; set; }
    }
}
