/*
 * Manages the connection to one phase generator device. It reads the device address from XML,
 * finds the device objects it needs, chooses between an internal and an external phase generator,
 * and copies the delta, frequency, balance and retry delay attributes to and from a
 * SubArcSettings. RealizeObjects must run on a connected cnx before the other methods, since they
 * all work on the objPG it finds. AssignSystemInterface may then redirect objPG to the external
 * generator, and the save and restore methods use whichever object is current.
 */
using System;
using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using System.Xml;
using System.Windows.Forms;
using CommandCenter;
using CommandCenter.Resources;

namespace CommandCenter
{
	public class SubArcPhaseGenerator
	{
		public string IPAddress = "0.0.0.0";
		public GARSAREX_Connection cnx;
		public int objWS = -1;
		public int objWC = -1;
		public int objWD = -1;
		public int objPG = -1;
		public int objAO;
		public bool oldSystem;
		public int objExternalPG = -1;			// Object to drive external phase generator
		public bool usesExternalPG;				// Do we use the external phasegenerator instead of an internal one?
		
		/// <summary>
		/// Parallel to freqAttributes and balanceAttributes: index i of each is the same channel,
		/// and the save and restore loops tolerate errors only on indices 4 and 5, the Link
		/// channels.
		/// </summary>
		public PhaseGenerator[] deltaAttributes = {
			PhaseGenerator.Delta_A,
			PhaseGenerator.Delta_B,
			PhaseGenerator.Ref_Delta_A,
			PhaseGenerator.Ref_Delta_B,
			PhaseGenerator.Link_A_Delta,
			PhaseGenerator.Link_B_Delta
		};
		
		public PhaseGenerator[] freqAttributes = {
			PhaseGenerator.Osc_Freq_A,
			PhaseGenerator.Osc_Freq_B,
			PhaseGenerator.Ref_Freq_A,
			PhaseGenerator.Ref_Freq_B,
			PhaseGenerator.Link_A_Freq,
			PhaseGenerator.Link_B_Freq
		};
		
		public PhaseGenerator[] balanceAttributes = {
			PhaseGenerator.Bal_A,
			PhaseGenerator.Bal_B,
			PhaseGenerator.Ref_Bal_A,
			PhaseGenerator.Ref_Bal_B,
			PhaseGenerator.Link_A_Bal,
			PhaseGenerator.Link_B_Bal
		};
		
		/// <summary>
		/// The finalizer disconnects any held connection on the garbage collector's thread, at a
		/// time that cannot be predicted.
		/// </summary>
		~SubArcPhaseGenerator()
		{
			if (cnx!= null) {
				cnx.Disconnect(false);
				cnx = null;
			}
		}
		
		public void FromXml(XmlNode node)
		{
			// Only ip children are read; with several, the last one wins, and with none IPAddress
			// keeps its default.
			foreach (XmlNode child in node.ChildNodes) {
				if (child.Name == "ip") {
					IPAddress = child.InnerText;
				}
			}
		}
		
