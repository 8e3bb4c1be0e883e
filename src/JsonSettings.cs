/*
 * Holds the exporter's options as plain public fields, which Newtonsoft.Json can serialize and
 * deserialize without attributes or extra setup. It has no behavior of its own: booleans hold
 * ticked options, strings hold text choices, and dictionaries map a checklist key to its checked
 * state.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvviTor
{
    public class JsonSettings
    {
        public bool ExportRVT;
        public bool ExportIFC;
        public bool ExportNWC;
        public bool CleanupModel;
        public bool AddRevision;
        public string SaveLocation;
        public string FileName;
        public string IFCFileType;
        public string IFCVersion;
        public string SpaceBoundaries;
        /// <summary>
        /// When a JSON object lacks one of these dictionary members, Newtonsoft.Json leaves the
        /// field null. Code that reads a dictionary must check it first.
        /// </summary>
        public Dictionary<int, bool> IFCCheckList;
        public string Coordinates;
        public string ExportScope;
        public string FacetingFactor;
        public string NWCParameters;
        public Dictionary<int, bool> NWCCheckList;
        public bool RemoveDesOptions;
        public bool RemoveUnusedTemp;
        public bool Ungroup;
        public bool Purge;
        public bool RemoveLinks;
        public Dictionary<int, bool> CleanModelCheckList;
        public bool DeleteViews;
        public bool DeleteScheds;
        public bool DeleteSheets;
        public Dictionary<string, bool> IndiViewExcludeCheckList;
        public Dictionary<string, bool> SheetExcludeCheckList;
        public Dictionary<string, bool> FamilyParameterCheckList;
        public Dictionary<int, bool> FamilyCatExcludeCheckList;
        public Dictionary<string, bool> FamilyExcludeCheckList;
        public string RevisionDescription;
        public string RevisionIssuedTo;
        public string RevisionIssuedBy;
        /// <summary>
        /// The date is kept as text and is never parsed, so it round-trips exactly as the user
        /// typed it.
        /// </summary>
        public string IssueDate;
        public string SelectCoverSheet;
    }
}
