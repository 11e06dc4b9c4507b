/*
 * A tree node for a directory listing. Each node has a name, file details and a link, and keeps
 * its child nodes in Items. Add takes another node.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Interfaces;

public interface IDirectoryStructure
{
    string FolderOrDocumentType { get; set; }
    string Name { get; set; }
    string FileName { get; set; }
    string Extension { get; set; }
    string DirectLink { get; set; }
    List<IDirectoryStructure> Items { get; set; }
    Guid Id { get; set; }
    void Add(IDirectoryStructure structure);
}
