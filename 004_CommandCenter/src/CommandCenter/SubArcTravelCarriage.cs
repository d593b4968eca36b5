/*
 * Manages the connection to a travel carriage device. It reads the address from XML, locates the
 * carriage object, polls the actual and desired travel speed, and saves or restores the desired
 * speed in SubArcSettings. RealizeObjects must run on a connected cnx first and throws when no
 * carriage is found. The other methods check HaveTravelCarriage, so they do nothing while objTR is
 * -1.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using System.Xml;
using System.Windows.Forms;
using CommandCenter;
using CommandCenter.Resources;
using GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
	public class SubArcTravelCarriage
	{
		public string IPAddress = "0.0.0.0";
		public GARSAREX_Connection cnx;
		public int objTR = -1;
		public bool oldSystem;
		
		public double travelSpeed;
		public double desiredTravelSpeed;
		
		~SubArcTravelCarriage()
		{
			if (cnx!= null) {
				cnx.Disconnect(false);
				cnx = null;
			}
		}
		
		public void FromXml(XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes) {
				if (child.Name == "ip") {
					IPAddress = child.InnerText;
				}
			}
		}
		
		public void RealizeObjects()
		{
			 int[] objList = cnx.SearchObjects();
			 
			// Reset before the search; oldSystem is cleared too, but nothing in this class sets it
			// to true.
			objTR = -1;
			  	
			// Realize objects we're going to control
			oldSystem = false;
			for (int i = 0; i < objList.Length; i++)
			{
				ObjectClass type = (ObjectClass)cnx.ReadShortAttribute(objList[i], General.Type);
				
				if (type == ObjectClass.TravelCarriage)
				{
					// The first travel carriage object found is used.
					if (objTR == -1) objTR = objList[i];
				} else
				if (type == ((ObjectClass)ArcLinkError.ErrorMaster))
				{
					// A Type equal to an ArcLink error code aborts the search with an exception.
					throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString((ObjectClass)ArcLinkError.ErrorMaster)));
				} else
				if (type == ((ObjectClass)ArcLinkError.ErrorSlave))
				{
					throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString((ObjectClass)ArcLinkError.ErrorSlave)));
				} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorProg))
			 	{
			 		throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString((ObjectClass)ArcLinkError.ErrorData)));
			 	} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorData))
			 	{
			 		throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString((ObjectClass)ArcLinkError.ErrorData)));
			 	}
			}
			
			// All objects found?
			if (objTR == -1) {
				throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.TravelCarriage)));
			}
		}
		
		public bool HaveTravelCarriage()
		{
			return (objTR != -1);
		}
		
		public void UpdateData()
		{
			if (HaveTravelCarriage()) {
				travelSpeed = Convert.ToDouble(cnx.ReadAttribute(objTR, TravelCarriage.Travel_Speed));
				desiredTravelSpeed = Convert.ToDouble(cnx.ReadAttribute(objTR, TravelCarriage.Desired_Travel_Speed));
			}
		}
		
		public void RestoreXmlSettings(SubArcSettings settings)
		{
			if (!HaveTravelCarriage()) {
				return;
			}
			
			// Restore only desired travel speed
			SubArcSettings.SingleArcSettingsAttr attr = settings.travelCarriageAttributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) {return (a.attrName == cnx.ReadAttributeName(objTR, TravelCarriage.Desired_Travel_Speed, false));});
			if (attr != null) cnx.WriteAttribute(objTR, TravelCarriage.Desired_Travel_Speed, attr.attrValue);
		}
		
		public void SaveXmlSettings(ref SubArcSettings settings)
		{
			if (cnx != null && cnx.Connected)
			{
				// The list is cleared before the carriage check, so with no carriage the saved
				// settings hold no travel carriage entries.
				settings.travelCarriageAttributes.Clear();
			
				if (!HaveTravelCarriage()) {
					return;
				}
				
				// Save only desired travel speed, the other is a read-only attribute
				SubArcSettings.SingleArcSettingsAttr attr = new SubArcSettings.SingleArcSettingsAttr();
				settings.travelCarriageAttributes.Add(attr);
				attr.attrName = cnx.ReadAttributeName(objTR, TravelCarriage.Desired_Travel_Speed, false);
				attr.attrValue = cnx.ReadAttribute(objTR, TravelCarriage.Desired_Travel_Speed);
			}
		}
	}
}
