using System.Windows.Forms;
using System.Collections;

using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;
using InstallerResources;

namespace Controller
{
    /// <summary>
    /// Base for the feature checkers: each check appends to features and clears AllPreRequisitesMet
    /// on a miss, and DisplayPrereqError reports the collected names.
    /// </summary>
    public abstract class WindowsFeatures : LoggingClass
    {
        public bool x64RegEntry;

        /// <summary>
        /// Starts true and is only ever lowered, so one instance cannot be reused to recheck after
        /// a miss.
        /// </summary>
        public bool AllPreRequisitesMet = true;

        public ArrayList features;

        public string WINDOWS_FEATURE = "";

        public string SUB_FEATURE = "";

        public string SUB_COMPONENT_SELECTION = "";

        public string delim = "|";

        public int space = 2;

        public WindowsFeatures()
        {
            features = new ArrayList();
        }//noarg ctor

        /// <summary>
        /// On a 64-bit OS the feature counts as enabled if either registry view has the expected
        /// value. The first lookup passes true, so the second runs only when the first misses.
        /// </summary>
        public bool IsFeatureEnabled(bool SixtyFourBitOS, string RegKeyPath, string RegKeyName, string ExpectedValue)
        {
            bool retVal = false;
            
            if (!SixtyFourBitOS)
            {
                logger.Output("Machine is x86", OutputPriorityType.Detail);
                retVal = IISComponents.DetectRegistrySetting(RegKeyPath, RegKeyName, ExpectedValue, false);
            }
            else
            {
                logger.Output("Machine is x64, 'Or' both registry values", OutputPriorityType.Detail);
                retVal = (IISComponents.DetectRegistrySetting(RegKeyPath, RegKeyName, ExpectedValue, true) || IISComponents.DetectRegistrySetting(RegKeyPath, RegKeyName, ExpectedValue, false));
            }

            logger.Output("Is the registry feature enabled: " + retVal.ToString(), OutputPriorityType.Detail);

            return retVal;
        }//Is Feature Enabled

        /// <summary>
        /// Shows nothing when every check passed; otherwise it passes all checked feature names,
        /// not only the missing ones, along with delim and space.
        /// </summary>
        public void DisplayPrereqError()
        {
            if (!AllPreRequisitesMet)
            {
                // The cast needs every element of features to be a string; ToArray(typeof(string))
                // throws if any element is not.
                Dialogs.DialogPreRequisiteError(WINDOWS_FEATURE, SUB_FEATURE, SUB_COMPONENT_SELECTION, delim, space, Program.ProcessParentWindow, (string[])features.ToArray(typeof(string)));
            }

        }//display
    }//WindowsFeatures
}
