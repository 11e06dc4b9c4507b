/*
 * Branch node of an IDirectoryStructure tree: the constructor marks it as "F" and gives it an
 * empty Items list that Add appends to.
 */
using System;
using System.Collections.Generic;
using Qualeria.SmartKalk.Common.Interfaces;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteFolder : IDirectoryStructure
    {
        public LiteFolder()
        {
            FolderOrDocumentType = "F";
            Items = new List<IDirectoryStructure>();
        }
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public string Extension { get; set; }
        public string FolderOrDocumentType { get; set; }
        public List<IDirectoryStructure> Items { get; set; }
        public string DirectLink { get; set; }
        /// <summary>
        /// Appends without checking for null or duplicates; if Items was replaced with null, this
        /// throws NullReferenceException.
        /// </summary>
        public void Add(IDirectoryStructure structure)
        {
            Items.Add(structure);
        }
    }
}
