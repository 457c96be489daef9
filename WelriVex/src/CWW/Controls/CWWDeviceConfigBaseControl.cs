using System;
using System.Linq;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// base class for server controls used to configure device settings.
    /// 
    /// can't create a Template and thus User Control because it is instantiated specifically by name.
    /// So we do inheritance instead from CWWBaseControl to meet the requirements.
    /// </summary>
    public abstract class CWWDeviceConfigBaseControl : CWWBaseControl
    {
        /// <summary>
        /// all derived controls must have a validator
        /// </summary>
        public abstract CustomValidator Validator
        {
            get;
        }

        public virtual void Clear()
        {
            // "-1" is the value of a cleared control; derived classes override Value so that it
            // takes effect.
            this.Value = "-1";
        }

        /// <summary>
        /// define value to use for device config process
        /// </summary>
        public virtual String Value
        {
            get
            {
                // Returned when no derived class overrides Value.
                return "-1";
            }

            set
            {
            }
        }


    }
}
