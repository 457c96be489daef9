using System;

namespace Obrefen.CWW.CWWLib
{
    public class Feature : Base
    {
        /// <summary>
        /// Sum of the FeatureType flags: 1 + 2 + 8 must be kept in step by hand when a flag is
        /// added or changed.
        /// </summary>
        public const int ALL_FEATURES_ENABLED = 11; //must be adjusted manually

        public enum FeatureType
        {
            Clone = (1 << 0),
            Upgrade = (1 << 1),
            DriverDownload = (1 << 3),
            ConfigurationCloning = Clone, // the wizard pages' name for the cloning feature
            // the names the menus and settings pages use: the feature guarding the "CWWProCloneRestricted"
            // nodes and the clone button is Clone; the one guarding "DriverDownloadRestricted" nodes is DriverDownload
            DeviceClone = Clone,
            SoftwareOption = Clone,
            ValidateTime = DriverDownload,
        }

        [Obsolete("Don't use Feature(); use Feature( GlobalSettings GS ) instead")]
        public Feature() : base() { }
        public Feature(GlobalSettings GS) : base(GS) { }

        public static bool IsFeatureEnabled( FeatureType feature, GlobalSettings GS )
        {
            // True if the feature's bit is set; a flag with a negative value would never test true
            // here.
            return ((GS.gs_featuresEnabled & (int) feature) > 0);
        }

        /// <summary>
        /// Set the specified feature to the enabled/disabled state.
        /// </summary>
        /// <param name="enabled">enabled</param>
         public static void SetFeatureEnabled( FeatureType feature,  bool enabled, GlobalSettings GS )
         {
             // XOR is applied only after checking that the bit is set, since XOR on a clear bit
             // would turn it on.
             if ( enabled )
                 GS.gs_featuresEnabled |= (int) feature;
             else
                 if ( IsFeatureEnabled( feature, GS ) )
                     GS.gs_featuresEnabled ^= (int) feature;
         }
    }
}
