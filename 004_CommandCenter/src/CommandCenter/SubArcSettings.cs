/*
 * Defines the XML-serializable settings document with root element subarcsettings. It holds
 * per-arc attribute lists plus the phase generator and travel carriage lists, all as name/value
 * string pairs. The constructors create every list empty, so callers can add entries without null
 * checks.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using System.Windows.Forms;
using CommandCenter;
using GARSAREX;
using GARSAREX.ArcLink;

namespace CommandCenter
{
	[XmlRoot("subarcsettings")]
	public class SubArcSettings
	{
		public List<SingleArcSettings> arcs;
		
		public List<SingleArcSettingsAttr> phaseGenAttributes;
		
		public List<SingleArcSettingsAttr> travelCarriageAttributes;
		
		public SubArcSettings()
		{
			arcs = new List<SingleArcSettings>();
			phaseGenAttributes = new List<SingleArcSettingsAttr>();
			travelCarriageAttributes = new List<SingleArcSettingsAttr>();
		}
		
		public class SingleArcSettings
		{
			public List<SingleArcSettingsAttr> attributes;
			public List<SingleArcSettingsSeqAttr> seqAttributes;
			
			public SingleArcSettings()
			{
				attributes = new List<SingleArcSettingsAttr>();
				seqAttributes = new List<SingleArcSettingsSeqAttr>();
			}
		}
		
		public class SingleArcSettingsAttr
		{
			/// <summary>
			/// Both fields are stored as the XML attributes name and value, as strings exactly as
			/// read from the device.
			/// </summary>
			[XmlAttribute("name")]
			public string attrName;
			[XmlAttribute("value")]
			public string attrValue;
		}
		
		public class SingleArcSettingsSeqAttr
		{
			[XmlAttribute("name")]
			public string attrName;
			[XmlAttribute("value")]
			public string attrValue;
			
			/// <summary>
			/// Excluded from the XML, so only attrName and attrValue round-trip.
			/// </summary>
			[XmlIgnore]
			public string[] values;
		}
	}
}
