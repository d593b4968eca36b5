/*
 * Backs up and restores how production monitoring picks its work point. Three boolean attributes,
 * held on up to three device objects, are merged into one select code, plus an optional comm port
 * byte. ReadFromMachine derives the code and WriteToMachine spreads it back as one flag per
 * object. The stream methods move the same values through a segment whose length shows whether the
 * comm port byte is present.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.IO;
using System.Threading;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
  public class WeldProfileSelection
  {
    public ModuleInfo ModuleInfo;
    public ushort WP_Select_Type;
    /// <summary>
    /// Set only when CommPortUsing was found on the machine or in a longer stream segment; it gates
    /// both the machine write and the extra stream byte.
    /// </summary>
    public bool HasComPortUsing;
    public byte ComPortUsing;
    private NLog.Logger logger = LogManager.GetCurrentClassLogger();

    public WeldProfileSelection() => this.ModuleInfo = new ModuleInfo((ModuleInfo) null);

    public void ReadFromMachine(int prodMonObjectId, int userInterfaceObjectId, int analogInterfaceObjectId)
    {
      // flag1 is the user interface flag and flag2 the analog interface I/O flag; each stays false
      // when its object id is not positive or its read throws.
      bool flag1 = false;
      bool flag2 = false;
      this.ModuleInfo.ReadFromMachine(prodMonObjectId);
      this.WP_Select_Type = (ushort) 0;
      if (analogInterfaceObjectId > 0)
      {
        try
        {
          flag2 = GARSAREXHelper.BLConnection.ReadBooleanAttribute(analogInterfaceObjectId, (object) Attributes.DeviceNetInterface.Set_PM_Profile_From_IO);
        }
        catch
        {
          flag2 = false;
        }
      }
      if (userInterfaceObjectId > 0)
      {
        try
        {
          flag1 = GARSAREXHelper.BLConnection.ReadBooleanAttribute(userInterfaceObjectId, (object) Attributes.UserInterface.Enable_Factory_Preference_Func_);
        }
        catch
        {
          flag1 = false;
        }
      }
      bool flag3 = false;
      // A failed read here is logged as a warning and counts as false, unlike the two silent reads
      // above.
      try
      {
        flag3 = GARSAREXHelper.BLConnection.ReadBooleanAttribute(prodMonObjectId, (object) Attributes.ProductionMonitoring.SelectWeldBasedWP);
      }
      catch (Exception ex)
      {
        this.logger.Warn<ApplicationException>(new ApplicationException("Error reading Attributes.ProductionMonitoring.SelectWeldBasedWP", ex));
      }
      // Priority runs I/O flag (3), then user interface (2), then weld-based (1), else 0; for
      // example, I/O false, UI true and weld-based true gives 2.
      if (flag2)
        this.WP_Select_Type = (ushort) 3;
      else if (flag1)
        this.WP_Select_Type = (ushort) 2;
      else
        this.WP_Select_Type = !flag3 ? (ushort) 0 : (ushort) 1;
      // Without the attribute the method returns here, leaving ComPortUsing and HasComPortUsing as
      // they were.
      if (!GARSAREXHelper.BLConnection.AttributeExists(prodMonObjectId, (object) Attributes.ProductionMonitoring.CommPortUsing))
        return;
      this.ComPortUsing = GARSAREXHelper.BLConnection.ReadByteAttribute(prodMonObjectId, (object) Attributes.ProductionMonitoring.CommPortUsing);
      this.HasComPortUsing = true;
    }

    public void WriteToMachine(
      int pmObj,
      int uiObj,
      int aiObj,
      bool writeWorkPointSelection)
    {
      // Code 3 needs the analog interface object; without it nothing is written and the pause is
      // skipped.
      if (aiObj < 1 && this.WP_Select_Type == (ushort) 3)
        return;
      // Each flag is written as whether the code equals its own value, so code 2 writes true only
      // to the user interface flag; a failed write is logged and the rest still run.
      if (writeWorkPointSelection)
      {
        if (aiObj > 0)
        {
          try
          {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(aiObj, (object) Attributes.DeviceNetInterface.Set_PM_Profile_From_IO, (int) this.WP_Select_Type == 3);
          }
          catch (Exception ex)
          {
            this.logger.Warn<ApplicationException>(new ApplicationException("Error writing Attributes.ProductionMonitoring.SetPMProfileFromIO", ex));
          }
        }
        if (uiObj > 0)
        {
          try
          {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(uiObj, (object) Attributes.UserInterface.Enable_Factory_Preference_Func_, (int) this.WP_Select_Type == 2);
          }
          catch (Exception ex)
          {
            this.logger.Warn<ApplicationException>(new ApplicationException("Error writing Attributes.UserInterface.EnableMemProfile", ex));
          }
        }
        try
        {
          GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, (object) Attributes.ProductionMonitoring.SelectWeldBasedWP, (int) this.WP_Select_Type == 1);
        }
        catch (Exception ex)
        {
          this.logger.Warn<ApplicationException>(new ApplicationException("Error writing Attributes.ProductionMonitoring.SelectWeldBasedWP", ex));
        }
        try
        {
          if (this.HasComPortUsing)
            GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (object) Attributes.ProductionMonitoring.CommPortUsing, this.ComPortUsing);
        }
        catch (Exception ex)
        {
          this.logger.Warn<ApplicationException>(new ApplicationException("Error writing Attributes.ProductionMonitoring.CommPortUsing", ex));
        }
      }
      // Pauses two seconds even when writeWorkPointSelection is false.
      Thread.Sleep(2000);
    }

    public void ReadFromStream(BinaryReader r, uint segmentLength)
    {
      uint num = 0;
      this.ModuleInfo.ReadFromStream(r);
      // num counts bytes consumed: the module info is taken as 516 bytes and the select code as 2,
      // giving 518.
      uint num1 = num + 516U;
      this.WP_Select_Type = Functions.conv_endian(r.ReadUInt16());
      uint num2 = num1 + 2U;
      // A 518-byte segment ends here; 519 or more holds the trailing comm port byte that
      // WriteToStream adds when HasComPortUsing is set.
      if (segmentLength <= num2)
        return;
      this.HasComPortUsing = true;
      this.ComPortUsing = r.ReadByte();
    }

    public void WriteToStream(BinaryWriter binaryWriter)
    {
      this.ModuleInfo.WriteToStream(binaryWriter);
      // The same Functions.conv_endian conversion used by ReadFromStream is applied here.
      binaryWriter.Write(Functions.conv_endian(this.WP_Select_Type));
      if (!this.HasComPortUsing)
        return;
      binaryWriter.Write(this.ComPortUsing);
    }
  }
}

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
  /// <summary>
  /// The values of WeldProfileSelection.WP_Select_Type: how the production monitoring profile is
  /// chosen, as ReadFromMachine decides it.
  /// </summary>
  public enum SelectVariable
  {
    WORKPOINT = 0,
    WELD_BASED_WORKPOINT = 1,
    USER_INTERFACE_MEMORY = 2,
    DEVICENET_BYTE = 3,
  }
}
