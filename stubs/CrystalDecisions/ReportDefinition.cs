// Stand-in for Crystal Reports' report and data definitions (CrystalDecisions.CrystalReports.Engine),
// used because the real library cannot be had here. The sections and parameter fields of a report
// come from its .rpt layout, which cannot be read here, so both collections hold nothing and a
// lookup fails as a lookup of a name or index that the report does not define.
using System;
using System.Collections.Generic;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
        public string Name { get; internal set; }
    }

    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get { return items[index]; }
        }

        public Section this[string sectionName]
        {
            get
            {
                Section aSection = items.Find(s => string.Equals(s.Name, sectionName, StringComparison.OrdinalIgnoreCase));
                if (aSection == null)
                {
                    throw new ArgumentException("Invalid index.", nameof(sectionName));
                }
                return aSection;
            }
        }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        public string Name { get; internal set; }
    }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> items = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get { return items[index]; }
        }

        public ParameterFieldDefinition this[string fieldName]
        {
            get
            {
                ParameterFieldDefinition aField = items.Find(f => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));
                if (aField == null)
                {
                    throw new ArgumentException("Invalid field name.", nameof(fieldName));
                }
                return aField;
            }
        }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }
}
