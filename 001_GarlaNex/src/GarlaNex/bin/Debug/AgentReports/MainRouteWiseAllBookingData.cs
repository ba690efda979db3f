/*
 * A typed Crystal report that adds a group header and a group footer around the detail area. Its
 * parameters cover a company, a from date, a city pair, a route, several times and an arrangement.
 * Like the other report classes here, every property reads a resource name, section index or
 * parameter key from the RuntimeData tables each time it is read. It then fetches the matching
 * object from ReportDefinition.Sections or DataDefinition.ParameterFields. Overridden setters
 * discard their value.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions.ReportSource;

namespace GarlaNex.bin.Debug.AgentReports
{
	public class MainRouteWiseAllBookingData : ReportClass
	{
		public MainRouteWiseAllBookingData()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Its own RuntimeData string entry; assigning ResourceName has no effect on which
				// report is used.
				return RuntimeData.Strings.Get(2130);
			}
			set
			{
			}
		}

		public override bool NewGenerator
		{
			get
			{
				// True when the stored number is nonzero, whatever is assigned.
				return RuntimeData.Numbers.Get(820) != 0;
			}
			set
			{
			}
		}

		public override string FullResourceName
		{
			get
			{
				return RuntimeData.Strings.Get(2193);
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section1
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(824)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(828)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section GroupHeaderSection1
		{
			get
			{
				// The group header and footer are looked up the same way as the numbered sections,
				// by a stored index into ReportDefinition.Sections; their place in the property
				// list does not set their index.
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(832)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(836)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(840)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(844)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[RuntimeData.Numbers.Get(848)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_CM_CompanyID
		{
			get
			{
				// Parameter_CM_CompanyID also exists in Blank but is reached here with a different
				// stored key, so the two reports' fields are looked up independently.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(852)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_FromDate
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(856)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_FromCityID
		{
			get
			{
				// FromCityID and ToCityID are separate fields with separate stored keys, so
				// filling one leaves the other untouched.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(860)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ToCityID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(864)];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_RM_RouteID
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(868)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_RT_Time
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(872)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_JM_JourneyStartTime
		{
			get
			{
				// JM_JourneyStartTime, JM_JourneyCityTime and RT_Time are three distinct parameter
				// fields, and setting one does not fill the others.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(876)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_JM_JourneyCityTime
		{
			get
			{
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(880)];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_BAM_ArrangementID
		{
			get
			{
				// The last exposed field; it shares its name with a Blank parameter but is read
				// with its own stored key.
				return DataDefinition.ParameterFields[RuntimeData.Numbers.Get(884)];
			}
		}
	}
}
