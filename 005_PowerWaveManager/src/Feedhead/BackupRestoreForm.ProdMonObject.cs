/*
 * Pairs an object ID with a ProdMonRev value, and equality and hashing use only the ID.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Binder=Microsoft.CSharp.RuntimeBinder.Binder;
using System.Windows.Forms;

namespace PowerWaveManager.Feedhead
{
	public partial class BackupRestoreForm : PowerWaveManagerForm
	{
		internal sealed class ProdMonObject
		{
			#region Constructor(s)
			public ProdMonObject(int obj, int prodMonRev)
			{
				this.ObjectID = obj;
				this.ProdMonRev = prodMonRev;
			}
			#endregion

			public int ObjectID { get; private set; }

			public int ProdMonRev { get; private set; }

			public override bool Equals(object obj)
			{
				BackupRestoreForm.ProdMonObject prodMonObj = (BackupRestoreForm.ProdMonObject)obj;
				// ProdMonRev is ignored, so (5, 1) equals (5, 2).
				return prodMonObj != null && this.ObjectID == prodMonObj.ObjectID;
			}

			public override int GetHashCode()
			{
				// Keyed on ObjectID alone to stay consistent with Equals, so equal instances hash
				// alike.
				return this.ObjectID.GetHashCode();
			}
		}
	}
}
