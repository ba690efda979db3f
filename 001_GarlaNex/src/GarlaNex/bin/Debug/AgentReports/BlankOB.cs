/*
 * Gives named access to a second typed Crystal report built the same way as Blank, but with only
 * two parameters: Parameter_JM_PNRNO and Parameter_AM_AgentID. Every property reads its resource
 * name, section index or parameter key from the RuntimeData tables on each get. The setters of the
 * overridden properties ignore their values. CachedBlankOB creates its instances.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions.ReportSource;

namespace GarlaNex.bin.Debug.AgentReports
{
	public class BlankOB : ReportClass
	{
		public BlankOB()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Read from its own string entry, separate from the one Blank uses, and not
				// changeable through the empty setter.
				return RuntimeData.Strings.Get(2010);
			}
			set
			{
			}
		}

		public override bool NewGenerator
		{
			get
			{
				return RuntimeData.Numbers.Get(780) != 0;
			}
			set
			{
			}
		}

		public override string FullResourceName
		{
			get
			{
				return RuntimeData.Strings.Get(2033);
			}
			set
			{
			}
		}

		/// <summary>
		/// Section1 to Section5 read stored indexes separate from those in Blank, even though the
		/// property names repeat.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(784)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(788)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(792)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(796)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(800)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_JM_PNRNO
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(804)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_AM_AgentID
		{
			// Here the second parameter is an agent key, where Blank instead takes company, route,
			// branch and related parameters.
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(808)];
			}
		}
	}
}