		public void RealizeObjects()
		{
			 int[] objList = cnx.SearchObjects();
			 
			 // Reset so that a repeated call does not keep ids from an earlier search.
			 objWS = -1;
			 objWC = -1;
			 objWD = -1;
			 objPG = -1;
			 objAO = -1;
			 
			 oldSystem = false;
			 	
			 for (int i = 0; i < objList.Length; i++)
			 {
			 	ObjectClass type = (ObjectClass)cnx.ReadShortAttribute(objList[i], General.Type);
			 	
			 	if (type == ObjectClass.WeldSeqSequencer)
			 	{
			 		// Only the first object of each class is kept.
			 		if (objWS == -1) objWS = objList[i];
			 	} else
			 	if (type == ObjectClass.WeldController)
			 	{
			 		if (objWC == -1) objWC = objList[i];
			 	} else
			 	if (type == ObjectClass.PhaseGenerator)
			 	{
			 		if (objPG == -1) objPG = objList[i];
			 		// A phase generator whose version string contains either marker becomes the
			 		// external one; if several match, the last one wins, and it may be the same
			 		// object as objPG.
			 		if (cnx.ReadStringAttribute(objList[i], General.Version_String).Contains("DNGEN") || cnx.ReadStringAttribute(objList[i], General.Version_String).Contains("SIEN"))
			 		{
			 			objExternalPG = objList[i];
			 		}
			 	} else
			 	if (type == ObjectClass.WeldDelayObject)
			 	{
			 		if (objWD == -1) objWD = objList[i];
			 	} else
			 	if (type == ObjectClass.ArcObject)
			 	{
			 		if (objAO == -1) objAO = objList[i];
			 		// Any arc object marks the device as an old system.
			 		oldSystem = true;
			 	} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorMaster))
			 	{
			 		// Type values equal to ArcLink error codes mean the device reported an error
			 		// state instead of a class; the search stops with an exception that carries
			 		// the device address.
			 		throw new ApplicationException(string.Format(Strings.error_BootstrapMaster, cnx.Address));
			 	} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorSlave))
			 	{
			 		throw new ApplicationException(string.Format(Strings.error_BootstrapSlave, cnx.Address));
			 	} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorProg))
			 	{
			 		throw new ApplicationException(string.Format(Strings.error_BootstrapSlave, cnx.Address));
			 	} else
			 	if (type == ((ObjectClass)ArcLinkError.ErrorData))
			 	{
			 		throw new ApplicationException(string.Format(Strings.error_BootstrapSlave, cnx.Address));
			 	}
			 }
			 // Only the phase generator is mandatory; the other ids may stay -1.
			 if (objPG == -1) {
			 	throw new ApplicationException(string.Format(Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.PhaseGenerator)));
			 }
			 
			 // Initialize phase generator
			 try {
			 	// Turns delta off at start; an ArcLinkError from a device that rejects the write
			 	// is ignored.
			 	cnx.WriteBooleanAttribute(objPG, PhaseGenerator.Delta_Enable, false);
			 } catch (ArcLinkError) {}
		}
		
		public void AssignSystemInterface(List<SubArcMachine> masters)
		{
			// Any master on an old system, or a new-system master whose own phase generator has
			// Scope_Output_Enable set, asks for the external generator.
			bool wantsExternalPG = false;
			
			usesExternalPG = false;
			
			foreach (SubArcMachine master in masters)
			{
				if (master.oldSystem)
				{
					wantsExternalPG = true;
				}
				if (!master.oldSystem && master.cnx.ReadBooleanAttribute(master.objPG, PhaseGenerator.Scope_Output_Enable))
				{
					wantsExternalPG = true;
				}
			}
			
			// Switches only when an external generator was found. This method never switches objPG
			// back, so after one switch it stays redirected.
			if (wantsExternalPG && objExternalPG != -1)
			{
				objPG = objExternalPG;
				usesExternalPG = true;
			}
		}
		
		public void RestoreXmlSettings(SubArcSettings settings)
		{
			// Type 6, the retry delay
			SubArcSettings.SingleArcSettingsAttr attr = settings.phaseGenAttributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) {return (a.attrName == cnx.ReadAttributeName(objPG, PhaseGenerator.Retry_Delay, false));});
			if (attr != null) cnx.WriteAttribute(objPG, PhaseGenerator.Retry_Delay, attr.attrValue);
			
			// Types 3-5, the Delta, Frequency and Balance attributes
			for (int i = 0; i < 6; i++)
			{
				try
				{
					attr = settings.phaseGenAttributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) {return (a.attrName == cnx.ReadAttributeName(objPG, deltaAttributes[i], false));});
					if (attr != null) cnx.WriteAttribute(objPG, deltaAttributes[i], attr.attrValue);
					
					attr = settings.phaseGenAttributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) {return (a.attrName == cnx.ReadAttributeName(objPG, freqAttributes[i], false));});
					if (attr != null) cnx.WriteAttribute(objPG, freqAttributes[i], attr.attrValue);
					
					attr = settings.phaseGenAttributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) {return (a.attrName == cnx.ReadAttributeName(objPG, balanceAttributes[i], false));});
					if (attr != null) cnx.WriteAttribute(objPG, balanceAttributes[i], attr.attrValue);
				} catch (ArcLinkError e)
				{
					// An ArcLinkError on channels 0 to 3 is rethrown. On the Link channels it only
					// ends that iteration, so the rest of that channel's attributes are skipped.
					if (i < 4) throw e;
				}
			}
		}
		
		public void SaveXmlSettings(ref SubArcSettings settings)
		{
			// Without a live connection nothing is saved and the list is left as it was.
			if (cnx != null && cnx.Connected)
			{
				settings.phaseGenAttributes.Clear();
				
				SubArcSettings.SingleArcSettingsAttr attr;
				
				// Types 3-5, the Delta, Frequency and Balance attributes
				for (int i = 0; i < 6; i++) {
					try
					{
						// Try/catch to allow master-only to be sent to slaves
						attr = new SubArcSettings.SingleArcSettingsAttr();
						// Each entry is added before it is filled, so after a failure the partly
						// filled entry is the last one in the list.
						settings.phaseGenAttributes.Add(attr);
						attr.attrName = cnx.ReadAttributeName(objPG, deltaAttributes[i], false);
						attr.attrValue = cnx.ReadAttribute(objPG, deltaAttributes[i]);
						
						attr = new SubArcSettings.SingleArcSettingsAttr();
						settings.phaseGenAttributes.Add(attr);
						attr.attrName = cnx.ReadAttributeName(objPG, freqAttributes[i], false);
						attr.attrValue = cnx.ReadAttribute(objPG, freqAttributes[i]);
						
						attr = new SubArcSettings.SingleArcSettingsAttr();
						settings.phaseGenAttributes.Add(attr);
						attr.attrName = cnx.ReadAttributeName(objPG, balanceAttributes[i], false);
						attr.attrValue = cnx.ReadAttribute(objPG, balanceAttributes[i]);
					} catch (ArcLinkError e) {
						if (i < 4) throw e;
						// Removes only that partly filled last entry; entries already completed
						// for the same channel stay in the list.
						settings.phaseGenAttributes.RemoveAt(settings.phaseGenAttributes.Count - 1);
					}
				}
				
				// Type 6, the retry delay
				attr = new SubArcSettings.SingleArcSettingsAttr();
				settings.phaseGenAttributes.Add(attr);
				// The retry delay is saved outside the loop, so any error here propagates.
				attr.attrName = cnx.ReadAttributeName(objPG, PhaseGenerator.Retry_Delay, false);
				attr.attrValue = cnx.ReadAttribute(objPG, PhaseGenerator.Retry_Delay);
			}
		}
	}
}
