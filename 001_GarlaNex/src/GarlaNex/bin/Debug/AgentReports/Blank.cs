/*
 * Exposes a Crystal Reports typed report whose sections and parameter fields are reached through
 * named properties instead of raw indexes. Each getter reads its index or name from the
 * RuntimeData string and number tables at call time. It then looks that up in the engine's
 * ReportDefinition.Sections or DataDefinition.ParameterFields collection, so nothing is cached
 * between calls. The setters on the overridden identity properties are empty, so assigning them
 * leaves the report unchanged. CachedBlank creates instances of this class when it is asked for a
 * document.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions.ReportSource;

namespace GarlaNex.bin.Debug.AgentReports
{
	public class Blank : ReportClass
	{
		/// <summary>
		/// The constructor does no work of its own; the base ReportClass relies on the overridden
		/// resource properties below to find the report it loads.
		/// </summary>
		public Blank()
		{
		}

		/// <summary>
		/// The name comes from the RuntimeData string table, and because the setter discards its
		/// value, the resource a Blank uses cannot be redirected by assignment.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return RuntimeData.Strings.Get(1898);
			}
			set
			{
			}
		}

		/// <summary>
		/// True whenever the stored number is nonzero; as with the other overrides, writes are
		/// ignored.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{
				return RuntimeData.Numbers.Get(700) != 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// Reads a separate string entry from the one ResourceName uses, so both names are fixed
		/// for this class.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return RuntimeData.Strings.Get(1917);
			}
			set
			{
			}
		}

		/// <summary>
		/// The Browsable and designer-serialization attributes keep this and each following section
		/// and parameter property out of the property grid and out of designer-generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section1
		{
			get
			{
				// Section1 through Section5 differ only in which RuntimeData number they pass as
				// the index into ReportDefinition.Sections.
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(704)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(708)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(712)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(716)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(720)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_JM_PNRNO
		{
			get
			{
				// Every parameter property follows this shape: a RuntimeData number selects the
				// entry in DataDefinition.ParameterFields, and the lookup is repeated on every
				// get.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(724)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_CM_CompanyID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(728)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_JM_JourneyStartDate
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(732)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_JM_BookingDateTime
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(736)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_JM_JourneyFrom
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(740)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_RM_RouteID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(744)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_RT_Time
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(748)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_BAM_ArrangementID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(752)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_BM_BranchID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(756)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_PM_PickupID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(760)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_CompTimeFormat
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(764)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_JM_BookedBy_CM_CompanyID
		{
			get
			{
				// This is a separate field from Parameter_CM_CompanyID above, reached with a
				// different stored key, so each one has to be filled in on its own.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(768)];
			}
		}
	}
}
