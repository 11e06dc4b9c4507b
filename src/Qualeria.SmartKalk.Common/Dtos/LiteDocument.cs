/*
 * Leaf node of an IDirectoryStructure tree: the constructor marks it as "D" and gives it an empty
 * Items list.
 */
using System;
using System.Collections.Generic;
using Qualeria.SmartKalk.Common.Interfaces;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteDocument : IDirectoryStructure
    {
        public LiteDocument()
        {
            FolderOrDocumentType = "D";
            Items = new List<IDirectoryStructure>();
        }
        public Guid Id { get; set; }
        public string FileName { get; set; }
        public string Extension { get; set; }
        public string Name { get; set; }
        public string FolderOrDocumentType { get; set; }
        public string DirectLink { get; set; }
        public List<IDirectoryStructure> Items { get; set; }
        /// <summary>
        /// Throws NotImplementedException for every argument, so a document never takes children
        /// through this method, unlike LiteFolder.
        /// </summary>
        public void Add(IDirectoryStructure structure)
        {
            throw new NotImplementedException("Not allowed in LiteDocument");
        }
    }
}
