using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Qualeria.Calculation.Common
{
    /// <summary>
    /// A user's selection for an NS3420 code: the code, its heading, unit and rule, the matrix and
    /// keyword answers and the extra demands. Save and Load write and read it as XML.
    /// </summary>
    public class CodeUserSelection
    {
        public string Code { get; set; }

        public string Heading { get; set; }

        public string Rule { get; set; }

        public string Unit { get; set; }

        public string Text { get; set; }

        public string KeyWord { get; set; }

        public SelectionLevel Level { get; set; }

        public bool IsImportedFromVersion2009 { get; set; }

        public bool SelectionHasNoDetails { get; set; }

        public List<Selection> KeywordSelections { get; set; } = new();

        public List<Selection> MatrixSelections { get; set; } = new();

        public List<Demand> OtherDemands { get; set; } = new();

        public SelectionAttributes Attributes { get; set; } = new();

        /// <summary>
        /// The document the selection was loaded from, when Load was asked to keep it.
        /// </summary>
        public XDocument Document { get; private set; }

        /// <summary>
        /// Writes every member; a null text is written as "".
        /// </summary>
        public XElement Save()
        {
            return new XElement(nameof(CodeUserSelection),
                Attributes.v == null ? null : new XAttribute("v", Attributes.v),
                new XElement(nameof(Code), Code ?? ""),
                new XElement(nameof(Heading), Heading ?? ""),
                new XElement(nameof(Rule), Rule ?? ""),
                new XElement(nameof(Unit), Unit ?? ""),
                new XElement(nameof(Text), Text ?? ""),
                new XElement(nameof(KeyWord), KeyWord ?? ""),
                new XElement(nameof(Level), Level),
                new XElement(nameof(IsImportedFromVersion2009), IsImportedFromVersion2009),
                new XElement(nameof(SelectionHasNoDetails), SelectionHasNoDetails),
                new XElement(nameof(MatrixSelections), MatrixSelections.Select(SaveSelection)),
                new XElement(nameof(KeywordSelections), KeywordSelections.Select(SaveSelection)),
                new XElement(nameof(OtherDemands), OtherDemands.Select(d => new XElement(nameof(Demand),
                    new XAttribute(nameof(Demand.Group), d.Group),
                    d.Heading == null ? null : new XAttribute(nameof(Demand.Heading), d.Heading),
                    new XAttribute(nameof(Demand.IsRtf), d.IsRtf),
                    d.Text ?? ""))));
        }

        /// <summary>
        /// Reads what Save writes; a missing element leaves its member at its default.
        /// </summary>
        public static CodeUserSelection Load(XElement element, bool keepXDocument)
        {
            if (element.Name != nameof(CodeUserSelection))
                throw new FormatException($"Expected a {nameof(CodeUserSelection)} element, not {element.Name}.");

            string Value(string name) => element.Element(name)?.Value;
            return new CodeUserSelection
            {
                Attributes = new SelectionAttributes { v = (string)element.Attribute("v") },
                Code = Value(nameof(Code)),
                Heading = Value(nameof(Heading)),
                Rule = Value(nameof(Rule)),
                Unit = Value(nameof(Unit)),
                Text = Value(nameof(Text)),
                KeyWord = Value(nameof(KeyWord)),
                Level = Value(nameof(Level)) is { } level ? Enum.Parse<SelectionLevel>(level) : default,
                IsImportedFromVersion2009 = (bool?)element.Element(nameof(IsImportedFromVersion2009)) ?? false,
                SelectionHasNoDetails = (bool?)element.Element(nameof(SelectionHasNoDetails)) ?? false,
                MatrixSelections = LoadSelections(element.Element(nameof(MatrixSelections))),
                KeywordSelections = LoadSelections(element.Element(nameof(KeywordSelections))),
                OtherDemands = element.Element(nameof(OtherDemands))?.Elements(nameof(Demand)).Select(d => new Demand
                {
                    Group = Enum.Parse<DemandGroup>((string)d.Attribute(nameof(Demand.Group))),
                    Heading = (string)d.Attribute(nameof(Demand.Heading)),
                    IsRtf = (bool?)d.Attribute(nameof(Demand.IsRtf)) ?? false,
                    Text = d.Value,
                }).ToList() ?? new List<Demand>(),
                Document = keepXDocument ? new XDocument(element) : null,
            };
        }

        private static XElement SaveSelection(Selection selection)
        {
            var post = selection as PostSelection;
            return new XElement(post == null ? nameof(Selection) : nameof(PostSelection),
                selection.KeyWord == null ? null : new XAttribute(nameof(Selection.KeyWord), selection.KeyWord),
                selection.X == null ? null : new XAttribute(nameof(Selection.X), selection.X),
                post?.Code == null ? null : new XAttribute(nameof(PostSelection.Code), post.Code),
                post?.Heading == null ? null : new XAttribute(nameof(PostSelection.Heading), post.Heading),
                selection.Text ?? "");
        }

        private static List<Selection> LoadSelections(XElement list)
        {
            return list?.Elements().Select(e =>
            {
                Selection selection = e.Name == nameof(PostSelection)
                    ? new PostSelection { Code = (string)e.Attribute(nameof(PostSelection.Code)), Heading = (string)e.Attribute(nameof(PostSelection.Heading)) }
                    : new Selection();
                selection.KeyWord = (string)e.Attribute(nameof(Selection.KeyWord));
                selection.X = (string)e.Attribute(nameof(Selection.X));
                selection.Text = e.Value;
                return selection;
            }).ToList() ?? new List<Selection>();
        }
    }

    /// <summary>
    /// Attributes of the saved selection; v is the NS3420 revision it was made in.
    /// </summary>
    public class SelectionAttributes
    {
        public string v { get; set; }
    }
}
