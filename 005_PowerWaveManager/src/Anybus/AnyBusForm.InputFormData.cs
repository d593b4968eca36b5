/*
 * Adds to the Anybus form one static Input_Form_Data object, which every instance of the form
 * shares.
 */
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;

namespace PowerWaveManager.Anybus
{
    /// <summary>
    /// Anybus Form
    /// </summary>
    public partial class AnyBusForm : PowerWaveManagerForm
    {        
        /// <summary>
        /// Created once when the class is first initialized, so a change made through one form is
        /// seen by the others.
        /// </summary>
        private static PowerWaveManager.BusinessLogic.Anybus.Input_Form_Data inputFormData = new PowerWaveManager.BusinessLogic.Anybus.Input_Form_Data();
    }
}
