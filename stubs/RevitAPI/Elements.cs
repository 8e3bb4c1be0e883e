// Stand-in for Revit (not Revit's API): the element classes that the add-in reads, over the data
// of the stand-in's model files.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        /// <summary>
        /// The constructor is internal in this stub, while Revit's ElementId has a public
        /// constructor that add-ins can call.
        /// </summary>
        internal ElementId(int value)
        {
            Value = value;
        }

        internal int Value { get; }

        internal static List<ElementId> From(IEnumerable<int> values) => (values ?? new List<int>()).Select(v => new ElementId(v)).ToList();

        public override bool Equals(object obj) => obj is ElementId && ((ElementId)obj).Value == Value;

        public override int GetHashCode() => Value;

        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    /// <summary>
    /// ElementSet is empty in this stub, while Revit's ElementSet is a collection of elements.
    /// </summary>
    public class ElementSet
    {
    }

    public class Element
    {
        internal Document Document;
        internal ElementData Data;

        internal Element()
        {
        }

        public ElementId Id => new ElementId(Data.Id);

        public string Name => Data.Name;

        /// <summary>
        /// Each read builds a new List, whereas Revit returns a ParameterSet.
        /// </summary>
        public List<Parameter> Parameters => (Data.Parameters ?? new List<ParameterData>()).Select(p => new Parameter(this, p)).ToList();

        public Parameter LookupParameter(string name) => Parameters.FirstOrDefault(p => p.Definition.Name == name);

        internal virtual bool IsElementType => false;
    }

    public class Definition
    {
        internal Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Parameter
    {
        private readonly Element element;
        private readonly ParameterData data;

        internal Parameter(Element element, ParameterData data)
        {
            this.element = element;
            this.data = data;
        }

        public Definition Definition => new Definition(data.Name);

        public bool IsReadOnly => data.ReadOnly;

        public string AsString() => data.Value;

        public bool Set(string value)
        {
            element.Document.Change();
            if (data.ReadOnly)
            {
                throw new InvalidOperationException("The parameter " + data.Name + " is read-only.");
            }
            data.Value = value;
            return true;
        }
    }

    public class ProjectInfo : Element
    {
        public string Address => LookupParameter("Project Address")?.AsString();

        public string Author => LookupParameter("Author")?.AsString();

        public string BuildingName => LookupParameter("Building Name")?.AsString();

        public string ClientName => LookupParameter("Client Name")?.AsString();

        public string IssueDate => LookupParameter("Project Issue Date")?.AsString();

        public new string Name => LookupParameter("Project Name")?.AsString();

        public string Number => LookupParameter("Project Number")?.AsString();
    }

    /// <summary>
    /// This stub has only four view types, while Revit's ViewType has many more. A stored type
    /// outside these four makes the ViewType property throw from Enum.Parse.
    /// </summary>
    public enum ViewType
    {
        FloorPlan,
        ThreeD,
        Schedule,
        DrawingSheet
    }

    public class View : Element
    {
        public ViewType ViewType => (ViewType)Enum.Parse(typeof(ViewType), Data.ViewType);

        public ElementId ViewTemplateId => Data.Template == 0 ? ElementId.InvalidElementId : new ElementId(Data.Template);

        public bool IsTemplate => Data.IsTemplate;

        public ICollection<ElementId> GetOrderedFilters() => ElementId.From(Data.Filters);
    }

    public class ViewSchedule : View
    {
    }

    /// <summary>
    /// Views are placed on a sheet through viewports: elements whose Sheet is the sheet and whose
    /// View is the placed view.
    /// </summary>
    public class ViewSheet : View
    {
        private IEnumerable<Element> Viewports => Document.Elements.Values.Where(e => e.Data.Category == "OST_Viewports" && e.Data.Sheet == Data.Id);

        public ISet<ElementId> GetAllViewports() => new HashSet<ElementId>(Viewports.Select(v => v.Id));

        public ISet<ElementId> GetAllPlacedViews() => new HashSet<ElementId>(Viewports.Select(v => new ElementId(v.Data.View)));

        public IList<ElementId> GetAllRevisionIds() => ElementId.From(Data.Revisions);

        public void SetAdditionalRevisionIds(ICollection<ElementId> projectRevisionIds)
        {
            Document.Change();
            if (projectRevisionIds.Any(id => !(Document.GetElement(id) is Revision)))
            {
                throw new ArgumentException("Every id must be a revision of this document.");
            }
            Data.Revisions = projectRevisionIds.Select(id => id.Value).ToList();
        }
    }

    /// <summary>
    /// A schedule placed on a sheet: its Sheet is the sheet, its View the schedule.
    /// </summary>
    public class ScheduleSheetInstance : Element
    {
        public ElementId OwnerViewId => new ElementId(Data.Sheet);
    }

    public class Family : Element
    {
    }

    /// <summary>
    /// In this stub the class derives from Element directly. Revit's FamilySymbol sits under
    /// ElementType.
    /// </summary>
    public class FamilySymbol : Element
    {
        public Family Family => (Family)Document.GetElement(new ElementId(Data.Family));

        public string FamilyName => Family.Name;

        internal override bool IsElementType => true;
    }

    public class RevisionNumberingSequence : Element
    {
    }

    public class Revision : Element
    {
        public static Revision Create(Document document) => (Revision)document.Create("Revision", "Revision", "OST_Revisions");

        public string Description
        {
            get { return Data.Description; }
            set { Document.Change(); Data.Description = value; }
        }

        public string RevisionDate
        {
            get { return Data.RevisionDate; }
            set { Document.Change(); Data.RevisionDate = value; }
        }

        public string IssuedBy
        {
            get { return Data.IssuedBy; }
            set { Document.Change(); Data.IssuedBy = value; }
        }

        public string IssuedTo
        {
            get { return Data.IssuedTo; }
            set { Document.Change(); Data.IssuedTo = value; }
        }

        public bool Issued
        {
            get { return Data.Issued; }
            set { Document.Change(); Data.Issued = value; }
        }

        public ElementId RevisionNumberingSequenceId
        {
            get { return new ElementId(Data.Sequence); }
            set
            {
                Document.Change();
                if (!(Document.GetElement(value) is RevisionNumberingSequence))
                {
                    throw new ArgumentException("The id is not a revision numbering sequence.");
                }
                Data.Sequence = value.Value;
            }
        }
    }

    public class Group : Element
    {
        /// <summary>
        /// Removes the group and leaves its members in the model.
        /// </summary>
        public ICollection<ElementId> UngroupMembers()
        {
            Document.Change();
            Document.Elements.Remove(Data.Id);
            return ElementId.From(Data.Members);
        }
    }

    public class DesignOption : Element
    {
        public bool IsPrimary => Data.IsPrimary;
    }

    public class ParameterFilterElement : Element
    {
    }

    public class RevitLinkType : Element
    {
        public bool IsNestedLink => Data.IsNestedLink;

        internal override bool IsElementType => true;
    }
}
