/*
 * Backs up and restores the weld controller's favourite weld modes. ReadFromMachine captures the
 * module info, the raw favourites block and its enabled flag, and WriteToStream saves them in that
 * order. ReadFromStream reloads the same layout, and WriteToMachine sends the block back before
 * restoring the flag. A machine or stream read must come first, or the fields are still unset.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
  public class WeldModeFavorites
  {
    private byte[] favoriteModes;
    private bool enable;

    public int ObjId { get; }

    public WeldModeFavorites() => this.ObjId = GARSAREXHelper.GetObjectId(new List<ObjectClass>()
    {
      ObjectClass.DeviceBoardGeneric,
      ObjectClass.WeldController
    });

    public ModuleInfo CurrentModule { get; set; }

    public void ReadFromMachine()
    {
      this.CurrentModule = new ModuleInfo((ModuleInfo) null);
      this.CurrentModule.ReadFromMachine(this.ObjId);
      // The favourites block is fetched with the GetFavoritesID action and restored with the
      // matching set action.
      this.favoriteModes = GARSAREXHelper.BLConnection.Action(this.ObjId, (object) Actions.WeldController.GetFavoritesID);
      this.enable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.ObjId, (object) Attributes.WeldController.Weld_Mode_Favorites_Enabled);
    }

    public void WriteToMachine()
    {
      GARSAREXHelper.BLConnection.Action(this.ObjId, (object) Actions.WeldController.SetFavoritesID, this.favoriteModes);
      // Waits one second after the set action before the enable flag is written.
      Thread.Sleep(1000);
      GARSAREXHelper.BLConnection.WriteBooleanAttribute(this.ObjId, (object) Attributes.WeldController.Weld_Mode_Favorites_Enabled, this.enable);
    }

    public void WriteToStream(BinaryWriter binaryWriter)
    {
      this.CurrentModule.WriteToStream(binaryWriter);
      binaryWriter.Write(this.favoriteModes);
      binaryWriter.Write(this.enable);
    }

    public void ReadFromStream(BinaryReader binaryReader)
    {
      this.CurrentModule = new ModuleInfo((ModuleInfo) null);
      this.CurrentModule.ReadFromStream(binaryReader);
      // Write(byte[]) stores the block with no length prefix, so this layout expects exactly a
      // 128-byte block before the boolean.
      this.favoriteModes = binaryReader.ReadBytes(128);
      this.enable = binaryReader.ReadBoolean();
    }
  }
}
